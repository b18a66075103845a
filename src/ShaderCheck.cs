using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills the device labels once at start and never refreshes them.
/// </summary>
public class ShaderCheck : MonoBehaviour
{
    public Text GraphName;
    public Text MemSizeName;
    public Text SupportShadows;
    public Text ShaderModel;
    // Start is called before the first frame update
    void Start()
    {
        print(SystemInfo.graphicsDeviceName);
        GraphName.text = "Graphic Card Name: " + SystemInfo.graphicsDeviceName ;
        // Unity reports this in megabytes.
        MemSizeName.text = "Memory Size: " + SystemInfo.systemMemorySize;
        SupportShadows.text = "Are Shadows Supported: " + SystemInfo.supportsShadows.ToString();
        // Unity encodes the level as major*10+minor, e.g. 50 for 5.0.
        ShaderModel.text = "Shader Model: " + SystemInfo.graphicsShaderLevel;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
