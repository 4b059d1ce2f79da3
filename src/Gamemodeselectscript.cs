/*
 * Button handler that stores the chosen game mode in PlayerPrefs by this object's name, then swaps
 * the main canvas for the loading screen.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gamemodeselectscript : MonoBehaviour
{

    private Button button;
    public GameObject LoadingScreen, MainCanvas;
    public StartButton StartGame;

    // Start is called before the first frame update
    void Start()
    {
        // Time.timeScale persists across scene loads, so this restores normal speed in case an
        // earlier scene set it to 0.
        Time.timeScale = 1f;
        button = GetComponent<Button>();
        button.onClick.AddListener(SelectedMode);
    }

    private void SelectedMode(){
        // Chooses the mode by this GameObject's name. Any other name leaves the stored
        // CurrentGamemode as it was.
        if(name == "Main Mode"){
            PlayerPrefs.SetString("CurrentGamemode", "MainMode");
        }else if(name == "Free Run"){
            PlayerPrefs.SetString("CurrentGamemode", "FreeRun");
        }
        MainCanvas.SetActive(false);
        LoadingScreen.SetActive(true);
        StartGame.Selected = true;
    }

}
