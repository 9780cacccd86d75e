/*
 * A zone built from several child NewTriggers. It counts as inside while any child reports
 * occupancy, for the player or the RC depending on GameManager.instance.playerOrRc. On Enter it
 * recomputes that flag, asks NewAllModels to refresh visibility when the flag changed, and raises
 * onPlayerChange so linked objects update themselves. Exit only recomputes the flag.
 */
using System.Collections.Generic;
using UnityEngine;

public class NewTriggersParent : MonoBehaviour
{
    public bool meInside;
    public bool rcInside;
    /// <summary>
    /// Entries must match GameObject names registered in NewAllModels.
    /// </summary>
    public List<string> aliveWhenIn;

    public delegate void OnPlayerChange(NewTriggersParent trigger);
    public event OnPlayerChange onPlayerChange;
    private List<NewTriggers> allChildTriggers = new List<NewTriggers>();

    private void Awake()
    {
        GameManager.instance.newAllModels.AddParents(this);
    }

    public void AddMeAsParent(NewTriggers one)
    {
        if (!allChildTriggers.Contains(one))
        {
            allChildTriggers.Add(one);
        }
    }

    /// <summary>
    /// Example with child triggers T1 and T2. When the player enters T1, anyInside becomes true and
    /// meInside flips from false to true, so the full refresh runs. Entering T2 while still in T1
    /// leaves meInside true, so only the event fires. With no child triggers the flag is kept, but
    /// the event still fires.
    /// </summary>
    public void Enter()
    {
        bool anyInside = false;
        if (GameManager.instance.playerOrRc)
        {
            if (allChildTriggers.Count > 0)
            {
                for (int i = 0; i < allChildTriggers.Count; i++)
                {
                    if (allChildTriggers[i].meInside)
                    {
                        anyInside = true;
                    }
                }
                if (meInside != anyInside)
                {
                    meInside = anyInside;
                    GameManager.instance.newAllModels.Enter(this);
                }
                else
                {
                    meInside = anyInside;
                }
            }
        }
        else
        {
            if (allChildTriggers.Count > 0)
            {
                for (int i = 0; i < allChildTriggers.Count; i++)
                {
                    if (allChildTriggers[i].rcInside)
                    {
                        anyInside = true;
                    }
                }
                if (rcInside != anyInside)
                {
                    rcInside = anyInside;
                    GameManager.instance.newAllModels.Enter(this);

                }
                else
                {
                    rcInside = anyInside;
                }
            }
        }
        if (onPlayerChange != null)
        {
            onPlayerChange(this);
        }

    }
    /// <summary>
    /// Recomputes occupancy but raises no event and calls no refresh. Linked objects therefore keep
    /// their current state until another Enter or refresh.
    /// </summary>
    public void Exit()
    {
        bool anyInside = false;
        if (GameManager.instance.playerOrRc)
        {
            for (int i = 0; i < allChildTriggers.Count; i++)
            {
                if (allChildTriggers[i].meInside)
                {
                    anyInside = true;
                }
            }
            if (meInside != anyInside)
            {
                meInside = anyInside;
            }
            else
            {
                meInside = anyInside;
            }
        }
        else
        {
            for (int i = 0; i < allChildTriggers.Count; i++)
            {
                if (allChildTriggers[i].rcInside)
                {
                    anyInside = true;
                }
            }
            rcInside = anyInside;
            if (rcInside != anyInside)
            {
                rcInside = anyInside;
            }
            else
            {
                rcInside = anyInside;
            }
        }
    }
    /// <summary>
    /// Clears only each child's player flag; rcInside is kept.
    /// </summary>
    public void ResetKids()
    {
        for (int i = 0; i < allChildTriggers.Count; i++)
        {
            allChildTriggers[i].meInside = false;
        }
    }
}
