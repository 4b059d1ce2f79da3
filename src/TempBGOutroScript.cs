/*
 * Runs a three-stage outro in which each stage is gated by the flag the one before it sets. After
 * 0.833 s it plays the elevator-close sound and animation, 0.35 s later it triggers a fade, and
 * 0.917 s after that it activates Options. Each stage fires once because its own flag is set when
 * it fires.
 */
using UnityEngine;

public class TempBGOutroScript : MonoBehaviour
{
    public float waitTime;
    public float FadeTime;
    public float OptionShownTimer;
    public bool Played;
    public bool Faded;
    public bool OptionShowned;
    public Animator TempBG;
    public Animator Fade;
    public GameObject Options;
    public AudioSource audioDevice;
    public AudioClip aud_ElvClose;

    // Start is called before the first frame update
    void Start()
    {
        // Restores normal time, since the countdowns use Time.deltaTime and would stall if the
        // scene were entered with time paused.
        Time.timeScale = 1f;
        audioDevice = GetComponent<AudioSource>();
        waitTime = 0.833f;
        FadeTime = 0.35f;
        OptionShownTimer = 0.917f;
        Played = false;
        Faded = false;
        OptionShowned = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (waitTime > 0 && Played == false)
        {
            waitTime -= 1f * Time.deltaTime;
        }
        if (waitTime <= 0 && Played == false)
        {
            audioDevice.PlayOneShot(aud_ElvClose);
            TempBG.SetTrigger("OutroElvClose");
            Played = true;
        }
        if (FadeTime > 0 && Played == true && Faded == false)
        {
            FadeTime -= 1f * Time.deltaTime;
        }
        if (FadeTime <= 0 && Played == true && Faded == false)
        {
            Fade.SetTrigger("FadeIn");
            Faded = true;
        }
        if (OptionShownTimer > 0 && Played == true && Faded == true && OptionShowned == false)
        {
            OptionShownTimer -= 1f * Time.deltaTime;
        }
        if (OptionShownTimer <= 0 && Played == true && Faded == true && OptionShowned == false)
        {
            Options.SetActive(true);
            OptionShowned = true;
        }
    }
}
