using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The scene's hub: holds the managers, the player and its cameras, and runs restarts, alarms,
/// the enemy's spawn and the item in the player's hand. Other scripts reach it through instance,
/// set in Awake, so it must wake before them.
/// </summary>
public class GameManager : MonoBehaviour
{
    public static GameManager instance;

    public NewAllModels newAllModels;
    public GUIManager guiManager;
    public GameObject player;
    public Camera myCamera;
    public Camera itemCamera;
    /// <summary>
    /// true while the player is controlled, false while the RC car is.
    /// </summary>
    public bool playerOrRc = true;
    public bool gameIsRuning;
    public CinematicTrigger cinematicTrigger;
    public bool listenLastMessage;
    public int leftLives;
    /// <summary>
    /// The scene's enemy, inactive until SpawnClown.
    /// </summary>
    public BotClown clown;
    /// <summary>
    /// The item in the player's hand, or null.
    /// </summary>
    public InteractableItem currentItem;

    public delegate void OnRestartCounterChanged();
    public event OnRestartCounterChanged onRestartCounterChanged;
    private Vector3 startPosition;
    private Quaternion startRotation;

    private void Awake()
    {
        instance = this;
    }

    private void Start()
    {
        gameIsRuning = true;
        startPosition = player.transform.position;
        startRotation = player.transform.rotation;
        StartCoroutine("RecordStartZones");
    }

    /// <summary>
    /// The zones the player starts in report their trigger contacts in the first frame, so they
    /// are recorded after it.
    /// </summary>
    IEnumerator RecordStartZones()
    {
        yield return null;
        newAllModels.InitialPlayerPosition();
    }

    /// <summary>
    /// Tells the listeners of the restart to reset themselves, restores the start zones and puts the
    /// player back where it started.
    /// </summary>
    public void RestartPlayer()
    {
        if (onRestartCounterChanged != null)
        {
            onRestartCounterChanged();
        }
        newAllModels.RestartPlayer();
        player.transform.SetPositionAndRotation(startPosition, startRotation);
    }

    /// <summary>
    /// The scene's Sektor whose rooms hold room, or null.
    /// </summary>
    public Sektor GetSektorForRoom(Room room)
    {
        foreach (Sektor sektor in FindObjectsOfType<Sektor>())
        {
            if (sektor.rooms.Contains(room))
            {
                return sektor;
            }
        }
        return null;
    }

    /// <summary>
    /// Sends the spawned clown to alertObject. Before the spawn the alarm is only logged.
    /// </summary>
    public void MustComeAlertMe(Sektor sektor, GameObject alertObject)
    {
        if (clown != null && clown.gameObject.activeInHierarchy)
        {
            clown.Alarm(sektor, alertObject);
        }
        else
        {
            Debug.Log("Alarm with no clown spawned: " + alertObject.name);
        }
    }

    public void SpawnClown()
    {
        clown.gameObject.SetActive(true);
    }

    /// <summary>
    /// Throws the item in hand along the camera's view with force. With nothing in hand nothing
    /// happens.
    /// </summary>
    public void DropCurrentItem(float force)
    {
        if (currentItem == null)
        {
            return;
        }
        currentItem.transform.parent = null;
        Rigidbody body = currentItem.GetComponent<Rigidbody>();
        body.isKinematic = false;
        body.useGravity = true;
        body.AddForce(myCamera.transform.forward * force);
        currentItem = null;
    }
}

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
