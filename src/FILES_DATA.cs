using System;
using System.Globalization;
using System.IO;
using UnityEngine;

/// <summary>
/// The game's numbers, PlayerCar_SUBARU.FilesDataDim: slot 0 the rate-prompt counter, 1 the
/// credits, car × 3 + 15, 16 and 17 that car's engine, suspension and wheel levels. One number a
/// line in a text file beside the record table; with no file every slot is 0.
/// </summary>
[Serializable]
public class FILES_DATA : MonoBehaviour
{
	public static void ReadFile()
	{
		string path = Path.Combine(Application.persistentDataPath, "data.txt");
		string[] lines = File.Exists(path) ? File.ReadAllLines(path) : new string[0];
		for (int i = 0; i < PlayerCar_SUBARU.FilesDataDim.Length; i++)
		{
			PlayerCar_SUBARU.FilesDataDim[i] = i < lines.Length ? float.Parse(lines[i], CultureInfo.InvariantCulture) : 0;
		}
	}

	public static void SaveFile()
	{
		string path = Path.Combine(Application.persistentDataPath, "data.txt");
		File.WriteAllLines(path, Array.ConvertAll(PlayerCar_SUBARU.FilesDataDim, number => number.ToString(CultureInfo.InvariantCulture)));
	}
}
