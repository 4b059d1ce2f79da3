/*
 * Runs an end-of-game slideshow of five slide objects, then returns to the main menu. Start frees
 * and shows the cursor and sets Slide to 1. Each frame, Update advances Slide on a fresh key press
 * and shows only the matching slide.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EndSlideshowScript : MonoBehaviour
{
    public float Slide;
    public GameObject Slide1;
    public GameObject Slide2;
    public GameObject Slide3;
    public GameObject Slide4;
    public GameObject Slide5;
    void Start()
    {
        // Unlocks and shows the cursor, so it is usable on these screens even if gameplay had
        // locked it.
        Cursor.lockState = CursorLockMode.None;
        Cursor.visible = true;
        Slide = 1;
    }

    // Update is called once per frame
    void Update()
    {
        // Advances once per new key press, not while a key is held; a press made while Escape is
        // held down does not count.
        if(Input.anyKeyDown && !Input.GetKey(KeyCode.Escape)){
            Slide = Slide + 1;
        }

        // Each branch turns on one slide and turns off the other four, so exactly one of the five
        // is visible at a time.
        if(Slide == 1){
            Slide1.SetActive(true);
            Slide2.SetActive(false);
            Slide3.SetActive(false);
            Slide4.SetActive(false);
            Slide5.SetActive(false);
        }
        else if(Slide == 2){
            Slide1.SetActive(false);
            Slide2.SetActive(true);
            Slide3.SetActive(false);
            Slide4.SetActive(false);
            Slide5.SetActive(false);
        }
        else if(Slide == 3){
            Slide1.SetActive(false);
            Slide2.SetActive(false);
            Slide3.SetActive(true);
            Slide4.SetActive(false);
            Slide5.SetActive(false);
        }
        else if(Slide == 4){
            Slide1.SetActive(false);
            Slide2.SetActive(false);
            Slide3.SetActive(false);
            Slide4.SetActive(true);
            Slide5.SetActive(false);
        }
        else if(Slide == 5){
            Slide1.SetActive(false);
            Slide2.SetActive(false);
            Slide3.SetActive(false);
            Slide4.SetActive(false);
            Slide5.SetActive(true);
        }
        else if(Slide == 6){
            // The sixth press loads the "Main menu" scene; there is no slide 6 to show.
            SceneManager.LoadScene("Main menu");
        }
    }
}
