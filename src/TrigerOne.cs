/*
 * Mirrors whether a collider tagged "Player" is inside this trigger into the trigerOneEnter flag
 * of the TriggerTerenParts on the parent transform.
 */
using UnityEngine;

public class TrigerOne : MonoBehaviour
{
    public bool trigerOneEnter;

    private TriggerTerenParts triggerTerenParts;
    private void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            triggerTerenParts.trigerOneEnter = true;
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            triggerTerenParts.trigerOneEnter = false;
        }
    }

    void Start()
    {
        // The parent reference is resolved in Start, so trigger events before Start would find it
        // unset.
        triggerTerenParts = transform.parent.GetComponent<TriggerTerenParts>();
    }
}
