// Stand-in for Unity's engine (UnityEngine): its objects, GameObject, the components and
// MonoBehaviour, with only the members that the scripts call. FrameLoop.cs plays the engine's part.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal float destroyAt = float.PositiveInfinity;

		internal bool gone;

		public static void Destroy(Object obj)
		{
			Destroy(obj, 0f);
		}

		public static void Destroy(Object obj, float t)
		{
			obj.destroyAt = Math.Min(obj.destroyAt, Time.time + t);
		}

		// True while the object is alive: it is gone at the end of the frame it is destroyed in.
		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.gone;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";

		/// <summary>
		/// A plain flag here: the frame loop keeps running Update and the rest on an inactive
		/// object, which Unity stops doing.
		/// </summary>
		public bool active = true;

		public Transform transform;

		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			FrameLoop.objects.Add(this);
		}

		public AudioSource audio => GetComponent<AudioSource>();

		public Animation animation => GetComponent<Animation>();

		public GUITexture guiTexture => GetComponent<GUITexture>();

		public static GameObject Find(string name)
		{
			// Finds inactive objects too, unlike Unity's GameObject.Find, which returns only
			// active ones.
			return FrameLoop.objects.Find(o => o.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return FrameLoop.objects.Find(o => o.tag == tag);
		}

		/// <summary>
		/// Awake waits for the next Step here, while Unity runs Awake inside AddComponent on an
		/// active object.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public AudioSource audio => gameObject.audio;

		public Animation animation => gameObject.animation;

		public bool active
		{
			get { return gameObject.active; }
			set { gameObject.active = value; }
		}
	}

	public class MonoBehaviour : Component
	{
		class Routine
		{
			public IEnumerator steps;
			public double at;
			public int frame;
		}

		class Invocation
		{
			public string method;
			public double next;
			public float rate;
		}

		internal bool awoken;

		internal bool started;

		List<Routine> routines = new List<Routine>();

		List<Invocation> invocations = new List<Invocation>();

		public static void print(object message)
		{
			Debug.Log(message);
		}

		// Runs the coroutine up to its first yield now; the frame loop resumes it later.
		public void StartCoroutine(IEnumerator routine)
		{
			Routine r = new Routine { steps = routine };
			if (Advance(r))
			{
				routines.Add(r);
			}
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			invocations.Add(new Invocation { method = methodName, next = Time.clock + time, rate = repeatRate });
		}

		public void CancelInvoke(string methodName)
		{
			invocations.RemoveAll(i => i.method == methodName);
		}

		bool Advance(Routine r)
		{
			if (!r.steps.MoveNext())
			{
				return false;
			}
			r.frame = FrameLoop.frame;
			r.at = Time.clock + (r.steps.Current is WaitForSeconds wait ? wait.seconds : 0f);
			return true;
		}

		// Calls the due InvokeRepeating methods and resumes the due coroutines.
		internal void RunDue()
		{
			foreach (Invocation i in invocations.ToArray())
			{
				while (invocations.Contains(i) && i.next <= Time.clock)
				{
					i.next += i.rate;
					GetType().GetMethod(i.method).Invoke(this, null);
				}
			}
			foreach (Routine r in routines.ToArray())
			{
				if (r.frame < FrameLoop.frame && r.at <= Time.clock && !Advance(r))
				{
					routines.Remove(r);
				}
			}
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Quaternion rotation = Quaternion.Euler(0f, 0f, 0f);

		public Vector3 up => rotation * new Vector3(0f, 1f, 0f);

		public Vector3 TransformPoint(Vector3 point)
		{
			return position + rotation * point;
		}

		public void Translate(Vector3 translation)
		{
			position += rotation * translation;
		}

		public void LookAt(Transform target)
		{
			Vector3 d = target.position - position;
			double pitch = -Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z));
			double yaw = Math.Atan2(d.x, d.z);
			rotation = Quaternion.Euler((float)(pitch * 180.0 / Math.PI), (float)(yaw * 180.0 / Math.PI), 0f);
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		/// <summary>
		/// A field that stays true until Stop; Unity's read-only isPlaying turns false when a clip
		/// ends.
		/// </summary>
		public bool isPlaying;

		public AudioClip oneShot;

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
			oneShot = clip;
		}
	}

	public enum PlayMode
	{
		StopAll
	}

	public class Animation : Component
	{
		// The clip that plays, or null when stopped.
		public string playing;

		public void Play(string animation)
		{
			playing = animation;
		}

		public void Play(string animation, PlayMode mode)
		{
			playing = animation;
		}

		public void Stop()
		{
			playing = null;
		}
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class GUITexture : Component
	{
		public Texture texture;

		// In screen pixels.
		public Rect pixelInset;

		public bool HitTest(Vector2 screenPosition)
		{
			// Tests the point against pixelInset alone; Unity's HitTest also places the texture on
			// screen by its transform's position.
			return pixelInset.Contains(screenPosition);
		}
	}

	public class Collision
	{
		public GameObject other;
	}

	public class Collider : Component
	{
	}

	public struct WheelHit
	{
	}

	public class WheelCollider : Collider
	{
		public Vector3 center;

		public float radius;

		public float suspensionDistance;

		public float steerAngle;

		public float rpm;

		public bool GetGroundHit(out WheelHit hit)
		{
			hit = new WheelHit();
			return Physics.Raycast(transform.TransformPoint(center), -transform.up, out RaycastHit ground, suspensionDistance + radius);
		}
	}

	// The host moves the agent; it only keeps its destination.
	public class NavMeshAgent : Component
	{
		public Vector3 destination;

		public float remainingDistance => Vector3.Distance(transform.position, destination);

		public void SetDestination(Vector3 target)
		{
			destination = target;
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
