// Stand-in for UnityEngine.Object and ScriptableObject: every live object is known to the engine,
// Destroy takes effect at the end of the frame, a destroyed object compares equal to null, and
// Instantiate clones a whole object tree with its serialized field values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal static readonly List<Object> live = new List<Object>();
        [NonSerialized] internal bool destroyed;
        [NonSerialized] string objectName = "";

        public Object() { live.Add(this); }

        public string name
        {
            get => this is Component c && c.gameObjectField != null ? c.gameObjectField.name : objectName;
            set { if (this is Component c && c.gameObjectField != null) c.gameObjectField.name = value; else objectName = value; }
        }

        public override string ToString() => name + " (" + GetType().Name + ")";

        public static implicit operator bool(Object o) => !IsNull(o);
        public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public override bool Equals(object o) => o is Object other ? this == other : o == null && IsNull(this);
        public override int GetHashCode() => base.GetHashCode();
        static bool IsNull(Object o) => ReferenceEquals(o, null) || o.destroyed;

        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t)
        {
            if (obj) EngineLoop.destroyQueue.Add((obj, Time.time + t));
        }

        internal static void DestroyNow(Object obj)
        {
            if (!obj) return;
            if (obj is GameObject go) go.DestroyTree();
            else if (obj is Component c) c.DestroyComponent();
            else { obj.destroyed = true; live.Remove(obj); }
        }

        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
        public static Object FindObjectOfType(Type type) => FindObjectsOfType(type).FirstOrDefault();
        public static T[] FindObjectsOfType<T>() where T : Object => FindObjectsOfType(typeof(T)).Cast<T>().ToArray();
        public static Object[] FindObjectsOfType(Type type) => live.Where(o => type.IsInstanceOfType(o) && !o.destroyed
            && (o is GameObject go ? go.activeInHierarchy : o is Component c ? c.gameObject.activeInHierarchy : true)).ToArray();

        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Clone(original, parent);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var clone = (T)Clone(original, null);
            var t = clone is GameObject g ? g.transform : ((Component)(Object)clone).transform;
            t.position = position;
            t.rotation = rotation;
            return clone;
        }

        static Object Clone(Object original, Transform parent)
        {
            var root = original is Component c ? c.gameObject : (GameObject)original;
            var map = new Dictionary<Object, Object>();
            var copy = CopyTree(root, map);
            copy.name = root.name + "(Clone)";
            foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
                CopyFields(pair.Key, pair.Value, map);
            copy.transform.SetParent(parent, false);
            copy.transform.CopyLocal(root.transform);
            copy.ActivateTree();
            return map[original];
        }

        static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(source.name, false) { tag = source.tag };
            copy.activeSelfField = source.activeSelf;
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.CopyLocal(source.transform);
            foreach (var comp in source.components.Where(x => !(x is Transform)))
            {
                var clone = (Component)Activator.CreateInstance(comp.GetType(), true);
                if (comp is Behaviour b) ((Behaviour)clone).enabledField = b.enabledField;
                copy.Attach(clone);
                map[comp] = clone;
            }
            foreach (Transform child in source.transform)
                CopyTree(child.gameObject, map).transform.SetParent(copy.transform, false);
            return copy;
        }

        static void CopyFields(object source, object target, Dictionary<Object, Object> map)
        {
            for (var type = source.GetType(); type != null && type != typeof(object); type = type.BaseType)
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Fields whose type derives from UnityEventBase are skipped, so a clone keeps
                    // the event its own constructor made, while Unity copies the persistent
                    // listeners. Public readonly fields are copied here, while Unity does not
                    // serialize readonly fields and leaves them as the constructor set them.
                    if (f.IsDefined(typeof(NonSerializedAttribute)) || !(f.IsPublic || f.IsDefined(typeof(SerializeField))) || typeof(Events.UnityEventBase).IsAssignableFrom(f.FieldType)) continue;
                    f.SetValue(target, CopyValue(f.GetValue(source), map));
                }
        }

        static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            switch (value)
            {
                case null: return null;
                case Object o: return map.TryGetValue(o, out var mapped) ? mapped : o;
                case string _: return value;
                case Array a:
                    var arr = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) arr.SetValue(CopyValue(a.GetValue(i), map), i);
                    return arr;
                case IList list when value.GetType().IsGenericType:
                    var newList = (IList)Activator.CreateInstance(value.GetType());
                    foreach (var item in list) newList.Add(CopyValue(item, map));
                    return newList;
            }
            var t = value.GetType();
            // A reference type without [Serializable] is returned as it stands, so original and
            // clone share one instance; Unity does not serialize such a field, and the clone keeps
            // its own initial value.
            if (t.IsValueType || !t.IsDefined(typeof(SerializableAttribute))) return value;
            var copy = Activator.CreateInstance(t, true);
            CopyFields(value, copy, map);
            return copy;
        }
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject => (T)Activator.CreateInstance(typeof(T), true);
    }
}
