// Stand-in for the Unity engine's components and physics (not rebuilt): cameras, colliders, sound,
// animation and sprites keep their state so a host or a test can read it; nothing is drawn or heard.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				GameObject found = GameObject.FindGameObjectWithTag("MainCamera");
				return found == null ? null : found.camera;
			}
		}

		// One screen pixel is one world unit; rays start in the camera's plane and point along +z.
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(transform.position + new Vector3(position.x, position.y, 0), Vector3.forward);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			return position - transform.position;
		}
	}

	// A box centred on its object's position and sized by its localScale.
	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit { distance = float.MaxValue };
			System.Numerics.Vector3 start = ray.origin.numerics, scale = System.Numerics.Vector3.One / ray.direction.numerics;
			foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy && o.collider != null && o.collider.enabled))
			{
				System.Numerics.Vector3 half = o.transform.localScale.numerics / 2, centre = o.transform.position.numerics;
				System.Numerics.Vector3 a = (centre - half - start) * scale, b = (centre + half - start) * scale;
				System.Numerics.Vector3 near = System.Numerics.Vector3.Min(a, b), far = System.Numerics.Vector3.Max(a, b);
				float enter = Math.Max(Math.Max(near.X, near.Y), Math.Max(near.Z, 0));
				float exit = Math.Min(Math.Min(far.X, far.Y), far.Z);
				if (enter <= exit && enter < hitInfo.distance)
					hitInfo = new RaycastHit { collider = o.collider, distance = enter };
			}
			return hitInfo.collider != null;
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		public void PlayOneShot(AudioClip clip) { isPlaying = true; }

		public void Stop() { isPlaying = false; }
	}

	public class Animation : Behaviour
	{
		public bool isPlaying;
		public string clipName;

		public void Play() { Play(""); }

		public void Play(string animation)
		{
			isPlaying = true;
			clipName = animation;
		}
	}

	public class SpriteRenderer : Component
	{
		public bool enabled = true;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class TextMesh : Component
	{
		public string text = "";
	}
}
