/*
 * Lets an interactable ring a bell: DingDong plays the InteractableItem's sound once and calls
 * GameManager.MustComeAlertMe with the configured sector and destination object. Start finds or
 * adds an AudioSource, loads the clip and keeps the volume in step with the sound-effects setting.
 */
using UnityEngine;

public class Doorbeall : MonoBehaviour
{
    public Sektor sektor;
    public GameObject destObj;
	
    AudioSource source;
    AudioClip soundOnInteract;

    // Use this for initialization
    void Start()
    {
		source = GetComponent<AudioSource>();
		
		if(source == null) {
			source = gameObject.AddComponent<AudioSource>();
		}
		
		if(source != null) {
			// Requires an InteractableItem on the same object.
			soundOnInteract = gameObject.GetComponent<InteractableItem> () .soundOnInteract;
			if(soundOnInteract != null) {
				source.clip = soundOnInteract;
			}
			
			if(PlayerPrefs.HasKey("SoundFX"))
				SoundEffectsVolumeChanged(PlayerPrefs.GetFloat("SoundFX"));
			else {
				// The volume defaults to 0.5 when no SoundFX preference is saved.
				SoundEffectsVolumeChanged(0.5f);
			}
			
			AudioManager.instance.onSoundFXChanged += SoundEffectsVolumeChanged;
		}
    }

    void SoundEffectsVolumeChanged(float soundFX)
    {
        source.volume = soundFX;
    }


    public void DingDong()
    {
        if(soundOnInteract != null)
		    source.PlayOneShot(soundOnInteract);

        GameManager.instance.MustComeAlertMe(sektor, destObj);
    }
}
