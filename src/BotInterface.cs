/*
 * Contract for a bot: reset, agent toggling, stepping through a Sektor's points under a Routine,
 * and reacting to hiding, throwables, doors, blocked areas and ground death.
 */
using UnityEngine;

public interface BotInterface
{
    /// <summary>
    /// Raised with the new Ground, per the ClownChangedWalkingSound delegate.
    /// </summary>
    event ClownChangedWalkingSound onClownChangedWalkingSound;
    void ResetMe();
    void EnableDisableAgent(bool flag);
    Vector3 GetEyesPosition();
    Sektor CurrentSektor { get; set; }
    int CurrentPoint { get; set; }
    void SetNextPointToGo();
    Routine CurrentRoutine { get; set; }
    Transform MyTransform { get; set; }
    void EnteredPoint(int point);
    void PlayerEnteredSector();
    void HideUnhide(bool inHiding);
    GameObject BreakNearest { get; set; }
    GameObject BreakNearestOld { get; set; }
    GameObject MeGameObject { get; set; }
    ClownSideCollides SideCollides { get; set; }
    InteractableItem Window { get; set; }

    void HitByThrowable();
    NotAccesible NotAccesible { get; set; }
    NotAccesible NotAccesibleJump { get; set; }
    void AddOnStreetNotAccesible(NotAccesible notAcc);
    void RemoveOnStreetNotAccesible(NotAccesible notAcc);
    void StopAndOpenDoor(Connector conn);
    void GroundDeath();
    void ResetSamePoint();
}
