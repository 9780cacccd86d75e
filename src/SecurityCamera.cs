/*
 * Runs one security camera. Once the game is running it checks every second whether the player
 * lies within 130 degrees of its forward direction. If a 15-unit ray toward the player first hits
 * something whose root is tagged Player, it raises the alarm through the parent's Obstacle. A
 * trigger contact from an interactable item breaks the camera and ends the scan. The GUIManager's
 * camera-change and effect-change events show or hide its view object and pick one of six TV
 * filters on it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class SecurityCamera : MonoBehaviour
{
    public int idCam;
    public NewTriggersParent[] insideSectors = new NewTriggersParent[2];
    /// <summary>
    /// Holds each sector's meInside as taken when the view turns on. Awake resizes it to
    /// insideSectors only when the first entry is set.
    /// </summary>
    private bool[] insideSectorsFlags = new bool[1];
    private bool isCameraActive;
    private GameManager gManager;
    private Animator anim;
    public bool isDisabled;
    private ParticleSystem particle;
    /// <summary>
    /// Vector3.Angle gives 0 to 180, so only a 50-degree cone straight behind the camera is
    /// skipped.
    /// </summary>
    float checkAngle = 130.0f;
    private Obstacle obstacle;
    private bool initialize;
    private GameObject CamObject;
    [Header("-----FX--------")]
    public MonoBehaviour[] fxs;
    private void Awake()
    {
        if (insideSectors[0] != null)
        {
            insideSectorsFlags = new bool[insideSectors.Length];
            for (int i = 0; i < insideSectors.Length; i++)
            {
                insideSectorsFlags[i] = insideSectors[i].meInside;
            }
        }
        CamObject = transform.parent.Find("CamObject").gameObject;
        CamObject.SetActive(false);
        // Overwrites any inspector values. The order matches FXs, so (int)FXs indexes the filter
        // directly.
        fxs = new MonoBehaviour[6];
        fxs[0] = CamObject.GetComponent<CameraFilterPack_TV_VHS>();
        fxs[1] = CamObject.GetComponent<CameraFilterPack_TV_Vcr>();
        fxs[2] = CamObject.GetComponent<CameraFilterPack_TV_50>();
        fxs[3] = CamObject.GetComponent<CameraFilterPack_TV_80>();
        fxs[4] = CamObject.GetComponent<CameraFilterPack_Noise_TV>();
        fxs[5] = CamObject.GetComponent<CameraFilterPack_TV_Noise>();
    }
    void Start()
    {
        obstacle = transform.parent.GetComponent<Obstacle>();
        if (gManager == null)
        {
            gManager = GameManager.instance;
        }
        GameManager.instance.guiManager.onCameraChange += ActivateDeactivate;
        GameManager.instance.guiManager.onFXChange += EffectChange;
    }
    /// <summary>
    /// OnEnable runs before Start, so the references are fetched here. Stopping first leaves a
    /// single scan running after each re-enable.
    /// </summary>
    void OnEnable()
    {
        if (!initialize)
        {
            GetReference();
        }
        StopCoroutine("CameraScan");
        StartCoroutine("CameraScan");

    }
    void GetReference()
    {
        if (gManager == null)
        {
            gManager = GameManager.instance;
        }
        if (anim == null)
        {
            anim = GetComponent<Animator>();
        }
        if (particle == null)
        {
            particle = transform.parent.Find("Sparks Subtle").GetComponent<ParticleSystem>();
        }

        initialize = true;
    }

    IEnumerator CameraScan()
    {
        while (!gManager.gameIsRuning)
        {
            yield return null;
        }
        while (gManager.gameIsRuning && !isDisabled)
        {
            // The wait comes before each check, so the first check happens one second after
            // scanning starts.
            yield return new WaitForSeconds(1.0f);
            Vector3 dir = gManager.player.transform.position - transform.position;
            float angle = Vector3.Angle(dir, transform.forward);
            if (angle < checkAngle)
            {
                RaycastHit hit;
                if (Physics.Raycast(transform.position, dir, out hit, 15.0f))
                {
                    Debug.DrawLine(transform.position, hit.transform.position, Color.red);
                    // Checks the root's tag, so a hit on any child collider of the player counts.
                    if (hit.transform.root.tag == "Player")
                    {
                        obstacle.CallAllarmCome();
                    }
                }
            }
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.root.GetComponent<InteractableItem>())
        {
            anim.SetBool("isBroken", true);
            isDisabled = true;
            particle.Play();
        }
    }
    /// <summary>
    /// Every camera receives each change. The chosen id shows its view and turns its sectors on.
    /// Any other camera that is still active hides its view. On switch-off, only sectors that were
    /// not inside when the view opened are turned off again.
    /// </summary>
    public void ActivateDeactivate(int id, bool flag)
    {
        if (id == idCam)
        {
            CamObject.SetActive(flag);

            if (flag)
            {
                for (int i = 0; i < insideSectors.Length; i++)
                {
                    insideSectorsFlags[i] = insideSectors[i].meInside;
                    GameManager.instance.newAllModels.SetOnOffForCam(insideSectors[i], true);
                }
                isCameraActive = flag;
            }
            else
            {
                for (int i = 0; i < insideSectors.Length; i++)
                {
                    if (!insideSectorsFlags[i])
                        GameManager.instance.newAllModels.SetOnOffForCam(insideSectors[i], false);
                }
                isCameraActive = flag;
            }
        }
        else
        {
            if (isCameraActive)
            {
                isCameraActive = false;
                CamObject.SetActive(false);
                for (int i = 0; i < insideSectors.Length; i++)
                {
                    if (!insideSectorsFlags[i])
                        GameManager.instance.newAllModels.SetOnOffForCam(insideSectors[i], false);
                }
            }
        }
    }

    void EffectChange(int cam, FXs whatEffect)
    {

        if (cam == idCam)
        {
            int effectIndex = (int)whatEffect;

            //TV_VHS, - 0
            //TV_VCR, - 1
            //    TV_50,   - 2
            //    TV_80, - 3
            //    Noise_TV,- 4
            //    TV_Noise - 5
            for (int i = 0; i < fxs.Length; i++)
            {
                fxs[i].enabled = false;
            }
            // Every filter is turned off first, then one is turned on. For example, FXs.TV_80 is
            // 3, which enables the TV_80 filter.
            fxs[effectIndex].enabled = true;
        }
    }
}
