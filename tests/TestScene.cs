using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;
using Xunit;

// The engine stand-in is one static world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds a scene the way a scene file holds it: built inactive, the fields set, then activated.
/// It holds the managers, the HUD and the player with its cameras; each test adds its own parts.
/// </summary>
public class TestScene
{
    public readonly GameObject root;
    public readonly GameManager game;
    public readonly NewAllModels models;
    public readonly GUIManager gui;
    public readonly AudioManager audio;
    public readonly GameObject player;

    public TestScene(params string[] clipNames)
    {
        Host.Reset();
        PlayerPrefs.DeleteAll();
        root = new GameObject("Scene");
        root.SetActive(false);
        game = Add<GameManager>("GameManager");
        models = game.newAllModels = game.gameObject.AddComponent<NewAllModels>();
        gui = game.guiManager = Add<GUIManager>("GUI");
        gui.btnUse = Add<Button>("btnUse", gui.gameObject);
        gui.btnBackFromKeyHole = Add<Button>("btnBackFromKeyHole", gui.gameObject);
        gui.btnBackFromKeyHole.gameObject.SetActive(false);
        gui.pnlHud = Obj("pnlHud", gui.gameObject);
        gui.pnlFade = Add<Image>("pnlFade", gui.gameObject);
        gui.txtFade = Add<Text>("txtFade", gui.gameObject);
        gui.txtGlobalMessage = Add<Text>("txtGlobalMessage", gui.gameObject);
        audio = Add<AudioManager>("Audio");
        foreach (string clipName in clipNames)
        {
            audio.clips.Add(AudioClip.Create(clipName, 1, 1, 44100, false));
        }
        player = game.player = Obj("Player");
        player.tag = "Player";
        player.AddComponent<BoxCollider>();
        player.AddComponent<FirstPersonController>();
        player.AddComponent<PlayerHelper>();
        game.myCamera = Add<Camera>("MainCamera", player);
        game.itemCamera = Add<Camera>("ItemCamera", player);
    }

    public GameObject Obj(string name, GameObject parent = null)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = (parent ?? root).transform;
        return go;
    }

    public T Add<T>(string name, GameObject parent = null) where T : Component
    {
        return Obj(name, parent).AddComponent<T>();
    }

    /// <summary>
    /// A zone with one trigger volume, naming the models it keeps alive.
    /// </summary>
    public NewTriggersParent Zone(string name, params string[] modelNames)
    {
        NewTriggersParent zone = Add<NewTriggersParent>(name);
        zone.aliveWhenIn = new System.Collections.Generic.List<string>(modelNames);
        Add<NewTriggers>("Volume", zone.gameObject).gameObject.AddComponent<BoxCollider>().isTrigger = true;
        return zone;
    }

    public GameObject Model(string name)
    {
        return Add<NewTriggObject>(name).gameObject;
    }

    /// <summary>
    /// Activates the scene; its objects then stand at the root, as a scene file's do.
    /// </summary>
    public void Activate()
    {
        root.SetActive(true);
        while (root.transform.childCount > 0)
        {
            root.transform.GetChild(0).parent = null;
        }
    }

    /// <summary>
    /// The host's trigger contact: who (its collider) enters or leaves the object's volume.
    /// </summary>
    public static void Enter(Component volume, GameObject who, bool enter = true)
    {
        volume.gameObject.SendMessage(enter ? "OnTriggerEnter" : "OnTriggerExit", who.GetComponent<Collider>());
    }

    public static void Volume(NewTriggersParent zone, GameObject who, bool enter = true)
    {
        Enter(zone.transform.Find("Volume"), who, enter);
    }
}
