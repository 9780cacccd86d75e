using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;

/// <summary>
/// Gives scripts the player's controller, to freeze and free its movement.
/// </summary>
public class PlayerHelper : MonoBehaviour
{
    public FirstPersonController controller;

    private void Awake()
    {
        if (controller == null)
        {
            controller = GetComponent<FirstPersonController>();
        }
    }
}
