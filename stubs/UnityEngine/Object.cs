// Stand-in for Unity's object model: Object, GameObject, Component, Behaviour, MonoBehaviour and
// Transform, with only the members that the scripts, the player and the tests call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int lastId;
		internal readonly int id = ++lastId;
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal virtual bool alive { get { return !destroyed; } }

		/// <summary>
		/// As in Unity, a destroyed object equals null.
		/// </summary>
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null), bNull = ReferenceEquals(b, null);
			if (aNull || bNull)
				return (aNull || !a.alive) && (bNull || !b.alive);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }

		public override bool Equals(object other) { return ReferenceEquals(this, other); }

		public override int GetHashCode() { return id; }

		public static Object Instantiate(Object original)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			return Instantiate(original, source.transform.position, source.transform.rotation);
		}

		/// <summary>
		/// Copies the object: a new instance of each component with its public fields copied, and
		/// references to the original object or its components pointed at the copy's.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			GameObject copy = new GameObject(source.name + "(Clone)", false);
			copy.tag = source.tag;
			copy.activeSelf = source.activeSelf;
			var map = new Dictionary<object, object> { { source, copy } };
			foreach (Component c in source.components)
				map[c] = c is Transform ? copy.transform : copy.Add((Component)System.Activator.CreateInstance(c.GetType()));
			foreach (Component c in source.components)
				foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				{
					object value = f.GetValue(c);
					object mapped;
					f.SetValue(map[c], value != null && map.TryGetValue(value, out mapped) ? mapped : value);
				}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			PlayerLoop.Place(copy);
			return (Object)map[original];
		}

		/// <summary>
		/// The object goes at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			PlayerLoop.doomed.Add((GameObject)obj);
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> components = new List<Component>();
		public Transform transform { get; private set; }
		public bool activeSelf { get; internal set; }
		internal bool inScene;

		public GameObject(string name) : this(name, true)
		{
		}

		internal GameObject(string name, bool inScene)
		{
			this.name = name;
			activeSelf = true;
			transform = (Transform)Add(new Transform());
			if (inScene)
				PlayerLoop.Place(this);
		}

		internal override bool alive { get { return !destroyed; } }

		/// <summary>
		/// Active only when every parent is active too.
		/// </summary>
		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		internal Component Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			PlayerLoop.components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)Add(new T());
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public void SendMessage(string methodName)
		{
			foreach (Component c in components.ToArray())
				PlayerLoop.Call(c, methodName);
		}

		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				PlayerLoop.Call(c, methodName, value);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return PlayerLoop.objects.Where(go => go.tag == tag && go.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		/// <summary>
		/// Public string fields start empty, as Unity's serializer leaves them.
		/// </summary>
		public Component()
		{
			foreach (FieldInfo f in GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (f.FieldType == typeof(string) && f.GetValue(this) == null)
					f.SetValue(this, "");
		}

		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		internal override bool alive
		{
			get { return !destroyed && (ReferenceEquals(gameObject, null) || gameObject.alive); }
		}

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }

		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine)
		{
			PlayerLoop.StartCoroutine(this, routine);
		}
	}

	/// <summary>
	/// Position and rotation are kept as they are given: a parent only decides whether the object
	/// is active.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent;

		public Vector3 localPosition { get { return position; } set { position = value; } }

		public Quaternion localRotation { get { return rotation; } set { rotation = value; } }

		public void Translate(Vector3 translation)
		{
			position += translation;
		}

		/// <summary>
		/// Turns about z only; a zero quaternion counts as no turn.
		/// </summary>
		public void Rotate(Vector3 eulerAngles)
		{
			double angle = 2 * System.Math.Atan2(rotation.z, rotation.w) + eulerAngles.z * System.Math.PI / 180;
			rotation = new Quaternion(0, 0, (float)System.Math.Sin(angle / 2), (float)System.Math.Cos(angle / 2));
		}
	}
}
