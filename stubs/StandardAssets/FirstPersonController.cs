// Stand-in for Unity Standard Assets (Characters.FirstPerson), so the game's scripts compile and run without it.
// This is not the package's code: it only keeps the flag scripts set to freeze the player.
using UnityEngine;

namespace UnityStandardAssets.Characters.FirstPerson
{
    public class FirstPersonController : MonoBehaviour
    {
        public bool m_canMove = true;
    }
}
