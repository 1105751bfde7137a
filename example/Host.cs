// The project's start: a small console host that does the engine's part for the game's scripts,
// on the stand-in engine in stubs/. It builds each scene's objects, runs the scripts' Awake,
// Start, FixedUpdate, Update and OnGUI, feeds taps, touches, keys, wheel contacts and
// checkpoints from standard input, and prints the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

public class Host
{
	static Type[] assets = { typeof(Texture), typeof(GUISkin), typeof(Font), typeof(Material), typeof(AudioClip) };
	static string[] keys = { "up", "down", "left", "right" };
	static Type[] arrows = { typeof(ArrowLEFT), typeof(ArrowRIGHT), typeof(ArrowDOWN), typeof(ArrowUP), typeof(ArrowNitro) };
	/// <summary>The arrows' images on the 800 x 480 screen, in pixels from the bottom-left corner.</summary>
	static Rect[] arrowPlaces = { new Rect(10, 20, 80, 80), new Rect(100, 20, 80, 80), new Rect(620, 20, 80, 80), new Rect(710, 20, 80, 80), new Rect(710, 110, 80, 80) };

	public List<GameObject> objects = new List<GameObject>();
	/// <summary>The car in a race scene, else null.</summary>
	public PlayerCar_SUBARU car;
	public bool ended;
	float wheelRpm;
	float wheelForce;
	List<int> asked = new List<int>();
	TextWriter output;

	public static void Main()
	{
		Host host = new Host(Console.Out);
		string line;
		while (!host.ended && (line = Console.ReadLine()) != null) host.Command(line);
	}

	public Host(TextWriter output)
	{
		this.output = output;
		Screen.width = 800;
		Screen.height = 480;
		Time.time = 0;
		Time.timeScale = 1;
		Input.held.Clear();
		Input.touches.Clear();
		LoadScene(1);
	}

	/// <summary>
	/// Destroys the objects of the scene before, creates those of the new one and runs Awake, then
	/// Start, on its scripts. Scene 1 is the stage screen, 10 to 30 a stage's track with the
	/// on-screen arrows.
	/// </summary>
	public void LoadScene(int scene)
	{
		foreach (GameObject gameObject in objects) UnityEngine.Object.Destroy(gameObject);
		objects.Clear();
		car = null;
		if (scene == 1)
		{
			GameObject screen = Add("J0001Go");
			screen.AddComponent(typeof(AudioSource));
			Script(screen, typeof(J0001Go));
		}
		else if (scene >= 10 && scene <= 30)
		{
			for (int i = 0; i < arrows.Length; i++)
			{
				GameObject image = Add(arrows[i].Name);
				GUITexture texture = (GUITexture)image.AddComponent(typeof(GUITexture));
				texture.texture = new Texture();
				texture.texture.name = image.name;
				texture.pixelInset = arrowPlaces[i];
				image.AddComponent(arrows[i]);
			}
			GameObject body = Add("PlayerCar_SUBARU");
			body.AddComponent(typeof(Rigidbody));
			body.AddComponent(typeof(Collider));
			car = (PlayerCar_SUBARU)Script(body, typeof(PlayerCar_SUBARU));
			car.FrontLeftWheel = (WheelCollider)car.RodaFL.AddComponent(typeof(WheelCollider));
			car.FrontRightWheel = (WheelCollider)car.RodaFR.AddComponent(typeof(WheelCollider));
			car.RealLeftWheel = (WheelCollider)car.RodaRL.AddComponent(typeof(WheelCollider));
			car.RealRightWheel = (WheelCollider)car.RodaRR.AddComponent(typeof(WheelCollider));
			car.GearRatio = new float[] { 1 };
			for (int point = 1; point <= 4; point++)
			{
				((JCheckPoint)Add("CheckPoint" + point).AddComponent(typeof(JCheckPoint))).Point = point;
			}
		}
		else
		{
			output.WriteLine("scene " + scene + " is not part of this project");
			ended = true;
			return;
		}
		Call("Awake");
		Call("Start");
	}

	GameObject Add(string name)
	{
		GameObject gameObject = new GameObject(name);
		objects.Add(gameObject);
		return gameObject;
	}

	/// <summary>
	/// Attaches the script and fills its fields as the scene would: a blank placeholder named
	/// after the field for each asset, a GUIText on an object of its own, a blank object with a
	/// Renderer for each GameObject.
	/// </summary>
	Component Script(GameObject gameObject, Type type)
	{
		Component script = gameObject.AddComponent(type);
		foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			if (Array.IndexOf(assets, field.FieldType) >= 0)
			{
				UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
				asset.name = field.Name;
				field.SetValue(script, asset);
			}
			if (field.FieldType == typeof(GUIText)) field.SetValue(script, Add(field.Name).AddComponent(typeof(GUIText)));
			if (field.FieldType == typeof(GameObject))
			{
				GameObject part = Add(field.Name);
				part.AddComponent(typeof(Renderer));
				field.SetValue(script, part);
			}
		}
		return script;
	}

	void Call(string method)
	{
		foreach (GameObject gameObject in objects.ToArray())
		{
			foreach (Component component in gameObject.components.ToArray())
			{
				MethodInfo info = component.GetType().GetMethod(method, Type.EmptyTypes);
				if (component is MonoBehaviour && component != null && info != null) info.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}

	WheelCollider[] Wheels()
	{
		return new WheelCollider[] { car.FrontLeftWheel, car.FrontRightWheel, car.RealLeftWheel, car.RealRightWheel };
	}

	/// <summary>
	/// One frame: the physics step while time runs, Update, one OnGUI, then the scene that a
	/// script asked for, if any.
	/// </summary>
	public void Frame()
	{
		Time.deltaTime = 0.02f * Time.timeScale;
		Time.time += Time.deltaTime;
		if (car != null)
		{
			car.GetComponent<Rigidbody>().force = new Vector3(0, 0, 0);
			foreach (WheelCollider wheel in Wheels())
			{
				if (wheel == null) continue;
				wheel.rpm = wheelRpm;
				wheel.contactForce = wheelForce;
			}
		}
		if (Time.timeScale > 0) Call("FixedUpdate");
		Call("Update");
		GUI.drawn.Clear();
		Call("OnGUI");
		GUI.tap = null;
		if (Application.levelAsked < 0) return;
		asked.Add(Application.levelAsked);
		int scene = Application.levelAsked;
		Application.levelAsked = -1;
		LoadScene(scene);
	}

	/// <summary>
	/// Prints the scene's GUIText texts, what OnGUI drew in the last frame, the address opened
	/// and the scenes asked for since the last print, and in a race the wheels' motor/brake
	/// torques, the body's turn and the force put on it.
	/// </summary>
	public void Print()
	{
		foreach (GameObject gameObject in objects)
		{
			GUIText text = gameObject.GetComponent<GUIText>();
			if (text != null) output.WriteLine(gameObject.name + ": " + text.text);
		}
		foreach (GUI.Drawing drawing in GUI.drawn) output.WriteLine(drawing);
		if (Application.urlOpened != null) output.WriteLine("open " + Application.urlOpened);
		foreach (int scene in asked) output.WriteLine("load " + scene);
		Application.urlOpened = null;
		asked.Clear();
		if (car == null) return;
		string line = "wheels";
		foreach (WheelCollider wheel in Wheels()) line += wheel == null ? " -" : " " + wheel.motorTorque + "/" + wheel.brakeTorque;
		output.WriteLine(line + " turn " + car.transform.eulerAngles.z + " force " + car.GetComponent<Rigidbody>().force);
	}

	/// <summary>Carries out one line of input: tap, touch, lift, key, release, wheels, pass or frames.</summary>
	public void Command(string line)
	{
		string[] word = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		float x = 0, y = 0;
		bool numbers = word.Length == 3 && Number(word[1], out x) && Number(word[2], out y);
		int count;
		if (word.Length == 3 && word[0] == "tap" && numbers)
		{
			GUI.tap = new Vector2(x, y);
		}
		else if (word.Length == 3 && word[0] == "touch" && numbers)
		{
			Touch touch = new Touch();
			touch.position = new Vector2(x, Screen.height - y);
			Input.touches.Add(touch);
		}
		else if (word.Length == 1 && word[0] == "lift")
		{
			Input.touches.Clear();
		}
		else if (word.Length == 3 && word[0] == "wheels" && numbers)
		{
			wheelRpm = x;
			wheelForce = y;
		}
		else if (word.Length == 2 && word[0] == "key" && Array.IndexOf(keys, word[1]) >= 0)
		{
			Input.held.Add(word[1]);
		}
		else if (word.Length == 2 && word[0] == "release" && Array.IndexOf(keys, word[1]) >= 0)
		{
			Input.held.Remove(word[1]);
		}
		else if (word.Length == 2 && word[0] == "pass" && car != null && int.TryParse(word[1], out count) && count >= 1 && count <= 4)
		{
			objects.Find(o => o.name == "CheckPoint" + count).GetComponent<JCheckPoint>().OnTriggerEnter(car.GetComponent<Collider>());
		}
		else if (word.Length == 2 && word[0] == "frames" && int.TryParse(word[1], out count) && count >= 0)
		{
			for (int i = 0; i < count && !ended; i++) Frame();
			Print();
		}
		else
		{
			output.WriteLine("cannot read: " + line);
		}
	}

	static bool Number(string text, out float number)
	{
		return float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
	}
}
