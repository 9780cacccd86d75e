/*
 * Plays a one-time image slideshow on a UI panel. StartMe activates the panel, gathers the child
 * images and, 2 seconds later, fades in the panel's Image. Each image then flies from a randomly
 * chosen start point to endPosition, pauses, and settles from 1.3 to 1 scale while tilting to a
 * random angle, after which the next image follows. After the last image the container scales up
 * toward 10, the panel is hidden, a watched flag is stored in PlayerPrefs, the HUD and player are
 * restored, audio is stopped and the object is destroyed. The coroutines are chained by name, each
 * one starting the next.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PictureCinematic_v2 : MonoBehaviour
{
    public List<Sprite> loadedImages = new List<Sprite>();

    public RectTransform endPosition;
    public RectTransform endPositionImageContainer;
    public RectTransform endPositionImageContainer2;

    public List<Transform> startPositons = new List<Transform>();
    private Transform imagesContainer;
    /// <summary>
    /// Index of the next image to animate. It advances once per finished image.
    /// </summary>
    public int imageCounter;
    private Image image;
    private List<GameObject> images = new List<GameObject>();

    private float animDuration = 1.7f;
    private float secondAnimDuration = 1f;
    private float shorWaitTimeForNextAnim = 1.0f;
    private float shorWaitTimeForNextImage = 1.0f;
    private float longWaitTime = 3.0f;

    public List<Vector3> rotationList = new List<Vector3>();
    /// <summary>
    /// The last rotationList index picked, so two consecutive images never get the same tilt.
    /// </summary>
    public int previuosIndex = -1;

    private void Awake()
    {
        image = GetComponent<Image>();
        // Hidden immediately so the panel stays invisible until StartMe runs.
        gameObject.SetActive(false);
    }
    public void StartMe()
    {
        gameObject.SetActive(true);

        // The tilt options, in degrees around Z, that ImageRotationAngle picks from.
        rotationList.Add(new Vector3(0,0,8));
        rotationList.Add(new Vector3(0,0,-8));
        rotationList.Add(new Vector3(0,0,0));

        // The children of this container are the slides, shown in child order.
        imagesContainer = transform.Find("container/ImagesContainer");
        GetAllImages();

        Invoke("InvokeCoroutine",2);
    }
    private void InvokeCoroutine()
    {
        StartCoroutine("FadeInPanel");
    }
    private void GetAllImages()
    {
        int numChildren = imagesContainer.childCount;
        for (var i = 0; i < numChildren; ++i)
        {
            GameObject child = imagesContainer.GetChild(i).gameObject;
            images.Add(child);
            child.SetActive(false);
        }
    }

    /// <summary>
    /// Alpha rises linearly from 0 to 1 over animDuration (1.7 s); for example, at 0.85 s it is
    /// 0.5. Lerp clamps t, so the final frame lands exactly on 1.
    /// </summary>
    IEnumerator FadeInPanel()
    {        
        float time = 0f;
        Color color = image.color;
        color.a = 0f;
        image.color = color;

        while (time < animDuration)
        {
            time += Time.deltaTime;
            color.a = Mathf.Lerp(0f, 1f, time / animDuration);
            image.color = color;
            yield return new WaitForEndOfFrame();
        }
        yield return new WaitForSeconds(1.5f);
        StartCoroutine("FadeInEffect");
    }


    IEnumerator FadeInEffect()
    {
        // If imageCounter is already past the last image, the coroutine ends here. With no child
        // images, nothing follows the panel fade.
        if(imageCounter < images.Count)
        {
            images[imageCounter].SetActive(true);
           
            RectTransform imgRect = images[imageCounter].GetComponent<RectTransform>();

            // A random start point is picked for each image, and the same point can repeat.
            int r = Random.Range(0, startPositons.Count);

            imgRect.localPosition = startPositons[r].position;
            Vector3 startPos = imgRect.localPosition;

            // The outer rect moves, while its first child is the visual that gets scaled and
            // rotated.
            RectTransform imgRectInside = imgRect.GetChild(0).GetComponent<RectTransform>();
            imgRectInside.localScale = new Vector2(1.3f, 1.3f);
            Vector2 startScale = imgRectInside.localScale;
            Quaternion startRot = imgRectInside.localRotation;

            Vector3 rotation = ImageRotationAngle();

            float time = 0f;       
            // The yield comes before the step, so each step uses that frame's deltaTime.
            while (time < animDuration)
            {
                yield return new WaitForEndOfFrame();
                time += Time.deltaTime;            
                imgRect.localPosition = Vector3.Lerp(startPos, endPosition.localPosition, time / animDuration);
            }

            yield return new WaitForSeconds(shorWaitTimeForNextAnim);

            time = 0f;          
            while (time <  secondAnimDuration)
            {
                yield return new WaitForEndOfFrame();
                time += Time.deltaTime;        
                imgRectInside.localScale = Vector2.Lerp(startScale, new Vector2(1,1), time / secondAnimDuration);
                imgRectInside.localRotation = Quaternion.Lerp(startRot, Quaternion.Euler(rotation.x, rotation.y, rotation.z), time / secondAnimDuration);
            }

            // Per-image timing is 1.7 s of travel, a 1 s pause, 1 s of settling and a 1 s wait,
            // about 4.7 s before the next image starts.
            imageCounter++;
            if (imageCounter < images.Count)
            {              
                yield return new WaitForSeconds(shorWaitTimeForNextImage);
                StartCoroutine("FadeInEffect");
            }
            else
            {
                yield return new WaitForSeconds(shorWaitTimeForNextImage);
                StartCoroutine("FadeOutEffect");
            }               
        }
    }
    IEnumerator FadeOutEffect()
    {
        float time = 0f;
        Vector3 startScale = imagesContainer.localScale;
        Vector3 startPos = imagesContainer.localPosition;


        // The container grows from its current scale toward 10 over animDuration, before teardown.
        while (time < animDuration)
        {
            yield return new WaitForEndOfFrame();
            time += Time.deltaTime;
            
            imagesContainer.localScale = Vector2.Lerp(startScale, new Vector2(10,10), time / animDuration);        
        }
        this.gameObject.SetActive(false);
        // Marks the cinematic as watched under this PlayerPrefs key before restoring the HUD and
        // player.
        PlayerPrefs.SetInt("ClownCinematicWatched", 1);
        GUIManager.instance.pnlHud.gameObject.SetActive(true);   
        GameManager.instance.player.SetActive(true);
        AudioManager.instance.StopEffect();
        AudioManager.instance.StopCinematik();
        Destroy(this.gameObject);
        // Called after Destroy so that sprites no longer referenced can be released.
        Resources.UnloadUnusedAssets();
        
    }
    /// <summary>
    /// Rerolls until the pick differs from previuosIndex. For example, if the last index was 1, the
    /// result is rotationList[0] or rotationList[2].
    /// </summary>
    private Vector3 ImageRotationAngle()
    {
        bool check = false;
        Vector3 vector = rotationList[0];
        while (!check)
        {
            int roll = Random.Range(0, rotationList.Count);
            if (roll != previuosIndex)
            {
                previuosIndex = roll;
                check = true;
                vector = rotationList[roll];
                break;
            }
        }
        return vector;
    }
}
