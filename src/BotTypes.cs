/*
 * The walking-sound delegate and enums for pointer kinds and for clown and dino animation states.
 */
using UnityEngine;

public delegate void ClownChangedWalkingSound(Ground ground);
public enum PointerType { None, Path, Station, Field, Vehicle, Machine }

public enum ClownAnimState
{
    /// <summary>
    /// Since none is -1, idleWthroughWindow is 0 and each later state counts up from it.
    /// </summary>
    none = -1,
    idleWthroughWindow,
    walk,
    run,
    openDoor,
    sleep,
    sit,
    standUp,
    lieDown,
    stairsUp,
    stairsDown,
    jumpOver,
    somethingWithHands,
    leanAndStartFire,
    juggle,
    tipePassOnDoors,
    washHands,
    washFace,
    standWorking,
    brooming,
    grabPlayer,
    stunnedStartBack,
    stunnedStopBack,
    stunnedStartFront,
    stunnedStopFront,
    stunnedStartStand,
    stunnedStopStand
}

public enum DinoAnim
{
    /// <summary>
    /// death is set to 6, so after bitte at 4 the value 5 has no name.
    /// </summary>
    none = -1, idle, walk, run, roar, bitte, death = 6
}
