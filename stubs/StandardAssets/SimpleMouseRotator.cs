// Stand-in for Unity Standard Assets (Utility), so the game's scripts compile and run without it.
// This is not the package's code: mouse look is not simulated, scripts only enable or disable it.
using UnityEngine;

namespace UnityStandardAssets.Utility
{
    public class SimpleMouseRotator : MonoBehaviour
    {
    }
}
