/*
 * Drives a NavMesh character that wanders hallways and hands boxes to the player on contact. One
 * 0–100 roll per box decides between a random item and an empty box. After each box, a 30 second
 * cooldown runs only while the player is over 100 units away. The sprite shows whether a gift is
 * ready. Speed drops during the flood, and during the party she heads to a fixed spot instead of
 * wandering.
 */
using UnityEngine;
using UnityEngine.AI;

public class GifttanyScript : MonoBehaviour
{
    /// <summary>
    /// Indexed by a roll of 0 or 1, so it needs at least two clips.
    /// </summary>
    public AudioClip[] audGreeting = new AudioClip[2];
    public float coolDown;
    public float giveCool;
    public float giveChance;
    public bool CanCollect;
    public bool EmptyBox;
    public AILocationSelectorScript wanderer;
    public Transform wanderTarget, player, GifttanyStandPlace;
    public SpriteRenderer spriteImage;
    public Sprite NoGift, WithGift, Sad;
    public FloodEvent FloodEvent;
    public PartyEvent PartyEvent;
    public GameControllerScript gc;

    NavMeshAgent agent;

    //Audio variables
    public AudioSource audioDevice, quietAudioDevice;
    public AudioClip audEmptyBox, audHumbling;

    // Start is called before the first frame update
    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
        audioDevice = GetComponent<AudioSource>();
        // Rolled here and after each box. With the 60 threshold below, about 60% of boxes hold an
        // item.
        giveChance = Random.Range(0f, 100f);
        // A zero cooldown makes the first box available at once.
        giveCool = 0f;
        Wander();
    }

    // Update is called once per frame
    void Update()
    {
        //Countdown until Wandering is possible again.
        if (coolDown > 0)
        {
            coolDown -= 1 * Time.deltaTime;
        }
        // The gift cooldown only runs down while the player is more than 100 units away, so
        // staying close keeps her empty-handed.
        if((transform.position - player.position).magnitude > 100f && giveCool > 0)
        {
            giveCool -= 1 * Time.deltaTime;
        }

        //Gives boxes
        if (giveCool > 0)
        {
            if (EmptyBox == true)
            {
                spriteImage.sprite = Sad;
            }
            else if (EmptyBox == false)
            {
                spriteImage.sprite = NoGift;
            }
            CanCollect = false;

        }

        else if(giveCool <= 0)
        {
            // Reaching zero restores the gift and clears the empty-box state, so the sad sprite
            // only lasts through one cooldown.
            spriteImage.sprite = WithGift;
            CanCollect = true;
            EmptyBox = false;
        }

        //Speed during flood
        if(FloodEvent.started == true)
        {
            // Uses FloodEvent.started rather than FloodEventActive, so the slowdown follows the
            // flood itself and not the bell delay before it.
            agent.speed = 17f;
        }
        else if(FloodEvent.started == false)
        {
            agent.speed = 22f;
        }
    }

    private void FixedUpdate()
    {
        // A new destination is picked only once she has nearly stopped (speed of 1 or less) and
        // the one-second coolDown set by Wander or GifttanyGoParty has passed.
        if (agent.velocity.magnitude <= 1f && coolDown <= 0f)
        {
            if(PartyEvent.started == true)
            {
                GifttanyGoParty();
            }
            else
            {
                Wander();
            }
        }
    }

    //Picks a random spot in hallways for Gifttany to Wander to
    void Wander()
    {
        wanderer.GetNewTargetHallway();
        agent.SetDestination(wanderTarget.position);
        coolDown = 1f;

        // Random.Range(0,10) is 1 or less about one time in ten. Humming is skipped while either
        // audio source is playing.
        if(Random.Range(0f, 10f) <= 1f && quietAudioDevice.isPlaying == false && audioDevice.isPlaying == false)
        {
            quietAudioDevice.PlayOneShot(audHumbling);
        }
    }

    private void OnTriggerStay(Collider other)
    {
        // Gives only if at least one of gc.item[0..4] is 0, the collider is tagged Player, and a
        // gift is ready. Otherwise the trigger does nothing while the player stays inside.
        if ((gc.item[0] == 0 || gc.item[1] == 0 || gc.item[2] == 0 || gc.item[3] == 0 || gc.item[4] == 0) && other.tag == "Player" && giveCool <= 0f && CanCollect == true)
        {
            //Give Item to player.
            if(giveChance <= 60f)
            {
                quietAudioDevice.Stop();
                // Rounding a float in 1–19 yields 1 to 19. The end values are about half as
                // likely, since only the range 1 to 1.5 maps to 1.
                int item = Mathf.RoundToInt(Random.Range(1f, 19f));
                gc.CollectItem(item);

                // Rounding 0–1 gives index 0 or 1, picking one of the two greetings.
                int clip = Mathf.RoundToInt(Random.Range(0f, 1f));
                audioDevice.PlayOneShot(audGreeting[clip]);

                Reset();
            }
            //Empty box (pshshhhhhhhh)
            else if (giveChance > 60f)
            {
                // Set after the sprite logic for this frame. From the next Update on, it shows the
                // Sad sprite until the cooldown ends.
                EmptyBox = true;
                audioDevice.PlayOneShot(audEmptyBox);

                quietAudioDevice.Stop();
                Reset();
            }
        }
    }
    public void GifttanyGoParty()
    {
        agent.SetDestination(GifttanyStandPlace.position);
        coolDown = 1f;
    }
    /// <summary>
    /// Shared by both outcomes. Each box rerolls the next box's chance and starts a 30 second
    /// cooldown.
    /// </summary>
    private void Reset()
    {
        giveChance = Random.Range(0f, 100f);
        giveCool = 30f;
    }
}
