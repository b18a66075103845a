// Stand-in for UnityEngine.GameObject: name, tag, components, and the active state of a tree of
// objects; activation sends Awake/OnEnable and deactivation OnDisable, as the engine does.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        [NonSerialized] internal readonly List<Component> components = new List<Component>();
        [NonSerialized] internal bool activeSelfField = true;
        /// <summary>
        /// Any string can be set as the tag here, where Unity throws for a tag not defined in the
        /// tag manager.
        /// </summary>
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name) : this(name, false) { ActivateTree(); }
        internal GameObject(string name, bool unused)
        {
            this.name = name;
            // Every object gets a RectTransform here, where Unity gives a plain Transform to
            // objects not made for UI.
            transform = new RectTransform();
            Attach(transform);
        }

        public GameObject gameObject => this;
        public bool activeSelf => activeSelfField;
        public bool activeInHierarchy => !destroyed && activeSelfField && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public bool CompareTag(string t) => tag == t;

        public static GameObject Find(string name) =>
            live.OfType<GameObject>().FirstOrDefault(g => !g.destroyed && g.activeInHierarchy && g.name == name);

        internal void Attach(Component c)
        {
            c.gameObjectField = this;
            components.Add(c);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(c);
            if (activeInHierarchy && c is MonoBehaviour mb) mb.Activate();
            return c;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type) => components.FirstOrDefault(c => type.IsInstanceOfType(c) && !c.destroyed);

        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
        public T GetComponentInChildren<T>(bool includeInactive) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();

        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var found = new List<T>();
            Collect(this, includeInactive, found);
            return found.ToArray();
        }

        static void Collect<T>(GameObject go, bool includeInactive, List<T> found)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            found.AddRange(go.components.Where(c => !c.destroyed).OfType<T>());
            foreach (Transform child in go.transform) Collect(child.gameObject, includeInactive, found);
        }

        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parent)
                if (t.gameObject.activeInHierarchy && t.gameObject.GetComponent<T>() is T found && found != null) return found;
            return default;
        }

        public void SetActive(bool value)
        {
            if (activeSelfField == value) return;
            bool wasActive = activeInHierarchy;
            if (!value) Deactivate(this);
            activeSelfField = value;
            if (value && !wasActive) ActivateTree();
        }

        internal void ActivateTree()
        {
            if (!activeInHierarchy) return;
            foreach (var mb in components.OfType<MonoBehaviour>().ToList()) mb.Activate();
            foreach (Transform child in transform) child.gameObject.ActivateTree();
        }

        static void Deactivate(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (var mb in go.components.OfType<MonoBehaviour>().ToList()) mb.Deactivate();
            foreach (Transform child in go.transform) Deactivate(child);
        }

        static void Deactivate(Transform t) => Deactivate(t.gameObject);

        public void SendMessage(string methodName, object value = null)
        {
            foreach (var mb in components.OfType<MonoBehaviour>().ToList()) mb.Send(methodName, value);
        }

        internal void DestroyTree()
        {
            if (destroyed) return;
            Deactivate(this);
            foreach (Transform child in transform.Cast<Transform>().ToList()) child.gameObject.DestroyTree();
            foreach (var c in components.ToList()) c.DestroyComponent();
            transform.SetParent(null, false);
            destroyed = true;
            live.Remove(this);
        }
    }
}
