// Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform, Behaviour,
// MonoBehaviour): only the members that the game's scripts and the host loop call. A destroyed object
// compares equal to null and converts to false, as in the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Q = System.Numerics.Quaternion;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		internal virtual bool IsDestroyed { get { return destroyed; } }

		static bool Alive (Object obj)
		{
			return !ReferenceEquals(obj, null) && !obj.IsDestroyed;
		}

		/// <summary>Takes effect at the end of the frame; a GameObject takes its children with it.</summary>
		public static void Destroy (Object obj)
		{
			Host.destroyQueue.Add(obj);
		}

		public static implicit operator bool (Object obj) { return Alive(obj); }

		public static bool operator == (Object a, Object b)
		{
			if (!Alive(a) || !Alive(b))
				return !Alive(a) && !Alive(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator != (Object a, Object b) { return !(a == b); }

		public override bool Equals (object other) { return other is Object o ? this == o : false; }

		public override int GetHashCode () { return base.GetHashCode(); }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();
		bool activeSelf = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		/// <summary>Host side: the scene builders add the components, then set their fields.</summary>
		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public bool active
		{
			get { return activeSelf; }
			set { SetActive(value); }
		}

		internal bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			if (value == activeSelf)
				return;
			activeSelf = value;
			Host.Say((value ? "show " : "hide ") + name);
		}

		public void SendMessage (string methodName)
		{
			Host.SendMessage(this, methodName);
		}

		public static GameObject FindWithTag (string tag)
		{
			return FindGameObjectsWithTag(tag).FirstOrDefault();
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return FindWithTag(tag);
		}

		/// <summary>Live, active objects with the tag, in the order they were created.</summary>
		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Host.objects.Where(o => o && o.activeInHierarchy && o.tag == tag).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		internal override bool IsDestroyed { get { return destroyed || gameObject.destroyed; } }

		public Transform transform { get { return gameObject.transform; } }

		public void SendMessage (string methodName)
		{
			gameObject.SendMessage(methodName);
		}
	}

	/// <summary>
	/// World position and rotation; parent only ties an object's activity and destruction to
	/// another's, positions are not passed down.
	/// </summary>
	public class Transform : Component
	{
		const float Deg = (float) (Math.PI / 180);
		public Vector3 position;
		public Transform parent;
		Q rotation = Q.Identity;

		/// <summary>Unity's order: z, then x, then y; read back in 0..360.</summary>
		public Vector3 eulerAngles
		{
			get
			{
				float x = rotation.X, y = rotation.Y, z = rotation.Z, w = rotation.W;
				float m12 = 2 * (y * z - x * w), m10 = 2 * (x * y + z * w), m11 = 1 - 2 * (x * x + z * z);
				float m02 = 2 * (x * z + y * w), m22 = 1 - 2 * (x * x + y * y);
				return new Vector3(Angle(Math.Asin(Math.Clamp(-m12, -1, 1))), Angle(Math.Atan2(m02, m22)), Angle(Math.Atan2(m10, m11)));
			}
			set { rotation = Q.CreateFromYawPitchRoll(value.y * Deg, value.x * Deg, value.z * Deg); }
		}

		static float Angle (double radians)
		{
			float degrees = (float) (radians / Deg);
			return degrees < 0 ? degrees + 360 : degrees;
		}

		static Vector3 Rotate (Q q, Vector3 v)
		{
			System.Numerics.Vector3 r = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(v.x, v.y, v.z), q);
			return new Vector3(r.X, r.Y, r.Z);
		}

		/// <summary>Moves along the object's own rotated axes.</summary>
		public void Translate (Vector3 translation)
		{
			position = position + Rotate(rotation, translation);
		}

		public void RotateAround (Vector3 point, Vector3 axis, float angle)
		{
			Q turn = Q.CreateFromAxisAngle(System.Numerics.Vector3.Normalize(new System.Numerics.Vector3(axis.x, axis.y, axis.z)), angle * Deg);
			position = point + Rotate(turn, position - point);
			rotation = turn * rotation;
		}

		public void LookAt (Transform target)
		{
			Vector3 d = target.position - position;
			eulerAngles = new Vector3(-Angle(Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z))), Angle(Math.Atan2(d.x, d.z)), 0);
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (value != isEnabled)
					Host.Say((value ? "show " : "hide ") + gameObject.name);
				isEnabled = value;
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>Runs the routine at once up to its first yield; the host loop resumes it.</summary>
		public void StartCoroutine (IEnumerator routine)
		{
			Host.StartCoroutine(this, routine);
		}

		public void StartCoroutine_Auto (IEnumerator routine)
		{
			StartCoroutine(routine);
		}
	}
}
