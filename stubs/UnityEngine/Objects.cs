// Stand-in for the Unity engine (not the engine): objects, components and behaviours, with only the
// members the game's scripts call, doing plainly what Unity does with them. Host.cs drives them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        public virtual string name { get; set; }

        public static void Destroy(Object obj)
        {
            // Destruction here happens at once and sends no OnDestroy or OnDisable, unlike Unity,
            // which delays it to the end of the frame's update loop and sends those messages.
            if (!(obj is null) && !obj.destroyed) obj.Remove();
        }

        internal virtual void Remove() { destroyed = true; }

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if (!(go is null)) go.keep = true;
        }

        public static Object Instantiate(Object original)
        {
            var source = original as GameObject ?? ((Component)original).gameObject;
            var copy = source.Copy();
            if (original is Component c) return copy.GetComponent(c.GetType());
            return copy;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var copy = Instantiate(original);
            var go = copy as GameObject ?? ((Component)copy).gameObject;
            go.transform.position = position;
            go.transform.rotation = rotation;
            return copy;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => o != null;
        public override bool Equals(object other) => other is Object o ? this == o : other is null && this == null;
        public override int GetHashCode() => base.GetHashCode();
        public override string ToString() => name;
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool keep, asset;
        bool activeSelf_ = true;

        public string tag = "Untagged";
        public int layer;
        public Transform transform { get; internal set; }
        public GameObject gameObject => this;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)AddComponent(typeof(Transform));
            scene.Add(this);
        }

        public bool activeSelf => activeSelf_;
        public bool activeInHierarchy => activeSelf_ && !destroyed;

        public bool active
        {
            get => activeSelf_;
            set => SetActive(value);
        }

        public void SetActive(bool value)
        {
            if (activeSelf_ == value) return;
            activeSelf_ = value;
            // Only Awake is sent on activation and nothing on deactivation, unlike Unity, which
            // also sends OnEnable and OnDisable.
            foreach (var b in components.OfType<MonoBehaviour>().ToArray())
                if (value) b.Wake(); else b.StopAllCoroutines();
        }

        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour b && activeSelf_) b.Wake();
            return c;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);
        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
        public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

        /// <summary>A component whose type, or one of its base types, has this name.</summary>
        public Component GetComponent(string type) => components.FirstOrDefault(c =>
        {
            for (var t = c.GetType(); t != null; t = t.BaseType) if (t.Name == type) return true;
            return false;
        });

        public Renderer renderer => GetComponent<Renderer>();
        public AudioSource audio => GetComponent<AudioSource>();
        public Animation animation => GetComponent<Animation>();
        public Rigidbody rigidbody => GetComponent<Rigidbody>();
        public Collider collider => GetComponent<Collider>();
        public GUITexture guiTexture => GetComponent<GUITexture>();
        public NetworkView networkView => GetComponent<NetworkView>();

        /// <summary>Calls the method of that name on every script of the object, whatever its access,
        /// and runs it as a coroutine when it returns IEnumerator.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A message that no script answers is ignored here, unlike Unity, which logs an error
            // by default.
            foreach (var b in components.OfType<MonoBehaviour>().ToArray())
                if (!b.destroyed) b.Call(methodName, value);
        }

        public static GameObject Find(string name) => Live().FirstOrDefault(g => g.name == name);
        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
        /// <summary>
        /// A tag that is not defined gives null here, unlike Unity, which throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Live().FirstOrDefault(g => g.tag == tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Live().Where(g => g.tag == tag).ToArray();

        internal static IEnumerable<GameObject> Live() => scene.Where(g => g.activeInHierarchy).ToArray();

        internal override void Remove()
        {
            base.Remove();
            scene.Remove(this);
            foreach (var c in components.ToArray()) c.Remove();
        }

        internal GameObject Copy()
        {
            var copy = new GameObject(name + "(Clone)") { tag = tag, layer = layer, activeSelf_ = activeSelf_ };
            copy.components.Clear();
            foreach (var c in components)
            {
                var clone = c.CloneFor(copy);
                copy.components.Add(clone);
                if (clone is Transform t) copy.transform = t;
            }
            foreach (var b in copy.components.OfType<MonoBehaviour>().ToArray()) if (copy.activeSelf_) b.Wake();
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public string tag
        {
            get => gameObject.tag;
            set => gameObject.tag = value;
        }

        public Renderer renderer => gameObject.renderer;
        public AudioSource audio => gameObject.audio;
        public Animation animation => gameObject.animation;
        public Rigidbody rigidbody => gameObject.rigidbody;
        public Collider collider => gameObject.collider;
        public GUITexture guiTexture => gameObject.guiTexture;
        public NetworkView networkView => gameObject.networkView;

        public Component GetComponent(Type type) => gameObject.GetComponent(type);
        public Component GetComponent(string type) => gameObject.GetComponent(type);
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public T[] GetComponents<T>() where T : Component => gameObject.GetComponents<T>();

        internal override void Remove()
        {
            base.Remove();
            gameObject.components.Remove(this);
        }

        internal virtual Component CloneFor(GameObject owner)
        {
            // MemberwiseClone copies fields shallowly, so lists and other reference fields are
            // shared with the original. References to the original's own objects are not remapped
            // to the copy, as Unity's Instantiate does.
            var c = (Component)MemberwiseClone();
            c.gameObject = owner;
            return c;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        internal readonly IEnumerator routine;
        internal double resumeAt;
        internal long resumeFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        /// <summary>Runs to the next yield; false once the routine has ended.</summary>
        internal bool Step()
        {
            if (!routine.MoveNext()) return false;
            // Any yield other than WaitForSeconds resumes on the next frame, so yielding a nested
            // coroutine does not wait for it to finish, as it would in Unity.
            resumeAt = routine.Current is WaitForSeconds w ? Time.time + w.seconds : 0;
            resumeFrame = Host.frame + 1;
            return true;
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        internal List<Coroutine> coroutines = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine(this, routine);
            // A coroutine started on an inactive object still runs to its first yield here, while
            // Unity refuses to start it and logs an error.
            if (co.Step() && !destroyed && gameObject.activeInHierarchy) coroutines.Add(co);
            return co;
        }

        public void StopAllCoroutines() => coroutines.Clear();

        internal void Wake()
        {
            if (awoken) return;
            awoken = true;
            Call("Awake", null);
        }

        internal override void Remove()
        {
            base.Remove();
            coroutines.Clear();
        }

        internal override Component CloneFor(GameObject owner)
        {
            var c = (MonoBehaviour)base.CloneFor(owner);
            c.awoken = c.started = false;
            c.coroutines = new List<Coroutine>();
            return c;
        }

        /// <summary>Engine message: the method of that name, whatever its access.</summary>
        internal void Call(string methodName, object value)
        {
            for (var t = GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                var methods = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(m => m.Name == methodName).ToArray();
                var method = methods.OrderBy(m => Math.Abs(m.GetParameters().Length - (value == null ? 0 : 1))).FirstOrDefault();
                if (method == null) continue;
                var args = method.GetParameters().Select((p, i) => i == 0 && value != null ? value
                    : p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray();
                object result;
                // Exceptions from a script propagate out of the frame here, whereas Unity logs
                // them and goes on with the other scripts.
                try { result = method.Invoke(this, args); }
                catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
                if (result is IEnumerator routine) StartCoroutine(routine);
                return;
            }
        }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Quaternion rotation { get; set; } = Quaternion.identity;

        // Objects here have no parents, so local and world space are one.
        public Vector3 localPosition
        {
            get => position;
            set => position = value;
        }

        public Quaternion localRotation
        {
            get => rotation;
            set => rotation = value;
        }

        public void Translate(Vector3 translation) => position += rotation * translation;
        public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}
