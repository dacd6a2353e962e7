// Stand-in for Unity's player loop: the host calls Step once a frame, and Send for the messages
// that physics or the mouse would send (OnCollisionEnter, OnTriggerStay, OnMouseDown, ...).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class FrameLoop
	{
		internal static List<GameObject> objects = new List<GameObject>();

		internal static int frame;

		// The object selected in the editor, which gets OnDrawGizmosSelected.
		public static GameObject selected;

		// A new play session: no objects, prefs or input, and the scripts' static fields reloaded.
		public static void Reset()
		{
			objects.Clear();
			frame = 0;
			selected = null;
			Time.clock = 0.0;
			Time.time = 0f;
			Time.deltaTime = 0f;
			Time.timeScale = 1f;
			PlayerPrefs.values.Clear();
			Input.Clear();
			Application.loadedLevel = 0;
			Application.platform = RuntimePlatform.LinuxPlayer;
			Application.loads.Clear();
			Application.quitAsked = false;
			Handheld.indicatorStyle = AndroidActivityIndicatorStyle.DontShow;
			Handheld.indicatorStarted = false;
			string engine = typeof(FrameLoop).Assembly.GetName().Name;
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (!Array.Exists(assembly.GetReferencedAssemblies(), a => a.Name == engine))
				{
					continue;
				}
				foreach (Type type in assembly.GetTypes())
				{
					if (type.IsSubclassOf(typeof(MonoBehaviour)))
					{
						foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
						{
							field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
						}
					}
				}
			}
		}

		// One frame of the given seconds: Awake and Start for new behaviours, Update, the due
		// invokes and coroutines, OnGUI and gizmos, then what was destroyed goes.
		public static void Step(float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.clock += Time.deltaTime;
			Time.time = (float)Time.clock;
			foreach (MonoBehaviour b in Live())
			{
				if (!b.awoken)
				{
					b.awoken = true;
					Send(b, "Awake");
				}
			}
			foreach (MonoBehaviour b in Live())
			{
				if (!b.started)
				{
					b.started = true;
					Send(b, "Start");
				}
			}
			foreach (MonoBehaviour b in Live())
			{
				Send(b, "Update");
			}
			foreach (MonoBehaviour b in Live())
			{
				b.RunDue();
			}
			GUI.drawn.Clear();
			Gizmos.icons.Clear();
			Gizmos.lines.Clear();
			foreach (MonoBehaviour b in Live())
			{
				Send(b, "OnGUI");
				Send(b, "OnDrawGizmos");
				if (b.gameObject == selected)
				{
					Send(b, "OnDrawGizmosSelected");
				}
			}
			foreach (GameObject o in objects)
			{
				o.components.RemoveAll(c => c.gone = c.destroyAt <= Time.time || o.destroyAt <= Time.time);
			}
			objects.RemoveAll(o => o.gone = o.destroyAt <= Time.time);
			Input.Clear();
		}

		// Sends a message to every behaviour on a live object; one that returns IEnumerator runs as
		// a coroutine.
		public static void Send(GameObject target, string message, params object[] args)
		{
			if (target.gone)
			{
				return;
			}
			foreach (Component c in target.components.ToArray())
			{
				if (c is MonoBehaviour b)
				{
					Send(b, message, args);
				}
			}
		}

		static void Send(MonoBehaviour b, string message, params object[] args)
		{
			MethodInfo method = b.GetType().GetMethod(message);
			if (method != null && method.Invoke(b, args) is IEnumerator routine)
			{
				b.StartCoroutine(routine);
			}
		}

		static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray())
			{
				foreach (Component c in o.components.ToArray())
				{
					if (c is MonoBehaviour b)
					{
						live.Add(b);
					}
				}
			}
			return live;
		}
	}
}
