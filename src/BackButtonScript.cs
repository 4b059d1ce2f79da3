/*
 * Closes the assigned screen object when this object's Button is clicked; the listener is attached
 * in Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class BackButtonScript : MonoBehaviour {

    private Button button;

    public GameObject screen;

	void Start ()
    {
        button = GetComponent<Button>();
        button.onClick.AddListener(CloseScreen);
    }
	
	void CloseScreen()
    {
        screen.SetActive(false);
    }
}
