/*
 * Each named object registers itself with the shared NewAllModels on Awake. Once linked to a zone,
 * it follows that zone's occupancy through the onPlayerChange event.
 */
using System.Collections.Generic;
using UnityEngine;

public class NewTriggObject : MonoBehaviour
{
    public List<NewTriggersParent> allHasMyReference = new List<NewTriggersParent>();
    private void Awake()
    {
        GameManager.instance.newAllModels.AddObjectToList(this);
    }

    /// <summary>
    /// The Contains guard keeps each zone subscribed once, so PlayerChanged is not called twice for
    /// one event.
    /// </summary>
    public void AddTriggerParentAsReference(NewTriggersParent one)
    {
        if (!allHasMyReference.Contains(one))
        {
            allHasMyReference.Add(one);
            one.onPlayerChange += PlayerChanged;
        }
    }

    /// <summary>
    /// Mirrors the zone that fired the event. When several zones list this object, the last event
    /// received decides its state.
    /// </summary>
    private void PlayerChanged(NewTriggersParent trigger)
    {
        if (GameManager.instance.playerOrRc)
        {
            gameObject.SetActive(trigger.meInside);
        }
        else
        {
            gameObject.SetActive(trigger.rcInside);
        }
    }
}
