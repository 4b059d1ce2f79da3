using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Starts a run once a game mode is selected.
/// </summary>
public class StartButton : MonoBehaviour
{
    public bool Selected;

    void Update()
    {
        if (Selected == true)
        {
            SceneManager.LoadScene("ElevatorIntro");
        }
    }
}
