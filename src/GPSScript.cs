/*
 * Shows thirteen character label objects for a limited time after ActivateGPS is called. Update
 * counts the timer down and plays a sound and clears Activated when it runs out. FixedUpdate
 * mirrors Activated onto every label, turning them all on or all off.
 */
using UnityEngine;

public class GPSScript : MonoBehaviour
{
    /// <summary>
    /// Seconds left before the labels hide; only counted down while Activated is true.
    /// </summary>
    public float ActiveTimer;
    public bool Activated;

    public GameObject BaldiText, PlaytimeText, PrincipalText, GottaSweepText, ItsABullyText, ArtsAndCrafterText, FirstPrizeText, TwoHeadedBaldiText, MariiText, GifttanyText, SlenderBaldiText, WilsonText, PlandyText;

    public AudioSource audioDevice;

    public AudioClip aud_activated, aud_deactivated;
    
    // Start is called before the first frame update
    void Start()
    {
        audioDevice = GetComponent<AudioSource>();
        Activated = false;
    }

    // Update is called once per frame
    void Update()
    {

        if(ActiveTimer > 0f && Activated == true){
            ActiveTimer -= 1 * Time.deltaTime;
        }
        // Setting Activated to false here means the deactivation sound plays once, not every frame
        // after the timer runs out.
        if(ActiveTimer <= 0f && Activated == true){
            audioDevice.PlayOneShot(aud_deactivated);
            Activated = false;
        }
    }
    /// <summary>
    /// Runs on the physics step, so labels can lag Activated by up to one fixed step. Each label is
    /// set on every step, not only when the flag changes.
    /// </summary>
    void FixedUpdate(){
        if(Activated == true){
            BaldiText.SetActive(true);
            PlaytimeText.SetActive(true);
            PrincipalText.SetActive(true);
            GottaSweepText.SetActive(true);
            ItsABullyText.SetActive(true);
            ArtsAndCrafterText.SetActive(true);
            FirstPrizeText.SetActive(true);
            TwoHeadedBaldiText.SetActive(true);
            MariiText.SetActive(true);
            GifttanyText.SetActive(true);
            SlenderBaldiText.SetActive(true);
            WilsonText.SetActive(true);
            PlandyText.SetActive(true);
        }
        else if(Activated == false){
            BaldiText.SetActive(false);
            PlaytimeText.SetActive(false);
            PrincipalText.SetActive(false);
            GottaSweepText.SetActive(false);
            ItsABullyText.SetActive(false);
            ArtsAndCrafterText.SetActive(false);
            FirstPrizeText.SetActive(false);
            TwoHeadedBaldiText.SetActive(false);
            MariiText.SetActive(false);
            GifttanyText.SetActive(false);
            SlenderBaldiText.SetActive(false);
            WilsonText.SetActive(false);
            PlandyText.SetActive(false);
        }
    }
    /// <summary>
    /// Calling this while already active resets the timer to a full 60 seconds and replays the
    /// activation sound. For example, with 10 s left, a call brings it back to 60 s.
    /// </summary>
    public void ActivateGPS() {
        Activated = true;
        ActiveTimer = 60f;
        audioDevice.PlayOneShot(aud_activated);
    }
}
