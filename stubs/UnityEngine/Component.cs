// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour: the messages the engine sends
// (Awake, OnEnable, Start, Update, LateUpdate, FixedUpdate, OnDisable, OnDestroy and the ones a
// host sends) are found by name as the engine does, and coroutines run on the engine's frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Component : Object
    {
        [NonSerialized] internal GameObject gameObjectField;

        public GameObject gameObject => gameObjectField;
        public Transform transform => gameObjectField.transform;
        public string tag { get => gameObject.tag; set => gameObject.tag = value; }

        public bool CompareTag(string t) => gameObject.CompareTag(t);
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
        public T GetComponentInChildren<T>(bool includeInactive) => gameObject.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>() => gameObject.GetComponentsInChildren<T>();
        public T GetComponentInParent<T>() => gameObject.GetComponentInParent<T>();

        internal virtual void DestroyComponent()
        {
            destroyed = true;
            gameObjectField.components.Remove(this);
            live.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        [NonSerialized] internal bool enabledField = true;

        public bool enabled
        {
            get => enabledField;
            set
            {
                if (enabledField == value) return;
                enabledField = value;
                if (this is MonoBehaviour mb && gameObject.activeInHierarchy)
                {
                    if (value) mb.Activate(); else mb.Disable();
                }
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, started, enabledSent;
        [NonSerialized] internal readonly List<Coroutine> coroutines = new List<Coroutine>();

        internal bool Running => enabledSent && !destroyed;

        internal void Activate()
        {
            if (!awoken) { awoken = true; Send("Awake"); }
            if (enabledField && !enabledSent && gameObject.activeInHierarchy && !destroyed) { enabledSent = true; Send("OnEnable"); }
        }

        internal void Disable()
        {
            if (!enabledSent) return;
            enabledSent = false;
            Send("OnDisable");
        }

        internal void Deactivate()
        {
            Disable();
            StopAllCoroutines();
        }

        internal override void DestroyComponent()
        {
            Deactivate();
            if (awoken) Send("OnDestroy");
            base.DestroyComponent();
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            for (; type != null && type != typeof(MonoBehaviour); type = type.BaseType)
            {
                var m = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name);
                if (m != null) return m;
            }
            return null;
        }

        internal object Send(string name, object arg = null)
        {
            var m = FindMethod(GetType(), name);
            if (m == null) return null;
            object result;
            try { result = m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { arg }); }
            catch (TargetInvocationException e) { Debug.Log(e.InnerException); return null; } // the engine logs and goes on
            if (result is IEnumerator routine) StartCoroutine(routine);
            return result;
        }

        public static void print(object message) => Debug.Log(message);

        public Coroutine StartCoroutine(IEnumerator routine) => StartCoroutine(routine, null);
        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
        public Coroutine StartCoroutine(string methodName, object value)
        {
            // A name with no such method throws NullReferenceException here, where Unity logs an
            // error and starts nothing.
            var m = FindMethod(GetType(), methodName);
            var routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
            return StartCoroutine(routine, methodName);
        }

        Coroutine StartCoroutine(IEnumerator routine, string methodName)
        {
            if (!gameObject.activeInHierarchy || destroyed)
            {
                Debug.Log("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(this, routine, methodName);
            coroutines.Add(co);
            co.Step();
            return co;
        }

        public void StopCoroutine(string methodName)
        {
            foreach (var co in coroutines.Where(c => c.methodName == methodName).ToList()) co.Stop();
        }

        public void StopAllCoroutines()
        {
            foreach (var co in coroutines.ToList()) co.Stop();
        }
    }
}
