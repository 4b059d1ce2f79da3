/*
 * Unlocks the cursor on start and quits the application when this object's Button is clicked.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExitButtonScript : MonoBehaviour
{
    public CursorControllerScript cursorController;
    private Button button;
    // Start is called before the first frame update
    void Start()
    {
        cursorController.UnlockCursor();
        button = GetComponent<Button>();
        button.onClick.AddListener(ExitGame);
    }

    private void ExitGame(){
        Application.Quit();
    }
}
