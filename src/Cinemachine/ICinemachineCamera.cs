using UnityEngine;

namespace Cinemachine
{
    /// <summary>
    /// Interface implemented by all Cinemachine Virtual Cameras.
    /// </summary>
    public interface ICinemachineCamera
    {
        /// <summary>Human-readable name for this virtual camera.  This is used only by the editor UI.</summary>
        string Name { get; }

        /// <summary>Get the priority that this Virtual Camera will have if it is live.</summary>
        int Priority { get; set; }

        /// <summary>The LookAt target for the Virtual Camera.  Setting this property relays the
        /// new target  to all virtual camera components in the pipeline.
        /// </summary>
        Transform LookAt { get; set; }

        /// <summary>The Follow target for the Virtual Camera.  The camera will
        /// follow this object.  Setting this property relays the new target
        /// to all virtual camera components in the pipeline.
        /// </summary>
        Transform Follow { get; set; }

        /// <summary>Get the current CameraState object for this camera</summary>
        CameraState State { get; }

        /// <summary>
        /// The GameObject that owns this virtual camera.
        /// </summary>
        GameObject VirtualCameraGameObject { get; }

        /// <summary>Get the current "best" child virtual camera, that would be chosen
        /// if this were a CinemachineFreeLook or other CM camera manager.  Returns null if
        /// no child camera is live.</summary>
        ICinemachineCamera LiveChildOrSelf { get; }

        /// <summary>Get the parent camera. This is only relevant when the camera
        /// exists in a hierarchy, such as a CinemachineFreeLook rig.  Otherwise will return null.</summary>
        ICinemachineCamera ParentCamera { get; }

        /// <summary>
        /// Internal use only.  Called by CinemachineCore at designated update times
        /// so the vcam can position itself and track its targets.  This implementation
        /// will call all the virtual camera components in the pipeline.
        /// </summary>
        /// <param name="worldUp">Default world Up, set by the CinemachineBrain</param>
        /// <param name="deltaTime">Delta time for time-based effects (ignore if less than or equal to 0)</param>
        void UpdateCameraState(
            Vector3 worldUp, float deltaTime);

        /// <summary>Notification that this virtual camera is going live.</summary>
        /// <param name="fromCam">The camera being deactivated.  May be null.</param>
        void OnTransitionFromCamera(ICinemachineCamera fromCam);
    }
}
