/*
 * Swaps the Image sprite to OnOverImage on OnHover, and back to the sprite it had at Start on
 * OnHoverAway.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonhoverScript : MonoBehaviour
{
    public Sprite OnOverImage;
    Sprite OnOverAwayImage;
    Sprite curImage;

    void Start()
    {
        curImage = GetComponent<Image>().sprite;
        OnOverAwayImage = curImage;
    }

    public void OnHover()
    {
        GetComponent<Image>().sprite = OnOverImage;
    }

    public void OnHoverAway()
    {
        GetComponent<Image>().sprite = OnOverAwayImage;
    }
}
