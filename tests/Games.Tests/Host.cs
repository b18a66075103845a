using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Games.Tests
{
    /// <summary>The host's part: builds what a scene would hold and runs the engine's frames.</summary>
    public static class Host
    {
        /// <summary>Unloads what the last test left and starts an empty scene with time running.</summary>
        public static void NewScene()
        {
            foreach (var go in UnityEngine.Object.FindObjectsOfType<GameObject>())
                if (go.transform.parent == null) go.SetActive(false);
            foreach (var so in UnityEngine.Object.FindObjectsOfType<ScriptableObject>())
                UnityEngine.Object.Destroy(so);
            SceneManager.LoadSceneAsync("Test");
            EngineLoop.Frame();
            Time.timeScale = 1;
        }

        /// <summary>A GameObject under parent (or at the root), active or not.</summary>
        public static GameObject Obj(string name, GameObject parent = null, bool active = true)
        {
            var go = new GameObject(name);
            go.SetActive(active);
            if (parent != null) go.transform.SetParent(parent.transform, false);
            return go;
        }

        /// <summary>A GameObject holding one component of type T.</summary>
        public static T Obj<T>(string name, GameObject parent = null, bool active = true) where T : Component =>
            Obj(name, parent, active).AddComponent<T>();

        public static AudioClip Clip(string name, float seconds = 1f) => AudioClip.Create(name, (int)(seconds * 44100), 1, 44100, false);

        public static Sprite Sprite(string name) => new Sprite { name = name };

        public static T[] Many<T>(int count, Func<int, T> make)
        {
            var items = new T[count];
            for (int i = 0; i < count; i++) items[i] = make(i);
            return items;
        }
    }
}
