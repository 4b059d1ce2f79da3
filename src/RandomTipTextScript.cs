/*
 * Shows one loading-screen tip picked at random. Start draws a number once, and Update maps that
 * number through a chain of equality checks to one fixed string, which it writes into the assigned
 * UI Text every frame. The number never changes after Start, so the displayed tip stays the same
 * for as long as the component lives. To add a tip, widen the Random.Range bound and add one more
 * branch that tests the new number.
 */
using UnityEngine;
using UnityEngine.UI;

public class RandomTipTextScript : MonoBehaviour
{

    /// <summary>
    /// UI label that receives the tip; it must be assigned in the Inspector, since Update
    /// dereferences it every frame.
    /// </summary>
    public Text LoadingText;
    /// <summary>
    /// Holds a whole number from 1 to 38 even though it is typed float; it is public, so changing
    /// it in the Inspector during play switches the tip on the next frame.
    /// </summary>
    public float TipChooser;

    // Start is called before the first frame update
    void Start()
    {
        // Both arguments are ints, so the integer overload is used: its upper bound is exclusive
        // and the result is 1 to 38 inclusive, one value per branch below. For example, a draw of
        // 17 selects the camera-flash tip. Writing 39f would pick the float overload, which
        // returns fractional values that would almost never match a branch and would leave the
        // text unchanged.
        TipChooser = Random.Range(1, 39);
    }

    // Update is called once per frame
    void Update()
    {
        // Exact float equality is reliable here only because the value was assigned from an
        // integer. The text is rewritten every frame even though it does not change, so anything
        // else written to LoadingText.text is replaced on the next Update.
        if(TipChooser == 1)
        {
            // Values 1 to 16 hold general gameplay tips; the order of the branches has no effect,
            // only the number each one tests.
            LoadingText.text = "Tip: The game will only starts when you collect one notebook.";
        }
        else if (TipChooser == 2)
        {
            LoadingText.text = "Tip: Your stamina will goes up twice much faster when you're outside.";
        }
        else if (TipChooser == 3)
        {
            LoadingText.text = "Tip: Colyderp's doll can warn you if Baldi is nearby you or not.";
        }
        else if (TipChooser == 4)
        {
            LoadingText.text = "Tip: The principal won't care if you run or drink outside. However he still care about the other rules even you're outside.";
        }
        else if (TipChooser == 5)
        {
            LoadingText.text = "Tip: Big Ol' Boots can prevent you from getting pushed by anything. Only lasts for a short while.";
        }
        else if (TipChooser == 6)
        {
            LoadingText.text = "Tip: Baldi will spawn in the position that he's at but not always.";
        }
        else if (TipChooser == 7)
        {
            LoadingText.text = "Tip: You can open the yellow doors at any time, even with no notebooks.";
        }
        else if (TipChooser == 8)
        {
            LoadingText.text = "Tip: Items will not start appearing until you've collected a notebook.";
        }
        else if (TipChooser == 9)
        {
            LoadingText.text = "Tip: The Deposit Machine is useful in getting helpful items from useless items.";
        }
        else if (TipChooser == 10)
        {
            LoadingText.text = "Tip: The WD-NoSquee is only good for 4 silent door opens.";
        }
        else if (TipChooser == 11)
        {
            LoadingText.text = "Tip: Notice! The deposit machine only works for certain items!";
        }
        else if (TipChooser == 12)
        {
            LoadingText.text = "Tip: For the Alarm Clock to trick Baldi, make sure to stay as far from Baldi as possible!";
        }
        else if (TipChooser == 13)
        {
            LoadingText.text = "Tip: If the school bell rings, try to avoid getting trapped by Laser Doors!";
        }
        else if (TipChooser == 14)
        {
            LoadingText.text = "Tip: Try save the apple until the finale mode. It can be useful at that time.";
        }
        else if (TipChooser == 15)
        {
            LoadingText.text = "Tip: Gifttany can give you a free items when you run into her but not always.";
        }
        else if (TipChooser == 16)
        {
            LoadingText.text = "Tip: Before the game starts, head to the pricipal's office to see how many characters are active in that round.";
        }
        else if (TipChooser == 17)
        {
            // Values 17 to 20 are the Slender Baldi tips, matching the flash stun and static sound
            // handled in SlenderBaldiScript.
            LoadingText.text = "Tip: The camera flash can stun Slender Baldi for a while but make sure you use it properly or it might not work.";
        }
        else if (TipChooser == 18)
        {
            LoadingText.text = "Tip: Slender Baldi only moves when you look away. Keep an eye on him all the time. He cannot attack you while he's stunned however.";
        }
        else if (TipChooser == 19)
        {
            LoadingText.text = "Tip: If you hear a temporary static sound, that means Slender Baldi has teleported to a random location.";
        }
        else if (TipChooser == 20)
        {
            LoadingText.text = "Tip: If you start hearing a static sound, that means Slender Baldi is nearby. Watch out.";
        }
        else if (TipChooser == 21)
        {
            LoadingText.text = "Tip: The GPS can show all the characters location for a limited amount of time.";
        }
        else if (TipChooser == 22)
        {
            // Values 21 to 27 cover the GPS, minimap and head-icon hints.
            LoadingText.text = "Tip: Keep in mind. You can't see the characters in the minimap but you can see their flashlight during the power outage event.";
        }
        else if (TipChooser == 23)
        {
            LoadingText.text = "Tip: Remember, you can open the minimap by holding the 'Tab' button.";
        }
        else if (TipChooser == 24)
        {
            LoadingText.text = "Tip: Don't stay focused on the minimap too much. Watch your surroundings as well.";
        }
        else if (TipChooser == 25)
        {
            LoadingText.text = "Tip: The head icon can tells you that this characters hear something.";
        }
        else if (TipChooser == 26)
        {
            LoadingText.text = "Tip: If the head icon makes a notice face, that means they knows where the noises come from and they will go there to check it out.";
        }
        else if (TipChooser == 27)
        {
            LoadingText.text = "Tip: If the head icon makes a confused face, that means they're not sure where the sound came from and they will ignore it.";
        }
        else if (TipChooser == 28)
        {
            LoadingText.text = "Tip: You can keep clicking on the door while it's open but keep in mind that the slient opens still goes down.";
        }
        else if (TipChooser == 29)
        {
            LoadingText.text = "Tip: Laura doesn't like to see you holding a prohibited items. Keep that in mind.";
        }
        else if (TipChooser == 30)
        {
            LoadingText.text = "Tip: Pay attention to the items that you're selecting in the inventory slots especially the prohibited items.";
        }
        else if (TipChooser == 31)
        {
            LoadingText.text = "Tip: Green laser door can be deactivated by the buttons or the random events.";
        }
        else if (TipChooser == 32)
        {
            LoadingText.text = "Tip: The buttons can be anywhere around the school. Search carefully.";
        }
        else if (TipChooser == 33)
        {
            // Values 33 to 35 concern Chalkface; 36 to 38 cover the teleporter and beartraps.
            LoadingText.text = "Tip: The Chalkface will slowly appear the longer you stay in the classroom. Don't stay in the classroom for too long.";
        }
        else if (TipChooser == 34)
        {
            LoadingText.text = "Tip: The Chalkface can cause a random mischief to you by stealing your items or alert Baldi to your location.";
        }
        else if (TipChooser == 35)
        {
            LoadingText.text = "Tip: The Chalk Eraser can be used on Chalkface when he comes out of the chalkboard.";
        }
        else if (TipChooser == 36)
        {
            LoadingText.text = "Tip: The throwable teleporter might be buggy sometimes so try throw it in the straight line.";
        }
        else if (TipChooser == 37)
        {
            LoadingText.text = "Tip: Plandy can place the beartraps around the school so be careful.";
        }
        else if (TipChooser == 38)
        {
            // 38 is the largest value the draw can return, so every possible draw ends in one of
            // these branches and no final else is needed.
            LoadingText.text = "Tip: Not only you can trigger the beartraps, Gotta sweep and First prize can also too.";
        }
    }
}
