// Stand-in for the Unity player loop: the objects alive in the scene, the life cycle (Awake,
// OnEnable, Start, FixedUpdate, Update, LateUpdate, OnDisable), coroutines, Invoke, Destroy,
// Instantiate, scene loading with the filling of serialized references that a scene file would
// hold, and 2D trigger contacts. The host program drives it one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>Length of one frame in unscaled seconds; also the fixed step.</summary>
        public const float FrameTime = 0.02f;

        /// <summary>The build's scenes by index: a name and the code that builds its objects.</summary>
        public static readonly List<(string name, Action build)> Scenes = new List<(string, Action)>();

        /// <summary>What Resources.Load finds: a name and the code that builds that prefab.</summary>
        public static readonly Dictionary<string, Action> Prefabs = new Dictionary<string, Action>();

        /// <summary>Every exception the scripts threw in a callback, as Unity would log it.</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Invocation> invocations = new List<Invocation>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<(Object target, float at)> doomed = new List<(Object, float)>();
        private static readonly Dictionary<string, GameObject> assets = new Dictionary<string, GameObject>();
        private static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        private static List<GameObject> building;
        private static bool buildingAsset;
        private static int pendingScene = -1, asyncScene;
        private static AsyncOperation asyncLoad;
        internal static int frame, sceneIndex;
        internal static float time, unscaledTime, fixedTime;
        internal static bool inFixedStep;

        /// <summary>Makes UnityEngine.Random repeat the sequence of this seed.</summary>
        public static void Seed(int seed) => Random.generator = new System.Random(seed);

        /// <summary>Forgets every object and starts over with the PlayerPrefs kept in dataPath.</summary>
        public static void Reset(string dataPath, int? seed = null)
        {
            if (seed.HasValue) Seed(seed.Value);
            else Random.generator = new System.Random();
            asyncLoad = null;
            foreach (var go in objects.ToArray()) Kill(go);
            objects.Clear();
            invocations.Clear();
            coroutines.Clear();
            doomed.Clear();
            assets.Clear();
            touching.Clear();
            Errors.Clear();
            pendingScene = -1;
            frame = 0;
            time = unscaledTime = fixedTime = 0f;
            Time.timeScale = 1f;
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            Application.persistentDataPath = dataPath;
            PlayerPrefs.Load();
        }

        public static string ActiveScene => Scenes[sceneIndex].name;

        public static void LoadScene(int index) => pendingScene = index;

        /// <summary>
        /// A name not in the table gives -1, the same value as no pending load, so nothing loads
        /// and nothing is logged; Unity logs an error for a scene that is not in the build.
        /// </summary>
        public static void LoadScene(string name) => pendingScene = Scenes.FindIndex(s => s.name == name);

        internal static AsyncOperation LoadSceneAsync(string name)
        {
            asyncScene = Scenes.FindIndex(s => s.name == name);
            return asyncLoad = new AsyncOperation();
        }

        /// <summary>Runs one frame: fixed steps, Update, Invoke, coroutines, LateUpdate, then the end of the frame.</summary>
        public static void Frame()
        {
            frame++;
            unscaledTime += FrameTime;
            RunStarts();
            // Each frame advances scaled time by exactly 0.02 s times Time.timeScale, whereas in
            // Unity the length of a frame follows the real time it took.
            float target = time + FrameTime * Time.timeScale;
            while (fixedTime + Time.fixedDeltaTime <= target + 1e-6f)
            {
                fixedTime += Time.fixedDeltaTime;
                time = fixedTime;
                inFixedStep = true;
                Broadcast("FixedUpdate");
                StepPhysics();
                inFixedStep = false;
                RunStarts();
            }
            time = target;
            RunStarts();
            Broadcast("Update");
            RunInvocations();
            RunCoroutines();
            Broadcast("LateUpdate");
            EndOfFrame();
        }

        public static IEnumerable<T> Find<T>() where T : Component =>
            objects.Where(o => !o.destroyed && o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().Where(c => !c.destroyed);

        /// <summary>The live object of that name, shown or hidden.</summary>
        public static GameObject Named(string name) => objects.FirstOrDefault(o => !o.destroyed && o.name == name);

        internal static void Register(GameObject go)
        {
            if (buildingAsset) go.asset = true;
            else objects.Add(go);
            building?.Add(go);
        }

        internal static Component Attach(GameObject go, Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            c.owner = go;
            go.components.Add(c);
            if (building == null && !go.asset && c is MonoBehaviour && go.activeInHierarchy) Wake(go, false);
            return c;
        }

        internal static GameObject RootOf(Object o)
        {
            var t = o is GameObject g ? g.transform : ((Component)o).transform;
            while (t.parent != null) t = t.parent;
            return t.gameObject;
        }

        internal static Object FindObjectOfType(Type type)
        {
            foreach (var go in objects)
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                if (type == typeof(GameObject)) return go;
                var c = go.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }

        internal static GameObject FindWithTag(string tag) =>
            objects.FirstOrDefault(o => !o.destroyed && o.activeInHierarchy && o.tag == tag);

        // ---- life cycle -------------------------------------------------------------------

        /// <summary>Awake and OnEnable for the behaviours of an object now active, and its active children.</summary>
        private static void Wake(GameObject go, bool children = true)
        {
            foreach (var mb in go.components.OfType<MonoBehaviour>().ToArray())
            {
                if (mb.destroyed || !go.activeInHierarchy) continue;
                if (!mb.awoken)
                {
                    mb.awoken = true;
                    Call(mb, "Awake");
                }
                if (mb.enabled && !mb.enableCalled && !mb.destroyed && go.activeInHierarchy)
                {
                    mb.enableCalled = true;
                    Call(mb, "OnEnable");
                }
            }
            if (!children) return;
            foreach (var child in go.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf && !child.destroyed) Wake(child.gameObject);
            }
        }

        /// <summary>OnDisable for the behaviours of an object no longer active; their coroutines end.</summary>
        private static void Sleep(GameObject go)
        {
            foreach (var mb in go.components.OfType<MonoBehaviour>().ToArray())
            {
                StopCoroutines(mb, c => true);
                if (mb.enableCalled)
                {
                    mb.enableCalled = false;
                    Call(mb, "OnDisable");
                }
            }
            foreach (var child in go.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf) Sleep(child.gameObject);
            }
        }

        internal static void SetActive(GameObject go, bool value)
        {
            if (go.active == value) return;
            bool was = go.activeInHierarchy;
            go.active = value;
            if (building != null || go.asset || go.destroyed) return;
            if (!was && go.activeInHierarchy) Wake(go);
            else if (was && !go.activeInHierarchy) Sleep(go);
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (b is not MonoBehaviour mb || !mb.awoken || mb.destroyed || !mb.gameObject.activeInHierarchy) return;
            if (mb.enabled && !mb.enableCalled)
            {
                mb.enableCalled = true;
                Call(mb, "OnEnable");
            }
            else if (!mb.enabled && mb.enableCalled)
            {
                mb.enableCalled = false;
                Call(mb, "OnDisable");
            }
        }

        private static IEnumerable<MonoBehaviour> Running() =>
            objects.ToArray().Where(o => !o.destroyed && o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<MonoBehaviour>().ToArray());

        private static void RunStarts()
        {
            foreach (var mb in Running())
            {
                if (mb.started || !mb.awoken || !mb.enabled || mb.destroyed || !mb.gameObject.activeInHierarchy) continue;
                mb.started = true;
                Call(mb, "Start");
            }
        }

        private static void Broadcast(string message)
        {
            foreach (var mb in Running())
            {
                if (mb.started && mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy) Call(mb, message);
            }
        }

        private static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

        internal static MethodInfo FindMethod(Type type, string name, int args)
        {
            if (methods.TryGetValue((type, name, args), out var found)) return found;
            for (var t = type; t != null && found == null; t = t.BaseType)
            {
                found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args);
            }
            return methods[(type, name, args)] = found;
        }

        /// <summary>Calls a message such as Update if the behaviour has it; an exception is logged and the frame goes on.</summary>
        internal static void Call(object target, string name, params object[] args)
        {
            var m = FindMethod(target.GetType(), name, args.Length);
            if (m == null) return;
            try
            {
                m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                LogException(e.InnerException);
            }
        }

        internal static object CallByName(MonoBehaviour target, string name, object value)
        {
            var m = FindMethod(target.GetType(), name, value == null ? 0 : 1)
                ?? FindMethod(target.GetType(), name, 1)
                ?? throw new MissingMethodException(target.GetType().Name, name);
            var ps = m.GetParameters();
            return m.Invoke(target, ps.Length == 0 ? null : new[] { value });
        }

        public static void LogException(Exception e)
        {
            Errors.Add(e);
            Console.WriteLine(e);
        }

        // ---- coroutines and Invoke ---------------------------------------------------------

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.Log($"Coroutine couldn't be started because the the game object '{owner.name}' is inactive!");
                return null;
            }
            var co = new Coroutine { owner = owner, routine = routine, methodName = methodName };
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> which)
        {
            foreach (var co in coroutines.Where(c => c.owner == owner && which(c)).ToArray())
            {
                co.done = true;
                coroutines.Remove(co);
            }
        }

        private static void Step(Coroutine co)
        {
            while (!co.done)
            {
                var top = co.stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    LogException(e);
                    co.stack.Clear();
                    co.stack.Push(top);
                    more = false;
                }
                if (co.done) return;
                if (!more)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0)
                    {
                        co.done = true;
                        coroutines.Remove(co);
                    }
                    continue;
                }
                if (top.Current is IEnumerator nested)
                {
                    co.stack.Push(nested);
                    continue;
                }
                co.waitFor = top.Current;
                co.yieldFrame = frame;
                co.yieldTime = time;
                co.yieldUnscaled = unscaledTime;
                return;
            }
        }

        /// <summary>
        /// Any yielded value not listed here, such as WaitForFixedUpdate or WaitForEndOfFrame, just
        /// resumes on the next frame after Update, unlike Unity, which resumes those after the next
        /// fixed step or at the end of the frame.
        /// </summary>
        private static bool Ready(Coroutine co) => co.waitFor switch
        {
            WaitForSeconds w => time >= co.yieldTime + w.seconds - 1e-5f,
            WaitForSecondsRealtime w => unscaledTime >= co.yieldUnscaled + w.seconds - 1e-5f,
            Coroutine other => other.done,
            AsyncOperation op => op.isDone,
            _ => frame > co.yieldFrame,
        };

        private static void RunCoroutines()
        {
            foreach (var co in coroutines.ToArray())
            {
                if (co.done || !coroutines.Contains(co)) continue;
                if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy)
                {
                    co.done = true;
                    coroutines.Remove(co);
                    continue;
                }
                if (Ready(co)) Step(co);
            }
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay, float rate) =>
            invocations.Add(new Invocation { owner = owner, method = method, at = time + delay, rate = rate });

        private static void RunInvocations()
        {
            foreach (var inv in invocations.ToArray())
            {
                if (!invocations.Contains(inv) || inv.at > time + 1e-5f) continue;
                if (inv.owner.destroyed)
                {
                    invocations.Remove(inv);
                    continue;
                }
                if (inv.rate > 0f) inv.at += inv.rate;
                else invocations.Remove(inv);
                Call(inv.owner, inv.method);
            }
        }

        // ---- destruction and scenes --------------------------------------------------------

        internal static void Destroy(Object target, float delay)
        {
            if (!(target is null)) doomed.Add((target, time + delay));
        }

        internal static void DestroyNow(Object target)
        {
            // No OnDestroy message is sent for a destroyed object or component, here or on a scene
            // load, unlike Unity, which calls OnDestroy on the behaviours of a destroyed object
            // that had been active.
            if (target is null || target.destroyed) return;
            if (target is GameObject go)
            {
                if (!go.asset && go.activeInHierarchy) Sleep(go);
                go.transform.parent = null;
                Kill(go);
            }
            else if (target is Component c)
            {
                if (c is MonoBehaviour mb && mb.enableCalled)
                {
                    mb.enableCalled = false;
                    Call(mb, "OnDisable");
                }
                if (c is MonoBehaviour owner) StopCoroutines(owner, co => true);
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
            else target.destroyed = true;
        }

        private static void Kill(GameObject go)
        {
            go.destroyed = true;
            objects.Remove(go);
            foreach (var c in go.components)
            {
                c.destroyed = true;
                if (c is MonoBehaviour owner) StopCoroutines(owner, co => true);
            }
            foreach (var child in go.transform.children.ToArray()) Kill(child.gameObject);
        }

        private static void EndOfFrame()
        {
            foreach (var d in doomed.ToArray())
            {
                if (d.at > time + 1e-5f) continue;
                doomed.Remove(d);
                DestroyNow(d.target);
            }
            var done = asyncLoad;
            if (done != null && --done.framesLeft > 0) done.progress = 0.5f;
            else if (done != null)
            {
                asyncLoad = null;
                pendingScene = asyncScene;
            }
            if (pendingScene < 0) return;
            int index = pendingScene;
            pendingScene = -1;
            foreach (var go in objects.ToArray())
            {
                if (!go.destroyed && go.transform.parent == null && !go.keptOnLoad) DestroyNow(go);
            }
            invocations.RemoveAll(i => i.owner.destroyed);
            touching.Clear();
            BuildScene(index);
            if (done != null && done.framesLeft <= 0)
            {
                done.progress = 1f;
                done.isDone = true;
            }
        }

        /// <summary>Builds a scene from the host's table, fills what a scene file would, then wakes it.</summary>
        public static void BuildScene(int index)
        {
            sceneIndex = index;
            var made = new List<GameObject>();
            building = made;
            try
            {
                Scenes[index].build();
                Fill(made, null);
            }
            finally
            {
                building = null;
            }
            foreach (var go in made.ToArray())
            {
                if (!go.destroyed && go.transform.parent == null && go.activeInHierarchy) Wake(go);
            }
        }

        internal static GameObject LoadAsset(string name)
        {
            if (assets.TryGetValue(name, out var found)) return found;
            if (!Prefabs.TryGetValue(name, out var build)) return null;
            var made = new List<GameObject>();
            var outer = building;
            building = made;
            buildingAsset = true;
            try
            {
                build();
                made[0].name = name;
                Fill(made, made[0].transform);
            }
            finally
            {
                building = outer;
                buildingAsset = false;
            }
            return assets[name] = made[0];
        }

        // ---- scene files: filling serialized references ------------------------------------

        private static bool IsEngineType(Type t) => t.Assembly == typeof(Engine).Assembly;

        internal static bool Serialized(FieldInfo f) =>
            !f.IsStatic && !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute))
            && (f.IsPublic || f.IsDefined(typeof(SerializeField)) || IsEngineType(f.DeclaringType));

        private static bool IsDataClass(Type t) =>
            t.IsClass && !t.IsArray && t != typeof(string) && !typeof(Object).IsAssignableFrom(t)
            && t.IsDefined(typeof(SerializableAttribute), false) && !(t.Namespace ?? "").StartsWith("System");

        private static bool IsList(Type t) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);

        internal static IEnumerable<FieldInfo> Fields(Type type)
        {
            for (var t = type; t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
            {
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (Serialized(f)) yield return f;
                }
            }
        }

        /// <summary>
        /// Gives each serialized reference that the builder left null what a scene would hold: the
        /// component asked for on the object named after the field, else for a script type the
        /// scene's component of that type, else the object named after the field (a blank one if
        /// there is none) given that component. Null arrays and lists become empty; their null
        /// elements are filled the same way.
        /// </summary>
        private static void Fill(List<GameObject> made, Transform blanksUnder)
        {
            var queue = new Queue<object>(made.SelectMany(g => g.components).Where(c => !IsEngineType(c.GetType())));
            GameObject Named(string n) => made.FirstOrDefault(g => g.name == n && !g.destroyed);
            GameObject Blank(string n)
            {
                var go = new GameObject(n);
                if (blanksUnder != null) go.transform.parent = blanksUnder;
                return go;
            }
            object Make(Type t, string n)
            {
                if (t == typeof(GameObject)) return Named(n) ?? Blank(n);
                if (typeof(Component).IsAssignableFrom(t))
                {
                    var named = Named(n);
                    var c = named?.GetComponent(t)
                        ?? (IsEngineType(t) ? null : made.Where(g => !g.destroyed).Select(g => g.GetComponent(t)).FirstOrDefault(x => x != null));
                    if (c != null) return c;
                    var go = named ?? Blank(n);
                    c = t == typeof(Transform) ? go.transform : go.AddComponent(t);
                    if (!IsEngineType(t)) queue.Enqueue(c);
                    return c;
                }
                if (typeof(Object).IsAssignableFrom(t))
                {
                    var asset = (Object)Activator.CreateInstance(t, true);
                    asset.name = n;
                    if (!IsEngineType(t)) queue.Enqueue(asset);
                    return asset;
                }
                var data = Activator.CreateInstance(t, true);
                queue.Enqueue(data);
                return data;
            }
            bool Fillable(Type t) => typeof(Object).IsAssignableFrom(t) || IsDataClass(t);
            while (queue.Count > 0)
            {
                var target = queue.Dequeue();
                foreach (var f in Fields(target.GetType()))
                {
                    var t = f.FieldType;
                    var value = f.GetValue(target);
                    if (t.IsArray || IsList(t))
                    {
                        var et = t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0];
                        if (value == null) f.SetValue(target, value = Activator.CreateInstance(t, t.IsArray ? new object[] { 0 } : null));
                        if (!Fillable(et)) continue;
                        var list = (IList)value;
                        for (int i = 0; i < list.Count; i++)
                        {
                            if (list[i] == null || list[i] is Object o && o.destroyed) list[i] = Make(et, $"{f.Name}[{i}]");
                            else if (IsDataClass(et)) queue.Enqueue(list[i]);
                        }
                    }
                    else if (Fillable(t))
                    {
                        // A reference left null on purpose is filled as well, whereas in Unity an
                        // unassigned serialized reference stays null.
                        if (value == null) f.SetValue(target, Make(t, f.Name));
                        else if (IsDataClass(t)) queue.Enqueue(value);
                    }
                }
            }
        }

        // ---- Instantiate -------------------------------------------------------------------

        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation, Transform parent = null)
        {
            if (original is null) throw new ArgumentException("The Object you want to instantiate is null.");
            var source = original is GameObject g ? g : ((Component)original).gameObject;
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var made = new List<GameObject>();
            var outer = building;
            building = made;
            GameObject copy;
            try
            {
                copy = CopyTree(source, parent, map);
                copy.name = source.name + "(Clone)";
                foreach (var pair in map.ToArray())
                {
                    if (pair.Key is Component from) CopyFields(from, pair.Value, map);
                }
            }
            finally
            {
                building = outer;
            }
            if (position.HasValue) copy.transform.position = position.Value;
            if (rotation.HasValue) copy.transform.rotation = rotation.Value;
            if (outer != null) outer.AddRange(made);
            else if (copy.activeInHierarchy) Wake(copy);
            return (Object)map[original];
        }

        private static GameObject CopyTree(GameObject source, Transform parent, Dictionary<object, object> map)
        {
            var copy = new GameObject(source.name) { tag = source.tag, active = source.active };
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.parent = parent;
            foreach (var c in source.components)
            {
                if (c != source.transform && !c.destroyed) map[c] = copy.AddComponent(c.GetType());
            }
            foreach (var child in source.transform.children) CopyTree(child.gameObject, copy.transform, map);
            return copy;
        }

        private static void CopyFields(object from, object to, Dictionary<object, object> map)
        {
            foreach (var f in Fields(from.GetType())) f.SetValue(to, CopyValue(f.GetValue(from), map));
        }

        private static object CopyValue(object value, Dictionary<object, object> map)
        {
            switch (value)
            {
                case null:
                    return null;
                case Object o:
                    return map.TryGetValue(o, out var mapped) ? mapped : o;
                case Array a:
                    var array = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) array.SetValue(CopyValue(a.GetValue(i), map), i);
                    return array;
                case IList l when IsList(l.GetType()):
                    var list = (IList)Activator.CreateInstance(l.GetType());
                    foreach (var item in l) list.Add(CopyValue(item, map));
                    return list;
            }
            if (!IsDataClass(value.GetType())) return value;
            var data = Activator.CreateInstance(value.GetType(), true);
            CopyFields(value, data, map);
            return data;
        }

        // ---- 2D triggers -------------------------------------------------------------------

        /// <summary>
        /// Moves each body by its velocity, then sends OnTriggerEnter2D to both sides of every pair
        /// of colliders that begin to overlap, where one side has a Rigidbody2D.
        /// </summary>
        private static void StepPhysics()
        {
            foreach (var rb in Find<Rigidbody2D>().ToArray())
            {
                // Only the set velocity moves a body: no gravity, drag or collision response is
                // applied, unlike a dynamic Rigidbody2D in Unity, which falls under gravity by
                // default.
                if (rb.velocity != Vector2.zero) rb.position += rb.velocity * Time.fixedDeltaTime;
            }
            var colliders = Find<Collider2D>().Where(c => c.enabled).Select(c => (c, box: c.Box())).OrderBy(x => x.box.xMin).ToArray();
            var now = new HashSet<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Length; i++)
            {
                var (a, boxA) = colliders[i];
                for (int j = i + 1; j < colliders.Length && colliders[j].box.xMin <= boxA.xMax; j++)
                {
                    var (b, boxB) = colliders[j];
                    if (boxB.yMin > boxA.yMax || boxA.yMin > boxB.yMax || a.gameObject == b.gameObject) continue;
                    // Any overlap counts as a trigger contact because no isTrigger flag is
                    // checked. Only OnTriggerEnter2D is sent. Unity sends OnCollisionEnter2D
                    // instead when neither collider is a trigger.
                    if (a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null) continue;
                    var pair = a.GetHashCode() < b.GetHashCode() ? (a, b) : (b, a);
                    now.Add(pair);
                    if (touching.Contains(pair)) continue;
                    Touch(a, b);
                    Touch(b, a);
                }
            }
            // A pair that stops overlapping just drops out of the set and gets no message, and a
            // pair that stays gets none either; Unity sends OnTriggerExit2D and OnTriggerStay2D
            // for those.
            touching.Clear();
            touching.UnionWith(now);
        }

        private static void Touch(Collider2D self, Collider2D other)
        {
            foreach (var mb in self.gameObject.components.OfType<MonoBehaviour>().ToArray())
            {
                // Disabled behaviours are skipped here. Unity sends trigger messages to disabled
                // MonoBehaviours too.
                if (mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy && other.gameObject.activeInHierarchy && !other.destroyed)
                {
                    Call(mb, "OnTriggerEnter2D", other);
                }
            }
        }
    }

    internal sealed class Invocation
    {
        internal MonoBehaviour owner;
        internal string method;
        internal float at, rate;
    }
}
