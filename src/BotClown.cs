using UnityEngine;

/// <summary>
/// The enemy. An alarm sends it to the alarming object in a straight line, as there is no
/// navigation mesh, and on arrival it is back inPoint.
/// </summary>
public class BotClown : MonoBehaviour
{
    public StateOfClown stateOfClown = StateOfClown.inPoint;
    public float speed = 3f;
    public Sektor currentSektor;
    public GameObject alarmObject;

    public void Alarm(Sektor sektor, GameObject alertObject)
    {
        currentSektor = sektor;
        alarmObject = alertObject;
        stateOfClown = StateOfClown.inAlarm;
    }

    private void Update()
    {
        if (stateOfClown == StateOfClown.inAlarm)
        {
            transform.position = Vector3.MoveTowards(transform.position, alarmObject.transform.position, speed * Time.deltaTime);
            if (transform.position == alarmObject.transform.position)
            {
                stateOfClown = StateOfClown.inPoint;
            }
        }
    }
}
