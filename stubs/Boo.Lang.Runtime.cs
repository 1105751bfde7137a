// Stand-in for Boo.Lang.Runtime.RuntimeServices, the script language's runtime helpers (no
// registry serves the Boo runtime): only the conversion and string joining that the scripts call.
using System;
using System.Globalization;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static object Coerce(object value, Type toType)
		{
			return Convert.ChangeType(value, toType, CultureInfo.InvariantCulture);
		}

		public static string op_Addition(string left, string right)
		{
			return left + right;
		}
	}
}
