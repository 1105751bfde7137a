/*
 * Runs the player's car in a Unity race scene. Each physics step reads the wheel ground forces,
 * turns key or on-screen arrow input into wheel torque, brakes and body rotation, and breaks wheel
 * pairs whose load goes over a limit that grows with the suspension upgrade. Each frame it updates
 * the lap clock, checkpoint finish logic and nitro, while OnGUI draws the countdown, load gauge,
 * pause menu and result screen. Static fields (Point1-Point4, WhatPoint, the Recors arrays,
 * FilesDataDim) are shared with JSelectMenu, FILES and FILES_DATA. Awake creates the audio
 * sources, Start picks the vehicle body and tunes the physics, and from then on Update and
 * FixedUpdate run only while PauseMenu is not 2.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// Needs a Rigidbody on the same GameObject, because almost every method calls
/// GetComponent&lt;Rigidbody&gt;() and uses the result without a null check; the four WheelCollider
/// fields, by contrast, are null-checked on nearly every use.
/// </summary>
[Serializable]
public class PlayerCar_SUBARU : MonoBehaviour
{
	/// <summary>
	/// Set in Awake to this same component, found through GetComponent.
	/// </summary>
	private PlayerCar_SUBARU car;

	/// <summary>
	/// Start sets it to 0, and CheckIfPoint sets it to 99 when the finishing time does not beat the
	/// track's third record; OnGUI then shows the lose texture in place of the win texture and the
	/// NEXT button.
	/// </summary>
	[NonSerialized] public static int WhatPoint;
	/// <summary>
	/// CheckIfPoint runs the lap clock while Point1 is 1 and Point4 is not, and finishes the race
	/// once Point1 through Point4 are all 1; the result screen holds them at 9999 and each of its
	/// buttons puts them back to 0.
	/// </summary>
	[NonSerialized] public static int Point1;
	[NonSerialized] public static int Point2;
	[NonSerialized] public static int Point3;
	[NonSerialized] public static int Point4;

	public GUISkin GuiSkin1;
	public GUISkin GuiSkin2;
	public GUISkin GuiSkin1Diafano;
	public GUISkin GuiSkin2Diafano;
	public Texture LabelImportantTexture;

	public float CarVolume = 1.0f;

	public AudioClip DCar;
	public AudioClip RodesHitSound;
	public AudioClip DWinSound;
	public AudioClip DGo321Sound;
	public AudioClip DGoGoSound;
	private AudioSource CarAudio;
	private AudioSource RodesHitAudio;
	private AudioSource GenikoAudio;
	private AudioSource WinAudio;
	private AudioSource Go321Audio;
	private AudioSource GoGoAudio;

	public Material RodaMaterial01;
	public Material RodaMaterial02;
	public Material RodaMaterial03;
	public Material RodaMaterial04;
	public Material RodaMaterial05;
	public Material RodaMaterial06;
	public Material RodaMaterial07;
	public Material RodaMaterial08;
	public Material RodaMaterial09;
	public Material RodaMaterial10;
	public Material RodaMaterial11;
	public Material RodaMaterial12;
	public GameObject RodaFRMaterial;
	public GameObject RodaFLMaterial;
	public GameObject RodaRRMaterial;
	public GameObject RodaRLMaterial;
	public GameObject RodaFRXalasmeniMaterial;
	public GameObject RodaFLXalasmeniMaterial;
	public GameObject RodaRRXalasmeniMaterial;
	public GameObject RodaRLXalasmeniMaterial;
	public GameObject RodaFR;
	public GameObject RodaFL;
	public GameObject RodaRR;
	public GameObject RodaRL;
	public GameObject RodaFRXalasmeni;
	public GameObject RodaFLXalasmeni;
	public GameObject RodaRRXalasmeni;
	public GameObject RodaRLXalasmeni;
	public GameObject Jeep01GameObject;
	public GameObject Jeep02GameObject;
	public GameObject Jeep03GameObject;
	public GameObject Jeep04GameObject;
	public GameObject Jeep05GameObject;
	public GameObject Jeep06GameObject;
	public GameObject Jeep07GameObject;
	public GameObject Jeep08GameObject;
	public GameObject Jeep09GameObject;
	public GameObject Jeep10GameObject;
	public GameObject Jeep11GameObject;
	public GameObject Jeep12GameObject;

	public float FrontLeftWheelrpm;
	public float FrontRightWheelrpm;
	public float RealLeftWheelrpm;
	public float RealRightWheelrpm;

	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public Transform CenterOfMass;
	public WheelCollider RealLeftWheel;
	public WheelCollider RealRightWheel;

	/// <summary>
	/// Copied from the Rigidbody speed at the end of every CheckGkazi, so other classes can read
	/// the car's speed without a reference to it.
	/// </summary>
	[NonSerialized] public static float RigidbodyVelocityMagnitude;
	public GameObject CarObject;
	public WheelHit hit;
	/// <summary>
	/// Must hold at least one entry: CheckGkazi indexes it with CurrentGear, and FixedUpdate puts
	/// CurrentGear back to 0 after every step.
	/// </summary>
	public float[] GearRatio;
	public int CurrentGear = 0;
	public float PosoRotateStrofometro;
	/// <summary>
	/// Per-vehicle upgrade values sit in groups of three at PioJeepExo*3+15 (engine), +16
	/// (suspension) and +17 (wheels), so vehicle 5 uses slots 30, 31 and 32; slot 1 holds the
	/// running total to which race winnings are added.
	/// </summary>
	[NonSerialized] public static float[] FilesDataDim = new float[100];

	/// <summary>
	/// Engine-sound drive level. Under UP it climbs 0.015 per step up to 0.8, and under DOWN while
	/// reversing it falls to -0.6. Otherwise it eases back toward 0, and CheckGkazi divides it by
	/// 4.2 for the pitch.
	/// </summary>
	public float GkaziSound = 0.0f;
	public float Speed = 0.5f;
	public GUIText SpeedText;
	public float MaxSpeed = 120;
	/// <summary>
	/// Throttle factor copied from GKAZI. A positive value drives the wheels, a negative value
	/// brakes or reverses, and a value from 0 to 0.2 adds engine braking.
	/// </summary>
	public float GetGkazi = 0.5f;
	public float EngineTorque = 600.0f;
	/// <summary>
	/// Working torque for the current step. CheckGkazi halves it while any wheel collider is null
	/// and puts it back to EngineTorque after the drive is applied.
	/// </summary>
	public float Prosorina_EngineTorque;
	public float PosoUpgradeEngine;
	/// <summary>
	/// Upshift and downshift bounds used only by ShiftGears.
	/// </summary>
	public float MaxEngineRPM = 3100.0f;
	public float MinEngineRPM = 1000.0f;
	/// <summary>
	/// Drive torque reaches the wheels only while EngineRPM is below this value; at or above it
	/// every motorTorque is set to 0.
	/// </summary>
	public float MaxStrofes = 2800.0f;
	public float EngineRPM;
	/// <summary>
	/// Target pitch offset chosen from airborne and body-tilt tests; ProsthetoSound moves toward it
	/// at 0.2 per second going up and 0.4 per second going down.
	/// </summary>
	public float NaAfksaneteSound;
	public float ProsthetoSound;
	public float throttle;
	public float GetPliktroGkazi;
	public float JxInput;
	public float JyInput;
	public float JxInputUP = 0.1f;
	public float JyInputUP = 0.1f;
	public float GetTouchGkazi;
	public float PosoGrigoraNaEpanerxete;
	public Vector3 PosoRotateZ;
	public float PosoRotate;
	/// <summary>
	/// Each holds the stiffness read back from its wheel just after Start writes the friction
	/// curves.
	/// </summary>
	public float FrontLeftWheelforwardFrictionstiffnessSAVE;
	public float FrontLeftWheelsidewaysFrictionstiffnessSAVE;
	public float FrontRightWheelforwardFrictionstiffnessSAVE;
	public float FrontRightWheelsidewaysFrictionstiffnessSAVE;
	public float RealLeftWheelforwardFrictionstiffnessSAVE;
	public float RealLeftWheelsidewaysFrictionstiffnessSAVE;
	public float RealRightWheelforwardFrictionstiffnessSAVE;
	public float RealRightWheelsidewaysFrictionstiffnessSAVE;
	/// <summary>
	/// Setting this to 1 makes the next CheckGkazi set all four hit forces to 9000 and then mark it
	/// 888, so the forced overload happens once.
	/// </summary>
	[NonSerialized] public static int DestroyAllWhells;
	/// <summary>
	/// Ground contact force of each wheel from CheckRodesGround, or 0 when the wheel is not
	/// touching. CheckGkazi compares FRhit and RRhit with the break limit and uses all four to tell
	/// whether the car is airborne.
	/// </summary>
	public float FLhit;
	public float FRhit;
	public float RLhit;
	public float RRhit;
	/// <summary>
	/// Steering accumulator. It moves 0.02 per step while a turn key is held, returns 0.2 per step
	/// once the key is released, and snaps to 0 inside plus or minus 0.22.
	/// </summary>
	public float TURN;
	public float HowTurn;
	public float FastTurn;
	public float LEFT;
	public float RIGHT;
	public float GetTURN;
	public float PosoGlistraei;
	/// <summary>
	/// NitroCheck reads it: 1 while a boost is running, 0 otherwise. CheckGkazi also uses it to
	/// raise the engine pitch.
	/// </summary>
	[NonSerialized] public static int NitroOn;
	public int NitroBottonGUI;
	/// <summary>
	/// Boost budget in seconds of deltaTime, refilled to 2. At the drain rate of 1.8 per second one
	/// boost lasts about 1.1 seconds.
	/// </summary>
	public float NitroTime;
	/// <summary>
	/// Goes down by one on each press of the on-screen Nitro button; Start sets it to 0.
	/// </summary>
	[NonSerialized] public static int NitroPosaExo;
	public float NitroSound;
	/// <summary>
	/// Raw throttle ramp. Holding UP adds 0.05 per step up to 1, and letting go takes off 0.1.
	/// Holding DOWN takes off 0.2 per step down to -1, and letting go adds 0.2 back.
	/// </summary>
	public float GKAZI;
	/// <summary>
	/// Set to 1 or 0 by CheckPliktra from the arrow keys or the on-screen arrows.
	/// </summary>
	public float UP;
	public float DOWN;

	/// <summary>
	/// Extrimum slip
	/// </summary>
	public float VextremumSlip = 1;
	/// <summary>
	/// Extremum value
	/// </summary>
	public float VextremumValue = 50;
	/// <summary>
	/// Asymptote slip
	/// </summary>
	public float VasymptoteSlip = 2;
	/// <summary>
	/// Asymptote value
	/// </summary>
	public float VasymptoteValue = 25;
	/// <summary>
	/// Stiffness factor
	/// </summary>
	public float Vstiffness = 1;
	/// <summary>
	/// Multipliers on Vstiffness for the forward (GlistreiMprosta) and sideways (GlistreiPlai)
	/// friction set in Start. Both are 1 there.
	/// </summary>
	public float GlistreiMprosta;
	public float GlistreiPlai;
	public GUIText LapTimeText;
	public GUIText LapTimeTextShadow;
	[NonSerialized] public static float startTime;
	/// <summary>
	/// Seconds since startTime. DisplayTime splits it into iMinutes, iSeconds and iHundredths, and
	/// CheckIfPoint uses those parts to build the comparable lap number.
	/// </summary>
	public float LapTime;
	public int iMinutes;
	public int iSeconds;
	public int iHundredths;
	/// <summary>
	/// Screen state: 0 is driving, 1 is the pause menu with time frozen, and 2 is the result
	/// screen. In state 2 both Update and FixedUpdate skip all car logic.
	/// </summary>
	public int PauseMenu;
	public Texture icon;
	public Texture iconRestart;
	public Texture iconExit;
	public GUIText YouWinText;
	/// <summary>
	/// Divisor for the size of the result texture. Start sets it to 10, and each OnGUI call on the
	/// result screen takes off 0.15 until it is no longer above 2.2. That is about 52 calls, during
	/// which the image grows from a tenth of the screen width to about 45 percent of it.
	/// </summary>
	public float YouWinLost = 18;
	public Texture YouWinTexture;
	public Texture YouLoseTexture;
	public Texture YouWin1osTexture;
	public Texture YouWin2osTexture;
	public Texture YouWin3osTexture;
	public Texture SuspensionTisEkatoTexture;
	/// <summary>
	/// Gauge chain: SuspensionTisEkatoFloat is the current load as a percent of the break limit,
	/// FloatSave holds the peak, Print moves toward that peak, and Int is the whole-number value
	/// drawn by OnGUI.
	/// </summary>
	public float SuspensionTisEkatoPrint;
	public int SuspensionTisEkatoInt;
	public float SuspensionTisEkatoFloat;
	public float SuspensionTisEkatoFloatSave;
	/// <summary>
	/// Finishing place from 1 to 3, given only when the time beats the track's third record;
	/// otherwise 0.
	/// </summary>
	[NonSerialized] public static int YouWinPosition;
	/// <summary>
	/// Per-track record strings, indexed by PistaSelect - 1 and ordered best first. CheckIfPoint
	/// reads characters 0-1, 3-4 and 6-7 of each entry, so every entry must be at least eight
	/// characters in the form mm:ss.hh.
	/// </summary>
	[NonSerialized] public static UnityScript.Lang.Array Recors1 = new UnityScript.Lang.Array();
	[NonSerialized] public static UnityScript.Lang.Array Recors2 = new UnityScript.Lang.Array();
	[NonSerialized] public static UnityScript.Lang.Array Recors3 = new UnityScript.Lang.Array();
	[NonSerialized] public static UnityScript.Lang.Array Recors3Ckeck = new UnityScript.Lang.Array();
	/// <summary>
	/// CheckIfPoint writes "ok" at the track's index once a time beats its third record.
	/// </summary>
	[NonSerialized] public static UnityScript.Lang.Array OkNoPinakas = new UnityScript.Lang.Array();

	/// <summary>
	/// PosaLeftaExo is the total held in FilesDataDim[1] before the race, and PosaLeftaWin is the
	/// amount added for this result.
	/// </summary>
	public float PosaLeftaExo;
	public float PosaLeftaWin;

	/// <summary>
	/// Base camera distance of 42 set in Start. OnGUI adds VelocityCameras, which follows the car's
	/// speed slowly, so the camera pulls back as the car goes faster.
	/// </summary>
	public float CameraDistanceSave;
	[NonSerialized] public static float VelocityCameras;
	
	public string time1 = "";
	public string time2 = "";
	public string time3 = "";
	public float time1Float;
	public float time2Float;
	public float time3Float;
	public Font myFont1;
	public Font myFontNormal;
	
	public Texture CameraTexture;
	public Texture Go3Texture;
	public Texture Go2Texture;
	public Texture Go1Texture;
	public Texture GoGoTexture;
	/// <summary>
	/// Size divisor for the countdown images. Each digit starts at 5 and shrinks toward 2.2, so the
	/// image grows from a fifth of the screen width to about 45 percent of it.
	/// </summary>
	public float Go321Float = 5.0f;
	public float GoGoKathisterisi = 5.0f;
	/// <summary>
	/// Countdown state: 4 starts it, 3 to 1 show the digits, 0 and -1 show the go image, and -2
	/// ends it. CheckGkazi holds the car with heavy brakes while this is above 0.
	/// </summary>
	public int Go321Int = 4;

	public float PosoUpgradeWheels;
	public float PosoUpgradeSuspension;
	/// <summary>
	/// Set to 1 when a wheel pair breaks. It shows the broken-suspension panel, hides the Nitro
	/// button on the first track, and freezes the gauge decay; opening the pause menu puts it back
	/// to 0.
	/// </summary>
	[NonSerialized] public static int SuspensionBreak;

	public Texture StrofometroDiktis;
	public Texture StrofometroKantran;

	private float rotAngle;
	private Vector2 pivotPoint;
	/// <summary>
	/// Number of objects tagged "XomaClone", counted again on every OnGUI call.
	/// </summary>
	[NonSerialized] public static int PosaFindXomaClone;
	public GameObject[] FindXomaClone;
	public float updateInterval = 0.5f;
	
	private float accum;
	private int frames;
	private float timeleft;

	/// <summary>
	/// Advances the countdown one step per OnGUI call. State 4 plays the countdown sound and drops
	/// straight to 3 in the same call, so the digit 3 is drawn at once. Each digit state takes 1.4
	/// times deltaTime off Go321Float until it reaches 2.2, a span of 2.0 seconds of accumulated
	/// deltaTime; it then resets the divisor to 5, plays the next sound and moves to the next
	/// state.
	/// </summary>
	public virtual void Go321Function()
	{
		if (Go321Int == 4)
		{   
			Go321Int--;
			Go321Audio.Play();
		}
		
		if (Go321Int == 3)
		{   
			if (Go321Float > 2.2f)
			{
				Go321Float -= Time.deltaTime * 1.4f;
			}
			else
			{
				Go321Int--;
				Go321Float = 5;
				Go321Audio.Play();
			}
			// Every state positions its image from Go3Texture's height, so all countdown images
			// share the same vertical placement.
			GUI.Label(new Rect(Screen.width / 2.9f, Screen.height / 100 - Go3Texture.height / 9, Screen.width / Go321Float, Screen.height / Go321Float), new GUIContent(Go3Texture));
		}
		
		if (Go321Int == 2)
		{   
			if (Go321Float > 2.2f)
			{
				Go321Float -= Time.deltaTime * 1.4f;
			}
			else
			{
				Go321Int--;
				Go321Float = 5;
				Go321Audio.Play();
			}
			GUI.Label(new Rect(Screen.width / 2.9f, Screen.height / 100 - Go3Texture.height / 9, Screen.width / Go321Float, Screen.height / Go321Float), new GUIContent(Go2Texture));
		}
		
		if (Go321Int == 1)
		{   
			if (Go321Float > 2.2f)
			{
				Go321Float -= Time.deltaTime * 1.4f;
			}
			else
			{
				Go321Int--;
				Go321Float = 5;
				// Moving from 1 to 0 plays the go sound, not the countdown sound. From here on
				// CheckGkazi stops holding the brakes and lets throttle input drive the car.
				GoGoAudio.Play();
			}
			GUI.Label(new Rect(Screen.width / 2.9f, Screen.height / 100 - Go3Texture.height / 9, Screen.width / Go321Float, Screen.height / Go321Float), new GUIContent(Go1Texture));
		}
		
		if (Go321Int == 0)
		{   
			if (Go321Float > 2.2f)
			{
				Go321Float -= Time.deltaTime * 1.4f;
			}
			else
			{
				// Go321Float is not reset here, so state -1 draws the go image at its last,
				// largest size.
				Go321Int--;
			}
			GUI.Label(new Rect(Screen.width / 2.9f, Screen.height / 100 - Go3Texture.height / 9, Screen.width / Go321Float,Screen.height / Go321Float), new GUIContent(GoGoTexture));
		}
		
		// Keeps the go image on screen while GoGoKathisterisi falls from 5 to 2.2 at 1.3 per
		// second, about 2.15 seconds. It then moves to -2, where no state draws anything.
		if (Go321Int == -1)
		{   
			if (GoGoKathisterisi > 2.2f)
			{
				GoGoKathisterisi -= Time.deltaTime * 1.3f;
			}
			else
			{
				Go321Int--;
				GoGoKathisterisi = 5;
			}
			GUI.Label(new Rect(Screen.width / 2.9f, Screen.height / 100 - Go3Texture.height / 9, Screen.width / Go321Float,Screen.height / Go321Float), new GUIContent(GoGoTexture));
		}
	}

	public virtual void OnGUI()
	{
		// Searches the scene by tag on every GUI event, so the count is always current.
		FindXomaClone = GameObject.FindGameObjectsWithTag("XomaClone");
		PosaFindXomaClone = FindXomaClone.Length;
		
		if (Screen.width < 500)
		{
			GUI.skin = GuiSkin1;
		}
		else
		{
			GUI.skin = GuiSkin2;
		}
		
		Go321Function();
		
		// The && binds tighter than the ||. The button shows whenever AllLevelUnLockAndMoneyButton
		// is 1, and otherwise only on track 0 while the suspension is intact.
		if (JSelectMenu.AllLevelUnLockAndMoneyButton == 1 || JSelectMenu.PistaSelect == 0 && SuspensionBreak == 0)
		{
			if (GUI.Button(new Rect(Screen.width / 90, Screen.height / 3, Screen.width / 10, Screen.height / 20), "Nitro"))
			{
				// NitroCheck picks up this flag in the next Update, starts a boost and clears it.
				NitroBottonGUI = 1;
				NitroPosaExo--;
			}
		}
		
		// The HUD top edge depends on the edition: a ninth of the screen height when LiteOrFull is
		// 0, and 5 pixels when it is 1. Any other value leaves it at 0.
		int topY=default(int);
		if (JSelectMenu.LiteOrFull == 0)
		{
			topY = Screen.height / 9;
		}
		if (JSelectMenu.LiteOrFull == 1)
		{
			topY = 5;
		}
		
		// Each HUD text is drawn first in black, then again in color at a slightly different
		// position, which gives it a shadow.
		GUI.color = Color.black;
		GUI.Label(new Rect(0 - Screen.width / 50, Screen.height / 5.2f, Screen.width / 2, Screen.height / 8), SuspensionTisEkatoTexture);
		GUI.Label(new Rect(Screen.width / 15, Screen.height / 4.45f, Screen.width / 2, Screen.height / 8), SuspensionTisEkatoInt + "%");
		
		GUI.color = Color.white;
		GUI.Label(new Rect(0 - Screen.width / 50, Screen.height / 5.2f, Screen.width / 2, Screen.height / 8), SuspensionTisEkatoTexture);
		
		
		// Gauge color bands: 15 percent or less is green, up to 40 is yellow-green, up to 60 is
		// yellow, up to 80 is orange, and above 80 is red.
		if (SuspensionTisEkatoInt <= 15)
		{
			GUI.color = Color.green;
		}
		
		if (SuspensionTisEkatoInt > 15 && SuspensionTisEkatoInt <= 40)
		{
			GUI.color = new Color(0.5f, 1, 0, 1);
		}
		
		if (SuspensionTisEkatoInt > 40 && SuspensionTisEkatoInt <= 60)
		{
			GUI.color = Color.yellow;
		}
		
		if (SuspensionTisEkatoInt > 60 && SuspensionTisEkatoInt <= 80)
		{
			GUI.color = new Color(1, 0.5f, 0, 1);
		}
		
		if (SuspensionTisEkatoInt > 80)
		{
			GUI.color = Color.red;
		}
		
		GUI.Label(new Rect(Screen.width / 15, Screen.height / 4.5f, Screen.width / 2, Screen.height / 8), SuspensionTisEkatoInt + "%");
		GUI.color = Color.white;
		
		// The broken-suspension panel appears only below upgrade level 10. From level 10 the break
		// limit in CheckGkazi gains an extra 4000.
		if (SuspensionBreak == 1 && PosoUpgradeSuspension < 10)
		{
			GUI.Box(new Rect(Screen.width / 10, Screen.height / 3.5f, Screen.width / 1.228f, Screen.height / 2.6f), "\n \n  \n ");
			
			GUI.color = Color.black;
			GUI.Label(new Rect(Screen.width / 2.79f, Screen.height / 3.37f, Screen.width / 2.5f, Screen.height / 1.2f), "Suspension Broken");
			GUI.color = Color.yellow;
			GUI.Label(new Rect(Screen.width / 2.8f, Screen.height / 3.4f, Screen.width / 2.5f, Screen.height / 1.2f), "Suspension Broken");
			GUI.color = Color.white;
			
			GUI.color = Color.black;
			GUI.Label(new Rect(Screen.width / 2.39f, Screen.height / 2.69f, Screen.width / 2.5f, Screen.height / 1.2f), "IMPORTANT:");
			GUI.color = Color.red;
			GUI.Label(new Rect(Screen.width / 2.4f, Screen.height / 2.7f, Screen.width / 2.5f, Screen.height / 1.2f), "IMPORTANT:");
			GUI.color = Color.white;
			
			GUI.color = Color.black;
			GUI.Label(new Rect(Screen.width / 2.79f, Screen.height / 2.19f, Screen.width / 2.5f, Screen.height / 1.2f), "Upgrade  Suspension");
			GUI.color = Color.yellow;
			GUI.Label(new Rect(Screen.width / 2.8f, Screen.height / 2.2f, Screen.width / 2.5f, Screen.height / 1.2f), "Upgrade  Suspension");
			GUI.color = Color.white;
		}

		// VelocityCameras follows the speed at 0.8 per second upward and 0.4 per second downward.
		// For example, from a standstill to a steady 20 m/s, the camera distance takes 25 seconds
		// of deltaTime to grow from 42 to 62.
		if (GetComponent<Rigidbody>().velocity.magnitude > VelocityCameras)
		{
			VelocityCameras += Time.deltaTime * 0.8f;
		}
		
		if (GetComponent<Rigidbody>().velocity.magnitude < VelocityCameras)
		{
			VelocityCameras -= Time.deltaTime * 0.4f;
		}
		JSelectMenu.CameraDistance = CameraDistanceSave + VelocityCameras;

		if (PauseMenu == 0)
		{
			GUI.skin.font = myFontNormal;
			GUI.contentColor = Color.red;
			// The pause and resume buttons share one rectangle at the top right, so the same spot
			// toggles between them.
			if (GUI.Button(new Rect(Screen.width / 1.12f, topY, Screen.width / 10, Screen.height / 20), "| |"))
			{
				PauseMenu = 1;
				CarAudio.Stop();
				// The one-shot plays at volume 0.
				GenikoAudio.PlayOneShot(RodesHitSound, 0);
				GUI.contentColor = Color.white;
			}
		}
		
		GUI.skin.font = myFont1;
		// The shadow label copies the lap text, so both layers always show the same time.
		LapTimeTextShadow.text = LapTimeText.text;
		GUI.color = Color.black;
		GUI.Label(new Rect(5, topY + Screen.height / 290, Screen.width / 2, Screen.height / 14.5f), new GUIContent(LapTimeTextShadow.text));
		// This Vector4 is turned into the orange text color by Unity's implicit conversion.
		GUI.color = new Vector4(1, 0.42f, 0.016f, 1);
		GUI.Label(new Rect(5, topY, Screen.width / 2, Screen.height / 15), new GUIContent(LapTimeText.text));
		GUI.color = Color.white;
		
		GUI.skin.font = myFontNormal;
		// While paused, timeScale is forced to 0 on every GUI call. SuspensionBreak is also
		// cleared, which hides the broken panel and lets the gauge decay again after resuming.
		if (PauseMenu == 1)
		{
			Time.timeScale = 0;
			SuspensionBreak = 0;
			GUI.Box(new Rect(Screen.width / 10, Screen.height / 3.5f, Screen.width / 1.228f, Screen.height / 2.6f), "  \n  \n ");
			GUI.color = Color.black;
			GUI.Label(new Rect(Screen.width / 2.28f, Screen.height / 3.32f, Screen.width / 5.5f, Screen.height / 1.2f), "PAUSE:");
			GUI.color = Color.yellow;
			GUI.Label(new Rect(Screen.width / 2.3f, Screen.height / 3.35f, Screen.width / 5.5f, Screen.height / 1.2f), "PAUSE:");
			GUI.color = Color.white;
			GUI.skin.font = myFontNormal;
			GUI.contentColor = Color.blue;
			if (GUI.Button(new Rect(Screen.width / 1.12f, topY, Screen.width / 10, Screen.height / 20), "<-"))
			{
				PauseMenu = 0;
				Time.timeScale = 1.0f;
				CarAudio.Play();
			}
			
			GUI.skin.font = myFont1;
			if (GUI.Button(new Rect(Screen.width / 9, Screen.height / 2f, Screen.width / 5, Screen.height / 9), new GUIContent("RESTART")))
			{
				PauseMenu = 0;
				// timeScale is global and outlives the scene, so it is put back to 1 before any
				// level load; otherwise the loaded scene would start frozen.
				Time.timeScale = 1.0f;
				Application.LoadLevel(1);
			}
			
			GUI.skin.font = myFont1;
			if (GUI.Button(new Rect(Screen.width / 1.42f, Screen.height / 2f, Screen.width / 5, Screen.height / 9), new GUIContent("EXIT")))
			{
				PauseMenu = 0;
				Time.timeScale = 1.0f;
				Application.LoadLevel(0);
			}
		}
		
		// On the result screen time runs at 0.9 and freezes completely once the car has stopped
		// (Speed at most 2 and velocity under 1). Because FixedUpdate is skipped, the brakes set
		// in CheckIfPoint stay in force.
		if (PauseMenu == 2)
		{
			Time.timeScale = 0.9f;
			if (Speed <= 2)
			{
				if (GetComponent<Rigidbody>().velocity.magnitude < 1)
				{
					Time.timeScale = 0;
				}
			}
			
			if (FrontLeftWheel != null)
			{
				// WheelFrictionCurve is a struct, so it is copied, changed and assigned back. The
				// stiffness is raised to 16 times Vstiffness (144000 with Start's 9000) so the
				// stopping car grips instead of sliding.
				WheelFrictionCurve forwardFriction = FrontLeftWheel.forwardFriction;
				forwardFriction.stiffness = Vstiffness * 16;
				FrontLeftWheel.forwardFriction = forwardFriction;
				WheelFrictionCurve sidewaysFriction = FrontLeftWheel.sidewaysFriction;
				sidewaysFriction.stiffness = Vstiffness * 16;
				FrontLeftWheel.sidewaysFriction = sidewaysFriction;
			}
			
			if (FrontRightWheel != null)
			{
				WheelFrictionCurve forwardFriction = FrontRightWheel.forwardFriction;
				forwardFriction.stiffness = Vstiffness * 16;
				FrontRightWheel.forwardFriction = forwardFriction;
				WheelFrictionCurve sidewaysFriction = FrontRightWheel.sidewaysFriction;
				sidewaysFriction.stiffness = Vstiffness * 16;
				FrontRightWheel.sidewaysFriction = sidewaysFriction;
			}
			
			if (RealLeftWheel != null)
			{
				WheelFrictionCurve forwardFriction = RealLeftWheel.forwardFriction;
				forwardFriction.stiffness = Vstiffness * 16;
				RealLeftWheel.forwardFriction = forwardFriction;
				WheelFrictionCurve sidewaysFriction = RealLeftWheel.sidewaysFriction;
				sidewaysFriction.stiffness = Vstiffness * 16;
				RealLeftWheel.sidewaysFriction = sidewaysFriction;
			}
			
			if (RealRightWheel != null)
			{
				WheelFrictionCurve forwardFriction = RealRightWheel.forwardFriction;
				forwardFriction.stiffness = Vstiffness * 16;
				RealRightWheel.forwardFriction = forwardFriction;
				WheelFrictionCurve sidewaysFriction = RealRightWheel.sidewaysFriction;
				sidewaysFriction.stiffness = Vstiffness * 16;
				RealRightWheel.sidewaysFriction = sidewaysFriction;
			}
			
			GUI.Box(new Rect(Screen.width / 10, Screen.height / 3.85f, Screen.width / 1.228f, Screen.height / 1.4f), "  \n  \n ");
			// The checkpoint flags are moved off 1 while the result screen is showing. Each button
			// below sets them to 0 and releases the brakes before loading a scene.
			Point1 = 9999;
			Point2 = 9999;
			Point3 = 9999;
			Point4 = 9999;
			
			GUI.skin.font = myFont1;
			GUI.contentColor = Color.blue;
			if (GUI.Button(new Rect(Screen.width / 9, Screen.height / 1.2f, Screen.width / 5, Screen.height / 9), new GUIContent("RESTART")))
			{
				Point1 = 0;
				Point2 = 0;
				Point3 = 0;
				Point4 = 0;
				if (FrontLeftWheel != null)
				{
					FrontLeftWheel.brakeTorque = 0.0f;
				}
				if (FrontRightWheel != null)
				{
					FrontRightWheel.brakeTorque = 0.0f;
				}
				if (RealLeftWheel != null)
				{
					RealLeftWheel.brakeTorque = 0.0f;
				}
				if (RealRightWheel != null)
				{
					RealRightWheel.brakeTorque = 0.0f;
				}

				PauseMenu = 0;
				Time.timeScale = 1.0f;
				Application.LoadLevel(1);
			}
			
			GUI.skin.font = myFont1;
			if (GUI.Button(new Rect(Screen.width / 1.42f, Screen.height / 1.2f, Screen.width / 5, Screen.height / 9), new GUIContent("EXIT")))
			{
				Point1 = 0;
				Point2 = 0;
				Point3 = 0;
				Point4 = 0;
				if (FrontLeftWheel != null)
				{
					FrontLeftWheel.brakeTorque = 0.0f;
				}
				if (FrontRightWheel != null)
				{
					FrontRightWheel.brakeTorque = 0.0f;
				}
				if (RealLeftWheel != null)
				{
					RealLeftWheel.brakeTorque = 0.0f;
				}
				if (RealRightWheel != null)
				{
					RealRightWheel.brakeTorque = 0.0f;
				}

				PauseMenu = 0;
				Time.timeScale = 1.0f;
				Application.LoadLevel(0);
			}
			
			GUI.contentColor = Color.white;
			GUI.color = Color.green;
			// Placed finishes show the credits won. Any other result shows "TRY AGAIN !" in place
			// of a place badge.
			if (YouWinPosition == 1 || YouWinPosition == 2 || YouWinPosition == 3)
			{
				GUI.color = Color.black;
				GUI.Label(new Rect(Screen.width / 2.3f, Screen.height / 1.34f, Screen.width / 5.5f, Screen.height / 1.2f), "+ Cr " + PosaLeftaWin);
				GUI.color = Color.green;
				GUI.Label(new Rect(Screen.width / 2.3f, Screen.height / 1.35f, Screen.width / 5.5f, Screen.height / 1.2f), "+ Cr " + PosaLeftaWin);
			}
			else
			{
				GUI.color = Color.black;
				GUI.Label(new Rect(Screen.width / 2.69f, Screen.height / 3.45f, Screen.width / 2.5f, Screen.height / 1.2f), "TRY AGAIN !");
				GUI.Label(new Rect(Screen.width / 2.6f, Screen.height / 3.3f, Screen.width / 2.5f, Screen.height / 2.2f), YouWin1osTexture);
				GUI.color = Color.yellow;
				GUI.Label(new Rect(Screen.width / 2.7f, Screen.height / 3.5f, Screen.width / 2.5f, Screen.height / 1.2f), "TRY AGAIN !");
			}
			GUI.color = Color.white;
			
			if (YouWinPosition == 1)
			{
				GUI.Label(new Rect(Screen.width / 2.6f, Screen.height / 3.3f, Screen.width / 2.5f, Screen.height / 2.2f), YouWin1osTexture);
			}
			
			if (YouWinPosition == 2)
			{
				GUI.Label(new Rect(Screen.width / 2.6f, Screen.height / 3.3f, Screen.width / 2.5f, Screen.height / 2.2f), YouWin2osTexture);
			}
			
			if (YouWinPosition == 3)
			{
				GUI.Label(new Rect(Screen.width / 2.6f, Screen.height / 3.3f, Screen.width / 2.5f, Screen.height / 2.2f), YouWin3osTexture);
			}
			
			// A time that beat the third record shows the growing win image and a NEXT button.
			// Otherwise the lose image grows in the same spot.
			if (WhatPoint != 99)
			{
				if (YouWinLost > 2.2f)
				{
					YouWinLost -= 0.15f;
				}
				GUI.Label(new Rect(Screen.width / 2.9f,Screen.height / 100 - YouWinTexture.height / 9, Screen.width / YouWinLost,Screen.height / YouWinLost), new GUIContent(YouWinTexture));
				GUI.skin.font = myFont1;
				GUI.contentColor = Color.blue;
				if (GUI.Button(new Rect(Screen.width / 2.45f, Screen.height / 1.2f, Screen.width / 5, Screen.height / 9), new GUIContent("NEXT")))
				{
					Point1 = 0;
					Point2 = 0;
					Point3 = 0;
					Point4 = 0;
					if (FrontLeftWheel != null)
					{
						FrontLeftWheel.brakeTorque = 0.0f;
					}
					if (FrontRightWheel != null)
					{
						FrontRightWheel.brakeTorque = 0.0f;
					}
					if (RealLeftWheel != null)
					{
						RealLeftWheel.brakeTorque = 0.0f;
					}
					if (RealRightWheel != null)
					{
						RealRightWheel.brakeTorque = 0.0f;
					}

					PauseMenu = 0;
					Time.timeScale = 1.0f;
					// NEXT moves to the following track, up to the edition's last (12 lite, 21
					// full), and opens its stage screen.
					if (JSelectMenu.PistaSelect < (JSelectMenu.LiteOrFull == 1 ? 21 : 12)) JSelectMenu.PistaSelect += 1;
					Application.LoadLevel(1);
				}
			}
			else
			{
				if (YouWinLost > 2.2f)
				{
					YouWinLost -= 0.15f;
				}
				GUI.Label(new Rect(Screen.width / 2.9f,Screen.height / 100 - YouWinTexture.height / 9, Screen.width / YouWinLost,Screen.height / YouWinLost), new GUIContent(YouLoseTexture));
			}
		}
	}

	public virtual void Awake()
	{
		// Looks up this same component on its own transform and keeps it in car.
		car = (PlayerCar_SUBARU)transform.GetComponent(typeof(PlayerCar_SUBARU));

		// With the default of 1, the base volume becomes 0.4. The other sources are scaled from
		// it: the win sound to 0.8, the countdown to 0.32, and the go sound to 0.4.
		CarVolume *= 0.4f;

		CarAudio = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		CarAudio.loop = true;
		CarAudio.playOnAwake = true;
		CarAudio.clip = DCar;
		CarAudio.volume = CarVolume;
		
		RodesHitAudio = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		RodesHitAudio.loop = false;
		RodesHitAudio.playOnAwake = true;
		RodesHitAudio.clip = RodesHitSound;
		RodesHitAudio.volume = CarVolume;
		
		GenikoAudio = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		GenikoAudio.loop = false;
		GenikoAudio.playOnAwake = false;
		// CheckGkazi sets this source's volume again to half of CarVolume on every physics step.
		GenikoAudio.volume = CarVolume * 80;
		GenikoAudio.Play();
		
		WinAudio = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		WinAudio.loop = false;
		WinAudio.playOnAwake = true;
		WinAudio.clip = DWinSound;
		WinAudio.volume = CarVolume * 2;
		
		Go321Audio = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		Go321Audio.loop = false;
		Go321Audio.playOnAwake = true;
		Go321Audio.clip = DGo321Sound;
		Go321Audio.volume = CarVolume * 0.8f;
		Go321Audio.pitch = 1;
		
		GoGoAudio = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
		GoGoAudio.loop = false;
		GoGoAudio.playOnAwake = true;
		GoGoAudio.clip = DGoGoSound;
		GoGoAudio.volume = CarVolume * 1;
		GoGoAudio.pitch = 1;
	}

	public virtual void Start()
	{
		timeleft = updateInterval;
		
		// A vehicle index of 0 is treated as vehicle 5, and 9 is written to its suspension slot,
		// index 31.
		if (JSelectMenu.PioJeepExo == 0)
		{
			JSelectMenu.PioJeepExo = 5;
			FilesDataDim[JSelectMenu.PioJeepExo * 3 + 16] = 9;
		}
		if (PosoUpgradeEngine == 0)
		{
			PosoUpgradeEngine = 2;
		}
		
		// Engine upgrade read from the vehicle's first slot. For vehicle 1 that is index 18.
		PosoUpgradeEngine = FilesDataDim[JSelectMenu.PioJeepExo * 3 + 15];

		// Each of vehicles 1 to 12 keeps only its own body object and destroys the other eleven.
		// It sets EngineTorque to 2900 + 100 × upgrade (upgrade 4 gives 3300) and puts its wheel
		// material on the intact and Xalasmeni wheel models. For any index outside 1 to 12,
		// nothing is destroyed and EngineTorque keeps its inspector value.
		if (JSelectMenu.PioJeepExo == 1)
		{
			UnityEngine.Object.Destroy(Jeep02GameObject);
			UnityEngine.Object.Destroy(Jeep03GameObject);
			UnityEngine.Object.Destroy(Jeep04GameObject);
			UnityEngine.Object.Destroy(Jeep05GameObject);
			UnityEngine.Object.Destroy(Jeep06GameObject);
			UnityEngine.Object.Destroy(Jeep07GameObject);
			UnityEngine.Object.Destroy(Jeep08GameObject);
			UnityEngine.Object.Destroy(Jeep09GameObject);
			UnityEngine.Object.Destroy(Jeep10GameObject);
			UnityEngine.Object.Destroy(Jeep11GameObject);
			UnityEngine.Object.Destroy(Jeep12GameObject);
			EngineTorque = 2900 + PosoUpgradeEngine * 100;
			RodaFRMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial01;
			RodaFLMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial01;
			RodaRRMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial01;
			RodaRLMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial01;
			RodaFRXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial01;
			RodaFLXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial01;
			RodaRRXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial01;
			RodaRLXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial01;
		}

		if (JSelectMenu.PioJeepExo == 2)
		{
			UnityEngine.Object.Destroy(Jeep01GameObject);
			UnityEngine.Object.Destroy(Jeep03GameObject);
			UnityEngine.Object.Destroy(Jeep04GameObject);
			UnityEngine.Object.Destroy(Jeep05GameObject);
			UnityEngine.Object.Destroy(Jeep06GameObject);
			UnityEngine.Object.Destroy(Jeep07GameObject);
			UnityEngine.Object.Destroy(Jeep08GameObject);
			UnityEngine.Object.Destroy(Jeep09GameObject);
			UnityEngine.Object.Destroy(Jeep10GameObject);
			UnityEngine.Object.Destroy(Jeep11GameObject);
			UnityEngine.Object.Destroy(Jeep12GameObject);
			EngineTorque = 2900 + PosoUpgradeEngine * 100;
			RodaFRMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial02;
			RodaFLMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial02;
			RodaRRMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial02;
			RodaRLMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial02;
			RodaFRXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial02;
			RodaFLXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial02;
			RodaRRXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial02;
			RodaRLXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial02;
		}

		if (JSelectMenu.PioJeepExo == 3)
		{
			UnityEngine.Object.Destroy(Jeep01GameObject);
			UnityEngine.Object.Destroy(Jeep02GameObject);
			UnityEngine.Object.Destroy(Jeep04GameObject);
			UnityEngine.Object.Destroy(Jeep05GameObject);
			UnityEngine.Object.Destroy(Jeep06GameObject);
			UnityEngine.Object.Destroy(Jeep07GameObject);
			UnityEngine.Object.Destroy(Jeep08GameObject);
			UnityEngine.Object.Destroy(Jeep09GameObject);
			UnityEngine.Object.Destroy(Jeep10GameObject);
			UnityEngine.Object.Destroy(Jeep11GameObject);
			UnityEngine.Object.Destroy(Jeep12GameObject);
			EngineTorque = 2900 + PosoUpgradeEngine * 100;
			RodaFRMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial03;
			RodaFLMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial03;
			RodaRRMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial03;
			RodaRLMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial03;
			RodaFRXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial03;
			RodaFLXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial03;
			RodaRRXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial03;
			RodaRLXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial03;
		}

		if (JSelectMenu.PioJeepExo == 4)
		{
			UnityEngine.Object.Destroy(Jeep01GameObject);
			UnityEngine.Object.Destroy(Jeep02GameObject);
			UnityEngine.Object.Destroy(Jeep03GameObject);
			UnityEngine.Object.Destroy(Jeep05GameObject);
			UnityEngine.Object.Destroy(Jeep06GameObject);
			UnityEngine.Object.Destroy(Jeep07GameObject);
			UnityEngine.Object.Destroy(Jeep08GameObject);
			UnityEngine.Object.Destroy(Jeep09GameObject);
			UnityEngine.Object.Destroy(Jeep10GameObject);
			UnityEngine.Object.Destroy(Jeep11GameObject);
			UnityEngine.Object.Destroy(Jeep12GameObject);
			EngineTorque = 2900 + PosoUpgradeEngine * 100;
			RodaFRMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial04;
			RodaFLMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial04;
			RodaRRMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial04;
			RodaRLMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial04;
			RodaFRXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial04;
			RodaFLXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial04;
			RodaRRXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial04;
			RodaRLXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial04;
		}

		if (JSelectMenu.PioJeepExo == 5)
		{
			UnityEngine.Object.Destroy(Jeep01GameObject);
			UnityEngine.Object.Destroy(Jeep02GameObject);
			UnityEngine.Object.Destroy(Jeep03GameObject);
			UnityEngine.Object.Destroy(Jeep04GameObject);
			UnityEngine.Object.Destroy(Jeep06GameObject);
			UnityEngine.Object.Destroy(Jeep07GameObject);
			UnityEngine.Object.Destroy(Jeep08GameObject);
			UnityEngine.Object.Destroy(Jeep09GameObject);
			UnityEngine.Object.Destroy(Jeep10GameObject);
			UnityEngine.Object.Destroy(Jeep11GameObject);
			UnityEngine.Object.Destroy(Jeep12GameObject);
			EngineTorque = 2900 + PosoUpgradeEngine * 100;
			RodaFRMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial05;
			RodaFLMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial05;
			RodaRRMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial05;
			RodaRLMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial05;
			RodaFRXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial05;
			RodaFLXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial05;
			RodaRRXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial05;
			RodaRLXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial05;
		}

		if (JSelectMenu.PioJeepExo == 6)
		{
			UnityEngine.Object.Destroy(Jeep01GameObject);
			UnityEngine.Object.Destroy(Jeep02GameObject);
			UnityEngine.Object.Destroy(Jeep03GameObject);
			UnityEngine.Object.Destroy(Jeep04GameObject);
			UnityEngine.Object.Destroy(Jeep05GameObject);
			UnityEngine.Object.Destroy(Jeep07GameObject);
			UnityEngine.Object.Destroy(Jeep08GameObject);
			UnityEngine.Object.Destroy(Jeep09GameObject);
			UnityEngine.Object.Destroy(Jeep10GameObject);
			UnityEngine.Object.Destroy(Jeep11GameObject);
			UnityEngine.Object.Destroy(Jeep12GameObject);
			EngineTorque = 2900 + PosoUpgradeEngine * 100;
			RodaFRMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial06;
			RodaFLMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial06;
			RodaRRMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial06;
			RodaRLMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial06;
			RodaFRXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial06;
			RodaFLXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial06;
			RodaRRXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial06;
			RodaRLXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial06;
			// Vehicle 6 also moves both rear wheel models 2.1 units along world x.
			Vector3 rearRightPosition = RodaRR.transform.position;
			rearRightPosition.x = RodaRR.transform.position.x + 2.1f;
			RodaRR.transform.position = rearRightPosition;
			Vector3 rearLeftPosition = RodaRL.transform.position;
			rearLeftPosition.x = RodaRL.transform.position.x + 2.1f;
			RodaRL.transform.position = rearLeftPosition;
		}

		if (JSelectMenu.PioJeepExo == 7)
		{
			UnityEngine.Object.Destroy(Jeep01GameObject);
			UnityEngine.Object.Destroy(Jeep02GameObject);
			UnityEngine.Object.Destroy(Jeep03GameObject);
			UnityEngine.Object.Destroy(Jeep04GameObject);
			UnityEngine.Object.Destroy(Jeep05GameObject);
			UnityEngine.Object.Destroy(Jeep06GameObject);
			UnityEngine.Object.Destroy(Jeep08GameObject);
			UnityEngine.Object.Destroy(Jeep09GameObject);
			UnityEngine.Object.Destroy(Jeep10GameObject);
			UnityEngine.Object.Destroy(Jeep11GameObject);
			UnityEngine.Object.Destroy(Jeep12GameObject);
			EngineTorque = 2900 + PosoUpgradeEngine * 100;
			RodaFRMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial07;
			RodaFLMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial07;
			RodaRRMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial07;
			RodaRLMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial07;
			RodaFRXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial07;
			RodaFLXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial07;
			RodaRRXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial07;
			RodaRLXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial07;
		}

		if (JSelectMenu.PioJeepExo == 8)
		{
			UnityEngine.Object.Destroy(Jeep01GameObject);
			UnityEngine.Object.Destroy(Jeep02GameObject);
			UnityEngine.Object.Destroy(Jeep03GameObject);
			UnityEngine.Object.Destroy(Jeep04GameObject);
			UnityEngine.Object.Destroy(Jeep05GameObject);
			UnityEngine.Object.Destroy(Jeep06GameObject);
			UnityEngine.Object.Destroy(Jeep07GameObject);
			UnityEngine.Object.Destroy(Jeep09GameObject);
			UnityEngine.Object.Destroy(Jeep10GameObject);
			UnityEngine.Object.Destroy(Jeep11GameObject);
			UnityEngine.Object.Destroy(Jeep12GameObject);
			EngineTorque = 2900 + PosoUpgradeEngine * 100;
			RodaFRMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial08;
			RodaFLMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial08;
			RodaRRMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial08;
			RodaRLMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial08;
			RodaFRXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial08;
			RodaFLXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial08;
			RodaRRXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial08;
			RodaRLXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial08;
		}

		if (JSelectMenu.PioJeepExo == 9)
		{
			UnityEngine.Object.Destroy(Jeep01GameObject);
			UnityEngine.Object.Destroy(Jeep02GameObject);
			UnityEngine.Object.Destroy(Jeep03GameObject);
			UnityEngine.Object.Destroy(Jeep04GameObject);
			UnityEngine.Object.Destroy(Jeep05GameObject);
			UnityEngine.Object.Destroy(Jeep06GameObject);
			UnityEngine.Object.Destroy(Jeep07GameObject);
			UnityEngine.Object.Destroy(Jeep08GameObject);
			UnityEngine.Object.Destroy(Jeep10GameObject);
			UnityEngine.Object.Destroy(Jeep11GameObject);
			UnityEngine.Object.Destroy(Jeep12GameObject);
			EngineTorque = 2900 + PosoUpgradeEngine * 100;
			RodaFRMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial09;
			RodaFLMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial09;
			RodaRRMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial09;
			RodaRLMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial09;
			RodaFRXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial09;
			RodaFLXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial09;
			RodaRRXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial09;
			RodaRLXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial09;
		}

		if (JSelectMenu.PioJeepExo == 10)
		{
			UnityEngine.Object.Destroy(Jeep01GameObject);
			UnityEngine.Object.Destroy(Jeep02GameObject);
			UnityEngine.Object.Destroy(Jeep03GameObject);
			UnityEngine.Object.Destroy(Jeep04GameObject);
			UnityEngine.Object.Destroy(Jeep05GameObject);
			UnityEngine.Object.Destroy(Jeep06GameObject);
			UnityEngine.Object.Destroy(Jeep07GameObject);
			UnityEngine.Object.Destroy(Jeep08GameObject);
			UnityEngine.Object.Destroy(Jeep09GameObject);
			UnityEngine.Object.Destroy(Jeep11GameObject);
			UnityEngine.Object.Destroy(Jeep12GameObject);
			EngineTorque = 2900 + PosoUpgradeEngine * 100;
			RodaFRMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial10;
			RodaFLMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial10;
			RodaRRMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial10;
			RodaRLMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial10;
			RodaFRXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial10;
			RodaFLXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial10;
			RodaRRXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial10;
			RodaRLXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial10;
		}

		if (JSelectMenu.PioJeepExo == 11)
		{
			UnityEngine.Object.Destroy(Jeep01GameObject);
			UnityEngine.Object.Destroy(Jeep02GameObject);
			UnityEngine.Object.Destroy(Jeep03GameObject);
			UnityEngine.Object.Destroy(Jeep04GameObject);
			UnityEngine.Object.Destroy(Jeep05GameObject);
			UnityEngine.Object.Destroy(Jeep06GameObject);
			UnityEngine.Object.Destroy(Jeep07GameObject);
			UnityEngine.Object.Destroy(Jeep08GameObject);
			UnityEngine.Object.Destroy(Jeep09GameObject);
			UnityEngine.Object.Destroy(Jeep10GameObject);
			UnityEngine.Object.Destroy(Jeep12GameObject);
			EngineTorque = 2900 + PosoUpgradeEngine * 100;
			RodaFRMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial11;
			RodaFLMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial11;
			RodaRRMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial11;
			RodaRLMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial11;
			RodaFRXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial11;
			RodaFLXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial11;
			RodaRRXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial11;
			RodaRLXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial11;
		}

		if (JSelectMenu.PioJeepExo == 12)
		{
			UnityEngine.Object.Destroy(Jeep01GameObject);
			UnityEngine.Object.Destroy(Jeep02GameObject);
			UnityEngine.Object.Destroy(Jeep03GameObject);
			UnityEngine.Object.Destroy(Jeep04GameObject);
			UnityEngine.Object.Destroy(Jeep05GameObject);
			UnityEngine.Object.Destroy(Jeep06GameObject);
			UnityEngine.Object.Destroy(Jeep07GameObject);
			UnityEngine.Object.Destroy(Jeep08GameObject);
			UnityEngine.Object.Destroy(Jeep09GameObject);
			UnityEngine.Object.Destroy(Jeep10GameObject);
			UnityEngine.Object.Destroy(Jeep11GameObject);
			EngineTorque = 2900 + PosoUpgradeEngine * 100;
			RodaFRMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial12;
			RodaFLMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial12;
			RodaRRMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial12;
			RodaRLMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial12;
			RodaFRXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial12;
			RodaFLXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial12;
			RodaRRXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial12;
			RodaRLXalasmeniMaterial.GetComponent<Renderer>().sharedMaterial = RodaMaterial12;
		}

		Prosorina_EngineTorque = EngineTorque;

		// Nitro, gauge, result and countdown state are reset so a reloaded scene starts a fresh
		// race.
		NitroBottonGUI = 0;
		NitroOn = 0;
		NitroTime = 2;
		NitroPosaExo = 0;

		SuspensionTisEkatoPrint = 0;
		SuspensionBreak = 0;

		YouWinPosition = 0;

		NaAfksaneteSound = 0;
		ProsthetoSound = 0;
		GkaziSound = 0;
		Go321Int = 4;
		Go321Float = 5;
		YouWinLost = 10;
		PauseMenu = 0;
		FILES.ReadFile();
		CameraDistanceSave = 42;
		VelocityCameras = 0;
		// Rigidbody settings: mass 17, very low linear and angular drag, and interpolation so the
		// rendered body moves smoothly between physics steps.
		GetComponent<Rigidbody>().mass = 17.0f;
		GetComponent<Rigidbody>().drag = 0.01f;
		GetComponent<Rigidbody>().angularDrag = 0.001f;
		GetComponent<Rigidbody>().interpolation = RigidbodyInterpolation.Interpolate;
		DestroyAllWhells = 0;
		FLhit = 0;
		FRhit = 0;
		RLhit = 0;
		RRhit = 0;
		WhatPoint = 0;
		Point1 = 0;
		Point2 = 0;
		Point3 = 0;
		Point4 = 0;
		// All four wheels get the same suspension: 0.4 travel, spring 85 and damper 8.5.
		// JointSpring is a struct, so each one is read, changed and written back.
		FrontLeftWheel.suspensionDistance = 0.4f;
		FrontRightWheel.suspensionDistance = 0.4f;
		RealLeftWheel.suspensionDistance = 0.4f;
		RealRightWheel.suspensionDistance = 0.4f;

		JointSpring frontLeftSpring = FrontLeftWheel.suspensionSpring;
		frontLeftSpring.spring = 85;
		FrontLeftWheel.suspensionSpring = frontLeftSpring;
		JointSpring frontRightSpring = FrontRightWheel.suspensionSpring;
		frontRightSpring.spring = 85;
		FrontRightWheel.suspensionSpring = frontRightSpring;
		JointSpring rearLeftSpring = RealLeftWheel.suspensionSpring;
		rearLeftSpring.spring = 85;
		RealLeftWheel.suspensionSpring = rearLeftSpring;
		JointSpring rearRightSpring = RealRightWheel.suspensionSpring;
		rearRightSpring.spring = 85;
		RealRightWheel.suspensionSpring = rearRightSpring;

		frontLeftSpring = FrontLeftWheel.suspensionSpring;
		frontLeftSpring.damper = 8.5f;
		FrontLeftWheel.suspensionSpring = frontLeftSpring;
		frontRightSpring = FrontRightWheel.suspensionSpring;
		frontRightSpring.damper = 8.5f;
		FrontRightWheel.suspensionSpring = frontRightSpring;
		rearLeftSpring = RealLeftWheel.suspensionSpring;
		rearLeftSpring.damper = 8.5f;
		RealLeftWheel.suspensionSpring = rearLeftSpring;
		rearRightSpring = RealRightWheel.suspensionSpring;
		rearRightSpring.damper = 8.5f;
		RealRightWheel.suspensionSpring = rearRightSpring;

		FrontLeftWheel.mass = 1.0f;
		FrontRightWheel.mass = 1.0f;
		RealLeftWheel.mass = 1.0f;
		RealRightWheel.mass = 1.0f;
		// These inspector values are overwritten with Start's friction curve, which is applied to
		// every wheel in both directions.
		VextremumSlip = 1.0f;
		VextremumValue = 0.01f;
		VasymptoteSlip = 0.9f;
		VasymptoteValue = 0.04f;
		Vstiffness = 9000;
		// Wheel upgrade from the vehicle's third slot, divided by 1.5. CheckGkazi turns it into
		// forward stiffness: a saved 15 gives 10, so the stiffness is 9000 × (0.5 + 10/30) = 7500.
		PosoUpgradeWheels = FilesDataDim[JSelectMenu.PioJeepExo * 3 + 17] / 1.5f;
		GlistreiMprosta = 1.0f;
		GlistreiPlai = 1.0f;

		// Each curve is copied, given the shared slip and value points, and written back. The
		// stiffness the wheel then reports is saved in the matching SAVE field.
		WheelFrictionCurve frontLeftForward = FrontLeftWheel.forwardFriction;
		frontLeftForward.extremumSlip = VextremumSlip;
		frontLeftForward.extremumValue = VextremumValue;
		frontLeftForward.asymptoteSlip = VasymptoteSlip;
		frontLeftForward.asymptoteValue = VasymptoteValue;
		frontLeftForward.stiffness = Vstiffness * GlistreiMprosta;
		FrontLeftWheel.forwardFriction = frontLeftForward;
		FrontLeftWheelforwardFrictionstiffnessSAVE = FrontLeftWheel.forwardFriction.stiffness;

		WheelFrictionCurve frontLeftSideways = FrontLeftWheel.sidewaysFriction;
		frontLeftSideways.extremumSlip = VextremumSlip;
		frontLeftSideways.extremumValue = VextremumValue;
		frontLeftSideways.asymptoteSlip = VasymptoteSlip;
		frontLeftSideways.asymptoteValue = VasymptoteValue;
		frontLeftSideways.stiffness = Vstiffness * GlistreiPlai;
		FrontLeftWheel.sidewaysFriction = frontLeftSideways;
		FrontLeftWheelsidewaysFrictionstiffnessSAVE = FrontLeftWheel.sidewaysFriction.stiffness;

		WheelFrictionCurve frontRightForward = FrontRightWheel.forwardFriction;
		frontRightForward.extremumSlip = VextremumSlip;
		frontRightForward.extremumValue = VextremumValue;
		frontRightForward.asymptoteSlip = VasymptoteSlip;
		frontRightForward.asymptoteValue = VasymptoteValue;
		frontRightForward.stiffness = Vstiffness * GlistreiMprosta;
		FrontRightWheel.forwardFriction = frontRightForward;
		FrontRightWheelforwardFrictionstiffnessSAVE = FrontRightWheel.forwardFriction.stiffness;

		WheelFrictionCurve frontRightSideways = FrontRightWheel.sidewaysFriction;
		frontRightSideways.extremumSlip = VextremumSlip;
		frontRightSideways.extremumValue = VextremumValue;
		frontRightSideways.asymptoteSlip = VasymptoteSlip;
		frontRightSideways.asymptoteValue = VasymptoteValue;
		frontRightSideways.stiffness = Vstiffness * GlistreiPlai;
		FrontRightWheel.sidewaysFriction = frontRightSideways;
		FrontRightWheelsidewaysFrictionstiffnessSAVE = FrontRightWheel.sidewaysFriction.stiffness;

		WheelFrictionCurve rearLeftForward = RealLeftWheel.forwardFriction;
		rearLeftForward.extremumSlip = VextremumSlip;
		rearLeftForward.extremumValue = VextremumValue;
		rearLeftForward.asymptoteSlip = VasymptoteSlip;
		rearLeftForward.asymptoteValue = VasymptoteValue;
		rearLeftForward.stiffness = Vstiffness * GlistreiMprosta;
		RealLeftWheel.forwardFriction = rearLeftForward;
		RealLeftWheelforwardFrictionstiffnessSAVE = RealLeftWheel.forwardFriction.stiffness;

		WheelFrictionCurve rearLeftSideways = RealLeftWheel.sidewaysFriction;
		rearLeftSideways.extremumSlip = VextremumSlip;
		rearLeftSideways.extremumValue = VextremumValue;
		rearLeftSideways.asymptoteSlip = VasymptoteSlip;
		rearLeftSideways.asymptoteValue = VasymptoteValue;
		rearLeftSideways.stiffness = Vstiffness * GlistreiPlai;
		RealLeftWheel.sidewaysFriction = rearLeftSideways;
		RealLeftWheelsidewaysFrictionstiffnessSAVE = RealLeftWheel.sidewaysFriction.stiffness;

		WheelFrictionCurve rearRightForward = RealRightWheel.forwardFriction;
		rearRightForward.extremumSlip = VextremumSlip;
		rearRightForward.extremumValue = VextremumValue;
		rearRightForward.asymptoteSlip = VasymptoteSlip;
		rearRightForward.asymptoteValue = VasymptoteValue;
		rearRightForward.stiffness = Vstiffness * GlistreiMprosta;
		RealRightWheel.forwardFriction = rearRightForward;
		RealRightWheelforwardFrictionstiffnessSAVE = RealRightWheel.forwardFriction.stiffness;

		WheelFrictionCurve rearRightSideways = RealRightWheel.sidewaysFriction;
		rearRightSideways.extremumSlip = VextremumSlip;
		rearRightSideways.extremumValue = VextremumValue;
		rearRightSideways.asymptoteSlip = VasymptoteSlip;
		rearRightSideways.asymptoteValue = VasymptoteValue;
		rearRightSideways.stiffness = Vstiffness * GlistreiPlai;
		RealRightWheel.sidewaysFriction = rearRightSideways;
		RealRightWheelsidewaysFrictionstiffnessSAVE = RealRightWheel.sidewaysFriction.stiffness;
	}

	public virtual void SetupCenterOfMass()
	{
		// Called from Update every frame. It pushes the body down with a force of 55 in the
		// default force mode, which presses the car onto the track.
		GetComponent<Rigidbody>().AddForce(Vector3.up * -55);
	}

	public virtual void DisplayTime()
	{
		// Example: a LapTime of 75.437 gives 1 minute, 15 seconds and 43 hundredths (7543.7 mod
		// 100, truncated), so the text is "01:15.43".
		iMinutes = (int) (LapTime/ 60);
		iSeconds = (int) (LapTime % 60);
		iHundredths = (int) ((LapTime *100) % 100);
		LapTimeText.text = string.Format("{0:00}:{1:00}.{2:00}", iMinutes, iSeconds, iHundredths);
		SpeedText.text = " ";
	}

	public virtual void CheckIfPoint()
	{
		// Runs once per Update until the finish. Setting PauseMenu to 2 at the end stops Update
		// from calling it again.
		if (Point1 == 1)
		{
			if (Point4 != 1)
			{
			  // startTime is static and is set by the track's checkpoint 1 (JCheckPoint) as the
			  // car passes it.
			  LapTime = Time.time - startTime;
			}
			
			// The finish needs all four checkpoint flags at 1 in the same call.
			if (Point2 == 1 && Point3 == 1 && Point4 == 1)
			{
				FILES.ReadFile();
				CarAudio.Stop();
				GenikoAudio.PlayOneShot(RodesHitSound, 0);
				GenikoAudio.Stop();
				RodesHitAudio.Stop();
				CarVolume = 0;
				string seconds = string.Empty;
				string record = string.Empty;
				string minutes = string.Empty;
				string hundredths = string.Empty;
				int firstRecord = 0;
				int secondRecord = 0;
				int thirdRecord = 0;
				string lapTimeDigits = string.Empty;
				int lapTimeNumber=default(int);
				// Packs the time as minutes, then two-digit seconds, then two-digit hundredths.
				// For example, 1:15.43 becomes "11543", which parses to 11543; a record "01:15.43"
				// packs to "011543", also 11543, so the two compare directly as integers.
				lapTimeDigits = iMinutes.ToString();
				if (iSeconds < 10)
				{
					lapTimeDigits = lapTimeDigits + "0" + iSeconds;
				}
				else
				{
					lapTimeDigits = lapTimeDigits + iSeconds;
				}
				if (iHundredths < 10)
				{
					lapTimeDigits = lapTimeDigits + "0" + iHundredths;
				}
				else
				{
					lapTimeDigits = lapTimeDigits + iHundredths;
				}
				lapTimeNumber = int.Parse(lapTimeDigits);
				// Each record is cut at fixed positions. An entry shorter than eight characters,
				// or with non-digits in those places, makes Substring or int.Parse throw.
				record = (string)Recors1[(JSelectMenu.PistaSelect - 1)];
				minutes = record.Substring(0, 2);
				seconds = record.Substring(3, 2);
				hundredths = record.Substring(6, 2);
				record = minutes + seconds + hundredths;
				firstRecord = int.Parse(record);
				record = (string)Recors2[(JSelectMenu.PistaSelect - 1)];
				minutes = record.Substring(0, 2);
				seconds = record.Substring(3, 2);
				hundredths = record.Substring(6, 2);
				record = minutes + seconds + hundredths;
				secondRecord = int.Parse(record);
				record = (string)Recors3[(JSelectMenu.PistaSelect - 1)];
				minutes = record.Substring(0, 2);
				seconds = record.Substring(3, 2);
				hundredths = record.Substring(6, 2);
				record = minutes + seconds + hundredths;
				thirdRecord = int.Parse(record);

				
				if (WhatPoint != 99)
				{
					// A time under the best record moves the old best down to second place and
					// puts the new text first; the third entry is left as it is. A time under only
					// the second record replaces the second entry.
					if (lapTimeNumber < firstRecord)
					{
						Recors2[(JSelectMenu.PistaSelect - 1)] = Recors1[(JSelectMenu.PistaSelect - 1)];
						Recors1[(JSelectMenu.PistaSelect - 1)] = LapTimeText.text;
						
						if (lapTimeNumber < thirdRecord)
						{
							OkNoPinakas[(JSelectMenu.PistaSelect - 1)] = "ok";
							WinAudio.Play();
							
							// The margins are in packed units, so 400 and 200 mean 4.00 and 2.00
							// seconds when both times fall in the same minute. For example,
							// against a third record of 11543, a time of 11100 takes place 1,
							// 11300 takes place 2, and 11500 takes place 3.
							if (lapTimeNumber < thirdRecord - 400)
							{
								YouWinPosition = 1;
							}
							else if (lapTimeNumber < thirdRecord - 200)
							{
								YouWinPosition = 2;
							}
							else if (lapTimeNumber < thirdRecord)
							{
								YouWinPosition = 3;
							}
							
							PosaLeftaExo = FilesDataDim[1];
							// Reward is 250 × (4 − place) × (track / 5 + 1), using integer
							// division. For example, place 1 on track 7 gives 250 × 3 × 2 = 1500,
							// which is added to the saved total in FilesDataDim[1].
							PosaLeftaWin = 250 * (4 - YouWinPosition) * (JSelectMenu.PistaSelect / 5 + 1);
							FilesDataDim[1] = PosaLeftaWin + PosaLeftaExo;
							FILES_DATA.SaveFile();
						}
						else
						{
							WhatPoint = 99;
						}
						FILES.SaveFile();
					}
					else if (lapTimeNumber < secondRecord)
					{
						Recors2[(JSelectMenu.PistaSelect - 1)] = LapTimeText.text;
						
						if (lapTimeNumber < thirdRecord)
						{
							OkNoPinakas[(JSelectMenu.PistaSelect - 1)] = "ok";
							WinAudio.Play();
							
							if (lapTimeNumber < thirdRecord - 400)
							{
								YouWinPosition = 1;
							}
							else if (lapTimeNumber < thirdRecord - 200)
							{
								YouWinPosition = 2;
							}
							else if (lapTimeNumber < thirdRecord)
							{
								YouWinPosition = 3;
							}
							
							PosaLeftaExo = FilesDataDim[1];
							PosaLeftaWin = 250 * (4 - YouWinPosition) * (JSelectMenu.PistaSelect / 5 + 1);
							FilesDataDim[1] = PosaLeftaWin + PosaLeftaExo;
							FILES_DATA.SaveFile();
						}
						else
						{
							WhatPoint = 99;
						}
						FILES.SaveFile();
					}
					else if (lapTimeNumber < thirdRecord)
					{
						OkNoPinakas[(JSelectMenu.PistaSelect - 1)] = "ok";
						WinAudio.Play();
						if (lapTimeNumber < thirdRecord - 400)
						{
							YouWinPosition = 1;
						}
						else if (lapTimeNumber < thirdRecord - 200)
						{
							YouWinPosition = 2;
						}
						else if (lapTimeNumber < thirdRecord)
						{
							YouWinPosition = 3;
						}
						PosaLeftaExo = FilesDataDim[1];
						PosaLeftaWin = 250 * (4 - YouWinPosition) * (JSelectMenu.PistaSelect / 5 + 1);
						FilesDataDim[1] = PosaLeftaWin + PosaLeftaExo;
						FILES_DATA.SaveFile();
						FILES.SaveFile();
					}
					else
					{
						WhatPoint = 99;
					}
				}
				
				// The motor is cut and the brakes are set at 60 in front and 100 at the rear. The
				// result screen in OnGUI keeps these values until one of its buttons clears them.
				if (FrontLeftWheel != null)
				{
					FrontLeftWheel.brakeTorque = 60.0f;
					FrontLeftWheel.motorTorque = 0;
				}
				
				if (FrontRightWheel != null)
				{
					FrontRightWheel.brakeTorque = 60.0f;
					FrontRightWheel.motorTorque = 0;
				}
				
				if (RealLeftWheel != null)
				{
					RealLeftWheel.brakeTorque = 100.0f;
					RealLeftWheel.motorTorque = 0;
				}
				
				if (RealRightWheel != null)
				{
					RealRightWheel.brakeTorque = 100.0f;
					RealRightWheel.motorTorque = 0;
				}
				
				PauseMenu = 2;
			}
		}
	}

	public virtual void NitroCheck()
	{
		// A press of the on-screen button takes priority. Otherwise, while no boost is running,
		// the boost state is read from ArrowNitro.PressNITRO, truncated to an int.
		if (NitroBottonGUI == 1)
		{
			NitroOn = 1;
			NitroBottonGUI = 0;
		}
		else if (NitroOn <= 0)
		{
			NitroOn = (int)ArrowNitro.PressNITRO;
		}

		if (NitroOn == 1)
		{
			// The budget drains at 1.8 per second, and the boost ends when it runs out or the race
			// finishes. The push is a fixed 40 along world −x, applied every Update while the
			// boost lasts.
			NitroTime -= Time.deltaTime * 1.8f;
			
			if (NitroTime <= 0 || PauseMenu == 2)
			{
				NitroTime = 2;
				NitroOn = 0;
			}
			GetComponent<Rigidbody>().AddForce(new Vector3(-40, 0, 0));
		}
	}

	public virtual void CheckGkazi()
	{
		var hitVolume = CarVolume / 2;
		var breakForce=default(float);
		// Reads the suspension upgrade on every step, so changes to the saved slot take effect at
		// once. The break limit is 4200 + 250 × level, plus 4000 more from level 10: level 9 gives
		// 6450 and level 10 gives 10700.
		PosoUpgradeSuspension = FilesDataDim[(JSelectMenu.PioJeepExo) * 3 + 16];
		
		if (PosoUpgradeSuspension < 10)
		{
			breakForce = 4200 + PosoUpgradeSuspension * 250;
		}
		else
		{
			breakForce = 4200 + PosoUpgradeSuspension * 250 + 4000;
		}
		
		GenikoAudio.volume = hitVolume;
		var maxHit=default(int);
		maxHit = 0;


		if (DestroyAllWhells == 1)
		{
			DestroyAllWhells = 888;
			FLhit = 9000;
			FRhit = 9000;
			RLhit = 9000;
			RRhit = 9000;
		}


		// Only the right-hand wheels set the peak load, truncated to an int. The division is still
		// in floating point because breakForce is a float.
		if(FRhit > maxHit)
		{
			maxHit = (int)FRhit;
		}
		if(RRhit > maxHit)
		{
			maxHit = (int)RRhit;
		}


		// Example: a right-front force of 3225 against a limit of 6450 reads 50 percent.
		SuspensionTisEkatoFloat = maxHit / breakForce * 100;
		
		// The gauge holds the peak and climbs toward it at 142 per second. Once it passes the
		// peak, the peak is cleared and the gauge drains at 12 per second, so a 50 percent hit
		// shows in about 0.35 seconds and takes about 4 seconds to drain. After a break the gauge
		// stays up.
		if (SuspensionTisEkatoFloat > SuspensionTisEkatoFloatSave)
		{
			SuspensionTisEkatoFloatSave = SuspensionTisEkatoFloat;
		}
		
		if (SuspensionTisEkatoFloatSave > SuspensionTisEkatoPrint)
		{
			SuspensionTisEkatoPrint += Time.deltaTime * 142;
		}
		
		if (SuspensionTisEkatoPrint > SuspensionTisEkatoFloatSave && SuspensionBreak == 0)
		{
			SuspensionTisEkatoFloatSave = 0;
			SuspensionTisEkatoPrint -= Time.deltaTime * 12;
		}
		
		SuspensionTisEkatoInt = (int)SuspensionTisEkatoPrint;
		
		// Forces over 140 play the impact sound at half of CarVolume × force / 320, capped at 0.4.
		// With the default volume, the cap is reached at a force of 640.
		if (FRhit > 80)
		{
			if (FRhit > 140)
			{
				RodesHitAudio.volume = hitVolume * FRhit / 320;
				
				if (RodesHitAudio.volume > 0.4f)
				{
					RodesHitAudio.volume = 0.4f;
				}
				
				if (RodesHitAudio.isPlaying == false)
				{
					RodesHitAudio.Play();
				}
			}
			
			// A right-front overload puts the broken right-front model where the intact
			// right-front wheel was. It then destroys both front wheel objects and marks the
			// suspension as broken; the rear pair below is handled the same way.
			if (FRhit > breakForce)
			{
				RodaFRXalasmeni.transform.position = RodaFR.transform.position;
				UnityEngine.Object.Destroy(RodaFL);
				FLhit = 0;
				UnityEngine.Object.Destroy(RodaFR);
				FRhit = 0;
				SuspensionBreak = 1;
			}
		}
		
		if (RRhit > 80)
		{
			if (RRhit > 140)
			{
				RodesHitAudio.volume = hitVolume * RRhit / 320;
				
				if (RodesHitAudio.volume > 0.4f)
				{
				  RodesHitAudio.volume = 0.4f;
				}
				
				if (RodesHitAudio.isPlaying == false)
				{
					RodesHitAudio.Play();
				}
			}
			
			if (RRhit > breakForce)
			{
				RodaRRXalasmeni.transform.position = RodaRR.transform.position;
				UnityEngine.Object.Destroy(RodaRL);
				RLhit = 0;
				UnityEngine.Object.Destroy(RodaRR);
				RRhit = 0;
				SuspensionBreak = 1;
			}
		}
		
		// A missing wheel counts as 0 rpm. Unity's == null is true for destroyed components, so a
		// wheel collider removed along with its object also reads 0.
		if (FrontLeftWheel != null)
		{
			FrontLeftWheelrpm = FrontLeftWheel.rpm;
		}
		else
		{
			FrontLeftWheelrpm = 0;
		}
		
		if (FrontRightWheel != null)
		{
			FrontRightWheelrpm = FrontRightWheel.rpm;
		}
		else
		{
			FrontRightWheelrpm = 0;
		}
		
		if (RealLeftWheel != null)
		{
			RealLeftWheelrpm = RealLeftWheel.rpm;
		}
		else
		{
			RealLeftWheelrpm = 0;
		}
		
		if (RealRightWheel != null)
		{
			RealRightWheelrpm = RealRightWheel.rpm;
		}
		else
		{
			RealRightWheelrpm = 0;
		}
		
		// Engine rpm is the mean wheel rpm times the current gear ratio. Speed is the absolute
		// mean rpm divided by 7.1, so a mean of 213 rpm gives a Speed of 30.
		EngineRPM = (FrontLeftWheelrpm + FrontRightWheelrpm + RealLeftWheelrpm + RealRightWheelrpm) / 4 * GearRatio[CurrentGear];
		Speed = Mathf.Abs((FrontLeftWheelrpm + FrontRightWheelrpm + RealLeftWheelrpm + RealRightWheelrpm) / 4 / 7.1f);
		
		// During the countdown the throttle only revs the engine sound: GKAZI rises to 0.6 while
		// UP is held, and the pitch is |GKAZI| + 0.9.
		if (Go321Int > 0)
		{
			if (UP == 1)
			{
				if (GKAZI < 0.6f)
				{
					GKAZI += 0.02f;
				}
			}

			if (GKAZI > 0.9f)
			{
				GKAZI -= 0.1f;
			}

			if (CarAudio.isPlaying == false)
			{
				CarAudio.Play();
			}

			CarAudio.pitch = Mathf.Abs(GKAZI) + 0.9f;
		}
		else
		{
			if (CarAudio.isPlaying == false)
			{
				CarAudio.Play();
			}

			// Later tests win. An airborne car (total hit force under 10) targets +0.3. A body
			// with rotation x under −0.05 targets +0.2, and a grounded body with rotation x over
			// 0.2 targets −0.05. These are quaternion components, not angles.
			NaAfksaneteSound = 0;
			
			if (RRhit + RLhit + FLhit + FRhit < 10)
			{
				NaAfksaneteSound = 0.3f;
			}
			
			if (GetComponent<Rigidbody>().transform.rotation.x < -0.05f)
			{
				NaAfksaneteSound = 0.2f;
			}
			
			if (GetComponent<Rigidbody>().transform.rotation.x > 0.2f && RRhit + RLhit + FLhit + FRhit > 10)
			{
				NaAfksaneteSound = -0.05f;
			}
			
			if (ProsthetoSound < NaAfksaneteSound)
			{
				ProsthetoSound += Time.deltaTime * 0.2f;
			}
			
			if (ProsthetoSound > NaAfksaneteSound)
			{
				ProsthetoSound -= Time.deltaTime * 0.4f;
			}
			
			if (NitroOn == 1)
			{
				if (NitroSound < 0.4f)
				{
					NitroSound += Time.deltaTime * 0.5f;
				}
			}
			else if (NitroSound > 0)
			{
				NitroSound -= Time.deltaTime * 0.6f;
			}

			// Example: at full throttle GkaziSound is 0.8, which adds about 0.19 to the base 0.9.
			// Nitro adds up to 0.4 more, rising at 0.5 per second.
			CarAudio.pitch = Mathf.Abs(GkaziSound / 4.2f) + 0.9f + ProsthetoSound + NitroSound;
		}
		
		// The working torque is half the engine torque while any wheel collider is null.
		if (FrontLeftWheel == null)
		{
			Prosorina_EngineTorque = EngineTorque / 2;
		}
		else if (FrontRightWheel == null)
		{
			Prosorina_EngineTorque = EngineTorque / 2;
		}
		else if (RealLeftWheel == null)
		{
			Prosorina_EngineTorque = EngineTorque / 2;
		}
		else if (RealRightWheel == null)
		{
			Prosorina_EngineTorque = EngineTorque / 2;
		}
		
		// Once the last checkpoint flag is set and the car has stopped, GkaziSound is stepped
		// toward 0 from either side, which settles the engine pitch.
		if (Point4 == 1)
		{
			if (Speed <= 2)
			{
				if (GetComponent<Rigidbody>().velocity.magnitude < 1)
				{
					if (GkaziSound > 0)
					{
						GkaziSound -= 0.02f;
					}
				}
			}
		}
		
		if (Point4 == 1) if (Speed <= 2) if (GetComponent<Rigidbody>().velocity.magnitude < 1) if (GkaziSound < 0) GkaziSound += 0.02f;
		
		if (UP == 1 && GkaziSound < 0.8f && Go321Int <= 0 && EngineRPM > 0 && FrontLeftWheel != null && FrontRightWheel != null && RealLeftWheel != null && RealRightWheel != null)
		{
			GkaziSound += 0.015f;
		}
		
		if (UP == 0 && GkaziSound > 0 && Go321Int <= 0)
		{
			GkaziSound -= 0.02f;
		}
		
		if (DOWN == 1 && GkaziSound > -0.6f && Go321Int <= 0 && EngineRPM < 0 && FrontLeftWheel != null && FrontRightWheel != null && RealLeftWheel != null && RealRightWheel != null)
		{
			GkaziSound -= 0.01f;
		}
		
		if (DOWN == 0 && GkaziSound < 0 && Go321Int <= 0 && EngineRPM < 0)
		{
			GkaziSound += 0.02f;
		}
		
		// At Unity's default fixed step of 0.02 seconds, GKAZI goes from 0 to full throttle in 20
		// steps, or 0.4 seconds, and from 0 to full reverse in 5 steps.
		if (UP == 1 && GKAZI < 1.0f && Go321Int <= 0)
		{
			GKAZI += 0.05f;
			GetGkazi = GKAZI;
		}
		
		if (UP == 0 && GKAZI > 0 && Go321Int <= 0)
		{
			GKAZI -= 0.1f;
			GetGkazi = GKAZI;
		}
		
		if (DOWN == 1 && GKAZI > -1 && Go321Int <= 0)
		{
			GKAZI -= 0.2f;
			GetGkazi = GKAZI;
		}
		
		if (DOWN == 0 && GKAZI < 0 && Go321Int <= 0)
		{
			GKAZI += 0.2f;
			GetGkazi = GKAZI;
		}

		// Top speed depends on the engine upgrade: level 5 gives 29 + 4 = 33.
		MaxSpeed = 29 + PosoUpgradeEngine * 0.8f;
		
		// Example: with a working torque of 3300, a gear ratio of 1 and GetGkazi at 0.5, the
		// throttle is 1650. The brakes are released while the car is under top speed.
		if (Speed < MaxSpeed && GetGkazi > 0)
		{
			throttle = Prosorina_EngineTorque / GearRatio[CurrentGear] * GetGkazi;
			
			if (FrontLeftWheel != null)
			{
				FrontLeftWheel.brakeTorque = 0;
			}
			
			if (FrontRightWheel != null)
			{
				FrontRightWheel.brakeTorque = 0;
			}
			
			if (RealLeftWheel != null)
			{
				RealLeftWheel.brakeTorque = 0;
			}
			
			if (RealRightWheel != null)
			{
				RealRightWheel.brakeTorque = 0;
			}
		}
		else if (GetGkazi < 0)
		{
			if (FrontLeftWheelrpm > 0)
			{
				if (FrontLeftWheel != null)
				{
					FrontLeftWheel.brakeTorque = 950;
				}
				
				if (FrontRightWheel != null)
				{
					FrontRightWheel.brakeTorque = 950;
				}
				
				if (RealLeftWheel != null)
				{
					RealLeftWheel.brakeTorque = 970;
				}
				
				if (RealRightWheel != null)
				{
					RealRightWheel.brakeTorque = 970;
				}
			}
			else if (FrontLeftWheelrpm <= 0)
			{
				if (FrontLeftWheel != null)
				{
					FrontLeftWheel.brakeTorque = 0;
				}
				
				if (FrontRightWheel != null)
				{
					FrontRightWheel.brakeTorque = 0;
				}
				
				if (RealLeftWheel != null)
				{
					RealLeftWheel.brakeTorque = 0;
				}
				
				if (RealRightWheel != null)
				{
					RealRightWheel.brakeTorque = 0;
				}
			}
			
			if (FrontLeftWheelrpm > -150)
			{
				throttle = Prosorina_EngineTorque / GearRatio[CurrentGear] * GetGkazi;
			}
			else
			{
				throttle = 0;
			}
		}
		else
		{
			throttle = 0;
			
			if (FrontLeftWheel != null)
			{
				FrontLeftWheel.brakeTorque = 0;
			}
			
			if (FrontRightWheel != null)
			{
				FrontRightWheel.brakeTorque = 0;
			}
			
			if (RealLeftWheel != null)
			{
				RealLeftWheel.brakeTorque = 0;
			}
			
			if (RealRightWheel != null)
			{
				RealRightWheel.brakeTorque = 0;
			}
		}
		
		// A light throttle (0 to 0.2) while rolling forward above 50 rpm applies a brake of 90 on
		// every wheel as engine braking.
		if (GetGkazi >= 0)
		{
			if (GetGkazi <= 0.2f)
			{
				if (FrontLeftWheelrpm > 0)
				{
					if (FrontLeftWheelrpm > 50)
					{
						if (FrontLeftWheel != null)
						{
							FrontLeftWheel.brakeTorque = 90;
						}
						
						if (FrontRightWheel != null)
						{
							FrontRightWheel.brakeTorque = 90;
						}
						
						if (RealLeftWheel != null)
						{
							RealLeftWheel.brakeTorque = 90;
						}
						
						if (RealRightWheel != null)
						{
							RealRightWheel.brakeTorque = 90;
						}
					}
				}
			}
		}
		
		// Torque is passed on only below MaxStrofes, with reverse torque capped at −150. A wheel
		// already above 650 rpm gets no drive and a light brake of 20, which limits its speed.
		if (EngineRPM < MaxStrofes)
		{
			if (throttle < -150)
			{
				throttle = -150;
			}
			
			if (FrontLeftWheel != null)
			{
				if (FrontLeftWheel.rpm < 650)
				{
					FrontLeftWheel.motorTorque = throttle;
				}
				else
				{
					FrontLeftWheel.motorTorque = 0;
					FrontLeftWheel.brakeTorque = 20;
				}
			}
			
			if (FrontRightWheel != null)
			{
				if (FrontRightWheel.rpm < 650)
				{
					FrontRightWheel.motorTorque = throttle;
				}
				else
				{
					FrontRightWheel.motorTorque = 0;
					FrontRightWheel.brakeTorque = 20;
				}
			}
			
			if (RealLeftWheel != null)
			{
				if (RealLeftWheel.rpm < 650)
				{
					RealLeftWheel.motorTorque = throttle;
				}
				else
				{
				  RealLeftWheel.motorTorque = 0;
				  RealLeftWheel.brakeTorque = 20;
				}
			}
			
			if (RealRightWheel != null)
			{
				if (RealRightWheel.rpm < 650)
				{
					RealRightWheel.motorTorque = throttle;
				}
				else
				{
					RealRightWheel.motorTorque = 0;
					RealRightWheel.brakeTorque = 20;
				}
			}
			
			// Until the go signal, a brake of 2550 on every wheel holds the car on the line,
			// overriding all earlier brake values.
			if (Go321Int > 0)
			{
				if (FrontLeftWheel != null)
				{
					FrontLeftWheel.brakeTorque = 2550;
				}
				
				if (FrontRightWheel != null)
				{
					FrontRightWheel.brakeTorque = 2550;
				}
				
				if (RealLeftWheel != null)
				{
					RealLeftWheel.brakeTorque = 2550;
				}
				
				if (RealRightWheel != null)
				{
					RealRightWheel.brakeTorque = 2550;
				}
			}

			// The working torque goes back to EngineTorque after each step's drive, so the halving
			// lasts only while a wheel is missing.
			Prosorina_EngineTorque = EngineTorque;
			
			// For reverse or zero input, every wheel above −100 rpm gets the throttle again, even
			// one that the 650 rpm test above had cut.
			if (FrontLeftWheel != null && FrontLeftWheel.rpm > -100)
			{
				if (GetGkazi <= 0)
				{
					FrontLeftWheel.motorTorque = throttle;
				}
			}
			
			if (FrontRightWheel != null && FrontRightWheel.rpm > -100)
			{
				if (GetGkazi <= 0)
				{
					FrontRightWheel.motorTorque = throttle;
				}
			}
			
			if (RealLeftWheel != null && RealLeftWheel.rpm > -100)
			{
				if (GetGkazi <= 0)
				{
					RealLeftWheel.motorTorque = throttle;
				}
			}
			
			if (RealRightWheel != null && RealRightWheel.rpm > -100)
			{
				if (GetGkazi <= 0)
				{
					RealRightWheel.motorTorque = throttle;
				}
			}
		}
		else
		{
			if (FrontLeftWheel != null)
			{
				FrontLeftWheel.motorTorque = 0;
			}
			
			if (FrontRightWheel != null)
			{
				FrontRightWheel.motorTorque = 0;
			}
			
			if (RealLeftWheel != null)
			{
				RealLeftWheel.motorTorque = 0;
			}
			
			if (RealRightWheel != null)
			{
				RealRightWheel.motorTorque = 0;
			}
		}
		
		// Forward stiffness is set again every step from the wheel upgrade, so the value written
		// in Start lasts only until the first physics step. Sideways stiffness stays at
		// Vstiffness.
		if (FrontLeftWheel != null)
		{
			WheelFrictionCurve forwardFriction = FrontLeftWheel.forwardFriction;
			forwardFriction.stiffness = Vstiffness * (0.5f + PosoUpgradeWheels / 30);
			FrontLeftWheel.forwardFriction = forwardFriction;
			WheelFrictionCurve sidewaysFriction = FrontLeftWheel.sidewaysFriction;
			sidewaysFriction.stiffness = Vstiffness;
			FrontLeftWheel.sidewaysFriction = sidewaysFriction;
		}
		
		if (FrontRightWheel != null)
		{
			WheelFrictionCurve forwardFriction = FrontRightWheel.forwardFriction;
			forwardFriction.stiffness = Vstiffness * (0.5f + PosoUpgradeWheels / 30);
			FrontRightWheel.forwardFriction = forwardFriction;
			WheelFrictionCurve sidewaysFriction = FrontRightWheel.sidewaysFriction;
			sidewaysFriction.stiffness = Vstiffness;
			FrontRightWheel.sidewaysFriction = sidewaysFriction;
		}
		
		if (RealLeftWheel != null)
		{
			WheelFrictionCurve forwardFriction = RealLeftWheel.forwardFriction;
			forwardFriction.stiffness = Vstiffness * (0.5f + PosoUpgradeWheels / 30);
			RealLeftWheel.forwardFriction = forwardFriction;
			WheelFrictionCurve sidewaysFriction = RealLeftWheel.sidewaysFriction;
			sidewaysFriction.stiffness = Vstiffness;
			RealLeftWheel.sidewaysFriction = sidewaysFriction;
		}
		
		if (RealRightWheel != null)
		{
			WheelFrictionCurve forwardFriction = RealRightWheel.forwardFriction;
			forwardFriction.stiffness = Vstiffness * (0.5f + PosoUpgradeWheels / 30);
			RealRightWheel.forwardFriction = forwardFriction;
			WheelFrictionCurve sidewaysFriction = RealRightWheel.sidewaysFriction;
			sidewaysFriction.stiffness = Vstiffness;
			RealRightWheel.sidewaysFriction = sidewaysFriction;
		}
		
		RigidbodyVelocityMagnitude = GetComponent<Rigidbody>().velocity.magnitude;
	}

	public virtual void CheckRodesGround()
	{
		if (FrontLeftWheel != null)
		{
			// The shared hit field is overwritten by each wheel in turn. A wheel collider that is
			// null leaves its force at the last value, unlike one that is merely off the ground,
			// which reads 0.
			if (FrontLeftWheel.GetGroundHit(out hit))
			{
				FLhit = hit.force;
			}
			else
			{
				FLhit = 0;
			}
		}
		
		if (FrontRightWheel != null)
		{
			if (FrontRightWheel.GetGroundHit(out hit))
			{
				FRhit = hit.force;
			}
			else
			{
				FRhit = 0;
			}
		}
		

		if (RealLeftWheel != null)
		{
			if (RealLeftWheel.GetGroundHit(out hit))
			{
				RLhit = hit.force;
			}
			else
			{
				RLhit = 0;
			}
		}
		
		if (RealRightWheel != null)
		{
			if (RealRightWheel.GetGroundHit(out hit))
			{
				RRhit = hit.force;
			}
			else
			{
				RRhit = 0;
			}
		}
	}

	public virtual void CheckPliktra()
	{
		// Keyboard input is used whenever either axis is non-zero. Otherwise the values come from
		// the static on-screen arrow buttons, so touch and keys don't mix within one frame.
		if (Input.GetAxis("Vertical") != 0 || Input.GetAxis("Horizontal") != 0)
		{
			if (Input.GetKey("left"))
			{
				LEFT = 1;
			}
			else
			{
				LEFT = 0;
			}
			
			if (Input.GetKey("right"))
			{
				RIGHT = 1;
			}
			else
			{
				RIGHT = 0;
			}
			
			if (Input.GetKey("up"))
			{
				UP = 1;
			}
			else
			{
				UP = 0;
			}
			
			if (Input.GetKey("down"))
			{
				DOWN = 1;
			}
			else
			{
				DOWN = 0;
			}
		}
		else
		{
			LEFT = ArrowLEFT.PressLEFT;
			RIGHT = ArrowRIGHT.PressRIGHT;
			UP = ArrowUP.PressUP;
			DOWN = ArrowDOWN.PressDOWN;
		}
	}

	public virtual void CheckTurn()
	{
		FastTurn = 2.85f;
		
		if (FastTurn < 0.45f)
		{
			FastTurn = 0.45f;
		}
		
		// Turning rotates the whole body 1.9 degrees about its local z axis on each physics step,
		// about 95 degrees per second at the default step. It only works while all four wheel
		// colliders exist.
		if (LEFT == 1 && FrontLeftWheel != null && FrontRightWheel != null && RealLeftWheel != null && RealRightWheel != null)
		{
			TURN -= 0.02f;
			transform.Rotate(new Vector3(0, 0, 1.9f));
		}
		
		if (LEFT == 0)
		{
			if (TURN < 0)
			{
				TURN += 0.2f;
			}
		}
		
		if (RIGHT == 1 && FrontLeftWheel != null && FrontRightWheel != null && RealLeftWheel != null && RealRightWheel != null)
		{
			TURN += 0.02f;
			transform.Rotate(new Vector3(0, 0, -1.9f));
		}
		
		if (RIGHT == 0)
		{
			if (TURN > 0)
			{
				TURN -= 0.2f;
			}
		}
		
		if (RIGHT == 0 && LEFT == 0 && TURN > -0.22f && TURN < 0.22f)
		{
			TURN = 0;
		}
		
		HowTurn = (MaxSpeed - Speed + 0.1f) * 0.1f;
		// The centre of mass is lowered to y = −0.5 on every step, which keeps the body from
		// tipping over in turns.
		Vector3 centerOfMass = GetComponent<Rigidbody>().centerOfMass;
		centerOfMass.y = -0.5f;
		GetComponent<Rigidbody>().centerOfMass = centerOfMass;
		
		if (HowTurn < 4)
		{
			HowTurn = 4;
		}

		HowTurn = 10f;
		
		if (FrontLeftWheel != null)
		{
			FrontLeftWheel.steerAngle = HowTurn * TURN * 3.8f * 0;
		}
		
		if (FrontRightWheel != null)
		{
			FrontRightWheel.steerAngle = HowTurn * TURN * 3.8f * 0;
		}

		// Later tests override earlier ones. The factor is 1 up to Speed 40, then 0.7, 0.65 above
		// 80, 0.6 above 100 and 0.55 above 120.
		PosoGlistraei = 1;
		
		if (Speed > 40)
		{
			PosoGlistraei = 0.7f;
		}
		
		if (Speed > 80)
		{
			PosoGlistraei = 0.65f;
		}
		
		if (Speed > 100)
		{
			PosoGlistraei = 0.6f;
		}
		
		if (Speed > 120)
		{
			PosoGlistraei = 0.55f;
		}
	}

	public virtual void FixedUpdate()
	{
		if (PauseMenu != 2)
		{
			// The order matters. Ground forces must be read before CheckGkazi uses them for
			// breakage and sound, and CheckTurn needs the Speed that CheckGkazi has just computed.
			CheckRodesGround();
			CheckGkazi();
			CheckTurn();
			CurrentGear = 0;
		}
	}

	public virtual void Update()
	{
		if (PauseMenu != 2)
		{
			// CheckPliktra sets UP, DOWN, LEFT and RIGHT for the next physics step. NitroCheck
			// runs after CheckIfPoint, so a boost ends in the same frame that the finish sets
			// PauseMenu to 2.
			DisplayTime();
			CheckPliktra();
			SetupCenterOfMass();
			CheckIfPoint();
			NitroCheck();
		}
	}

	public virtual void ShiftGears()
	{
		int newGear=default(int);
		
		// For an upshift it picks the lowest gear whose front-left rpm times ratio stays under
		// MaxEngineRPM. For a downshift it picks the highest gear whose product stays over
		// MinEngineRPM. If no gear matches, the current gear is kept.
		if (EngineRPM >= MaxEngineRPM)
		{
			newGear = CurrentGear;
			
			for (int i = 0; i < GearRatio.Length; i++)
			{
				if (FrontLeftWheel.rpm * GearRatio[i] < MaxEngineRPM)
				{
					newGear = i;
					break;
				}
			}
			
			CurrentGear = newGear;
		}
		
		if (EngineRPM <= MinEngineRPM)
		{
			newGear = CurrentGear;
			
			for (int i = GearRatio.Length - 1; i >= 0; i--)
			{
				if (FrontLeftWheel.rpm * GearRatio[i] > MinEngineRPM)
				{
					newGear = i;
					break;
				}
			}
			
			CurrentGear = newGear;
		}
	}
}
