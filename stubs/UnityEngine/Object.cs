// Stand-in for Unity's object model (Object, GameObject, Component, Transform, Behaviour,
// MonoBehaviour): only what the scripts and the start call, behaving as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string ten;
		internal bool destroyed;

		public virtual string name { get { return ten; } set { ten = value; } }

		internal virtual bool alive { get { return !destroyed; } }

		/// <summary>
		/// As in Unity, a destroyed object compares equal to null.
		/// </summary>
		public static bool operator ==(Object a, Object b)
		{
			bool a_null = ReferenceEquals(a, null) || !a.alive;
			bool b_null = ReferenceEquals(b, null) || !b.alive;
			if (a_null || b_null)
			{
				return a_null && b_null;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals(object o)
		{
			return o is Object && this == (Object)o;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Copies the whole hierarchy: the clone's name gets "(Clone)", components come with their
		/// public fields, and references into the copied hierarchy point at the copy.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject goc = original is Component ? ((Component)original).gameObject : (GameObject)original;
			Dictionary<object, object> map = new Dictionary<object, object>();
			GameObject ban = sao(goc, null, map);
			ban.name = goc.name + "(Clone)";
			foreach (KeyValuePair<object, object> cap in map)
			{
				if (cap.Key is Component && !(cap.Key is Transform))
				{
					// Only public instance fields are copied here, whereas Unity also copies
					// private fields marked SerializeField.
					foreach (FieldInfo f in cap.Key.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
					{
						f.SetValue(cap.Value, sao_gia_tri(f.GetValue(cap.Key), map));
					}
				}
			}
			ban.transform.position = position;
			ban.transform.rotation = rotation;
			Engine.awake(ban);
			return original is Component ? (Object)map[original] : ban;
		}

		static GameObject sao(GameObject goc, Transform cha, Dictionary<object, object> map)
		{
			GameObject ban = new GameObject(goc.name);
			ban.tag = goc.tag;
			ban.active = goc.active;
			ban.transform.parent = cha;
			ban.transform.localPosition = goc.transform.localPosition;
			ban.transform.rotation = goc.transform.rotation;
			ban.transform.localScale = goc.transform.localScale;
			map[goc] = ban;
			map[goc.transform] = ban.transform;
			foreach (Component c in goc.components)
			{
				if (!(c is Transform))
				{
					map[c] = ban.them((Component)Activator.CreateInstance(c.GetType()));
				}
			}
			foreach (Transform con in goc.transform.children)
			{
				sao(con.gameObject, ban.transform, map);
			}
			return ban;
		}

		static object sao_gia_tri(object v, Dictionary<object, object> map)
		{
			if (v == null)
			{
				return null;
			}
			if (map.ContainsKey(v))
			{
				return map[v];
			}
			if (v is Array)
			{
				Array mang = (Array)((Array)v).Clone();
				for (int i = 0; i < mang.Length; i++)
				{
					mang.SetValue(sao_gia_tri(mang.GetValue(i), map), i);
				}
				return mang;
			}
			if (v is IList && v.GetType().IsGenericType)
			{
				IList ds = (IList)Activator.CreateInstance(v.GetType());
				foreach (object o in (IList)v)
				{
					ds.Add(sao_gia_tri(o, map));
				}
				return ds;
			}
			return v;
		}

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj != null)
			{
				Engine.xoa.Add(obj);
			}
		}

		/// <summary>
		/// Every live component of the type on an active object.
		/// </summary>
		public static T[] FindObjectsOfType<T>() where T : Component
		{
			List<T> ds = new List<T>();
			foreach (GameObject g in Engine.objects)
			{
				if (g.activeInHierarchy)
				{
					ds.AddRange(g.GetComponents<T>());
				}
			}
			return ds.ToArray();
		}

		public static void DontDestroyOnLoad(Object obj)
		{
			Engine.giu.Add(obj is Component ? ((Component)obj).gameObject : (GameObject)obj);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool active = true;
		internal List<Component> components = new List<Component>();
		Transform tf;

		public GameObject(string name)
		{
			this.name = name;
			tf = (Transform)them(new Transform());
			Engine.objects.Add(this);
		}

		public Transform transform { get { return tf; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return active && alive && (tf.parent == null || tf.parent.gameObject.activeInHierarchy); }
		}

		internal Component them(Component c)
		{
			c.go = this;
			components.Add(c);
			return c;
		}

		public void SetActive(bool value)
		{
			active = value;
			if (activeInHierarchy)
			{
				Engine.awake(this);
			}
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
			{
				if (c is T)
				{
					return (T)c;
				}
			}
			return null;
		}

		public T[] GetComponents<T>() where T : Component
		{
			List<T> ds = new List<T>();
			foreach (Component c in components)
			{
				if (c is T)
				{
					ds.Add((T)c);
				}
			}
			return ds.ToArray();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = (T)them(new T());
			Engine.awake(this);
			return c;
		}

		/// <summary>
		/// Active objects only; a name with '/' is a path that ends at the object.
		/// </summary>
		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			foreach (GameObject g in Engine.objects.ToArray())
			{
				Transform t = g.transform;
				int i = path.Length - 1;
				while (i >= 0 && t != null && t.name == path[i])
				{
					t = t.parent;
					i--;
				}
				if (i < 0 && g.activeInHierarchy)
				{
					return g;
				}
			}
			return null;
		}

		/// <summary>
		/// A tag that is not defined gives an empty array here and null in the next method, whereas
		/// Unity throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.objects.FindAll(g => g.tag == tag && g.activeInHierarchy).ToArray();
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.Find(g => g.tag == tag && g.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		internal override bool alive { get { return !destroyed && go != null && go.alive; } }

		public T GetComponent<T>() where T : Component
		{
			return go.GetComponent<T>();
		}
	}

	public class Transform : Component, IEnumerable
	{
		Transform cha;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion rotation;
		public Vector3 localScale = Vector3.one;

		/// <summary>
		/// The world position here is the parent's position plus localPosition; unlike Unity, the
		/// parent's rotation and scale are ignored.
		/// </summary>
		public Vector3 position
		{
			get { return cha == null ? localPosition : cha.position + localPosition; }
			set { localPosition = cha == null ? value : value - cha.position; }
		}

		/// <summary>
		/// Setting the parent keeps the world position, as Unity does.
		/// </summary>
		public Transform parent
		{
			get { return cha; }
			set
			{
				Vector3 p = position;
				if (cha != null)
				{
					cha.children.Remove(this);
				}
				cha = value;
				if (cha != null)
				{
					cha.children.Add(this);
				}
				position = p;
			}
		}

		public int childCount { get { return children.Count; } }

		/// <summary>
		/// Unity composes rotations as quaternions in local space, while this stub adds the Euler
		/// angles component by component.
		/// </summary>
		public void Rotate(Vector3 eulers)
		{
			rotation.eulerAngles = rotation.eulerAngles + eulers;
		}

		public void Rotate(float x, float y, float z)
		{
			Rotate(new Vector3(x, y, z));
		}

		/// <summary>
		/// Direct children only, inactive ones too.
		/// </summary>
		public Transform FindChild(string name)
		{
			return children.Find(t => t.name == name);
		}

		public Transform GetChild(int index)
		{
			return children[index];
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToArray().GetEnumerator();
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// This is a plain field, so setting it calls no OnEnable or OnDisable, unlike Unity's
		/// enabled property.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.hen(this, methodName, Time.time + time));
		}

		/// <summary>
		/// Runs at once up to the first yield, then on from the frames.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Engine.hen h = new Engine.hen(this, routine);
			if (Engine.chay_tiep(h))
			{
				Engine.coroutines.Add(h);
			}
			return new Coroutine();
		}
	}

	/// <summary>
	/// Unity's Coroutine derives from YieldInstruction, but this one does not.
	/// </summary>
	public class Coroutine
	{
	}

	public class YieldInstruction
	{
	}

	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}
