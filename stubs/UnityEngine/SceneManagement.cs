// Stand-in for the Unity engine (not Unity's code): the scripts name this namespace in a using
// and call nothing in it; one scene is all there is.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}
