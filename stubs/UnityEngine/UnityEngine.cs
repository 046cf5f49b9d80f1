// A stand-in for the Unity engine, not Unity itself: only the members that the scripts in src/ call,
// and the little that example/ needs to build a scene and run its frames.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward => new Vector3 (0, 0, 1);
		public static Vector3 operator * (Vector3 v, float f) => new Vector3 (v.x * f, v.y * f, v.z * f);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public override string ToString () => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color yellow => new Color (1, 1, 0, 1);
		public override string ToString () => $"RGBA({r}, {g}, {b}, {a})";
	}

	public static class Mathf { public const float Infinity = float.PositiveInfinity; }

	public static class Debug
	{
		public static void Log (object message) => Console.WriteLine (message);
		public static void DrawRay (Vector3 start, Vector3 dir, Color color) => Console.WriteLine ("DrawRay " + start + " " + dir + " " + color);
	}

	public static class Time { public static float deltaTime; }

	public enum KeyCode { None, Escape }

	public static class Input
	{
		// Set by the host for the frame in which the key went down.
		public static KeyCode keyDown;
		public static bool GetKeyDown (KeyCode key) => key == keyDown;
	}

	public static class Application
	{
		// Read by the host: quitting after each command, levelToLoad as the next frame starts.
		public static bool quitting;
		public static string levelToLoad;
		public static void Quit () => quitting = true;
		public static void LoadLevel (string name) => levelToLoad = name;
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static int GetInt (string key) => ints.TryGetValue (key, out int value) ? value : 0;
		public static void SetInt (string key, int value) => ints[key] = value;
	}

	// The loaded scene: every object made since the host cleared it, until it is destroyed.
	public static class Scene
	{
		public static string name;
		public static readonly List<GameObject> objects = new List<GameObject> ();
	}

	public class GameObject
	{
		public string name, tag;
		public int layer;
		public bool activeSelf = true;
		public readonly List<Component> components = new List<Component> ();
		public readonly Transform transform;
		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Scene.objects.Add (this);
		}
		public void SetActive (bool value) => activeSelf = value;
		public Component AddComponent (Type type)
		{
			var component = (Component)Activator.CreateInstance (type);
			component.gameObject = this;
			components.Add (component);
			return component;
		}
		public T AddComponent<T> () where T : Component => (T)AddComponent (typeof (T));
		public static GameObject[] FindGameObjectsWithTag (string tag) => Scene.objects.Where (o => o.activeSelf && o.tag == tag).ToArray ();
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour
	{
		public static void Destroy (GameObject obj) => Scene.objects.Remove (obj);
	}

	public class Transform : Component
	{
		public Transform parent;
		public Vector3 position, eulerAngles;
		public void Rotate (float x, float y, float z) => eulerAngles = new Vector3 (Wrap (eulerAngles.x + x), Wrap (eulerAngles.y + y), Wrap (eulerAngles.z + z));
		static float Wrap (float degrees) => (degrees % 360 + 360) % 360;
		public Vector3 forward => TransformDirection (Vector3.forward);
		// Pitch (x, positive tilts down), then yaw (y, positive turns right), then the parent's turn;
		// roll is not used.
		public Vector3 TransformDirection (Vector3 d)
		{
			double pitch = eulerAngles.x * Math.PI / 180, yaw = eulerAngles.y * Math.PI / 180;
			d = new Vector3 (d.x, (float)(d.y * Math.Cos (pitch) - d.z * Math.Sin (pitch)), (float)(d.y * Math.Sin (pitch) + d.z * Math.Cos (pitch)));
			d = new Vector3 ((float)(d.x * Math.Cos (yaw) + d.z * Math.Sin (yaw)), d.y, (float)(d.z * Math.Cos (yaw) - d.x * Math.Sin (yaw)));
			return parent == null ? d : parent.TransformDirection (d);
		}
	}

	public class SphereCollider : Component { public float radius = 0.5f; }

	public struct RaycastHit
	{
		public float distance;
		public Transform transform;
	}

	public static class Physics
	{
		// The nearest sphere collider of an active object that the ray enters within maxDistance, on a
		// layer that the mask lets through; the scripts cast along unit directions only.
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance = Mathf.Infinity, int layerMask = -1)
		{
			hit = default;
			foreach (var o in Scene.objects)
			{
				var sphere = o.components.OfType<SphereCollider> ().FirstOrDefault ();
				if (sphere == null || !o.activeSelf || (layerMask & 1 << o.layer) == 0)
					continue;
				var centre = o.transform.position - origin;
				float along = Dot (centre, direction);
				float inside = sphere.radius * sphere.radius - (Dot (centre, centre) - along * along);
				float distance = along - (float)Math.Sqrt (inside);
				if (inside >= 0 && distance >= 0 && distance <= maxDistance && (hit.transform == null || distance < hit.distance))
					hit = new RaycastHit { distance = distance, transform = o.transform };
			}
			return hit.transform != null;
		}
		static float Dot (Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
	}

	public class Canvas : Behaviour { }

	public class Animator : Behaviour
	{
		public string playing;
		public void Play (string stateName) => playing = stateName;
	}

	public class AudioSource : Behaviour
	{
		public bool played;
		public void Play () => played = true;
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour { public string text; }

	public class Image : Behaviour { }
}
