// Stand-in for Unity's Object, GameObject, Component, Transform, Behaviour and MonoBehaviour:
// only the members that the game's scripts call, plus the state that the frame loop (Engine.cs) drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		// A component's name is its object's, as in Unity.
		public string name
		{
			get => this is Component c ? c.gameObject.name : objectName;
			set => objectName = value;
		}

		internal virtual bool IsDestroyed => destroyed;

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.IsDestroyed, bNull = b is null || b.IsDestroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => other is Object o ? this == o : other == null && this == null;
		public override int GetHashCode() => base.GetHashCode();

		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Engine.Clone(original, null);
			copy.name = original.name + "(Clone)";
			copy.transform.localPosition = position;
			copy.transform.rotation = rotation;
			if (copy.activeInHierarchy)
			{
				Engine.Show(copy.name + " appears at " + position);
				Engine.Activated(copy);
			}
			return copy;
		}

		public static void Destroy(Object obj) => Engine.Destroy(obj);
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			Attach(new Transform());
			Engine.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			if (active == value)
				return;
			bool was = activeInHierarchy;
			active = value;
			Engine.Show(name + (value ? " shown" : " hidden"));
			if (activeInHierarchy && !was)
				Engine.Activated(this);
			else if (was && !activeInHierarchy)
				Engine.Deactivated();
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T found && !c.destroyed)
					return found;
			return default;
		}

		public T[] GetComponents<T>() => components.Where(c => !c.destroyed).OfType<T>().ToArray();

		public T AddComponent<T>() where T : Component, new() => (T)Attach(new T());

		internal Component Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name && o.activeInHierarchy);
		/// <summary>
		/// Returns null when no active object carries the tag, even a tag that was never defined,
		/// where Unity throws for an undefined tag.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.Find(o => o.tag == tag && o.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
		internal override bool IsDestroyed => destroyed || gameObject.destroyed;
		public T GetComponent<T>() => gameObject.GetComponent<T>();

		internal Component CloneFor(GameObject owner)
		{
			Component c = (Component)MemberwiseClone();
			owner.Attach(c);
			if (c is MonoBehaviour m)
				m.awoken = m.started = false;
			return c;
		}
	}

	public sealed class Transform : Component
	{
		Transform parentTransform;
		Vector3 angles;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 world = position;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = world;
			}
		}
		public Transform root => parentTransform == null ? this : parentTransform.root;
		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];

		// World position: children follow their parent.
		public Vector3 position
		{
			// The world position is the parent's position plus the local offset, so a parent's
			// rotation and scale are ignored, unlike Unity, which applies both to its children.
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set
			{
				// A body put somewhere else (not a step of its walk) is something a person sees.
				if (parentTransform == null && (value - localPosition).magnitude >= 1f)
					Engine.Show(name + " at " + value);
				localPosition = parentTransform == null ? value : value - parentTransform.position;
			}
		}
		public Vector3 eulerAngles
		{
			get => angles;
			set => angles = new Vector3(Wrap(value.x), Wrap(value.y), Wrap(value.z));
		}
		public Quaternion rotation
		{
			get => new Quaternion { eulerAngles = angles };
			set => eulerAngles = value.eulerAngles;
		}

		static float Wrap(float a) => ((a % 360f) + 360f) % 360f;

		public void LookAt(Transform target) => LookAt(target.position);

		public void LookAt(Vector3 point)
		{
			Vector3 d = point - position;
			if (d.x == 0f && d.y == 0f && d.z == 0f)
				return;
			float yaw = (float)(Math.Atan2(d.x, d.z) * 180.0 / Math.PI);
			float pitch = (float)(-Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180.0 / Math.PI);
			eulerAngles = new Vector3(pitch, yaw, 0f);
		}

		/// <summary>
		/// Adds the angles straight onto the Euler angles, unlike Unity, which composes the
		/// rotation in local space, so turns about more than one axis can differ.
		/// </summary>
		public void Rotate(float xAngle, float yAngle, float zAngle) => eulerAngles = angles + new Vector3(xAngle, yAngle, zAngle);
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		// Whether switching this behaviour is something a person sees (an effect, an animator, a marker).
		internal virtual bool Visible => false;

		public bool enabled
		{
			get => isEnabled;
			set
			{
				if (isEnabled == value)
					return;
				isEnabled = value;
				if (Visible)
					Engine.Show(gameObject.name + " " + GetType().Name + (value ? " on" : " off"));
				if (this is MonoBehaviour m && m.awoken && gameObject.activeInHierarchy)
					Engine.Call(m, value ? "OnEnable" : "OnDisable");
			}
		}

		// The engine's own per-frame work for built-in components (NavMeshAgent).
		internal virtual void EngineUpdate() { }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine, null);

		public Coroutine StartCoroutine(string methodName, object value)
		{
			var method = Engine.FindMethod(GetType(), methodName);
			var parameters = method.GetParameters();
			object[] args = parameters.Length == 0 ? null : new[] { Convert.ChangeType(value, parameters[0].ParameterType) };
			return Engine.StartCoroutine(this, (IEnumerator)method.Invoke(this, args), methodName);
		}

		public void StopCoroutine(Coroutine routine) => Engine.StopCoroutines(c => c == routine);
		public void StopCoroutine(IEnumerator routine) => Engine.StopCoroutines(c => c.routine == routine);
		public void StopCoroutine(string methodName) => Engine.StopCoroutines(c => c.owner == this && c.methodName == methodName);

		public static void print(object message) => Debug.Log(message);
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string methodName;
		internal bool done;
		internal int frame;
		internal double resumeAt;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }
}
