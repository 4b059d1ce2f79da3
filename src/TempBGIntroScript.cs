/*
 * Plays an elevator-opening intro and then loads the School scene. After a 2-second wait it plays
 * the sound and triggers the Intro animation once, guarded by Played, and it loads the scene 2
 * seconds later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TempBGIntroScript : MonoBehaviour
{
    public float waitTime;
    public float EnterTime;
    public bool Played;
    public Animator TempBG;
    public AudioSource audioDevice;
    public AudioClip aud_ElvOpen;

    // Start is called before the first frame update
    void Start()
    {
        audioDevice = GetComponent<AudioSource>();
        waitTime = 2f;
        EnterTime = 2f;
        Played = false;
    }

    // Update is called once per frame
    void Update()
    {
        if(waitTime > 0 && Played == false)
        {
            waitTime -= 1f * Time.deltaTime;
        }
        if(waitTime <= 0 && Played == false)
        {
            audioDevice.PlayOneShot(aud_ElvOpen);
            TempBG.SetTrigger("Intro");
            // Setting Played stops the sound and trigger from repeating and starts the second
            // timer.
            Played = true;
        }
        if(EnterTime > 0 && Played == true)
        {
            EnterTime -= 1f * Time.deltaTime;
        }
        if(EnterTime <= 0 && Played == true)
        {
            SceneManager.LoadScene("School");
        }
    }
}
