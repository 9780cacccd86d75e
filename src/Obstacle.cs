using UnityEngine;

/// <summary>
/// Something that raises the alarm in its Sektor, calling the enemy to itself.
/// </summary>
public class Obstacle : MonoBehaviour
{
    public Sektor sektor;

    public void CallAllarmCome()
    {
        GameManager.instance.MustComeAlertMe(sektor, gameObject);
    }
}
