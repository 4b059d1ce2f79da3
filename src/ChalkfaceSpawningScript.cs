/*
 * Counts down 15 s, then makes Chalkface appear, fires its Idle animation and switches the sound
 * loop off. id picks one of eight face sprites, which is reapplied every physics step.
 */
using UnityEngine;

public class ChalkfaceSpawningScript : MonoBehaviour
{
    public int id;
    public float SpawnTimer;
    public bool Spawned;

    public ChalkfaceAppearScript chalkfaceAppear;
    public Animator chalkface;
    public GameObject SoundLoop;

    public SpriteRenderer spriteImage;
    public Sprite[] ChalkfaceShape = new Sprite[8];

    void Start()
    {
        SpawnTimer = 15f;
        // RoundToInt over 0–7 gives 0..7, with 0 and 7 half as likely as the other faces.
        id = Mathf.RoundToInt(Random.Range(0f, 7f));
        SoundLoop.SetActive(true);
        Spawned = false;
    }

    void Update()
    {
        if (SpawnTimer > 0f & Spawned == false)
        {
            SpawnTimer -= 1f * Time.deltaTime;
        }

        if (SpawnTimer <= 0f & Spawned == false)
        {
            chalkfaceAppear.Appeared = true;
            chalkface.SetTrigger("Idle");
            SoundLoop.SetActive(false);
            Spawned = true;
        }
    }

    private void FixedUpdate()
    {
        // Reapplied each step, so an id changed elsewhere, as ChalkfaceTriggerScript does, shows
        // at once.
        spriteImage.sprite = ChalkfaceShape[id];
    }

    /// <summary>
    /// Restores the timer and sound loop but keeps the current id.
    /// </summary>
    public void Reset()
    {
        SpawnTimer = 15f;
        SoundLoop.SetActive(true);
        Spawned = false;
    }
}
