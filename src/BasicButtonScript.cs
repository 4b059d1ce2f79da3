/*
 * Opens the assigned screen object when this object's Button is clicked; the listener is attached
 * in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class BasicButtonScript : MonoBehaviour {
    Button button;

    public GameObject screen;

    void Start()
    {
        button = GetComponent<Button>();
        button.onClick.AddListener(OpenScreen);
    }

    void OpenScreen()
    {
        screen.SetActive(true);
    }

}
