using UnityEngine;

public class PlayerScript : MonoBehaviour
{
    public float bearTrapTime;

    void Update()
    {
        if (bearTrapTime > 0f)
        {
            bearTrapTime -= Time.deltaTime;
        }
    }

    /// <summary>
    /// A bear trap holds the player for 5 s.
    /// </summary>
    public void BearTrapped()
    {
        bearTrapTime = 5f;
    }
}
