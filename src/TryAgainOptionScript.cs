/*
 * Handles the try-again prompt buttons, each instance using its own GameObject name to decide its
 * role. YesButton fades out and loads ElevatorIntro after 0.917 s, while NoButton loads the main
 * menu at once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TryAgainOptionScript : MonoBehaviour
{
    private Button button;
    public float ContinueTimer;
    public bool Selected;
    public Animator Fade;
    public Transform optionTransform;
    // Start is called before the first frame update
    void Start()
    {
        // Unlocks and shows the cursor so the buttons can be clicked.
        Cursor.lockState = CursorLockMode.None;
        Cursor.visible = true;
        button = GetComponent<Button>();
        button.onClick.AddListener(Chosen);
        Selected = false;
        ContinueTimer = 0.917f;
    }

    // Update is called once per frame
    void Update()
    {
        if(ContinueTimer > 0 && Selected == true)
        {
            ContinueTimer -= 1f * Time.deltaTime;
        }
        if(ContinueTimer <= 0 && Selected == true)
        {
            SceneManager.LoadScene("ElevatorIntro");
        }
    }

    void Chosen()
    {
        if (name == "YesButton" && Selected == false)
        {
            Fade.SetTrigger("FadeOut");
            // Moving the options 1000 units down takes them off screen, and Selected blocks repeat
            // clicks during the fade.
            optionTransform.position = new Vector3(0, -1000, 0);
            Selected = true;
        }
        else if(name == "NoButton" && Selected == false)
        {
            optionTransform.position = new Vector3(0, -1000, 0);
            SceneManager.LoadScene("Main menu");
        }
    }
}
