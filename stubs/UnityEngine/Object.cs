// Stand-in for the Unity engine: objects, game objects and components, and copying and
// destroying them. A destroyed object compares equal to null and converts to false.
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

        static bool Gone(Object o) => ReferenceEquals(o, null) || o.destroyed;
        public static implicit operator bool(Object o) => !Gone(o);
        public static bool operator ==(Object a, Object b) => Gone(a) || Gone(b) ? Gone(a) && Gone(b) : ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => ReferenceEquals(this, o);
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>Copies a game object with its children and its components' fields; references
        /// inside the copied tree point at the copies.</summary>
        public static Object Instantiate(Object original)
        {
            // Only a GameObject can be copied here, since a component throws an invalid cast,
            // unlike Unity, which copies the component's whole object and returns the matching
            // component.
            var source = (GameObject)original;
            var copies = new Dictionary<Object, Object>();
            var copy = CopyTree(source.transform, null, copies).gameObject;
            foreach (var pair in copies)
                if (pair.Key is Component from && !(from is Transform))
                    CopyFields(from, (Component)pair.Value, copies);
            copy.name = source.name + "(Clone)";
            copy.transform.position = source.transform.position;
            copy.transform.rotation = source.transform.rotation;
            if (Host.playing) Host.AwakeTree(copy);
            return copy;
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var copy = (GameObject)Instantiate(original);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        static Transform CopyTree(Transform source, Transform parent, Dictionary<Object, Object> copies)
        {
            var from = source.gameObject;
            var go = new GameObject(from.name) { tag = from.tag, layer = from.layer, activeSelf = from.activeSelf };
            copies[from] = go;
            copies[source] = go.transform;
            go.transform.SetParent(parent);
            go.transform.localPosition = source.localPosition;
            go.transform.localAngle = source.localAngle;
            go.transform.localScale = source.localScale;
            foreach (var c in from.components)
                if (!(c is Transform)) copies[c] = go.Attach((Component)Activator.CreateInstance(c.GetType()));
            foreach (var child in source.children)
                CopyTree(child, go.transform, copies);
            return go.transform;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> copies)
        {
            // Every instance field is copied, private and unserialized ones too, unlike Unity,
            // which copies only serialized fields and leaves the rest at their defaults.
            for (var t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    f.SetValue(to, Remap(f.GetValue(from), copies));
        }

        static object Remap(object value, Dictionary<Object, Object> copies)
        {
            if (value is Object o) return copies.TryGetValue(o, out var copy) ? copy : o;
            if (value is Array a)
            {
                var arr = (Array)a.Clone();
                for (int i = 0; i < arr.Length; i++) arr.SetValue(Remap(arr.GetValue(i), copies), i);
                return arr;
            }
            // A list or other collection is copied shallowly and its references are not remapped,
            // unlike Unity, which points serialized lists inside the copied tree at the copies.
            if (value is ICollection) return Activator.CreateInstance(value.GetType(), value);
            return value;
        }

        /// <summary>
        /// Destruction takes effect at once, unlike Unity, which waits until the end of the current
        /// frame; a Transform passed here is silently ignored, where Unity reports an error.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                go.transform.SetParent(null);
                go.Forget(true);
            }
            else if (obj is Component c && !(c is Transform))
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
        }
    }

    public sealed class GameObject : Object
    {
        public string tag = "Untagged";
        public int layer;
        internal bool activeSelf = true;
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)Attach(new Transform());
            Host.objects.Add(this);
        }

        internal Component Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        /// <summary>Takes this object and its children out of the scene, and destroys them if asked.</summary>
        internal void Forget(bool destroy)
        {
            Host.objects.Remove(this);
            if (destroy)
            {
                destroyed = true;
                foreach (var c in components) c.destroyed = true;
            }
            foreach (var child in transform.children.ToArray()) child.gameObject.Forget(destroy);
        }

        public bool activeInHierarchy => !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            if (value && Host.playing) Host.AwakeTree(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(string typeName) =>
            AddComponent(AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(a => a.GetExportedTypes())
                .First(t => t.Name == typeName && typeof(Component).IsAssignableFrom(t)));
        Component AddComponent(Type type)
        {
            var c = Attach((Component)Activator.CreateInstance(type));
            if (Host.playing && activeInHierarchy) Host.Awake(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public Component GetComponent(string typeName) => components.FirstOrDefault(c => c.GetType().Name == typeName);
        public Component[] GetComponents(Type type) => components.Where(type.IsInstanceOfType).ToArray();

        public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
        public Collider2D collider2D => GetComponent<Collider2D>();
        public Renderer renderer => GetComponent<Renderer>();
        public AudioSource audio => GetComponent<AudioSource>();
        public GUIText guiText => GetComponent<GUIText>();

        /// <summary>Active objects of the scene only, as in Unity.</summary>
        public static GameObject Find(string name) => Host.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        /// <summary>
        /// A tag that is not defined gives null here, and an empty array from
        /// FindGameObjectsWithTag, unlike Unity, which throws for an undefined tag.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
        public static GameObject[] FindGameObjectsWithTag(string tag) => Host.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
    }

    public class Component : Object
    {
        internal bool awoken, started;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public Component[] GetComponents(Type type) => gameObject.GetComponents(type);
        public Rigidbody2D rigidbody2D => gameObject.rigidbody2D;
        public Collider2D collider2D => gameObject.collider2D;
        public Renderer renderer => gameObject.renderer;
        public AudioSource audio => gameObject.audio;
        public GUIText guiText => gameObject.guiText;
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Calls the method by name after the delay, in scaled time.</summary>
        public void Invoke(string methodName, float time) => Host.invokes.Add(new Host.Call(this, methodName, Time.time + time, 0));
        public void InvokeRepeating(string methodName, float time, float repeatRate) => Host.invokes.Add(new Host.Call(this, methodName, Time.time + time, repeatRate));
        public bool IsInvoking(string methodName) => Host.invokes.Exists(c => c.target == this && c.method == methodName);
        public void CancelInvoke(string methodName) => Host.invokes.RemoveAll(c => c.target == this && c.method == methodName);
        /// <summary>
        /// Returns nothing, unlike Unity, which returns a Coroutine handle.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Host.Resume(new Host.Routine(this, routine));
    }

    /// <summary>Position, z rotation and scale, each local to the parent.</summary>
    public class Transform : Component, IEnumerable
    {
        Transform _parent;
        internal readonly List<Transform> children = new List<Transform>();
        internal float localAngle;
        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;

        internal void SetParent(Transform p)
        {
            _parent?.children.Remove(this);
            _parent = p;
            p?.children.Add(this);
        }

        /// <summary>Keeps the world position, rotation and scale.</summary>
        public Transform parent
        {
            get => _parent;
            set
            {
                var (pos, angle, scale) = (position, worldAngle, lossyScale);
                SetParent(value);
                position = pos;
                localAngle = angle - (value == null ? 0 : value.worldAngle);
                var ps = value == null ? Vector3.one : value.lossyScale;
                localScale = new Vector3(scale.x / ps.x, scale.y / ps.y, scale.z / ps.z);
            }
        }

        internal Vector3 lossyScale
        {
            get
            {
                if (_parent == null) return localScale;
                var p = _parent.lossyScale;
                return new Vector3(localScale.x * p.x, localScale.y * p.y, localScale.z * p.z);
            }
        }

        internal float worldAngle => (_parent == null ? 0 : _parent.worldAngle) + localAngle;

        static Vector3 Turn(Vector3 v, float degrees)
        {
            float r = degrees / Mathf.Rad2Deg, c = Mathf.Cos(r), s = Mathf.Sin(r);
            return new Vector3(v.x * c - v.y * s, v.x * s + v.y * c, v.z);
        }

        public Vector3 position
        {
            get
            {
                if (_parent == null) return localPosition;
                var s = _parent.lossyScale;
                var l = localPosition;
                return _parent.position + Turn(new Vector3(l.x * s.x, l.y * s.y, l.z * s.z), _parent.worldAngle);
            }
            set
            {
                if (_parent == null) { localPosition = value; return; }
                var s = _parent.lossyScale;
                var l = Turn(value - _parent.position, -_parent.worldAngle);
                localPosition = new Vector3(l.x / s.x, l.y / s.y, l.z / s.z);
            }
        }

        public Quaternion rotation
        {
            get => Quaternion.Euler(0, 0, worldAngle);
            set => localAngle = value.angle - (_parent == null ? 0 : _parent.worldAngle);
        }

        public Vector3 up
        {
            get => Turn(new Vector3(0, 1, 0), worldAngle);
            set => rotation = Quaternion.Euler(0, 0, Mathf.Atan2(-value.x, value.y) * Mathf.Rad2Deg);
        }

        /// <summary>
        /// Only the z angle is applied and x and y are ignored, unlike Unity, which rotates about
        /// all three axes.
        /// </summary>
        public void Rotate(float x, float y, float z) => localAngle += z;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        /// <summary>Walks the children by index, so a child that leaves during the walk shifts the next
        /// one into its place.</summary>
        public IEnumerator GetEnumerator() { for (int i = 0; i < children.Count; i++) yield return children[i]; }
    }
}
