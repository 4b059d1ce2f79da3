using UnityEngine;

/// <summary>
/// Moves itself to a random location point; the wanderers read its position as their target.
/// </summary>
public class AILocationSelectorScript : MonoBehaviour
{
    public Transform[] newLocation;
    public Transform[] hallwayLocation;

    public void GetNewTarget()
    {
        transform.position = newLocation[Random.Range(0, newLocation.Length)].position;
    }

    public void GetNewTargetHallway()
    {
        transform.position = hallwayLocation[Random.Range(0, hallwayLocation.Length)].position;
    }
}
