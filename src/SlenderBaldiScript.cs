/*
 * Chases the player with a NavMeshAgent, stands still while on screen or stunned, and now and then
 * teleports to a distant hallway. LateUpdate sets Visible from the renderer, and FixedUpdate and
 * Update read it, so their logic uses the visibility computed at the end of the previous frame.
 * Update runs the teleport and stun countdowns. The public Flashed method starts a stun.
 */
using UnityEngine;
using UnityEngine.AI;

public class SlenderBaldiScript : MonoBehaviour
{
    public bool Visible;
    public bool Stunning;
    public float StunTimer;
    public float coolDown;
    public float TeleportTimer;
    public float TeleportCool;
    public float currentSpeed;
    public float currentSlowSpeed;
    public AudioSource staticSound;
    public Renderer SlenderBaldiRenderer;
    public SpriteRenderer spriteImage;
    public Sprite Normal;
    public Sprite Stunned;
    public Transform wanderTarget;
    public Transform player;
    public AILocationSelectorScript wanderer;
    public FloodEvent FloodEvent;
    public GameControllerScript gc;
    private NavMeshAgent agent;
    public Animator Static;
    public AudioSource audioDevice;
    public AudioClip SB_Teleport;

    // Start is called before the first frame update
    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
        audioDevice = GetComponent<AudioSource>();
        TeleportTimer = Random.Range(60f, 120f);
        TargetPlayer();
        currentSpeed = 12f;
        currentSlowSpeed = 8f;
    }

    // Update is called once per frame
    void Update()
    {
        // The countdown pauses unless he is more than 40 units from the player, off screen, not
        // stunned and past the post-teleport cooldown; a draw of 90 s needs 90 s spent in that
        // state.
        if ((transform.position - player.position).magnitude > 40 && Visible == false && TeleportTimer > 0 && TeleportCool <= 0 && Stunning == false)
        {
            TeleportTimer -= 1f * Time.deltaTime;
        }
        if(coolDown > 0)
        {
            coolDown -= 1f * Time.deltaTime;
        }
        if(TeleportTimer <= 0 && TeleportCool <= 0)
        {
            Teleport();
            audioDevice.PlayOneShot(SB_Teleport);
            Static.SetTrigger("Static");
            // Teleport has already redrawn TeleportTimer, and this 30-second cooldown blocks both
            // this branch and the countdown until it expires.
            TeleportCool = 30f;
        }
        if(TeleportCool > 0)
        {
            TeleportCool -= 1f * Time.deltaTime;
        }
        if (StunTimer > 0)
        {
            StunTimer -= 1f * Time.deltaTime;
        }
        // Stunning is derived from StunTimer each frame, so Flashed only needs to set the timer.
        if(StunTimer > 0)
        {
            spriteImage.sprite = Stunned;
            Stunning = true;
        }
        else if(StunTimer <= 0)
        {
            spriteImage.sprite = Normal;
            Stunning = false;
        }
        if(staticSound.isPlaying && Time.timeScale == 0f)
        {
            staticSound.Pause();
        }
        else if(Time.timeScale > 0f)
        {
             staticSound.UnPause();
        }
    }

    private void FixedUpdate()
    {
        if (!Stunning)
        {
            TargetPlayer();
        }
        // He stands still while on screen or stunned. The slower speed, 8 instead of 12, applies
        // while the flood event has started.
        if (Visible == false && StunTimer <= 0)
        {
            if (FloodEvent.started)
            {
                agent.speed = currentSlowSpeed;
            }
            else if (!FloodEvent.started)
            {
                agent.speed = currentSpeed;
            }
        }
        else
        {
            agent.speed = 0;
        }
    }

    private void LateUpdate()
    {
        // isVisible is true when any camera renders him, not only when the player has line of
        // sight; the distance check only excludes sitting exactly on the player's position.
        if ((transform.position - player.position).magnitude > 0.0 && SlenderBaldiRenderer.isVisible)
        {
            Visible = true;
        }
        else
            Visible = false;
    }

    void TargetPlayer()
    {
        agent.SetDestination(player.position);
        coolDown = 1f;
    }
    void Teleport()
    {
        TeleportTimer = Random.Range(60f, 120f);
        wanderer.GetNewTargetHallway();
        agent.Warp(wanderTarget.position);
        // Keeps picking hallway targets until the warp lands at least 50 units from the player.
        while ((transform.position - player.position).magnitude < 50)
        {
            wanderer.GetNewTargetHallway();
            agent.Warp(wanderTarget.position);
        }
    }
    public void Flashed()
    {
            RaycastHit hit;
            Vector3 direction = player.position - transform.position;
            if (Physics.Raycast(transform.position + Vector3.up * 2f, direction, out hit, Mathf.Infinity, 3, QueryTriggerInteraction.Ignore))
            {
                if (hit.transform.tag == "Player")
                {
                    // A stun needs a clear ray to the player, a distance of at most 100, being on
                    // screen and not already stunned; it then lasts 30 to 40 seconds.
                    if ((transform.position - player.position).magnitude <= 100f && Stunning == false && Visible == true)
                    {
                        StunTimer = Random.Range(30f, 40f);
                    }
                }
            }
    }
}
