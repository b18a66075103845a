// Stand-in for the engine's animation, physics, rendering and canvas components. An Animator
// records the state it was told to play; there is no physics simulation and no rendering: these
// components keep the values the scripts set.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class Animator : Behaviour
    {
        /// <summary>Every state's clip lasts this long.</summary>
        public const float DefaultLength = 1f;
        [System.NonSerialized] string state = "";

        public void Play(string stateName) => state = stateName;
        /// <summary>
        /// Empty in this stub; Unity sets the named trigger parameter.
        /// </summary>
        public void SetTrigger(string name) { }
        public void StopPlayback() { }

        /// <summary>
        /// Always DefaultLength, whatever state was played and for any layerIndex; Unity gives the
        /// current state's clip length on that layer.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => new AnimatorStateInfo(state, DefaultLength);
    }

    public struct AnimatorStateInfo
    {
        readonly string state;
        public float length { get; }
        internal AnimatorStateInfo(string state, float length) { this.state = state; this.length = length; }
        public bool IsName(string name) => state == name;
    }

    public enum ForceMode { Acceleration }

    public class Collider : Component
    {
        [SerializeField] bool enabledField = true;
        public bool enabled { get => enabledField; set => enabledField = value; }
    }

    public sealed class BoxCollider : Collider { }
    public sealed class MeshCollider : Collider { }

    /// <summary>No simulation: a torque in Acceleration mode changes the angular velocity at once.</summary>
    public sealed class Rigidbody : Component
    {
        public Vector3 angularVelocity;
        public float maxAngularVelocity = 7f;

        /// <summary>
        /// The mode argument is ignored in this stub, unlike Unity, where it chooses how the torque
        /// is applied.
        /// </summary>
        public void AddRelativeTorque(Vector3 torque, ForceMode mode)
        {
            var v = angularVelocity + transform.rotation * torque * Time.deltaTime;
            angularVelocity = v.magnitude > maxAngularVelocity ? v.normalized * maxAngularVelocity : v;
        }
    }

    public struct ContactPoint
    {
        public Vector3 point { get; }
        public Vector3 normal { get; }
        public ContactPoint(Vector3 point, Vector3 normal) { this.point = point; this.normal = normal; }
    }

    /// <summary>What a host hands to OnCollisionEnter: the other object and the contact points.</summary>
    public class Collision
    {
        public GameObject gameObject { get; }
        public ContactPoint[] contacts { get; }
        public Collision(GameObject other, params ContactPoint[] contacts) { gameObject = other; this.contacts = contacts; }
    }

    public class Texture : Object { }
    public sealed class RenderTexture : Texture { }
    public sealed class Sprite : Object { }
    public sealed class Camera : Behaviour { }

    public class Material : Object
    {
        readonly Dictionary<int, float> floats = new Dictionary<int, float>();
        public Texture mainTexture { get; set; }
        public void SetFloat(int nameID, float value) => floats[nameID] = value;
        public float GetFloat(int nameID) => floats.TryGetValue(nameID, out var v) ? v : 0f;
    }

    public static class Shader
    {
        static readonly Dictionary<string, int> ids = new Dictionary<string, int>();
        public static int PropertyToID(string name)
        {
            if (!ids.TryGetValue(name, out var id)) ids[name] = id = ids.Count + 1;
            return id;
        }
    }

    public class Renderer : Component
    {
        [SerializeField] bool enabledField = true;
        [SerializeField] Material materialField;
        public bool enabled { get => enabledField; set => enabledField = value; }
        public Material material { get => materialField ?? (materialField = new Material()); set => materialField = value; }
    }

    public sealed class CanvasGroup : Component
    {
        public float alpha = 1f;
    }
}
