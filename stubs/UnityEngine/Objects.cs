// Plain stand-in for the Unity engine: the objects and components that the game's scripts use.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Copies a prefab's object into the running scene; references to other objects stay as they are.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject (source.name + "(Clone)") { tag = source.tag };
			copy.components.Clear ();
			foreach (Component component in source.components) {
				Component clone = component.Clone ();
				clone.gameObject = copy;
				copy.components.Add (clone);
			}
			copy.transform = copy.GetComponent<Transform> ();
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.objects.Add (copy);
			return copy;
		}

		public static void Destroy (Object obj)
		{
			Engine.destroyed.Add ((GameObject)obj);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		internal Component Clone ()
		{
			return (Component)MemberwiseClone ();
		}
	}

	public class MonoBehaviour : Component
	{
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D> (); } }

		public void StartCoroutine (IEnumerator routine)
		{
			Engine.StartCoroutine (this, routine);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		// Adds the turn to the Euler angles, which is exact from no rotation or about one axis,
		// the only turns the scripts make.
		public void Rotate (float x, float y, float z)
		{
			Vector3 angles = rotation.eulerAngles;
			rotation = Quaternion.Euler (angles.x + x, angles.y + y, angles.z + z);
		}
	}

	public class Camera : Component
	{
		public float orthographicSize = 5;

		public static Camera main {
			// Returns the first camera found, whatever its object's tag. Unity's Camera.main
			// instead gives the camera tagged MainCamera.
			get { return Engine.objects.Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c != null); }
		}

		// Orthographic: half the screen's height spans orthographicSize world units.
		public Vector3 ScreenToWorldPoint (Vector3 point)
		{
			float unit = orthographicSize / (Screen.height / 2f);
			Vector3 at = transform.position;
			return new Vector3 (at.x + (point.x - Screen.width / 2f) * unit, at.y + (point.y - Screen.height / 2f) * unit, at.z + point.z);
		}
	}

	public class Texture2D : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public float volume = 1;
		public bool loop;

		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public class Animator : Component
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();

		public void SetBool (string name, bool value)
		{
			bools [name] = value;
		}

		public bool GetBool (string name)
		{
			return bools.TryGetValue (name, out bool value) && value;
		}
	}

	public class Rigidbody2D : Component
	{
		public void MovePosition (Vector2 position)
		{
			// Moves the body at once in this stub, unlike Unity, which moves it during the next
			// physics step.
			transform.position = new Vector3 (position.x, position.y, transform.position.z);
		}
	}

	// An axis-aligned box of this size at the object's position.
	public class Collider2D : Component
	{
		public Vector2 size = new Vector2 (1, 1);
		public bool isTrigger;
	}

	public class Collision2D
	{
		public GameObject gameObject;
	}
}
