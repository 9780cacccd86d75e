using UnityEngine;

/// <summary>
/// An object the player can use or carry; thrown, it breaks what it touches.
/// </summary>
public class InteractableItem : MonoBehaviour
{
    public AudioClip soundOnInteract;
}
