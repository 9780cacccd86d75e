// Stand-in for the Cinemachine package, so the game's scripts compile and run without it.
// This is not the package's code: only the types named by the interfaces in src/Cinemachine.
namespace Cinemachine
{
    public struct CameraState
    {
    }

    public sealed class CinemachineCore
    {
        public enum Stage
        {
        }
    }
}
