/*
 * Spins a wheel Rigidbody with the up and down arrow keys and feeds its spin rate into a material
 * property for a motion effect. Start raises the angular velocity cap; Update applies torque, then
 * writes the clamped motion amount each frame.
 */
using UnityEngine;

public class ExampleWheelController : MonoBehaviour
{
    public float acceleration;
    public Renderer motionVectorRenderer;
    private Rigidbody m_Rigidbody;

    static class Uniforms
    {
        internal static readonly int _MotionAmount = Shader.PropertyToID("_MotionAmount");
    }

    void Start()
    {
        m_Rigidbody = GetComponent<Rigidbody>();
        m_Rigidbody.maxAngularVelocity = 100.0f;
    }

    void Update()
    {
        // Add forces to the wheel depending on the keys pressed.
        if (Input.GetKey(KeyCode.UpArrow))
        {
            m_Rigidbody.AddRelativeTorque(new Vector3(-1.0f * acceleration, 0.0f, 0.0f), ForceMode.Acceleration);
        }
        else if (Input.GetKey(KeyCode.DownArrow))
        {
            m_Rigidbody.AddRelativeTorque(new Vector3(1.0f * acceleration, 0.0f, 0.0f), ForceMode.Acceleration);
        }

        // Caculate the motion amount defined by the angular velocity of the wheel.
        var motionAmount = -m_Rigidbody.angularVelocity.x / 100.0f;
        if (motionVectorRenderer)
        {
            // Example: an angular velocity x of -40 gives 0.4, which is clamped to 0.25. With the
            // cap of 100, the raw value stays within -1 to 1.
            motionVectorRenderer.material.SetFloat(Uniforms._MotionAmount, Mathf.Clamp(motionAmount, -0.25f, 0.25f));
        }
    }
}
