/*
 * Closes objectToClose and starts a GUIManager fade on the first pointer press after each enable.
 * isClicked ignores further presses until this component is enabled again.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class CloseOnClickHelper : MonoBehaviour, IPointerDownHandler
{
    public GameObject objectToClose;
    bool isClicked;

    private void OnEnable()
    {
        isClicked = false;	
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        if(objectToClose == null)
        {
            return;
        }

        if (!isClicked)
        {
            GUIManager.instance.FadeInOut(false, string.Empty);
            objectToClose.SetActive(false);
            isClicked = true;
        }
    }
}
