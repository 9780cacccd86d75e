using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public enum InteractableItemType
{
    Toggle, Pickup, Show, Put, Hide, Break, Boom, Crow, RCJoystick
}

public enum SteeringType { Mobile, Keyboard, AutoPilot }

public enum TestCinematicHelperType
{
    Intro, Picture
}

public enum ItemType
{
    Throwable,
    Flashlight,
    None,
    Gun,
    RcController
}

public enum VehicleType
{
    Car, Truck, Tractor, Harvester, CaneHarvestingMachine, WoodWork
}

/// <summary>
/// The values start at 1, so casting to int gives 1 or 2, not 0 or 1.
/// </summary>
public enum Hardnes
{
    Normal = 1, Hard = 2
}

public enum GameState
{
    none,
    inGame,
    fromGameTimer,
    fromFiveLives
}


public enum MovingObjectType { Position, Rotation }

public enum CanGoInFunction { none, seePlayer, resetInChase, stayAndDelay, stayAndDelayStreet }

public enum StateOfClown { inPoint, inMove, inChase, inDoor, inAlarm, inChaseDontSee, inStunned }

public enum Enviroment { outside, inside }

public enum Room
{
    Zero_Kitchen, Zero_LivingRoom,
    Zero_Garadge, Zero_Toilet,
    Zero_Hallway, Zero_Room,
    One_RoomToys, One_RoomRoses, One_RoomParents, One_Toilet, One_Hallway, One_cabinet,
    Two_RoomHooks, Two_RoomMasks, Base_BoilerRoom, Base_Hallway,
    /// <summary>
    /// none is last, so inserting rooms before it changes its numeric value.
    /// </summary>
    Outside_Garadge, Outside_OpositeGaradge, Outside_All, Two_Hallway, none
}

public enum BotType
{
    Clown, Dino, Maid, Reeper
}
public enum InAppType { None, Timer, Map, Ads }

public enum WindowIndex
{
    AllItems,
    AddNewItem,
    EditItem
}

/// <summary>
/// The order must match the fxs array filled in SecurityCamera.Awake, because the value is used as
/// an index there.
/// </summary>
public enum FXs
{
    TV_VHS, TV_VCR, TV_50, TV_80, Noise_TV, TV_Noise
}

public enum OffMeshLinkMoveMethod
{
    Teleport, NormalSpeed, Parabola, Curve
}

public enum PlayerPrefsData
{
    lastPlayed, slenderman, goatBasemant, shadowPeople
}

public enum StartingPosition { topLeft, topRight }
