// Stand-in for the Unity engine: the player loop and what the host (example/) and the tests need
// of it. Not Unity API: scenes and prefabs are registered in code, frames run on demand.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.UI;

namespace UnityEngine {

	public static class Host {
		public const float FrameTime = 1f / 60;
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		internal static readonly List<GameObject> doomed = new List<GameObject>();
		internal static readonly List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<(Animator animator, string method, float due)> animationEvents = new List<(Animator, string, float)>();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>(), released = new HashSet<KeyCode>();
		internal static bool building, makingPrefab;
		internal static int frame, pendingLevel = -1;
		internal static float realTime, fixedTime;
		internal static string guiClick;
		/// <summary>What GUILayout drew in the last frame: labels as they are, buttons as [label].</summary>
		public static readonly List<string> Gui = new List<string>();

		public static void Scene(int index, Action build) { scenes[index] = build; }

		/// <summary>Registers an asset for Resources.Load: a prefab made by make (in no scene), or a clip.</summary>
		public static void Asset(string path, Func<Object> make) {
			makingPrefab = true;
			try { assets[path] = make(); } finally { makingPrefab = false; }
		}

		internal static Object Load(string path) {
			Object asset;
			return assets.TryGetValue(path, out asset) ? asset : null;
		}

		/// <summary>Every object of the scenes in hierarchy order, inactive ones included.</summary>
		public static IEnumerable<GameObject> Objects() {
			return objects.Where(g => g.transform.parent == null).SelectMany(g => Tree(g.transform));
		}

		static IEnumerable<GameObject> Tree(Transform t) {
			return new[] { t.gameObject }.Concat(t.children.ToList().SelectMany(Tree));
		}

		internal static IEnumerable<GameObject> Live() {
			return Objects().Where(g => g.activeInHierarchy);
		}

		static List<MonoBehaviour> Scripts() {
			return Live().SelectMany(g => g.components).OfType<MonoBehaviour>().Where(m => m.enabled).ToList();
		}

		internal static void Created(GameObject g) {
			if (makingPrefab) return;
			g.inScene = true;
			objects.Add(g);
		}

		internal static void Added(GameObject copy) {
			foreach (GameObject g in Tree(copy.transform)) Created(g);
			if (copy.activeInHierarchy && !building) Activate(copy);
		}

		/// <summary>Awake and OnEnable for an object that became active, and for its active children.</summary>
		internal static void Activate(GameObject g) {
			if (!g.inScene || building) return;
			foreach (Component c in g.components.ToList()) Wake(c);
			foreach (Transform child in g.transform.children.ToList())
				if (child.gameObject.activeSelf) Activate(child.gameObject);
		}

		internal static void Wake(Component c) {
			if (c is MonoBehaviour mb) mb.OnEnabled();
			else if (c is Behaviour b && b.enabled) b.OnEnabled();
		}

		/// <summary>Copies an object with its children and components: the engine's fields all, the
		/// scripts' public ones; references into the copied hierarchy point at the copies.</summary>
		internal static GameObject Copy(GameObject original) {
			var map = new Dictionary<Object, Object>();
			bool was = makingPrefab;
			makingPrefab = true;
			GameObject root;
			try { root = CopyTree(original.transform, map); } finally { makingPrefab = was; }
			root.name = original.name + "(Clone)";
			foreach (var pair in map.Where(p => p.Key is Component).ToList())
				for (Type t = pair.Key.GetType(); t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						bool engine = t.Assembly == typeof(Host).Assembly;
						if (f.IsDefined(typeof(NonSerializedAttribute)) || !engine && !f.IsPublic) continue;
						object value = f.GetValue(pair.Key);
						if (value is Array array) value = CopyArray(array, map);
						else if (value is Object o) value = map.TryGetValue(o, out Object m) ? m : o;
						else if (!engine && value != null && !(value is string) && !value.GetType().IsValueType) continue;
						f.SetValue(pair.Value, value);
					}
			return root;
		}

		static GameObject CopyTree(Transform t, Dictionary<Object, Object> map) {
			GameObject g = new GameObject(t.name) { tag = t.gameObject.tag, layer = t.gameObject.layer };
			g.SetActive(t.gameObject.activeSelf);
			map[t.gameObject] = g;
			map[t] = g.transform;
			foreach (Component c in t.gameObject.components.Skip(1)) map[c] = g.AddComponent(c.GetType());
			foreach (Transform child in t.children) CopyTree(child, map).transform.parent = g.transform;
			return g;
		}

		static Array CopyArray(Array array, Dictionary<Object, Object> map) {
			Array copy = (Array)array.Clone();
			for (int i = 0; i < copy.Length; i++)
				if (copy.GetValue(i) is Object o && map.TryGetValue(o, out Object m)) copy.SetValue(m, i);
			return copy;
		}

		/// <summary>Destroys what DontDestroyOnLoad does not keep and builds the scene at index.</summary>
		public static void Load(int index) {
			doomed.AddRange(objects.Where(g => !g.kept && g.transform.parent == null));
			Sweep();
			int first = objects.Count;
			building = true;
			try { scenes[index](); } finally { building = false; }
			Application.loadedLevel = index;
			foreach (GameObject g in objects.Skip(first).Where(g => g.transform.parent == null).ToList())
				if (g.activeSelf) Activate(g);
		}

		static void Sweep() {
			foreach (GameObject g in doomed.ToList().Where(g => !g.destroyed).SelectMany(g => Tree(g.transform)).ToList()) {
				g.destroyed = true;
				g.components.ForEach(c => c.destroyed = true);
				objects.Remove(g);
				if (g.transform.parent != null && !g.transform.parent.destroyed) g.transform.parent.children.Remove(g.transform);
			}
			doomed.Clear();
		}

		/// <summary>Starts clean: no objects, time at 0, nothing pending, prefs read again.</summary>
		public static void Reset() {
			doomed.AddRange(objects);
			Sweep();
			invokes.Clear(); coroutines.Clear(); animationEvents.Clear(); loads.Clear();
			pressed.Clear(); released.Clear(); down.Clear(); up.Clear(); Gui.Clear();
			frame = 0; pendingLevel = -1; realTime = fixedTime = 0; guiClick = null;
			Time.time = Time.deltaTime = 0; Time.timeScale = 1;
			Application.platform = RuntimePlatform.Android;
			Physics2D.touching.Clear();
			GoogleMobileAd.Reset();
			UM_GameServiceManager.boards.Clear();
			PlayerPrefs.Reload();
		}

		public static void Press(KeyCode key) { pressed.Add(key); }
		public static void Release(KeyCode key) { released.Add(key); }

		/// <summary>Clicks the active Button named name, or the GUILayout button with that label.
		/// False when there is neither; a button that is not interactable takes the click and does nothing.</summary>
		public static bool Click(string name) {
			Button button = Live().Where(g => g.name == name).Select(g => g.GetComponent<Button>()).FirstOrDefault(b => b != null);
			if (button != null) {
				if (button.interactable) button.onClick.Invoke();
				return true;
			}
			if (!Gui.Contains("[" + name + "]")) return false;
			guiClick = name;
			return true;
		}

		public static void Run(float seconds) {
			for (int i = (int)Math.Round(seconds / FrameTime); i > 0; i--) Frame();
		}

		public static void Frame() {
			frame++;
			down.Clear(); down.UnionWith(pressed); pressed.Clear();
			up.Clear(); up.UnionWith(released); released.Clear();
			realTime += FrameTime;
			float delta = FrameTime * Time.timeScale;
			Time.time += delta;
			Starts();
			while (Time.timeScale > 0 && fixedTime + Physics2D.Step <= Time.time) {
				fixedTime += Physics2D.Step;
				Time.deltaTime = Physics2D.Step;
				foreach (MonoBehaviour m in Scripts()) if (m.live && m.enabled) m.Call("FixedUpdate");
				Physics2D.Simulate();
				Starts();
			}
			Time.deltaTime = delta;
			foreach (MonoBehaviour m in Scripts()) if (m.live && m.enabled) m.Call("Update");
			foreach (var i in invokes.ToList())
				if (i.due <= Time.time && invokes.Remove(i) && !i.owner.destroyed) i.owner.Call(i.method);
			foreach (var e in animationEvents.ToList())
				if (e.due <= realTime && animationEvents.Remove(e) && e.animator.live && e.animator.enabled) e.animator.gameObject.SendMessage(e.method);
			foreach (Coroutine c in coroutines.ToList()) {
				if (c.owner.destroyed) coroutines.Remove(c);
				else if (coroutines.Contains(c) && c.owner.live && Ready(c) && !Step(c)) coroutines.Remove(c);
			}
			Gui.Clear();
			foreach (MonoBehaviour m in Scripts()) if (m.live && m.enabled) m.Call("OnGUI");
			guiClick = null;
			Sweep();
			foreach (AsyncOperation op in loads.ToList()) {
				op.progress = Math.Min(0.9f, op.progress + 0.3f);
				if (op.progress < 0.9f) continue;
				loads.Remove(op);
				pendingLevel = op.level;
				op.isDone = true;
			}
			if (pendingLevel >= 0) {
				int level = pendingLevel;
				pendingLevel = -1;
				Load(level);
			}
		}

		/// <summary>Start for each script before its first FixedUpdate or Update, also for those that
		/// another Start creates.</summary>
		static void Starts() {
			List<MonoBehaviour> waiting;
			while ((waiting = Scripts().Where(m => !m.started).ToList()).Count > 0)
				foreach (MonoBehaviour m in waiting)
					if (!m.started && m.live && m.enabled) {
						m.started = true;
						if (m.Call("Start") is IEnumerator routine) m.StartCoroutine(routine);
					}
		}

		static bool Ready(Coroutine c) {
			if (c.wait is WWW www) return www.isDone;
			if (c.wait is AsyncOperation op) return op.isDone;
			return frame >= c.frame && Time.time >= c.until;
		}

		/// <summary>Runs a coroutine to its next yield; false once it has ended.</summary>
		internal static bool Step(Coroutine c) {
			try {
				if (!c.routine.MoveNext()) return false;
			} catch (Exception e) {
				Console.Error.WriteLine(e);
				return false;
			}
			c.wait = c.routine.Current;
			c.frame = frame + 1;
			c.until = c.wait is WaitForSeconds w ? Time.time + w.seconds : 0;
			return true;
		}
	}
}
