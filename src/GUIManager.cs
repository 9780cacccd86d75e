using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The HUD and the screens over it: the security-camera screen, whose picks reach every camera
/// through onCameraChange and onFXChange, the fade panel and the global message.
/// </summary>
public class GUIManager : MonoBehaviour
{
    public static GUIManager instance;

    public Button btnUse;
    public Button btnBackFromKeyHole;
    public GameObject pnlHud;
    public Image pnlFade;
    public Text txtFade;
    public Text txtGlobalMessage;

    public delegate void OnCameraChange(int id, bool flag);
    public event OnCameraChange onCameraChange;
    public delegate void OnFXChange(int cam, FXs whatEffect);
    public event OnFXChange onFXChange;

    private int currentCamera = -1;
    private bool fadeIn;
    private float fadeDuration = 0.5f;
    private float globalMessageTime = 3f;

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Shows camera id on the screen; a camera shown before switches itself off.
    /// </summary>
    public void ShowSecurityCamera(int id)
    {
        currentCamera = id;
        if (onCameraChange != null)
        {
            onCameraChange(id, true);
        }
    }

    public void CloseSecurityCamera()
    {
        if (currentCamera >= 0 && onCameraChange != null)
        {
            onCameraChange(currentCamera, false);
        }
        currentCamera = -1;
    }

    /// <summary>
    /// Puts whatEffect on the camera shown.
    /// </summary>
    public void ChangeCameraFX(FXs whatEffect)
    {
        if (onFXChange != null)
        {
            onFXChange(currentCamera, whatEffect);
        }
    }

    /// <summary>
    /// Fades the panel in (to opaque) or out (to clear, then hidden) showing message.
    /// </summary>
    public void FadeInOut(bool fadeIn, string message)
    {
        this.fadeIn = fadeIn;
        txtFade.text = message;
        StopCoroutine("FadeCoroutine");
        StartCoroutine("FadeCoroutine");
    }

    IEnumerator FadeCoroutine()
    {
        pnlFade.gameObject.SetActive(true);
        float from = fadeIn ? 0f : 1f;
        float time = 0f;
        Color color = pnlFade.color;
        while (time < fadeDuration)
        {
            time += Time.deltaTime;
            color.a = Mathf.Lerp(from, 1f - from, time / fadeDuration);
            pnlFade.color = color;
            yield return null;
        }
        if (!fadeIn)
        {
            pnlFade.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Shows message for a few seconds.
    /// </summary>
    public void DisplayGlobalMessage(string message)
    {
        txtGlobalMessage.text = message;
        StopCoroutine("GlobalMessageCoroutine");
        StartCoroutine("GlobalMessageCoroutine");
    }

    IEnumerator GlobalMessageCoroutine()
    {
        txtGlobalMessage.gameObject.SetActive(true);
        yield return new WaitForSeconds(globalMessageTime);
        txtGlobalMessage.gameObject.SetActive(false);
    }

    public void RewardedVideoWatched()
    {
        GameManager.instance.leftLives += 1;
        DisplayGlobalMessage("You have been rewarded with 1 more life!");
    }
}
