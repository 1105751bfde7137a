using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The record table: best times 1 and 2, the time to beat to unlock the next stage, and "ok" once
/// it is beaten, for each of the 21 stages, one line a stage in a text file in the save folder.
/// </summary>
[Serializable]
public class FILES : MonoBehaviour
{
	[NonSerialized] public static string SaveTestText = string.Empty;

	/// <summary>
	/// Loads the table; a stage with nothing saved has no best times ("99:99.99"), the unlock time
	/// "01:30.00" and "no". Stages open to play: 1 plus the number marked "ok".
	/// </summary>
	public static void ReadFile()
	{
		SaveTestText = Path.Combine(Application.persistentDataPath, "records.txt");
		string[] lines = File.Exists(SaveTestText) ? File.ReadAllLines(SaveTestText) : new string[0];
		PlayerCar_SUBARU.Recors1.Clear();
		PlayerCar_SUBARU.Recors2.Clear();
		PlayerCar_SUBARU.Recors3.Clear();
		PlayerCar_SUBARU.OkNoPinakas.Clear();
		JSelectMenu.PosesPistesExo = 1;
		for (int i = 0; i < 21; i++)
		{
			string[] stage = (i < lines.Length ? lines[i] : "99:99.99 99:99.99 01:30.00 no").Split(' ');
			PlayerCar_SUBARU.Recors1.Add(stage[0]);
			PlayerCar_SUBARU.Recors2.Add(stage[1]);
			PlayerCar_SUBARU.Recors3.Add(stage[2]);
			PlayerCar_SUBARU.OkNoPinakas.Add(stage[3]);
			if (stage[3] == "ok") JSelectMenu.PosesPistesExo++;
		}
	}

	public static void SaveFile()
	{
		SaveTestText = Path.Combine(Application.persistentDataPath, "records.txt");
		string[] lines = new string[21];
		for (int i = 0; i < 21; i++)
		{
			lines[i] = PlayerCar_SUBARU.Recors1[i] + " " + PlayerCar_SUBARU.Recors2[i] + " " + PlayerCar_SUBARU.Recors3[i] + " " + PlayerCar_SUBARU.OkNoPinakas[i];
		}
		File.WriteAllLines(SaveTestText, lines);
	}
}
