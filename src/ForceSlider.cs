/*
 * Turns a press-and-hold on a button into a drop force. While the button is held, a sibling slider
 * named forceSlider climbs from 1 toward 10. Releasing passes its value to
 * GameManager.DropCurrentItem and hides the slider. ShowOrHideSlider resets the slider to 1 before
 * showing it.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ForceSlider : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    float force = -1f;
    Button myButton;
    Slider forceSlider;
    bool sliderInUse = false;

    private void Awake()
    {
        myButton = gameObject.GetComponent<Button>();
        forceSlider = transform.parent.Find("forceSlider").GetComponent<Slider>();
        forceSlider.gameObject.SetActive(false);

        // The range is set in code, so any values set on the scene's Slider are overwritten.
        forceSlider.maxValue = 10f;
        forceSlider.minValue = 1f;
        forceSlider.value = 1f;
    }

    private void Update()
    {
        if (sliderInUse)
        {
            // The value rises 5 per second, taking about 1.8 seconds to go from 1 to 10. On
            // reaching 10 it drops by 0.5 and climbs again, so holding the button keeps the force
            // between 9.5 and 10.
            if(forceSlider.value < forceSlider.maxValue)
            {
                forceSlider.value = forceSlider.value + Time.deltaTime * 5f;
            }
            else
            {
                forceSlider.value = forceSlider.value - 0.5f;
            }
        }
    }

    private void OnEnable()
    {
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        sliderInUse = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        sliderInUse = false;
        GameManager.instance.DropCurrentItem(forceSlider.value);
        forceSlider.gameObject.SetActive(false);
    }

    public void ShowOrHideSlider(bool use)
    {
        if (use) {
            forceSlider.value = 1f;
        }

        forceSlider.gameObject.SetActive(use);
    }
}
