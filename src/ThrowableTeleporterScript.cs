/*
 * Moves a thrown projectile straight along its forward direction. When its trigger touches an
 * object with one of the listed names, it moves the player to the projectile, has the game
 * controller play the teleport sound, and destroys the projectile. Objects with any other name are
 * passed through and ignored.
 */
using UnityEngine;

public class ThrowableTeleporterScript : MonoBehaviour
{
    /// <summary>
    /// Units per second along transform.forward; it must be set before Start, which applies it at
    /// once.
    /// </summary>
    public float speed;
    public PlayerScript player;
    public Transform playerTransform;
    public GameControllerScript gc;
    private Rigidbody rb;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        rb.velocity = transform.forward * speed;
    }

    // Update is called once per frame
    void Update()
    {
        // Setting velocity every frame overwrites whatever physics changed since the last frame,
        // so the path stays straight at constant speed apart from changes within a single frame.
        rb.velocity = transform.forward * speed;
    }
    void OnTriggerEnter(Collider other)
    {
        // Matching is on the exact, case-sensitive GameObject name, so a renamed copy such as
        // "Wall (2)" will not stop the projectile; every listed name runs the same three steps.
        if (other.transform.name == "Wall")
        {
            // The player lands at the projectile's own position when the trigger overlap begins,
            // not at a contact point on the surface.
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();
            // A zero delay still destroys the object at the end of the current frame, not
            // instantly.
            Destroy(gameObject, 0f);
        }
        else if (other.transform.name == "Wall (1)")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();
            Destroy(gameObject, 0f);
        }
        else if (other.transform.name == "BSODAMachine")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();
            Destroy(gameObject, 0f);
        }
        else if (other.transform.name == "SafetyScissorsMachine")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();
            Destroy(gameObject, 0f);
        }
        else if (other.transform.name == "CrazyMachine")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();
            Destroy(gameObject, 0f);
        }
        else if (other.transform.name == "ZestyMachine")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();
            Destroy(gameObject, 0f);
        }
        else if (other.transform.name == "DepositMachine")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();
            Destroy(gameObject, 0f);
        }
        else if (other.transform.name == "LunchTable")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();
            Destroy(gameObject, 0f);
        }
        else if (other.transform.name == "Tree")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();
            Destroy(gameObject, 0f);
        }
        else if (other.transform.name == "LaserBarrier")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();
            Destroy(gameObject, 0f);
        }
        else if (other.transform.name == "PushToRejectGate")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();
            Destroy(gameObject, 0f);
        }
        else if (other.transform.name == "Desk")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();
            Destroy(gameObject, 0f);
        }
        else if (other.transform.name == "StudentDesk&Chair")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();
            Destroy(gameObject, 0f);
        }
        else if (other.transform.name == "TTBlocker")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();
            Destroy(gameObject, 0f);
        }
        else if (other.transform.name == "Locker")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();
            Destroy(gameObject, 0f);
        }
        else if (other.transform.name == "_Barrier")
        {
            playerTransform.position = transform.position;
            gc.TeleportSoundPlayed();
            Destroy(gameObject, 0f);
        }
    }
}
