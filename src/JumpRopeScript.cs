using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The jump rope's counter on the HUD.
/// </summary>
public class JumpRopeScript : MonoBehaviour
{
    public Text jumpCount;
}
