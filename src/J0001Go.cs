/*
 * Drives the screen shown before a race. Start loads the saved data and counts down a stored
 * prompt counter. On each GUI pass, OnGUI then shows either a rating prompt or the selected
 * track's best times, target times and race and cancel buttons. Start must run before OnGUI
 * because Rate decides which branch is drawn, and Rate is taken from
 * PlayerCar_SUBARU.FilesDataDim[0] after FILES and FILES_DATA have read their files. The prompt
 * buttons save the counter and the credit total through FILES_DATA.SaveFile. Pressing race sets
 * go, which grows on every GUI call until it starts loading the scene for JSelectMenu.PistaSelect.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
[System.Serializable]
public class J0001Go : MonoBehaviour
{
	public Texture ButtonRateTexture;
	public Texture ButtonNoThanksTexture;
	public Texture ButtonLaterTexture;
	public Texture ButtonRaceTexture;
	public Texture ButtonCancelTexture;
	public Texture YouWin1osTexture;
	public Texture YouWin2osTexture;
	public Texture YouWin3osTexture;
	public Texture MenuTexture;
	public Texture MenuTexturePrint;
	public Texture MenuTextureDown;
	public Texture LabelOffroadTexture;
	public GUISkin GuiSkin1;
	public GUISkin GuiSkin2;
	/// <summary>
	/// Countdown read from save slot 0 and decremented once per Start. Zero or below shows the
	/// rating prompt, and any prompt choice sets it to 888 to leave the prompt.
	/// </summary>
	public int Rate;
	public GUIText RecorText1;
	public GUIText RecorText2;
	public GUIText RecorText3;
	/// <summary>
	/// Race launch state. 0 means idle and pressing race sets it to 1. Each later OnGUI call adds
	/// 0.1 until it reaches the load threshold of 1.1. The race and cancel buttons are hidden while
	/// it is nonzero.
	/// </summary>
	public float go;
	public GUIText LoadingText;
	public GUIText TestText;
	public Font myFont1;
	public Font myFontNormal;
	public virtual void Start()
	{
		// Reset so the screen always opens idle, whatever value the serialized field held.
		go=0;
		audio.Stop();
		FILES.ReadFile();
		FILES_DATA.ReadFile();
		// Example: a stored 3 gives Rate 2 and writes 2 back. A stored 1 gives Rate 0, shows the
		// prompt and writes 2, so without a prompt choice the prompt returns two starts later.
		Rate = (int) PlayerCar_SUBARU.FilesDataDim[0];
		Rate--;
		if (Rate <= 0) { PlayerCar_SUBARU.FilesDataDim[0] = 2; } else { PlayerCar_SUBARU.FilesDataDim[0] = Rate; }
		FILES_DATA.SaveFile();
	}

	public virtual void OnGUI()
	{
		// The two checks are exclusive, so exactly one skin applies: the smaller one below 500
		// pixels of width.
		if (Screen.width < 500) GUI.skin = GuiSkin1;
		if (Screen.width >= 500) GUI.skin = GuiSkin2;
		GUI.Label(new Rect(Screen.width / 3.72f, Screen.height / 70, Screen.width / 1.1f, Screen.height / 8), LabelOffroadTexture);
		if (Rate <= 0)
		{
			// Each text line of the prompt is drawn twice, a black copy slightly shifted first and
			// the colored copy over it, which gives a shadow.
			GUI.color = Color.white;
			GUI.Box(new Rect(Screen.width / 10, Screen.height / 3.5f, Screen.width / 1.228f, Screen.height / 2.6f), string.Empty);
			GUI.color = Color.black;
			GUI.Label(new Rect(Screen.width / 4.5f, Screen.height / 3.48f, Screen.width / 1.5f, Screen.height / 1.2f), "Rate OFFROAD MONSTER TRUCK");
			GUI.Label(new Rect(Screen.width / 5.5f, Screen.height / 2.97f, Screen.width / 1.5f, Screen.height / 1.2f), "Fully Developed by Jordan Miller");
			GUI.Label(new Rect(Screen.width / 3.9f, Screen.height / 2.59f, Screen.width / 1.5f, Screen.height / 1.2f), "If you like this Game please");
			GUI.color = Color.blue;
			GUI.Label(new Rect(Screen.width / 4.5f, Screen.height / 3.5f, Screen.width / 1.5f, Screen.height / 1.2f), "Rate OFFROAD MONSTER TRUCK");
			GUI.Label(new Rect(Screen.width / 5.5f, Screen.height / 2.99f, Screen.width / 1.5f, Screen.height / 1.2f), "Fully Developed by Jordan Miller");
			GUI.Label(new Rect(Screen.width / 3.9f, Screen.height / 2.61f, Screen.width / 1.5f, Screen.height / 1.2f), "If you like this Game please");
			GUI.color = Color.black;
			GUI.Label(new Rect(Screen.width / 3.5f, Screen.height / 2.28f, Screen.width / 1.5f, Screen.height / 1.2f), "Rate & Get Cr 20.000 !");
			GUI.color = Color.red;
			GUI.Label(new Rect(Screen.width / 3.5f, Screen.height / 2.3f, Screen.width / 1.5f, Screen.height / 1.2f), "Rate & Get Cr 20.000 !");
			GUI.color = Color.white;
			GUI.skin.font = myFont1;
			// Rating adds 20000 credits to slot 1, sets the counter to 120 and saves. It then
			// opens a store page chosen by JSelectMenu.IosOrAndroid, where 1 and 2 are handled and
			// any other value opens nothing.
			if (GUI.Button(new Rect(Screen.width / 9, Screen.height / 2f, Screen.width / 5, Screen.height / 9), ButtonRateTexture))
			{
				float a = 0f;
				float b = 0f;
				a = PlayerCar_SUBARU.FilesDataDim[1];
				b = a + 20000;
				PlayerCar_SUBARU.FilesDataDim[1] = b;
				FILES_DATA.SaveFile();
				PlayerCar_SUBARU.FilesDataDim[0] = 120;
				FILES_DATA.SaveFile();
				// Rate 888 leaves the prompt branch, and the Rate > 0 branch below runs in this
				// same OnGUI call.
				Rate = 888;
				if (JSelectMenu.IosOrAndroid == 1)
				{
					if (JSelectMenu.LiteOrFull == 0) Application.OpenURL("https://store.example/apps/ios-lite");
					if (JSelectMenu.LiteOrFull == 1) Application.OpenURL("https://store.example/apps/ios-lite");
				}
				if (JSelectMenu.IosOrAndroid == 2) Application.OpenURL("https://store.example/apps/android");
			}
			GUI.skin.font = myFont1;
			if (GUI.Button(new Rect(Screen.width / 1.42f, Screen.height / 2f, Screen.width / 5, Screen.height / 9), ButtonLaterTexture))
			{
				// Later sets the counter to only 16, so the prompt comes back sooner than after
				// rating or declining, which both store 120.
				PlayerCar_SUBARU.FilesDataDim[0] = 16;
				FILES_DATA.SaveFile();
				Rate = 888;
			}
			GUI.skin.font = myFont1;
			if (GUI.Button(new Rect(Screen.width / 2.55f, Screen.height / 2f, Screen.width / 4.2f, Screen.height / 9), ButtonNoThanksTexture))
			{
				PlayerCar_SUBARU.FilesDataDim[0] = 120;
				FILES_DATA.SaveFile();
				Rate = 888;
			}
		}
		// The top and bottom menu bars are drawn in both branches, over the prompt box when it is
		// shown.
		GUI.Label(new Rect(0, -4, Screen.width, Screen.height / 8), MenuTexture);
		GUI.Label(new Rect(0, Screen.height - (Screen.height / 9.7f), Screen.width + Screen.width / 4, Screen.height), MenuTextureDown);
		if (Rate > 0)
		{
			// Track arrays are indexed with PistaSelect - 1, so PistaSelect is 1-based and must
			// stay within the arrays' length.
			TestText.text = FILES.SaveTestText;
			LoadingText.text = String.Empty;
			LoadingText.material.color = Color.blue;
			string Stxt01 = String.Empty;
			string Stxt02 = String.Empty;
			Stxt01 = (string) RuntimeServices.Coerce(PlayerCar_SUBARU.Recors1[(int) (JSelectMenu.PistaSelect - 1)], typeof(string));
			// A record whose first two characters are "99" counts as no time yet. Each record
			// string needs at least two characters or Substring throws.
			Stxt02 = Stxt01.Substring(0, 2);
			RecorText1.material.color = Color.blue;
			if (Stxt02 == "99")
			{
				RecorText1.text = "Best time 1:  --:--.--";
			}
			else
			{
				RecorText1.text = String.Format("Best time 1:  {0:00}", PlayerCar_SUBARU.Recors1[(int) (JSelectMenu.PistaSelect - 1)]);
			}
			Stxt01 = (string) RuntimeServices.Coerce(PlayerCar_SUBARU.Recors2[(int) (JSelectMenu.PistaSelect - 1)], typeof(string));
			Stxt02 = Stxt01.Substring(0, 2);
			RecorText2.material.color = Color.blue;
			if (Stxt02 == "99")
			{
				RecorText2.text = "Best time 2:  --:--.--";
			}
			else
			{
				RecorText2.text = String.Format("Best time 2:  {0:00}", PlayerCar_SUBARU.Recors2[(int) (JSelectMenu.PistaSelect - 1)]);
			}
			RecorText3.material.color = Color.red;
			// Unlike the best times, the unlock target has no "99" check and is always printed.
			RecorText3.text = String.Format("Beat Time ->  {0:00} to UNLOCK next Stage", PlayerCar_SUBARU.Recors3[(int) (JSelectMenu.PistaSelect - 1)]);
			string Ka0 = string.Empty;
			string Ka1 = string.Empty;
			string Ka2 = string.Empty;
			string Ka3 = string.Empty;
			string Ka4 = string.Empty;
			string Ka5 = string.Empty;
			string Ka6 = string.Empty;
			string Ka7 = string.Empty;
			int Kb0 = 0;
			int Kb1 = 0;
			int Kb2 = 0;
			string Ks0 = string.Empty;
			int Ki0 = default(int);
			// The unlock time is split at fixed positions: characters 0-1 as minutes, 3-4 as
			// seconds and 6-7 as the fraction. It therefore needs at least eight characters and
			// numeric seconds, or Substring or int.Parse throws.
			Ka4 = (string) RuntimeServices.Coerce(PlayerCar_SUBARU.Recors3[(int) (JSelectMenu.PistaSelect - 1)], typeof(string));
			Ka5 = Ka4.Substring(0, 2);
			Ka6 = Ka4.Substring(3, 2);
			Ka7 = Ka4.Substring(6, 2);
			Kb1 = int.Parse(Ka6);
			Kb1 -= 0;
			Ks0 = Ka5;
			// Ka3 keeps the target seconds, Ka2 subtracts 2 and Ka1 subtracts 4, each padded to
			// two digits, and the minutes are never adjusted. Example: "01:25.40" gives Ka3
			// "01:25.40", Ka2 "01:23.40" and Ka1 "01:21.40".
			if (Kb1 < 10)
			{
				Ks0 = RuntimeServices.op_Addition(RuntimeServices.op_Addition(Ks0, ":0"), Kb1.ToString());
			}
			else
			{
				Ks0 = RuntimeServices.op_Addition(RuntimeServices.op_Addition(Ks0, ":"), Kb1.ToString());
			}
			Ks0 = RuntimeServices.op_Addition(RuntimeServices.op_Addition(Ks0, "."), Ka7);
			Ka3 = Ks0;
			Kb1 = int.Parse(Ka6);
			Kb1 -= 2;
			Ks0 = Ka5;
			if (Kb1 < 10)
			{
				Ks0 = RuntimeServices.op_Addition(RuntimeServices.op_Addition(Ks0, ":0"), Kb1.ToString());
			}
			else
			{
				Ks0 = RuntimeServices.op_Addition(RuntimeServices.op_Addition(Ks0, ":"), Kb1.ToString());
			}
			Ks0 = RuntimeServices.op_Addition(RuntimeServices.op_Addition(Ks0, "."), Ka7);
			Ka2 = Ks0;
			Kb1 = int.Parse(Ka6);
			Kb1 -= 4;
			Ks0 = Ka5;
			if (Kb1 < 10)
			{
				Ks0 = RuntimeServices.op_Addition(RuntimeServices.op_Addition(Ks0, ":0"), Kb1.ToString());
			}
			else
			{
				Ks0 = RuntimeServices.op_Addition(RuntimeServices.op_Addition(Ks0, ":"), Kb1.ToString());
			}
			Ks0 = RuntimeServices.op_Addition(RuntimeServices.op_Addition(Ks0, "."), Ka7);
			Ka1 = Ks0;
			// Kb1 still holds the seconds minus 4, so the three tier labels appear only when the
			// target has at least 4 seconds. A target of "01:03.00" gives -1 and hides them.
			if (Kb1 >= 0)
			{
				// Same shadow technique as the prompt: black labels a little lower, then yellow
				// ones on top.
				GUI.contentColor = Color.black;
				GUI.Label(new Rect(Screen.width / 8.3f, Screen.height / 2.2f, Screen.width / 1.5f, Screen.height / 8.2f), new GUIContent(RuntimeServices.op_Addition(" ", Ka1), YouWin1osTexture));
				GUI.Label(new Rect(Screen.width / 8.3f, Screen.height / 1.7f, Screen.width / 1.5f, Screen.height / 8.2f), new GUIContent(RuntimeServices.op_Addition(" ", Ka2), YouWin2osTexture));
				GUI.Label(new Rect(Screen.width / 8.3f, Screen.height / 1.4f, Screen.width / 1.5f, Screen.height / 8.2f), new GUIContent(RuntimeServices.op_Addition(" ", Ka3), YouWin3osTexture));
				GUI.contentColor = Color.yellow;
				GUI.Label(new Rect(Screen.width / 8.3f, Screen.height / 2.22f, Screen.width / 1.5f, Screen.height / 8.2f), new GUIContent(RuntimeServices.op_Addition(" ", Ka1), YouWin1osTexture));
				GUI.Label(new Rect(Screen.width / 8.3f, Screen.height / 1.715f, Screen.width / 1.5f, Screen.height / 8.2f), new GUIContent(RuntimeServices.op_Addition(" ", Ka2), YouWin2osTexture));
				GUI.Label(new Rect(Screen.width / 8.3f, Screen.height / 1.407f, Screen.width / 1.5f, Screen.height / 8.2f), new GUIContent(RuntimeServices.op_Addition(" ", Ka3), YouWin3osTexture));
			}
			// The && short-circuits, so the button is neither drawn nor clickable once go is
			// nonzero.
			if (go == 0 && GUI.Button(new Rect(Screen.width / 9, Screen.height / 4, Screen.width / 4.5f, Screen.height / 6), ButtonRaceTexture))
			{
				go = 1;
				audio.Play();
			}
			if (go > 0)
			{
				// OnGUI can run several times per frame, once per GUI event, so go advances per
				// event rather than per frame.
				go += 0.1f;
				GUI.color = Color.black;
				GUI.Label(new Rect(Screen.width / 1.5f, Screen.height / 1.48f, Screen.width / 1.5f, Screen.height / 2), "Loading ...");
				GUI.color = Color.yellow;
				GUI.Label(new Rect(Screen.width / 1.5f, Screen.height / 1.5f, Screen.width / 1.5f, Screen.height / 2), "Loading ...");
			}
			if (go >= 1.1f)
			{
				// Lite version: tracks 1-12 map to scenes 10-21, and any PistaSelect above
				// JSelectMenu.PosesPistesExo loads scene 2 instead.
				if (JSelectMenu.LiteOrFull == 0)
				{
					if (JSelectMenu.PistaSelect == 1) Application.LoadLevel(10);
					if (JSelectMenu.PistaSelect == 2) Application.LoadLevel(11);
					if (JSelectMenu.PistaSelect == 3) Application.LoadLevel(12);
					if (JSelectMenu.PistaSelect == 4) Application.LoadLevel(13);
					if (JSelectMenu.PistaSelect == 5) Application.LoadLevel(14);
					if (JSelectMenu.PistaSelect == 6) Application.LoadLevel(15);
					if (JSelectMenu.PistaSelect == 7) Application.LoadLevel(16);
					if (JSelectMenu.PistaSelect == 8) Application.LoadLevel(17);
					if (JSelectMenu.PistaSelect == 9) Application.LoadLevel(18);
					if (JSelectMenu.PistaSelect == 10) Application.LoadLevel(19);
					if (JSelectMenu.PistaSelect == 11) Application.LoadLevel(20);
					if (JSelectMenu.PistaSelect == 12) Application.LoadLevel(21);
					if (JSelectMenu.PistaSelect > JSelectMenu.PosesPistesExo) Application.LoadLevel(2);
				}
				if (JSelectMenu.LiteOrFull == 1)
				{
					// Full version: tracks 1-21 map to scenes 10-30, each only while PistaSelect
					// does not exceed PosesPistesExo. Otherwise scene 2 loads.
					if (JSelectMenu.PistaSelect == 1 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo) Application.LoadLevel(10);
					if (JSelectMenu.PistaSelect == 2 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo) Application.LoadLevel(11);
					if (JSelectMenu.PistaSelect == 3 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo) Application.LoadLevel(12);
					if (JSelectMenu.PistaSelect == 4 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo) Application.LoadLevel(13);
					if (JSelectMenu.PistaSelect == 5 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo) Application.LoadLevel(14);
					if (JSelectMenu.PistaSelect == 6 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo) Application.LoadLevel(15);
					if (JSelectMenu.PistaSelect == 7 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo) Application.LoadLevel(16);
					if (JSelectMenu.PistaSelect == 8 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo) Application.LoadLevel(17);
					if (JSelectMenu.PistaSelect == 9 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo) Application.LoadLevel(18);
					if (JSelectMenu.PistaSelect == 10 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo) Application.LoadLevel(19);
					if (JSelectMenu.PistaSelect == 11 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo) Application.LoadLevel(20);
					if (JSelectMenu.PistaSelect == 12 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo) Application.LoadLevel(21);
					if (JSelectMenu.PistaSelect == 13 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo) Application.LoadLevel(22);
					if (JSelectMenu.PistaSelect == 14 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo) Application.LoadLevel(23);
					if (JSelectMenu.PistaSelect == 15 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo) Application.LoadLevel(24);
					if (JSelectMenu.PistaSelect == 16 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo) Application.LoadLevel(25);
					if (JSelectMenu.PistaSelect == 17 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo) Application.LoadLevel(26);
					if (JSelectMenu.PistaSelect == 18 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo) Application.LoadLevel(27);
					if (JSelectMenu.PistaSelect == 19 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo) Application.LoadLevel(28);
					if (JSelectMenu.PistaSelect == 20 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo) Application.LoadLevel(29);
					if (JSelectMenu.PistaSelect == 21 && JSelectMenu.PistaSelect <= JSelectMenu.PosesPistesExo) Application.LoadLevel(30);
					if (JSelectMenu.PistaSelect > JSelectMenu.PosesPistesExo) Application.LoadLevel(2);
				}
			}
			// Cancel is available only while idle, plays the audio and loads scene 8.
			if (go == 0 && GUI.Button(new Rect(5, Screen.height / 1.08f, Screen.width / 10, Screen.height / 16), ButtonCancelTexture))
			{
				audio.Play();
				Application.LoadLevel(8);
			}
		}
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
