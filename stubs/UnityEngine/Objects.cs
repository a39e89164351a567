// Stand-in for the Unity engine (not rebuilt): game objects, components, behaviours and the
// frame loop that the host calls in the engine's place. Only what src/ and the host call is here.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		// Active in the scene: in the current scene, and it and all its parents are active.
		public bool activeInHierarchy
		{
			get { return activeSelf && Engine.objects.Contains(this) && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public GameObject gameObject { get { return this; } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage(string methodName, object value)
		{
			// A method no behaviour has is skipped silently in this stub, while Unity by default
			// logs an error when a message finds no receiver.
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
				behaviour.Call(methodName, value);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// Any tag string is accepted in this stub and an unmatched one gives null, unlike
			// Unity, which throws for a tag that is not defined.
			return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		// A coroutine (body set) or an invoke timer (body null) of this behaviour.
		class Routine
		{
			public string name;
			public IEnumerator body;
			public float at;
			public float rate;
		}

		internal bool started;
		List<Routine> routines = new List<Routine>();

		internal bool live { get { return enabled && gameObject.activeInHierarchy; } }

		internal object Call(string methodName, params object[] args)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return method == null ? null : method.Invoke(this, args);
		}

		public void StartCoroutine(string methodName)
		{
			Step(new Routine { name = methodName, body = (IEnumerator)Call(methodName) });
		}

		public void StopCoroutine(string methodName)
		{
			routines.RemoveAll(r => r.body != null && r.name == methodName);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			routines.Add(new Routine { name = methodName, at = Time.time + time, rate = repeatRate });
		}

		public void CancelInvoke()
		{
			routines.RemoveAll(r => r.body == null);
		}

		void Step(Routine routine)
		{
			routines.Remove(routine);
			if (!routine.body.MoveNext())
				return;
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.at = Time.time + (wait == null ? 0 : wait.seconds);
			routines.Add(routine);
		}

		// Runs the invokes and coroutines whose time has come.
		internal void Resume()
		{
			foreach (Routine routine in routines.ToList())
			{
				if (!live || routine.at > Time.time || !routines.Contains(routine))
					continue;
				if (routine.body != null)
					Step(routine);
				else
				{
					routine.at += routine.rate;
					Call(routine.name);
				}
			}
		}
	}

	public class Transform : Component
	{
		Transform mParent;
		List<Transform> children = new List<Transform>();

		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion localRotation = Quaternion.identity;

		public Transform parent
		{
			get { return mParent; }
			set
			{
				if (mParent != null) mParent.children.Remove(this);
				mParent = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Transform GetChild(int index) { return children[index]; }

		public Vector3 position
		{
			// Only the parents' positions are added in this stub, so parent rotation and scale
			// never move a child, unlike Unity's world position.
			get { return parent == null ? localPosition : parent.position + localPosition; }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			localRotation = localRotation * Quaternion.Euler(xAngle, yAngle, zAngle);
		}

		public void Translate(Vector3 translation)
		{
			// The move uses the local rotation and changes the local position, which matches
			// Unity's self-space Translate only under an unrotated, unscaled parent.
			localPosition = localPosition + localRotation * translation;
		}
	}

	// The player loop that the host runs in the engine's place, one frame at a time.
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();

		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
			foreach (MonoBehaviour behaviour in behaviours)
				if (!behaviour.started && behaviour.live)
				{
					behaviour.started = true;
					behaviour.Call("Start");
				}
			foreach (MonoBehaviour behaviour in behaviours)
				if (behaviour.started && behaviour.live)
					behaviour.Call("Update");
			foreach (MonoBehaviour behaviour in behaviours)
				behaviour.Resume();
			Input.EndFrame();
		}
	}
}
