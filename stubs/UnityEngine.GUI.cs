// Stand-in for the Unity engine's immediate-mode GUI (UnityEngine.GUI and its types): nothing is
// drawn; every call is recorded for the console host to print, and a button answers the host's
// pending tap.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		/// <summary>One thing that a GUI call drew.</summary>
		public class Drawing
		{
			public string kind;
			public Rect rect;
			public string text;
			public Color color;

			public override string ToString()
			{
				return kind + " " + rect + " \"" + text.Replace("\n", "\\n") + "\" " + color;
			}
		}

		public static GUISkin skin;
		public static Color color = Color.white;
		public static Color contentColor = Color.white;
		/// <summary>What was drawn since the host last cleared the list.</summary>
		public static List<Drawing> drawn = new List<Drawing>();
		/// <summary>The host's tap for this frame; the first button that holds it takes it.</summary>
		public static Vector2? tap;

		static void Draw(string kind, Rect position, GUIContent content)
		{
			Drawing drawing = new Drawing();
			drawing.kind = kind;
			drawing.rect = position;
			drawing.text = content.image == null ? content.text : (content.image.name + " " + content.text).TrimEnd();
			drawing.color = color;
			drawn.Add(drawing);
		}

		public static void Label(Rect position, string text)
		{
			Label(position, new GUIContent(text));
		}

		public static void Label(Rect position, Texture image)
		{
			Label(position, new GUIContent(image));
		}

		public static void Label(Rect position, GUIContent content)
		{
			Draw("Label", position, content);
		}

		public static void Box(Rect position, string text)
		{
			Draw("Box", position, new GUIContent(text));
		}

		public static bool Button(Rect position, string text)
		{
			return Button(position, new GUIContent(text));
		}

		public static bool Button(Rect position, Texture image)
		{
			return Button(position, new GUIContent(image));
		}

		public static bool Button(Rect position, GUIContent content)
		{
			Draw("Button", position, content);
			if (tap == null || !position.Contains(tap.Value)) return false;
			tap = null;
			return true;
		}
	}

	public class GUISkin : Object
	{
		public Font font;
	}

	public class GUIContent
	{
		public string text = "";
		public Texture image;

		public GUIContent(string text)
		{
			this.text = text;
		}

		public GUIContent(Texture image)
		{
			this.image = image;
		}

		public GUIContent(string text, Texture image)
		{
			this.text = text;
			this.image = image;
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public Material material = new Material();
	}

	/// <summary>An image on the screen; nothing is drawn, it only answers whether a point is on it.</summary>
	public class GUITexture : Behaviour
	{
		public Texture texture;
		/// <summary>Its rectangle on the screen, in pixels from the bottom-left corner.</summary>
		public Rect pixelInset;

		public bool HitTest(Vector3 screenPosition)
		{
			return pixelInset.Contains(new Vector2(screenPosition.x, screenPosition.y));
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + width + ", " + height + ")";
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color(1, 1, 1, 1); } }
		public static Color black { get { return new Color(0, 0, 0, 1); } }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public static Color blue { get { return new Color(0, 0, 1, 1); } }
		public static Color yellow { get { return new Color(1, 0.92f, 0.016f, 1); } }

		public override string ToString()
		{
			return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")";
		}
	}
}
