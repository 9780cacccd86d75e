/*
 * Keeps a registry of named NewTriggObject instances and a list of NewTriggersParent zones, and
 * switches objects on or off depending on which zones the player is inside, or the RC when
 * GameManager.instance.playerOrRc is false. Objects register by name from their Awake and zones
 * from theirs. AddParents and Start link each zone to the objects named in its aliveWhenIn list,
 * so those objects subscribe to the zone's change event. SetObjectAccordingToInside is the central
 * pass that applies zone state to every listed object. InitialPlayerPosition records the zones
 * occupied at the start so that RestartPlayer can restore them.
 */
using System.Collections.Generic;
using UnityEngine;

public class NewAllModels : MonoBehaviour
{
    /// <summary>
    /// Keyed by GameObject name. A second object with the same name is rejected and logged, so
    /// aliveWhenIn entries must match unique names.
    /// </summary>
    private Dictionary<string, NewTriggObject> allObjects = new Dictionary<string, NewTriggObject>();
    private List<NewTriggersParent> allParents = new List<NewTriggersParent>();

    private List<NewTriggersParent> initialParents = new List<NewTriggersParent>();
    /// <summary>
    /// Second linking pass. By Start every Awake has run, so objects that registered after their
    /// zone (when AddParents found no key) are linked here. Names that are still missing are
    /// logged. AddTriggerParentAsReference ignores repeats, so a zone linked in both passes
    /// subscribes only once.
    /// </summary>
    private void Start()
    {
        if (allParents != null)
        {
            for (int i = 0; i < allParents.Count; i++)
            {
                for (int j = 0; j < allParents[i].aliveWhenIn.Count; j++)
                {
                    if (allObjects.ContainsKey(allParents[i].aliveWhenIn[j]))
                    {
                        allObjects[allParents[i].aliveWhenIn[j]].AddTriggerParentAsReference(allParents[i]);
                    }
                    else
                    {
                        Debug.LogError("objekat ne postoji" + allParents[i].aliveWhenIn[j]);
                    }
                }
            }
        }
    }
    public void AddObjectToList(NewTriggObject one)
    {
        if (!allObjects.ContainsKey(one.name))
        {
            allObjects.Add(one.name, one);
        }
        else
        {
            Debug.LogError("ALready has this object in dictionary");
        }
    }

    /// <summary>
    /// Reacts only in player mode. In RC mode, objects update only through their own onPlayerChange
    /// handlers.
    /// </summary>
    public void Enter(NewTriggersParent parent)
    {
        if (GameManager.instance.playerOrRc)
        {
            SetObjectAccordingToInside();
        }
    }
    /// <summary>
    /// Records every zone the player is inside at this moment as the restart set, then applies
    /// visibility from those flags.
    /// </summary>
    public void InitialPlayerPosition()
    {
        for (int i = 0; i < allParents.Count; i++)
        {
            if (allParents[i].meInside)
            {
                initialParents.Add(allParents[i]);
            }
        }
        SetObjectAccordingToInside();
    }
    /// <summary>
    /// Restores meInside to the recorded start set. Every other zone is cleared, together with its
    /// children's meInside, so the next Enter recomputes from a clean state. rcInside is left
    /// untouched.
    /// </summary>
    public void RestartPlayer()
    {
        for (int i = 0; i < allParents.Count; i++)
        {
            if (initialParents.Contains(allParents[i]))
            {
                allParents[i].meInside = true;
            }
            else
            {
                allParents[i].meInside = false;
                allParents[i].ResetKids();
            }
        }
        SetObjectAccordingToInside();
    }
    /// <summary>
    /// Works in two passes, so all deactivation happens before any activation. An object listed by
    /// both an empty zone and an occupied zone ends up active. For example, object A is listed by
    /// Z1 (outside) and Z2 (inside): Z1 first turns A off, then Z2 turns it on. Any aliveWhenIn
    /// name that never registered throws KeyNotFoundException in the dictionary lookup.
    /// </summary>
    public void SetObjectAccordingToInside()
    {
        List<NewTriggersParent> lastInside = new List<NewTriggersParent>();
        if (GameManager.instance.playerOrRc)
        {
            for (int i = 0; i < allParents.Count; i++)
            {
                if (!allParents[i].meInside)
                {
                    for (int j = 0; j < allParents[i].aliveWhenIn.Count; j++)
                    {
                        allObjects[allParents[i].aliveWhenIn[j]].gameObject.SetActive(false);
                    }
                }
                else
                {
                    lastInside.Add(allParents[i]);
                }
            }
            for (int i = 0; i < lastInside.Count; i++)
            {
                if (lastInside[i].meInside)
                {
                    for (int j = 0; j < lastInside[i].aliveWhenIn.Count; j++)
                    {
                        allObjects[lastInside[i].aliveWhenIn[j]].gameObject.SetActive(true);
                    }
                }
            }

        }
        else
        {
            // The RC branch mirrors the player branch, using rcInside instead of meInside.
            for (int i = 0; i < allParents.Count; i++)
            {
                if (!allParents[i].rcInside)
                {
                    for (int j = 0; j < allParents[i].aliveWhenIn.Count; j++)
                    {
                        allObjects[allParents[i].aliveWhenIn[j]].gameObject.SetActive(false);
                    }
                }
                else
                {
                    lastInside.Add(allParents[i]);
                }
            }
            for (int i = 0; i < lastInside.Count; i++)
            {
                if (lastInside[i].rcInside)
                {
                    for (int j = 0; j < lastInside[i].aliveWhenIn.Count; j++)
                    {
                        allObjects[lastInside[i].aliveWhenIn[j]].gameObject.SetActive(true);
                    }
                }
            }
        }
       
    }
    /// <summary>
    /// Called from each zone's Awake. It links only objects that have already registered; the rest
    /// are picked up in Start.
    /// </summary>
    public void AddParents(NewTriggersParent one)
    {
        if (!allParents.Contains(one))
        {
            allParents.Add(one);
        }
        for (int i = 0; i < one.aliveWhenIn.Count; i++)
        {
            if (allObjects.ContainsKey(one.aliveWhenIn[i]))
            {
                allObjects[one.aliveWhenIn[i]].AddTriggerParentAsReference(one);
            }
        }
    }
    /// <summary>
    /// Sets every object listed by the zone directly to flag, regardless of inside state. Unknown
    /// names throw.
    /// </summary>
    public void SetOnOffForCam(NewTriggersParent forChange, bool flag)
    {
        for (int i = 0; i < forChange.aliveWhenIn.Count; i++)
        {
            allObjects[forChange.aliveWhenIn[i]].gameObject.SetActive(flag);
        }
    }
}
