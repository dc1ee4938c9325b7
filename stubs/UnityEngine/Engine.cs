// Stand-in for Unity's player loop: frames at a fixed Time.deltaTime, Start/Update and the mouse
// and trigger messages found by reflection, Invoke and coroutines, Destroy at the end of the frame,
// scene loads through builders that the host registers, and the host's pointer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime = 0.02f;
		public static float time { get; internal set; }
	}

	public static class Input
	{
		internal static bool down, up;

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && down;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && up;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";
		public static string persistentDataPath = ".";

		public static void LoadLevel(string name)
		{
			SceneManager.LoadScene(name);
		}

		/// <summary>
		/// There is no browser: the address is printed.
		/// </summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}
	}

	/// <summary>
	/// For the host only: frames and the pointer.
	/// </summary>
	public static class Engine
	{
		internal class hen
		{
			internal MonoBehaviour mb;
			internal string ham;
			internal IEnumerator it;
			internal float luc;

			internal hen(MonoBehaviour mb, string ham, float luc)
			{
				this.mb = mb;
				this.ham = ham;
				this.luc = luc;
			}

			internal hen(MonoBehaviour mb, IEnumerator it)
			{
				this.mb = mb;
				this.it = it;
			}
		}

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> xoa = new List<Object>();
		internal static HashSet<GameObject> giu = new HashSet<GameObject>();
		internal static List<hen> invokes = new List<hen>();
		internal static List<hen> coroutines = new List<hen>();
		internal static string cho_load;
		static bool loading;
		static bool an, tha;
		static GameObject tren, nhan, lan_truoc;
		static HashSet<Tuple<Collider2D, Collider2D>> cham = new HashSet<Tuple<Collider2D, Collider2D>>();
		static Dictionary<string, MethodInfo> ham_cache = new Dictionary<string, MethodInfo>();

		/// <summary>
		/// Destroys everything, kept objects too, and starts time again.
		/// </summary>
		public static void Reset()
		{
			foreach (GameObject g in objects.ToArray())
			{
				huy(g);
			}
			xoa.Clear();
			giu.Clear();
			invokes.Clear();
			coroutines.Clear();
			cham.Clear();
			cho_load = null;
			tren = nhan = lan_truoc = null;
			an = tha = false;
			Time.time = 0;
			Application.loadedLevelName = "";
		}

		public static void Run(float seconds)
		{
			for (float t = 0; t < seconds - 0.0001f; t += Time.deltaTime)
			{
				Frame();
			}
		}

		/// <summary>
		/// Only an active object with an enabled Collider2D of non-zero size gets mouse messages.
		/// </summary>
		public static bool Clickable(GameObject g)
		{
			if (g == null || !g.activeInHierarchy)
			{
				return false;
			}
			Collider2D c = g.GetComponent<Collider2D>();
			BoxCollider2D box = c as BoxCollider2D;
			return c != null && c.enabled && (box == null || (box.size.x != 0 && box.size.y != 0));
		}

		public static void Press(GameObject g)
		{
			tren = g;
			an = true;
		}

		public static void Move(GameObject g)
		{
			tren = g;
		}

		public static void Release()
		{
			tha = true;
		}

		public static void Frame()
		{
			Time.time += Time.deltaTime;
			bool co = true;
			while (co)
			{
				co = false;
				foreach (MonoBehaviour mb in behaviours())
				{
					if (!mb.started && mb.awoken && mb.enabled && mb.gameObject.activeInHierarchy)
					{
						mb.started = true;
						goi(mb, "Start", null);
						co = true;
					}
				}
			}
			vat_ly();
			Input.down = an;
			Input.up = tha;
			an = tha = false;
			chuot();
			foreach (MonoBehaviour mb in behaviours())
			{
				if (mb.started && mb.enabled && mb.gameObject.activeInHierarchy)
				{
					goi(mb, "Update", null);
				}
			}
			foreach (hen h in invokes.ToArray())
			{
				if (!h.mb.alive)
				{
					invokes.Remove(h);
				}
				else if (Time.time >= h.luc - 0.0001f)
				{
					invokes.Remove(h);
					goi(h.mb, h.ham, null);
				}
			}
			foreach (hen h in coroutines.ToArray())
			{
				if (!h.mb.alive || !h.mb.gameObject.activeInHierarchy)
				{
					coroutines.Remove(h);
				}
				else if (Time.time >= h.luc - 0.0001f && !chay_tiep(h))
				{
					coroutines.Remove(h);
				}
			}
			foreach (Object o in xoa.ToArray())
			{
				huy(o);
			}
			xoa.Clear();
			if (cho_load != null)
			{
				nap(cho_load);
			}
			Input.down = Input.up = false;
		}

		static List<MonoBehaviour> behaviours()
		{
			List<MonoBehaviour> ds = new List<MonoBehaviour>();
			foreach (GameObject g in objects.ToArray())
			{
				foreach (Component c in g.components.ToArray())
				{
					if (c is MonoBehaviour && c.alive)
					{
						ds.Add((MonoBehaviour)c);
					}
				}
			}
			return ds;
		}

		/// <summary>
		/// Steps a coroutine; false once it has ended.
		/// </summary>
		internal static bool chay_tiep(hen h)
		{
			if (!goi_an_toan(() => h.it.MoveNext()))
			{
				return false;
			}
			WaitForSeconds cho = h.it.Current as WaitForSeconds;
			h.luc = Time.time + (cho != null ? cho.seconds : Time.deltaTime / 2);
			return true;
		}

		/// <summary>
		/// Awake for every component not yet woken, once the object is active in the hierarchy;
		/// while a scene is being built it waits for the build to end.
		/// </summary>
		internal static void awake(GameObject g)
		{
			if (loading || !g.activeInHierarchy)
			{
				return;
			}
			foreach (Component c in g.components.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && !mb.awoken)
				{
					mb.awoken = true;
					goi(mb, "Awake", null);
				}
			}
			foreach (Transform t in g.transform.children.ToArray())
			{
				awake(t.gameObject);
			}
		}

		static void huy(Object o)
		{
			GameObject g = o as GameObject;
			if (o.destroyed)
			{
				return;
			}
			if (ReferenceEquals(g, null))
			{
				o.destroyed = true;
				if (((Component)o).gameObject != null)
				{
					((Component)o).gameObject.components.Remove((Component)o);
				}
				return;
			}
			foreach (Transform t in g.transform.children.ToArray())
			{
				huy(t.gameObject);
			}
			g.destroyed = true;
			g.transform.parent = null;
			objects.Remove(g);
			giu.Remove(g);
		}

		/// <summary>
		/// Destroys every object not kept by DontDestroyOnLoad and builds the named scene.
		/// </summary>
		static void nap(string name)
		{
			cho_load = null;
			foreach (GameObject g in objects.ToArray())
			{
				if (g.transform.parent == null && !giu.Contains(g))
				{
					huy(g);
				}
			}
			Application.loadedLevelName = name;
			loading = true;
			try
			{
				SceneManager.builders[name](name);
			}
			finally
			{
				loading = false;
			}
			foreach (GameObject g in objects.ToArray())
			{
				if (g.transform.parent == null)
				{
					awake(g);
				}
			}
		}

		static void chuot()
		{
			GameObject hit = Clickable(tren) ? tren : null;
			if (Input.down)
			{
				if (hit != null)
				{
					nhan = hit;
					send(hit, "OnMouseDown", null);
				}
			}
			else if (Input.up)
			{
				if (nhan != null)
				{
					send(nhan, "OnMouseUp", null);
				}
				nhan = null;
			}
			if (hit == lan_truoc)
			{
				if (hit != null)
				{
					send(hit, "OnMouseOver", null);
				}
			}
			else
			{
				if (lan_truoc != null)
				{
					send(lan_truoc, "OnMouseExit", null);
				}
				if (hit != null)
				{
					send(hit, "OnMouseOver", null);
				}
			}
			lan_truoc = hit;
		}

		/// <summary>
		/// Gravity on rigidbodies; OnTriggerEnter2D once when a rigidbody's box starts to overlap
		/// another enabled box, as Unity needs a Rigidbody2D on one side.
		/// </summary>
		static void vat_ly()
		{
			List<BoxCollider2D> hop = new List<BoxCollider2D>();
			foreach (GameObject g in objects)
			{
				Rigidbody2D rb = g.GetComponent<Rigidbody2D>();
				if (rb != null && g.activeInHierarchy)
				{
					rb.vy -= 9.81f * rb.gravityScale * Time.deltaTime;
					g.transform.position = g.transform.position + new Vector3(0, rb.vy * Time.deltaTime, 0);
				}
				BoxCollider2D c = g.GetComponent<BoxCollider2D>();
				if (c != null && Clickable(g))
				{
					hop.Add(c);
				}
			}
			HashSet<Tuple<Collider2D, Collider2D>> moi = new HashSet<Tuple<Collider2D, Collider2D>>();
			foreach (BoxCollider2D a in hop)
			{
				if (a.GetComponent<Rigidbody2D>() == null)
				{
					continue;
				}
				foreach (BoxCollider2D b in hop)
				{
					Tuple<Collider2D, Collider2D> cap = Tuple.Create<Collider2D, Collider2D>(a, b);
					if (a == b || moi.Contains(Tuple.Create<Collider2D, Collider2D>(b, a)) || !de_len(a, b))
					{
						continue;
					}
					moi.Add(cap);
					if (!cham.Contains(cap) && !cham.Contains(Tuple.Create<Collider2D, Collider2D>(b, a)))
					{
						send(a.gameObject, "OnTriggerEnter2D", b);
						send(b.gameObject, "OnTriggerEnter2D", a);
					}
				}
			}
			cham = moi;
		}

		static bool de_len(BoxCollider2D a, BoxCollider2D b)
		{
			Vector3 sa = co_gian(a.transform), sb = co_gian(b.transform);
			Vector3 d = a.transform.position - b.transform.position;
			return Math.Abs(d.x) * 2 < a.size.x * sa.x + b.size.x * sb.x
				&& Math.Abs(d.y) * 2 < a.size.y * sa.y + b.size.y * sb.y;
		}

		static Vector3 co_gian(Transform t)
		{
			Vector3 s = new Vector3(Math.Abs(t.localScale.x), Math.Abs(t.localScale.y), 1);
			if (t.parent != null)
			{
				Vector3 p = co_gian(t.parent);
				s = new Vector3(s.x * p.x, s.y * p.y, 1);
			}
			return s;
		}

		static void send(GameObject g, string message, object arg)
		{
			foreach (Component c in g.components.ToArray())
			{
				if (c is MonoBehaviour)
				{
					goi((MonoBehaviour)c, message, arg);
				}
			}
		}

		/// <summary>
		/// Messages are found by reflection, private or public.
		/// </summary>
		static void goi(MonoBehaviour mb, string message, object arg)
		{
			string khoa = mb.GetType().FullName + "." + message;
			MethodInfo m;
			if (!ham_cache.TryGetValue(khoa, out m))
			{
				m = mb.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				ham_cache[khoa] = m;
			}
			if (m != null && mb.alive)
			{
				goi_an_toan(() => m.Invoke(mb, m.GetParameters().Length == 0 ? null : new object[] { arg }));
			}
		}

		/// <summary>
		/// As in Unity, a script's exception is written to the console and the frame goes on.
		/// </summary>
		static bool goi_an_toan(Func<object> f)
		{
			try
			{
				object kq = f();
				return kq is bool && (bool)kq;
			}
			catch (Exception e)
			{
				Exception goc = e is TargetInvocationException ? e.InnerException : e;
				Console.Error.WriteLine(goc.GetType().Name + ": " + goc.Message + "\n" + goc.StackTrace);
				return false;
			}
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		internal static Dictionary<string, Action<string>> builders = new Dictionary<string, Action<string>>();

		/// <summary>
		/// For the host: the builder makes the scene's objects when the scene loads.
		/// </summary>
		public static void Register(string name, Action<string> build)
		{
			builders[name] = build;
		}

		/// <summary>
		/// Loads at the end of the frame.
		/// </summary>
		public static void LoadScene(string name)
		{
			Engine.cho_load = name;
		}
	}
}
