using UnityEngine;

/// <summary>
/// Moves itself to a random location point; the wanderers read its position as their target.
/// </summary>
public class AILocationSelectorScript : MonoBehaviour
{
    public int id;
    public Transform[] newLocation;
    public Transform[] hallwayLocation;

    public void GetNewTarget()
    {
        id = Random.Range(0, newLocation.Length);
        transform.position = newLocation[id].position;
    }

    public void GetNewTargetHallway()
    {
        id = Random.Range(0, hallwayLocation.Length);
        transform.position = hallwayLocation[id].position;
    }
}
