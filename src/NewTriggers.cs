/*
 * A child trigger collider that tracks whether a collider tagged "Player" or "RC" is inside it. It
 * reports each enter or exit to the NewTriggersParent on its parent transform, which combines its
 * children.
 */
using UnityEngine;

public class NewTriggers : MonoBehaviour
{
    public bool meInside;
    public bool rcInside;

    private NewTriggersParent trigerParent;
    /// <summary>
    /// The direct parent must carry a NewTriggersParent. Otherwise GetComponent returns null and
    /// AddMeAsParent throws.
    /// </summary>
    private void Awake()
    {
        trigerParent = transform.parent.GetComponent<NewTriggersParent>();
        trigerParent.AddMeAsParent(this);
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
        {
            meInside = true;
            trigerParent.Enter();
        }
        if (other.tag == "RC")
        {
            rcInside = true;
            trigerParent.Enter();
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            meInside = false;
            trigerParent.Exit();
        }
        if (other.tag == "RC")
        {
            rcInside = false;
            trigerParent.Exit();
        }
    }
}
