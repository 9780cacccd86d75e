/*
 * Switches the view to a telescope camera on the same GameObject. ShowCamera disables the item
 * camera and main camera, locks player movement, enables this camera and narrows its field of view
 * from 60 toward 5, then enables mouse rotation and shows a back button. HideCamera reverses this:
 * it widens the view toward 60 and restores cameras, movement and buttons. Start keeps the camera
 * and rotator off until they are used.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.Utility;

public class TeleskopCamera : MonoBehaviour
{
    private SimpleMouseRotator cameraRotationControl;
    private Camera camera;

    private PlayerHelper playerHelper;
    private void Start()
    {
        if (cameraRotationControl == null)
        {
            cameraRotationControl = GetComponent<SimpleMouseRotator>();
        }
        if (camera == null)
        {
            camera = GetComponent<Camera>();
        }
        camera.enabled = false;
        cameraRotationControl.enabled = false;
    }

    public void ShowCamera()
    {
        GUIManager.instance.btnUse.gameObject.SetActive(false);
        // Stopping first means a repeated press restarts the zoom from 60 instead of running two
        // zooms at once.
        StopCoroutine("TeleskopeCameraZoomCoroutine");
        StartCoroutine("TeleskopeCameraZoomCoroutine");
    }
    public void HideCamera()
    {
        StopCoroutine("HideCameraCoroutine");
        StartCoroutine("HideCameraCoroutine");
    }

    IEnumerator TeleskopeCameraZoomCoroutine()
    {
        // Does nothing without a Camera component, and the use button then stays hidden.
        if (camera != null)
        {
            if (playerHelper == null)
            {
                playerHelper = GameManager.instance.player.GetComponent<PlayerHelper>();
            }

            GameManager.instance.itemCamera.gameObject.SetActive(false);
            GameManager.instance.myCamera.enabled = false;
            playerHelper.controller.m_canMove = false;
            camera.enabled = true;
            camera.fieldOfView = 60;
            float timer = 0;
            float duration = 2.0f;
            while (timer < duration)
            {
                yield return new WaitForEndOfFrame();
                timer += Time.deltaTime;
                // Lerps from the current value rather than from 60, so the zoom eases out. Each
                // frame closes a growing fraction of the remaining gap, reaching 5 once timer
                // reaches duration.
                camera.fieldOfView = Mathf.Lerp(camera.fieldOfView, 5, timer / duration);
            }

            cameraRotationControl.enabled = true;           
            GUIManager.instance.btnBackFromKeyHole.gameObject.SetActive(true);
            // Listeners are cleared first so the shared back button calls only this telescope's
            // HideCamera.
            GUIManager.instance.btnBackFromKeyHole.onClick.RemoveAllListeners();
            GUIManager.instance.btnBackFromKeyHole.onClick.AddListener(() =>
            {
                HideCamera();
            });

        }
    }

    /// <summary>
    /// Relies on playerHelper being set by the zoom coroutine. It uses the same eased Lerp, toward
    /// 60 over 1 s.
    /// </summary>
    IEnumerator HideCameraCoroutine()
    {
        cameraRotationControl.enabled = false;
        camera.fieldOfView = 5;
        float timer = 0;
        float duration = 1.0f;
        while (timer < duration)
        {
            yield return new WaitForEndOfFrame();
            timer += Time.deltaTime;
            camera.fieldOfView = Mathf.Lerp(camera.fieldOfView, 60, timer / duration);
        }
        playerHelper.controller.m_canMove = true;
        camera.enabled = false; 
        GameManager.instance.myCamera.enabled = true;
        GUIManager.instance.btnBackFromKeyHole.gameObject.SetActive(false);
        GUIManager.instance.btnUse.gameObject.SetActive(true);
        GameManager.instance.itemCamera.gameObject.SetActive(true);
    }
}
