using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows its terrain parts while the player is inside one of its TrigerOne children, and hides
/// them otherwise.
/// </summary>
public class TriggerTerenParts : MonoBehaviour
{
    public bool trigerOneEnter;
    public List<GameObject> terenParts = new List<GameObject>();

    private void Update()
    {
        for (int i = 0; i < terenParts.Count; i++)
        {
            if (terenParts[i].activeSelf != trigerOneEnter)
            {
                terenParts[i].SetActive(trigerOneEnter);
            }
        }
    }
}
