using UnityEngine;

namespace Cinemachine
{
    /// <summary>
    /// Interface implemented by all CinemachineComponents.
    /// </summary>
    public interface ICinemachineComponent
    {
        /// <summary>True if component is valid and has been populated with
        /// all required references</summary>
        bool IsValid { get; }

        /// <summary>Get the virtual camera that owns this component</summary>
        ICinemachineCamera VirtualCamera { get; }

        /// <summary>Which Cinemachine pipeline stage this component implements</summary>
        CinemachineCore.Stage Stage { get; }

        /// <summary>
        /// Apply the component's brand of magic to the CameraState.
        /// </summary>
        /// <param name="deltaTime">Used for damping.  If less than
        /// 0, no damping is done.</param>
        /// <param name="curState">The current accumulated CameraState.
        /// Pipeline ensures that ApplyPositionBlendMethod() was
        /// already called on the accumulated state</param>
        /// <param name="statePrevFrame">Last frame's state, for
        /// smoothing and hinting.</param>
        CameraState MutateCameraState(
            CameraState curState,
            CameraState statePrevFrame, float deltaTime);
    }
}
