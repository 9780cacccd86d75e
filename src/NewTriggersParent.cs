using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Zone built from child NewTriggers volumes. It counts as occupied if any volume reports so. It
/// registers in Awake, so GameManager.instance must already exist.
/// </summary>
public class NewTriggersParent : MonoBehaviour
{
    public bool meInside;
    public bool rcInside;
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
    /// Occupancy is the OR over all volumes, for the player or the RC depending on playerOrRc.
    /// Models are refreshed only when the flag actually changes, so crossing between overlapping
    /// volumes of one zone toggles nothing. With no volumes the flag is left as is. onPlayerChange
    /// fires on every call, changed or not.
    /// </summary>
    public void Enter()
    {
        bool forCheck = false;
        if (GameManager.instance.playerOrRc)
        {
            if (allChildTriggers.Count > 0)
            {
                for (int i = 0; i < allChildTriggers.Count; i++)
                {
                    if (allChildTriggers[i].meInside)
                    {
                        forCheck = true;
                    }
                }
                if (meInside != forCheck)
                {
                    meInside = forCheck;
                    GameManager.instance.newAllModels.Enter(this);
                }
                else
                {
                    meInside = forCheck;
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
                        forCheck = true;
                    }
                }
                if (rcInside != forCheck)
                {
                    rcInside = forCheck;
                    GameManager.instance.newAllModels.Enter(this);

                }
                else
                {
                    rcInside = forCheck;
                }
            }
        }
        if (onPlayerChange != null)
        {
            onPlayerChange(this);
        }

    }
    /// <summary>
    /// Only updates the flag; no model refresh and no onPlayerChange happen here, so leaving a zone
    /// shows up at the next refresh.
    /// </summary>
    public void Exit()
    {
        bool forCheck = false;
        if (GameManager.instance.playerOrRc)
        {
            for (int i = 0; i < allChildTriggers.Count; i++)
            {
                if (allChildTriggers[i].meInside)
                {
                    forCheck = true;
                }
            }
            if (meInside != forCheck)
            {
                meInside = forCheck;
            }
            else
            {
                meInside = forCheck;
            }
        }
        else
        {
            for (int i = 0; i < allChildTriggers.Count; i++)
            {
                if (allChildTriggers[i].rcInside)
                {
                    forCheck = true;
                }
            }
            rcInside = forCheck;
            if (rcInside != forCheck)
            {
                rcInside = forCheck;
            }
            else
            {
                rcInside = forCheck;
            }
        }
    }
    /// <summary>
    /// Clears only the player flag of each volume; rcInside is kept.
    /// </summary>
    public void ResetKids()
    {
        for (int i = 0; i < allChildTriggers.Count; i++)
        {
            allChildTriggers[i].meInside = false;
        }
    }
}
