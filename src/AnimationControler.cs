/*
 * Two enums: an animation control mode and a clown's colliding side.
 */
using UnityEngine;

public enum AnimControlType
{
    none, animation, animator, code
}
public enum ClownSideCollides { none, front, back, booth }
