using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A part of the level made of rooms, where the enemy is sent on an alarm.
/// </summary>
public class Sektor : MonoBehaviour
{
    public List<Room> rooms = new List<Room>();
}
