using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the game's modes, the five item slots and the HUD counters the other scripts use.
/// </summary>
public class GameControllerScript : MonoBehaviour
{
    // Set by the parts of the game that start spoop mode and the finale.
    public bool spoopMode;
    public bool finaleMode;

    // Item ids per slot; 0 is an empty slot.
    public int[] item = new int[5];

    public Text notebookCount;
    public Text itemText;

    public AudioSource audioDevice;
    public AudioClip aud_Teleport;

    void Start()
    {
        audioDevice = GetComponent<AudioSource>();
    }

    /// <summary>
    /// Puts the item into the first empty slot; with no empty slot nothing is collected.
    /// </summary>
    public void CollectItem(int item_ID)
    {
        for (int i = 0; i < item.Length; i++)
        {
            if (item[i] == 0)
            {
                item[i] = item_ID;
                return;
            }
        }
    }

    public void LoseItem(int slot)
    {
        item[slot] = 0;
    }

    public void TeleportSoundPlayed()
    {
        audioDevice.PlayOneShot(aud_Teleport);
    }
}
