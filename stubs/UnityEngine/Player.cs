// Plain stand-in for the Unity engine (UnityEngine), written for this port from the game's calls; not Unity's code.
// Player is the host-facing part: it builds levels, runs frames (Start, Update, coroutines) and keeps
// the lists of live objects. Missing scene data and art are filled with blank placeholders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        public static bool quitRequested;
        public static List<string> openedURLs = new List<string>();
        public static Exception lastException;

        internal const int PlaceholderArrayLength = 32;
        internal const float PlaceholderClipLength = 30f;
        const int MaxFillDepth = 3;
        const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        class PendingLoad
        {
            public string name;
            public bool additive;
            public AsyncOperation operation;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<ScriptableObject> scriptables = new List<ScriptableObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<string, Action> s_Levels = new Dictionary<string, Action>();
        static readonly List<PendingLoad> s_Pending = new List<PendingLoad>();
        static bool s_Building;
        static readonly List<Component> s_BuildList = new List<Component>();
        internal static double clock;
        internal static int frames;
        static bool s_InFrame;

        // ---------------------------------------------------------------- host

        public static void RegisterLevel(string name, Action build) { s_Levels[name] = build; }

        public static void MakePrefab(GameObject go)
        {
            go.m_Prefab = true;
            RefreshTree(go);
        }

        public static GameObject Placeholder(string name) { return NewPlaceholderObject(name); }

        public static int runningCoroutines { get { return coroutines.FindAll(co => !co.done).Count; } }

        public static void RunFor(float seconds)
        {
            // Time runs in fixed frames of 1/30 s, unlike Unity's variable frame time, and
            // RunFor(0.1f) computes 3.0000000447 - 1e-4, whose ceiling is 3, so the small offset
            // keeps float error from adding a fourth frame.
            int n = (int)Math.Ceiling(seconds * 30.0 - 1e-4);
            for (int i = 0; i < n; i++) Frame();
        }

        public static void Frame()
        {
            s_InFrame = true;
            try
            {
                PendingLoad[] loads = s_Pending.ToArray();
                s_Pending.Clear();
                foreach (PendingLoad load in loads) BuildLevel(load);

                Input.BeginFrame();

                // Each frame calls only Start, Update and the coroutine pass, while Unity also
                // runs FixedUpdate, LateUpdate and other callbacks that this loop never calls.
                MonoBehaviour[] snapshot = behaviours.ToArray();
                foreach (MonoBehaviour b in snapshot)
                    if (!b.m_Destroyed && b.m_On && !b.m_Started)
                    {
                        b.m_Started = true;
                        CallMagic(b, "Start");
                    }
                foreach (MonoBehaviour b in snapshot)
                    if (!b.m_Destroyed && b.m_On && b.m_Started) CallMagic(b, "Update");

                StepCoroutines();
            }
            finally
            {
                Input.EndFrame();
                // Prefs reach the file at the end of every frame that changed them, whereas Unity
                // writes them to disk only on Save or when the application quits.
                PlayerPrefs.Save();
                frames++;
                clock = frames / 30.0;
                s_InFrame = false;
            }
        }

        public static void Reset()
        {
            foreach (GameObject go in objects)
            {
                go.m_Destroyed = true;
                foreach (Component c in go.m_Components) c.m_Destroyed = true;
            }
            objects.Clear();
            // A new start: no instance made before (ZGPlayerInfo's singleton) outlives it.
            foreach (ScriptableObject so in scriptables) so.m_Destroyed = true;
            scriptables.Clear();
            behaviours.Clear();
            coroutines.Clear();
            s_Levels.Clear();
            s_Pending.Clear();
            s_Building = false;
            s_InFrame = false;
            s_BuildList.Clear();
            Input.Reset();
            clock = 0;
            frames = 0;
            quitRequested = false;
            openedURLs.Clear();
            lastException = null;
            Application.loadedLevelName = "";
        }

        // ---------------------------------------------------------------- levels

        internal static AsyncOperation QueueLoad(string name, bool additive)
        {
            var load = new PendingLoad { name = name, additive = additive, operation = new AsyncOperation() };
            s_Pending.Add(load);
            return load.operation;
        }

        static void BuildLevel(PendingLoad load)
        {
            Action build;
            if (!s_Levels.TryGetValue(load.name, out build))
            {
                LogException(new InvalidOperationException("Level '" + load.name + "' is not registered with Player"));
                load.operation.m_Done = true;
                return;
            }
            if (!load.additive)
            {
                DestroySceneObjects();
                Application.loadedLevelName = load.name;
            }
            s_Building = true;
            s_BuildList.Clear();
            try { build(); }
            catch (Exception e) { LogException(e); }
            for (int i = 0; i < s_BuildList.Count; i++)
                if (!s_BuildList[i].m_Filled && !s_BuildList[i].m_Destroyed) Fill(s_BuildList[i], 0);
            s_Building = false;
            Component[] built = s_BuildList.ToArray();
            s_BuildList.Clear();
            foreach (Component c in built) c.m_AwakePending = false;
            foreach (Component c in built) Refresh(c);
            load.operation.m_Done = true;
        }

        static bool KeptAcrossLoads(GameObject go) { return go.m_Placeholder || go.IsPrefab || go.UnderDontDestroy; }

        static void DestroySceneObjects()
        {
            var doomed = new List<GameObject>();
            foreach (GameObject go in objects)
                if (!go.m_Destroyed && !KeptAcrossLoads(go)) doomed.Add(go);
            // Kept objects found as children of doomed scene objects are moved to the root and
            // survive the load, whereas Unity destroys children along with their parent.
            foreach (GameObject go in doomed)
                foreach (Transform child in go.m_Transform.m_Children.ToArray())
                    if (KeptAcrossLoads(child.m_GameObject)) child.SetParent(null);
            foreach (GameObject go in doomed) DestroyNow(go);
        }

        // ---------------------------------------------------------------- lifecycle

        internal static void Release(Component c)
        {
            if (s_Building) s_BuildList.Add(c);
            else
            {
                c.m_AwakePending = false;
                Refresh(c);
            }
        }

        internal static void Refresh(Component c)
        {
            if (c.m_Destroyed || c.m_AwakePending || c.m_GameObject is null || c is Transform) return;
            GameObject go = c.m_GameObject;
            bool active = go.IsLive && go.ActiveInHierarchy;
            if (active && !c.m_Awoken)
            {
                c.m_Awoken = true;
                CallMagic(c, "Awake");
                if (c.m_Destroyed) return;
                active = go.IsLive && go.ActiveInHierarchy;
            }
            bool on = active && c.m_Awoken;
            if (on != c.m_On)
            {
                c.m_On = on;
                CallMagic(c, on ? "OnEnable" : "OnDisable");
            }
        }

        internal static void RefreshTree(GameObject go)
        {
            if (go is null || go.m_Destroyed) return;
            foreach (Component c in go.m_Components.ToArray()) Refresh(c);
            foreach (Transform child in go.m_Transform.m_Children.ToArray()) RefreshTree(child.m_GameObject);
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj is null || obj.m_Destroyed) return;
            if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not allowed; destroy its gameObject");
                return;
            }
            if (obj is GameObject go)
            {
                go.m_Transform.m_Parent?.m_Children.Remove(go.m_Transform);
                go.m_Transform.m_Parent = null;
                DestroyTree(go);
            }
            else if (obj is Component c)
            {
                DestroyComponent(c);
                c.m_GameObject?.m_Components.Remove(c);
            }
            else obj.m_Destroyed = true;
        }

        static void DestroyTree(GameObject go)
        {
            foreach (Transform child in go.m_Transform.m_Children.ToArray()) DestroyTree(child.m_GameObject);
            go.m_Transform.m_Children.Clear();
            foreach (Component c in go.m_Components.ToArray()) DestroyComponent(c);
            go.m_Destroyed = true;
            objects.Remove(go);
        }

        static void DestroyComponent(Component c)
        {
            if (c.m_Destroyed) return;
            if (c.m_On)
            {
                c.m_On = false;
                CallMagic(c, "OnDisable");
            }
            if (c.m_Awoken) CallMagic(c, "OnDestroy");
            c.m_Destroyed = true;
            if (c is MonoBehaviour mb)
            {
                behaviours.Remove(mb);
                foreach (Coroutine co in coroutines)
                    if (co.owner == (object)mb) co.done = true;
                coroutines.RemoveAll(co => co.done);
            }
        }

        // ---------------------------------------------------------------- reflection

        static readonly Dictionary<(Type, string), MethodInfo> s_Magic = new Dictionary<(Type, string), MethodInfo>();

        internal static void CallMagic(object target, string name)
        {
            MethodInfo m;
            Type type = target.GetType();
            if (!s_Magic.TryGetValue((type, name), out m))
            {
                for (Type t = type; t != null && t != typeof(object) && m == null; t = t.BaseType)
                    m = t.GetMethod(name, AnyInstance, null, Type.EmptyTypes, null);
                s_Magic[(type, name)] = m;
            }
            if (m == null) return;
            object result = Call(m, target, null);
            if (result is IEnumerator routine && target is MonoBehaviour mb) StartCoroutine(mb, routine, name);
        }

        // Most-derived method of that name taking 0 or 1 argument (1 preferred when a value is given).
        internal static MethodInfo FindMethod(Type type, string name, object value, bool enumeratorOnly)
        {
            MethodInfo none = null, one = null;
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(AnyInstance))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    if (enumeratorOnly && !typeof(IEnumerator).IsAssignableFrom(m.ReturnType)) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 0 && none == null) none = m;
                    else if (ps.Length == 1 && one == null)
                    {
                        Type pt = ps[0].ParameterType;
                        if (value == null ? !pt.IsValueType || Nullable.GetUnderlyingType(pt) != null : pt.IsInstanceOfType(value)) one = m;
                    }
                }
            return value != null ? one ?? none : none ?? one;
        }

        internal static object Call(MethodInfo m, object target, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { LogException(e.InnerException ?? e); }
            catch (Exception e) { LogException(e); }
            return null;
        }

        internal static void LogException(Exception e)
        {
            lastException = e;
            Console.Error.WriteLine("Exception: " + e);
        }

        internal static void SendMessage(GameObject go, string methodName, object value, SendMessageOptions options)
        {
            // Inactive game objects still receive the message here, unlike Unity, which sends no
            // messages to inactive objects.
            if (go is null || go.m_Destroyed) return;
            bool received = false;
            foreach (Component c in go.m_Components.ToArray())
            {
                if (c.m_Destroyed || !(c is MonoBehaviour mb)) continue;
                MethodInfo m = FindMethod(c.GetType(), methodName, value, false);
                if (m == null) continue;
                received = true;
                object result = Call(m, c, m.GetParameters().Length == 0 ? null : new[] { value });
                if (result is IEnumerator routine) StartCoroutine(mb, routine, methodName);
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver on " + go.name);
        }

        // ---------------------------------------------------------------- coroutines

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            var co = new Coroutine { owner = owner, name = name };
            if (routine == null)
            {
                co.done = true;
                return co;
            }
            co.stack.Push(routine);
            coroutines.Add(co);
            Step(co);
            return co;
        }

        static void Step(Coroutine co)
        {
            while (!co.done)
            {
                IEnumerator top = co.stack.Peek();
                bool moved;
                object current = null;
                try
                {
                    moved = top.MoveNext();
                    if (moved) current = top.Current;
                }
                catch (Exception e)
                {
                    LogException(e);
                    co.done = true;
                    return;
                }
                if (co.done) return;
                if (!moved)
                {
                    co.stack.Pop();
                    if (co.stack.Count == 0) co.done = true;
                    continue;
                }
                if (current is IEnumerator nested)
                {
                    co.stack.Push(nested);
                    continue;
                }
                co.wait = current;
                co.waitFrame = s_InFrame ? frames : frames - 1;
                if (current is WaitForSeconds w) co.until = clock + w.seconds;
                return;
            }
        }

        static bool Ready(Coroutine co)
        {
            if (frames <= co.waitFrame) return false;
            object wait = co.wait;
            if (wait is WaitForSeconds) return clock >= co.until - 1e-4;
            if (wait is Coroutine other) return other.done;
            if (wait is AsyncOperation op) return op.isDone;
            if (wait is WWW www) return www.isDone;
            // Any other yielded value, null included, resumes in the next frame's coroutine pass,
            // whereas Unity resumes some yield types, such as end-of-frame and fixed-update waits,
            // at other points in the frame.
            return true;
        }

        static void StepCoroutines()
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (co.done) continue;
                if (co.owner is null || co.owner.m_Destroyed)
                {
                    co.done = true;
                    continue;
                }
                GameObject go = co.owner.m_GameObject;
                // A coroutine whose game object is inactive is only paused and resumes once the
                // object is active again, unlike Unity, which stops every coroutine on a game
                // object when it is deactivated.
                if (!(go is null) && (!go.IsLive || !go.ActiveInHierarchy)) continue;
                if (Ready(co)) Step(co);
            }
            coroutines.RemoveAll(co => co.done);
        }

        // ---------------------------------------------------------------- placeholders

        internal static bool CanMakeComponent(Type type)
        {
            return typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && !type.ContainsGenericParameters
                && type != typeof(Component) && type != typeof(Behaviour) && type != typeof(MonoBehaviour) && type != typeof(Transform);
        }

        static bool IsFillable(Type type)
        {
            return typeof(Object).IsAssignableFrom(type) && !typeof(ScriptableObject).IsAssignableFrom(type)
                && type != typeof(Object) && type != typeof(AssetBundle);
        }

#pragma warning disable SYSLIB0050
        internal static bool NotSerialized(FieldInfo f) { return f.IsNotSerialized; }
#pragma warning restore SYSLIB0050

        static readonly Dictionary<Type, FieldInfo[]> s_FillFields = new Dictionary<Type, FieldInfo[]>();

        static FieldInfo[] FillFields(Type type)
        {
            FieldInfo[] fields;
            if (s_FillFields.TryGetValue(type, out fields)) return fields;
            var list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(AnyInstance))
                {
                    if (!f.IsPublic || NotSerialized(f) || f.IsInitOnly) continue;
                    Type ft = f.FieldType;
                    if (IsFillable(ft) || (ft.IsArray && ft.GetArrayRank() == 1 && IsFillable(ft.GetElementType()))) list.Add(f);
                }
            return s_FillFields[type] = list.ToArray();
        }

        // Gives every null serialized Unity-object field of the component a blank placeholder named after the field.
        internal static void Fill(Component c, int depth)
        {
            // Unity keeps such fields null, but here an array field gets 32 blanks named like
            // clips[0] to clips[31], and each nested placeholder is built at depth + 1, so a
            // component reached at depth 4 is marked filled but keeps its nulls.
            c.m_Filled = true;
            if (depth > MaxFillDepth) return;
            foreach (FieldInfo f in FillFields(c.GetType()))
            {
                if (f.GetValue(c) != null) continue;
                Type ft = f.FieldType;
                if (ft.IsArray)
                {
                    Type et = ft.GetElementType();
                    Array blanks = Array.CreateInstance(et, PlaceholderArrayLength);
                    for (int i = 0; i < PlaceholderArrayLength; i++)
                        blanks.SetValue(MakePlaceholder(et, f.Name + "[" + i + "]", depth + 1), i);
                    f.SetValue(c, blanks);
                }
                else
                {
                    Object blank = MakePlaceholder(ft, f.Name, depth + 1);
                    if (!(blank is null)) f.SetValue(c, blank);
                }
            }
        }

        static GameObject NewPlaceholderObject(string name)
        {
            var go = new GameObject(name);
            go.m_Placeholder = true;
            return go;
        }

        internal static GameObject MakeAssetPlaceholder(string name)
        {
            GameObject go = NewPlaceholderObject(name);
            go.m_Prefab = true;
            return go;
        }

        static Object MakePlaceholder(Type type, string name, int depth)
        {
            if (type == typeof(GameObject)) return NewPlaceholderObject(name);
            if (type == typeof(Transform)) return NewPlaceholderObject(name).m_Transform;
            if (typeof(Component).IsAssignableFrom(type))
                return CanMakeComponent(type) ? NewPlaceholderObject(name).AddComponentInternal(type, true, depth) : null;
            if (type.IsAbstract) return null;
            var blank = (Object)Activator.CreateInstance(type, true);
            blank.m_Placeholder = true;
            blank.name = name;
            // A blank clip lasts long enough for the timings the game plays under a voice (the 15 s title slide
            // under the first log, Wood's shot 17-19.6 s into his dialog).
            if (blank is AudioClip clip) clip.length = PlaceholderClipLength;
            return blank;
        }

        // ---------------------------------------------------------------- Instantiate

        internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
        {
            if (original is null || original.m_Destroyed) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject;
            if (source is null && original is Component oc) source = oc.m_GameObject;
            if (source is null)
            {
                var plain = (Object)Activator.CreateInstance(original.GetType(), true);
                CopyFields(original, plain, null);
                plain.name = original.name + "(Clone)";
                plain.m_Placeholder = original.m_Placeholder;
                return plain;
            }
            var map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            var pairs = new List<KeyValuePair<Component, Component>>();
            GameObject copy = CloneTree(source, map, pairs);
            copy.name = source.name + "(Clone)";
            copy.m_Transform.m_LocalPosition = position ?? source.m_Transform.position;
            copy.m_Transform.m_LocalRotation = rotation ?? source.m_Transform.m_LocalRotation;
            foreach (var pair in pairs) CopyFields(pair.Key, pair.Value, map);
            foreach (var pair in pairs) Release(pair.Value);
            return original is GameObject ? copy : map[original];
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            var go = new GameObject(source.name);
            go.m_Active = source.m_Active;
            go.m_Placeholder = source.m_Placeholder;
            map[source] = go;
            map[source.m_Transform] = go.m_Transform;
            go.m_Transform.m_LocalPosition = source.m_Transform.m_LocalPosition;
            go.m_Transform.m_LocalRotation = source.m_Transform.m_LocalRotation;
            go.m_Transform.m_LocalScale = source.m_Transform.m_LocalScale;
            foreach (Component c in source.m_Components)
            {
                if (c is Transform || c.m_Destroyed) continue;
                Component nc = go.AttachNew(c.GetType());
                nc.m_Filled = true;
                map[c] = nc;
                pairs.Add(new KeyValuePair<Component, Component>(c, nc));
            }
            foreach (Transform child in source.m_Transform.m_Children)
            {
                Transform ct = CloneTree(child.m_GameObject, map, pairs).m_Transform;
                ct.m_Parent = go.m_Transform;
                go.m_Transform.m_Children.Add(ct);
            }
            return go;
        }

        static readonly Dictionary<Type, FieldInfo[]> s_CopyFields = new Dictionary<Type, FieldInfo[]>();

        static FieldInfo[] CopyFieldsOf(Type type)
        {
            FieldInfo[] fields;
            if (s_CopyFields.TryGetValue(type, out fields)) return fields;
            var list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(AnyInstance))
                {
                    bool serialized = (f.IsPublic && !NotSerialized(f)) || f.IsDefined(typeof(SerializeField), false);
                    if (serialized && !f.IsInitOnly && IsCopyable(f.FieldType)) list.Add(f);
                }
            return s_CopyFields[type] = list.ToArray();
        }

        // What Unity would serialize: plain values, structs, strings, Unity objects, arrays and List<T> of those,
        // and [Serializable] classes (copied by reference here).
        static bool IsCopyable(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsInterface || t == typeof(object) || t.IsPointer) return false;
            if (t.IsArray) return t.GetArrayRank() == 1 && IsCopyable(t.GetElementType());
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return IsCopyable(t.GetGenericArguments()[0]);
            if (t.IsValueType) return true;
            return t.IsDefined(typeof(SerializableAttribute), false) && !typeof(IEnumerable).IsAssignableFrom(t);
        }

        static void CopyFields(Object source, Object target, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in CopyFieldsOf(source.GetType()))
                f.SetValue(target, Remap(f.GetValue(source), map));
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            Object o = value as Object;
            if (!(o is null))
            {
                Object mapped;
                return map != null && map.TryGetValue(o, out mapped) ? mapped : o;
            }
            if (value is Array array)
            {
                var copy = (Array)array.Clone();
                if (typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
                    for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType)
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list) copy.Add(Remap(item, map));
                return copy;
            }
            return value;
        }
    }
}
