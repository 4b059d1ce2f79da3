/*
 * Shows one loading-screen object chosen by the tip script's TipChooser. Each frame, Update
 * compares TipChooser with the whole numbers 1 to 38 in order and activates the object for the
 * first match, so tips that share an image bring up the same screen. This code only ever turns
 * objects on, so if TipChooser changes, screens activated earlier stay active.
 */
using UnityEngine;
public class RandomLoadingImageScript : MonoBehaviour
{
	private void Update()
	{
		// Only an exact match with a whole number from 1 to 38 activates anything, and any other
		// value leaves every screen as it is.
		if (this.tip.TipChooser == 1f)
		{
			// Tips 1 to 18 each map to the screen with the same number. A match is activated again
			// on every frame, and setting an already active object active has no further effect.
			this.LoadingScreen1.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 2f)
		{
			this.LoadingScreen2.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 3f)
		{
			this.LoadingScreen3.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 4f)
		{
			this.LoadingScreen4.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 5f)
		{
			this.LoadingScreen5.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 6f)
		{
			this.LoadingScreen6.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 7f)
		{
			this.LoadingScreen7.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 8f)
		{
			this.LoadingScreen8.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 9f)
		{
			this.LoadingScreen9.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 10f)
		{
			this.LoadingScreen10.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 11f)
		{
			this.LoadingScreen11.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 12f)
		{
			this.LoadingScreen12.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 13f)
		{
			this.LoadingScreen13.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 14f)
		{
			this.LoadingScreen14.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 15f)
		{
			this.LoadingScreen15.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 16f)
		{
			this.LoadingScreen16.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 17f)
		{
			this.LoadingScreen17.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 18f)
		{
			this.LoadingScreen18.SetActive(true);
			return;
		}
		// From here, tips and screens stop lining up one to one: 19 and 20 reuse screen 18, 21
		// shows screen 19, and 22 to 24 share screen 20.
		if (this.tip.TipChooser == 19f)
		{
			this.LoadingScreen18.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 20f)
		{
			this.LoadingScreen18.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 21f)
		{
			this.LoadingScreen19.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 22f)
		{
			this.LoadingScreen20.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 23f)
		{
			this.LoadingScreen20.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 24f)
		{
			this.LoadingScreen20.SetActive(true);
			return;
		}
		// Tips 25 to 27 share screen 21, and tips 28 to 32 then map to screens 22 to 26 in order.
		if (this.tip.TipChooser == 25f)
		{
			this.LoadingScreen21.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 26f)
		{
			this.LoadingScreen21.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 27f)
		{
			this.LoadingScreen21.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 28f)
		{
			this.LoadingScreen22.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 29f)
		{
			this.LoadingScreen23.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 30f)
		{
			this.LoadingScreen24.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 31f)
		{
			this.LoadingScreen25.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 32f)
		{
			this.LoadingScreen26.SetActive(true);
			return;
		}
		// Tips 33 and 34 share screen 27, 35 and 36 share screen 28, and 37 and 38 share screen
		// 29, so tip 36, for example, activates LoadingScreen28.
		if (this.tip.TipChooser == 33f)
		{
			this.LoadingScreen27.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 34f)
		{
			this.LoadingScreen27.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 35f)
		{
			this.LoadingScreen28.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 36f)
		{
			this.LoadingScreen28.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 37f)
		{
			this.LoadingScreen29.SetActive(true);
			return;
		}
		if (this.tip.TipChooser == 38f)
		{
			// The last branch needs no return because nothing follows it.
			this.LoadingScreen29.SetActive(true);
		}
	}
	public GameObject LoadingScreen1;
	public GameObject LoadingScreen2;
	public GameObject LoadingScreen3;
	public GameObject LoadingScreen4;
	public GameObject LoadingScreen5;
	public GameObject LoadingScreen6;
	public GameObject LoadingScreen7;
	public GameObject LoadingScreen8;
	public GameObject LoadingScreen9;
	public GameObject LoadingScreen10;
	public GameObject LoadingScreen11;
	public GameObject LoadingScreen12;
	public GameObject LoadingScreen13;
	public GameObject LoadingScreen14;
	public GameObject LoadingScreen15;
	public GameObject LoadingScreen16;
	public GameObject LoadingScreen17;
	public GameObject LoadingScreen18;
	public GameObject LoadingScreen19;
	public GameObject LoadingScreen20;
	public GameObject LoadingScreen21;
	public GameObject LoadingScreen22;
	public GameObject LoadingScreen23;
	public GameObject LoadingScreen24;
	public GameObject LoadingScreen25;
	public GameObject LoadingScreen26;
	public GameObject LoadingScreen27;
	public GameObject LoadingScreen28;
	public GameObject LoadingScreen29;
	/// <summary>
	/// Supplies TipChooser and must be assigned, since Update reads it every frame.
	/// </summary>
	public RandomTipTextScript tip;
}
