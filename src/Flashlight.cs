/*
 * Toggles the child Light named light on each LightSwitcher call; because on starts false, the
 * first call always enables it.
 */
using UnityEngine;

public class Flashlight : MonoBehaviour
{
    bool on = false;
    Light light;

	public void LightSwitcher() 
	{
        if (light == null)
        {
            light = this.transform.Find("light").GetComponent<Light>();
        }
		
		on = !on;
		light.enabled = on;
	}
}
