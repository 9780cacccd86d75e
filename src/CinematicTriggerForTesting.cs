/*
 * When the player enters with the Intro setting, the CinematicTrigger registered on GameManager
 * plays the Intro director, then the box collider turns solid so this cannot fire again. The
 * Picture setting does nothing.
 */
using UnityEngine;

public class CinematicTriggerForTesting : MonoBehaviour
{
    public TestCinematicHelperType testCinematicHelperType;
	
    void OnTriggerEnter(Collider other)
    {
		if (other.tag == "Player")
        {
            switch (testCinematicHelperType)
            {
                case TestCinematicHelperType.Intro:
                    GameManager.instance.cinematicTrigger.cinematicName = "Intro";
                    GameManager.instance.cinematicTrigger.PlayCinematic();

                    GetComponent<BoxCollider>().isTrigger = false;
                    break;
                case TestCinematicHelperType.Picture:
                    break;
                default:
                    break;
            }

        }
    }
}
