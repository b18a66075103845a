// Stand-in for JNMTouchControls' StickPlayerController (an on-screen joystick): the games only
// switch it on and off.
using UnityEngine;

namespace Assets.JNMTouchControls.Scripts
{
    public class StickPlayerController : MonoBehaviour { }
}
