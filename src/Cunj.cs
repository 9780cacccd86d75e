/*
 * Makes an object knockable by the player: the first touch alerts the room's sector, disables the
 * trigger and plays one of two bowling sounds at random. The parent's pose captured at Start is
 * restored whenever GameManager raises onRestartCounterChanged.
 */
using UnityEngine;

public class Cunj : MonoBehaviour
{
    Vector3 defaultPosition;
    Quaternion defaultRotation;
    public Room myRoom;

    AudioSource aSource;

    void Start()
    {
        // The pose is taken from the parent, which is also what resetMe moves back.
        defaultPosition = transform.parent.position;
        defaultRotation = transform.parent.rotation;
        GameManager.instance.onRestartCounterChanged += resetMe;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            Debug.LogWarning("Nema zvuka za rusenje cunjeva");

            GameManager.instance.MustComeAlertMe(GameManager.instance.GetSektorForRoom(myRoom), transform.parent.gameObject);
            // Disabling the collider limits each knock to one alert until resetMe re-enables it.
            this.transform.GetComponent<BoxCollider>().enabled = false;

            string[] bowlings = { "bowling1", "bowling2" };

            AudioManager.instance.PlayEffect(bowlings[Random.Range(0, bowlings.Length)], false);
        }
    }

    void resetMe()
    {
        transform.parent.SetPositionAndRotation(defaultPosition, defaultRotation);
        this.transform.GetComponent<BoxCollider>().enabled = true;
    }
}
