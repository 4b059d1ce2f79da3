/*
 * Moves a UI image into view while Active is true, and clears Active after 45 s. It also mirrors
 * Baldi.ColyderpStage (1–4) into the Stage animator. The four StageNAnim flags record which
 * trigger fired last, so each trigger fires once per stage change.
 */
using UnityEngine;
using UnityEngine.UI;

public class ColyderpDollScript : MonoBehaviour
{

    public RectTransform image;
    public bool Active;
    public bool Stage1Anim;
    public bool Stage2Anim;
    public bool Stage3Anim;
    public bool Stage4Anim;
    public Animator Stage;
    public float ActiveTimer;
    public BaldiScript Baldi;
    // Use this for initialization
    void Start()
    {
        Stage.SetTrigger("Stage1");
        ActiveTimer = 45f;
        Active = false;
        Stage1Anim = false;
        Stage2Anim = false;
        Stage3Anim = false;
        Stage4Anim = false;
    }

    // Update is called once per frame
    void Update()
    {
        // The timer only runs while Active; on expiry it returns to 45 s, ready for the next
        // activation.
        if (ActiveTimer > 0 && Active == true)
        {
            ActiveTimer -= Time.deltaTime;
        }

        if (ActiveTimer <= 0 && Active == true)
        {
            ActiveTimer = 45f;
            Active = false;
        }

        if (Active == true)
        {
            // anchoredPosition is a Vector2, so the z of 0 is dropped; y 81.9 is the shown spot
            // and y -200 the hidden one.
            image.anchoredPosition = new Vector3(-76.6f, 81.9f, 0);
        }
        else if (Active == false)
        {
            image.anchoredPosition = new Vector3(-76.6f, -200, 0);
        }

        // Setting the matching flag and clearing the rest lets a return to an earlier stage fire
        // again: 1→2→1 fires Stage1, Stage2, Stage1.
        if (Baldi.ColyderpStage == 1f & Stage1Anim == false)
        {
            Stage.SetTrigger("Stage1");
            Stage1Anim = true;
            Stage2Anim = false;
            Stage3Anim = false;
            Stage4Anim = false;
        }
        else if (Baldi.ColyderpStage == 2f & Stage2Anim == false)
        {
            Stage.SetTrigger("Stage2");
            Stage1Anim = false;
            Stage2Anim = true;
            Stage3Anim = false;
            Stage4Anim = false;
        }
        else if (Baldi.ColyderpStage == 3f & Stage3Anim == false)
        {
            Stage.SetTrigger("Stage3");
            Stage1Anim = false;
            Stage2Anim = false;
            Stage3Anim = true;
            Stage4Anim = false;
        }
        else if (Baldi.ColyderpStage == 4f & Stage4Anim == false)
        {
            Stage.SetTrigger("Stage4");
            Stage1Anim = false;
            Stage2Anim = false;
            Stage3Anim = false;
            Stage4Anim = true;
        }
    }
}
