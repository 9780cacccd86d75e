// Stand-in for the Fire & Spell Effects (DigitalRuby.PyroParticles) asset, so the game's scripts compile and run without it.
// This is not the package's code: only the script types named by the collision delegates in src/DigitalRuby.
using UnityEngine;

namespace DigitalRuby.PyroParticles
{
    public class FireProjectileScript : MonoBehaviour
    {
    }

    public class MeteorSwarmScript : MonoBehaviour
    {
    }
}
