// Stand-in for the Unity engine's objects (UnityEngine): a plain model of game objects, their
// components and the assets that the scripts hold, with no scene files, drawing or sound. The
// console host in example/ creates the objects and runs the scripts on them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		bool destroyed;

		/// <summary>
		/// Marks the object destroyed, a game object together with its components; from then on
		/// it compares equal to null, as in the engine.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj == null) return;
			GameObject gameObject = obj as GameObject;
			if ((object)gameObject != null)
			{
				// Removed while still alive: Equals, like ==, matches any two destroyed objects.
				GameObject.live.Remove(gameObject);
				foreach (Component component in gameObject.components) component.destroyed = true;
			}
			obj.destroyed = true;
		}

		public static bool operator ==(Object a, Object b)
		{
			bool aGone = (object)a == null || a.destroyed;
			bool bGone = (object)b == null || b.destroyed;
			if (aGone || bGone) return aGone && bGone;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return this == other as Object;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> live = new List<GameObject>();
		public List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			live.Add(this);
			transform = (Transform)AddComponent(typeof(Transform));
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.name = name;
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(component => component is T);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return live.FindAll(gameObject => gameObject.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		public GUITexture guiTexture
		{
			get { return GetComponent<GUITexture>(); }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(Type type)
		{
			return gameObject.components.Find(type.IsInstanceOfType);
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		/// <summary>The angles that Rotate has been given, added up.</summary>
		public Vector3 eulerAngles;

		public void Rotate(Vector3 angles)
		{
			eulerAngles = eulerAngles + angles;
		}
	}

	public class Renderer : Component
	{
		public Material sharedMaterial;
	}

	public class Texture : Object
	{
		public int height;
	}

	public class Font : Object
	{
	}

	public class Material : Object
	{
		public Color color;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool playOnAwake;
		public float pitch = 1;
		public bool isPlaying;
		float level = 1;

		public float volume
		{
			get { return level; }
			set { level = Math.Clamp(value, 0, 1); }
		}

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		/// <summary>There is no sound: a one-shot leaves nothing behind.</summary>
		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
		}
	}
}
