using UnityEngine;
using UnityEngine.UI;

public class EndlessTextScript : MonoBehaviour
{
    public Text text;

	// Use this for initialization
	void Start ()
    {
        // GetInt gives 0 when no HighBooks score has been saved yet.
        text.text = ("Endless Mode:\nCollect as many notebooks as you can!\nHigh Score:\n " + PlayerPrefs.GetInt("HighBooks") + " Notebooks");
    }
	
	// Update is called once per frame
	void Update ()
    {
        
	}
}
