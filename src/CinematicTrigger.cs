/*
 * Starts a one-time intro cinematic, either a PlayableDirector video or a picture sequence, found
 * by cinematicName under CinematicContainer. Start registers the component with GameManager, hides
 * its own object and runs CinematikPlay, which checks PlayerPrefs flags first. For videos,
 * PlayCinematic hides the HUD and player. TurnCinematicOff runs when the director stops: it
 * restores them, marks the intro watched, spawns the clown and resets the background music.
 */
using UnityEngine;
using UnityEngine.Playables;

public class CinematicTrigger : MonoBehaviour
{
    public enum CinematicType
    {
        video,
        picture
    }
    public CinematicType cinematicType;
    public string cinematicName = "Intro";

    GameObject cinematicParent;
    PlayableDirector director;
    bool intro = true;

    void Start()
    {
        GameManager.instance.cinematicTrigger = this;
        cinematicParent = GameObject.Find("CinematicContainer");
        gameObject.SetActive(false);
        CinematikPlay();
    }

    public void CinematikPlay()
    {
        // GetInt gives 0 for a missing key, so either flag at 1 blocks both cinematic types. A key
        // that is present with any other value still blocks its own type through the HasKey checks
        // below.
        if (PlayerPrefs.GetInt("IntroCinematicWatched") == 1) { return; }
        if (PlayerPrefs.GetInt("ClownCinematicWatched") == 1) { return; }
        switch (cinematicType)
        {
            case CinematicType.video:
                if (!PlayerPrefs.HasKey("IntroCinematicWatched"))
                {
                    AudioManager.instance.ChangeBackgroundSound("HELLO IT Level theme (outdoors)");
                    this.PlayCinematic();
                }
                break;
            case CinematicType.picture:
                if (!PlayerPrefs.HasKey("ClownCinematicWatched"))
                {
                    HideHudAndPlayer();
                    cinematicParent.transform.Find(cinematicName).GetComponent<PictureCinematic_v2>().StartMe();
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Plays the director named cinematicName under CinematicContainer with the HUD and the
    /// player hidden; TurnCinematicOff brings them back when it stops.
    /// </summary>
    public void PlayCinematic()
    {
        director = cinematicParent.transform.Find(cinematicName).GetComponent<PlayableDirector>();
        // Removing before adding keeps exactly one subscription when PlayCinematic runs again on
        // the same director, so TurnCinematicOff fires once per stop.
        director.stopped -= DirectorStopped;
        director.stopped += DirectorStopped;
        HideHudAndPlayer();
        director.gameObject.SetActive(true);
        director.Play();
    }

    void DirectorStopped(PlayableDirector stoppedDirector)
    {
        TurnCinematicOff();
    }

    void HideHudAndPlayer()
    {
        GUIManager.instance.pnlHud.gameObject.SetActive(false);
        GameManager.instance.player.SetActive(false);
    }

    void TurnCinematicOff()
    {
        intro = false;
        GUIManager.instance.pnlHud.gameObject.SetActive(true);
        GameManager.instance.player.SetActive(true);
        director.gameObject.SetActive(false);
        // Written only here, so after the first video stops CinematikPlay returns early on every
        // later Start.
        PlayerPrefs.SetInt("IntroCinematicWatched", 1);
        GameManager.instance.SpawnClown();
        AudioManager.instance.StopBackgroundMusic();
        AudioManager.instance.ChangeBackgroundSound("HELLO IT Level theme (outdoors)");
    }
}
