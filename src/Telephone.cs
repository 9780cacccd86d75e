/*
 * A telephone whose light, the renderer on its first child, marks an unheard message.
 * PlaySecretary plays the next clip in the telephoneAudioNames rotation and switches the light
 * off. The light comes back on at Start and whenever GameManager raises onRestartCounterChanged;
 * each time, GameManager.listenLastMessage is also cleared.
 */
using System.Collections.Generic;
using UnityEngine;

public class Telephone : MonoBehaviour
{
    private GameManager gManager;
    private AudioManager audioManager;
  
    public bool showLight;
    private MeshRenderer renderer;
    public List<string> telephoneAudioNames = new List<string>();

    /// <summary>
    /// Counts plays. Its remainder modulo 4 picks the clip, so after the fourth message the
    /// sequence starts again from the first.
    /// </summary>
    private int currentAudioCounter = 0;
    private void Start()
    {
        gManager = GameManager.instance;
        audioManager = FindObjectOfType<AudioManager>();    

        TelephoneLight();
        gManager.onRestartCounterChanged += TelephoneLight;
    }
    private void TelephoneLight()
    {
        showLight = true;
        renderer = this.gameObject.transform.GetChild(0).GetComponent<MeshRenderer>();
        renderer.enabled = true;

        GameManager.instance.listenLastMessage = false;
    }
    public void PlaySecretary()
    {
        // Looks the managers up again in case Start has not assigned them yet.
        if (gManager == null || audioManager == null)
        {
            gManager = GameManager.instance;
            audioManager = FindObjectOfType<AudioManager>();
        }
        // Plays at most once per lit phase. Further calls do nothing until TelephoneLight turns
        // the light back on.
        if (showLight)
        {
            showLight = false;
            renderer.enabled = false;
            Debug.LogError("Remove shader from telephone gumb");
            GameManager.instance.listenLastMessage = true;
            // Example: on the fifth play the counter is 4, and 4 % 4 = 0 selects the first clip.
            // telephoneAudioNames needs at least four entries.
            switch (currentAudioCounter % 4)
            {
                case 0:                    
                    audioManager.PlayTelephoneEffect(telephoneAudioNames[0]);
                    break;
                case 1:
                    audioManager.PlayTelephoneEffect(telephoneAudioNames[1]);
                    break;
                case 2:
                    audioManager.PlayTelephoneEffect(telephoneAudioNames[2]);
                    break;
                case 3:
                    audioManager.PlayTelephoneEffect(telephoneAudioNames[3]);
                    break;
                case 4:
                    audioManager.PlayTelephoneEffect(telephoneAudioNames[3]);
                    break;                    
                default:
                    break;
            }
            currentAudioCounter++;
        }
    }
}
