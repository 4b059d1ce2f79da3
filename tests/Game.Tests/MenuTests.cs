/*
 * Checks the menu, loading, elevator and ending scripts by building small scenes from bare
 * objects, wiring each script's public fields by hand, then stepping the engine and reading what
 * changed. The readings are UI states, triggers recorded on Animators, clips played on audio
 * devices and the active scene's name. Timed steps are checked by stopping a few frames short of a
 * delay and then a few frames past it, since Run(seconds) takes round(seconds × 60) steps of 1/60
 * s. The SceneTest constructor clears the engine and seeds Random with 1 before each test, which
 * fixes every random pick below.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    /// <summary>
    /// One test walks the whole main menu: its start-up resets, each kind of button, the hover swap
    /// and the choice of a mode.
    /// </summary>
    [Fact]
    public void MainMenuButtonsOpenAndCloseScreensHoverExitAndStartTheChosenMode()
    {
        // The options screen starts inactive so that opening it shows as a change.
        GameObject screen = new GameObject("OptionsScreen");
        screen.SetActive(false);
        Button open = Add<Button>("Options");
        open.gameObject.AddComponent<BasicButtonScript>().screen = screen;
        Button back = Add<Button>("Back");
        back.gameObject.AddComponent<BackButtonScript>().screen = screen;
        // The hover check after moving away compares only the sprite's name, so any sprite named
        // Play counts as restored.
        Image image = Add<Image>("Play");
        image.sprite = new Sprite("Play");
        ButtonhoverScript hover = image.gameObject.AddComponent<ButtonhoverScript>();
        hover.OnOverImage = new Sprite("PlayLit");
        Button exit = Add<Button>("Exit");
        exit.gameObject.AddComponent<ExitButtonScript>().cursorController = Add<CursorControllerScript>();
        // The high score is stored before the first step, so the endless text built during that
        // step already reads 12.
        PlayerPrefs.SetInt("HighBooks", 12);
        EndlessTextScript endless = Add<EndlessTextScript>();
        endless.text = endless.gameObject.AddComponent<Text>();
        Button mainMode = Add<Button>("Main Mode");
        Gamemodeselectscript select = mainMode.gameObject.AddComponent<Gamemodeselectscript>();
        select.MainCanvas = new GameObject("MainCanvas");
        select.LoadingScreen = new GameObject("LoadingScreen");
        select.LoadingScreen.SetActive(false);
        select.StartGame = Add<StartButton>();
        // Locking the cursor and stopping time beforehand lets the first step prove that the menu
        // scripts set time back to 1 and free and show the cursor.
        Cursor.lockState = CursorLockMode.Locked;
        Time.timeScale = 0f;
        Engine.Step(1f / 60f);
        Assert.Equal(1f, Time.timeScale);
        Assert.True(Cursor.lockState == CursorLockMode.None && Cursor.visible);
        // The text has a space before the 12.
        Assert.Equal("Endless Mode:\nCollect as many notebooks as you can!\nHigh Score:\n 12 Notebooks", endless.text.text);
        open.onClick.Invoke();
        Assert.True(screen.activeSelf);
        back.onClick.Invoke();
        Assert.False(screen.activeSelf);
        hover.OnHover();
        Assert.Equal(hover.OnOverImage, image.sprite);
        hover.OnHoverAway();
        Assert.Equal("Play", image.sprite.name);
        // Exit raises Application.quitRequested and does not stop the test.
        exit.onClick.Invoke();
        Assert.True(Application.quitRequested);
        // The click alone records the mode and swaps the main canvas for the loading screen.
        mainMode.onClick.Invoke();
        Assert.Equal("MainMode", PlayerPrefs.GetString("CurrentGamemode"));
        Assert.True(select.LoadingScreen.activeSelf && !select.MainCanvas.activeSelf);
        // ElevatorIntro is only the active scene after the next frame, not right after the click.
        Engine.Step(1f / 60f);
        Assert.Equal("ElevatorIntro", SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// Checks that the tip and its loading picture are chosen once and then kept.
    /// </summary>
    [Fact]
    public void TheLoadingScreenShowsOneTipPickedOnceWithItsPicture()
    {
        RandomTipTextScript tip = Add<Text>("LoadingText").gameObject.AddComponent<RandomTipTextScript>();
        tip.LoadingText = tip.GetComponent<Text>();
        RandomLoadingImageScript image = Add<RandomLoadingImageScript>();
        image.tip = tip;
        // Twenty-nine inactive screens named LoadingScreen1 to LoadingScreen29 go into the
        // same-named fields. Set ignores a name with no matching field.
        GameObject[] screens = Enumerable.Range(1, 29).Select(i => new GameObject("LoadingScreen" + i)).ToArray();
        for (int i = 0; i < 29; i++)
        {
            screens[i].SetActive(false);
            Set(image, screens[i].name, screens[i]);
        }
        Engine.Step(1f / 60f);
        float chosen = tip.TipChooser;
        string text = tip.LoadingText.text;
        // TipChooser is stored as a float but must be a whole number from 1 to 38.
        Assert.True(chosen >= 1f && chosen <= 38f && chosen == (int)chosen);
        Assert.StartsWith("Tip: ", text);
        // Sixty more frames change neither the number nor the text, so neither is rolled again.
        Run(1f);
        Assert.Equal(chosen, tip.TipChooser);
        Assert.Equal(text, tip.LoadingText.text);
        // Exactly one picture is active.
        Assert.Single(screens, s => s.activeSelf);
        // The seed picks tip 10; tips 1 to 18 each have the picture of their number.
        Assert.True(chosen <= 18f && screens[(int)chosen - 1].activeSelf);
    }

    /// <summary>
    /// Elevator intro timing: the doors open at about 2 s and the School loads at about 4 s.
    /// </summary>
    [Fact]
    public void TheElevatorIntroOpensAfterTwoSecondsAndLoadsTheSchoolTwoSecondsLater()
    {
        TempBGIntroScript intro = Add<AudioSource>().gameObject.AddComponent<TempBGIntroScript>();
        intro.TempBG = intro.gameObject.AddComponent<Animator>();
        intro.aud_ElvOpen = new AudioClip("ElvOpen", 1f);
        // 117 frames (1.95 s) leave no trigger. Six more frames (2.05 s) must give exactly one
        // Intro trigger and one ElvOpen clip.
        Run(1.95f);
        Assert.Empty(intro.TempBG.triggers);
        Run(0.1f);
        Assert.Equal("Intro", intro.TempBG.triggers.Single());
        Assert.Equal(intro.aud_ElvOpen, intro.audioDevice.played.Single());
        // At 3.95 s no scene has loaded yet, and at 4.05 s the School has.
        Run(1.9f);
        Assert.Equal("", SceneManager.GetActiveScene().name);
        Run(0.1f);
        Assert.Equal("School", SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// Game-over timing: the doors close at about 0.85 s, the fade starts at about 1.2 s and the
    /// options appear at about 2.1 s. After that, each answer loads its scene.
    /// </summary>
    [Fact]
    public void GameOverClosesTheDoorsFadesShowsTheOptionsAndYesOrNoLoadsTheirScene()
    {
        TempBGOutroScript outro = Add<AudioSource>().gameObject.AddComponent<TempBGOutroScript>();
        outro.TempBG = outro.gameObject.AddComponent<Animator>();
        outro.Fade = outro.gameObject.AddComponent<Animator>();
        outro.Options = new GameObject("Options");
        outro.Options.SetActive(false);
        outro.aud_ElvClose = new AudioClip("ElvClose", 1f);
        // Frames 48 and 51 bracket the door-close trigger.
        Run(0.8f);
        Assert.Empty(outro.TempBG.triggers);
        Run(0.05f);
        Assert.Equal("OutroElvClose", outro.TempBG.triggers.Single());
        // Frames 69 and 72 bracket FadeIn.
        Run(0.3f);
        Assert.Empty(outro.Fade.triggers);
        Run(0.05f);
        Assert.Equal("FadeIn", outro.Fade.triggers.Single());
        // At 123 frames (2.05 s) the options are still hidden. By 129 frames (2.15 s) they are
        // shown.
        Run(0.85f);
        Assert.False(outro.Options.activeSelf);
        Run(0.1f);
        Assert.True(outro.Options.activeSelf);
        // Both answers use the same script with the same Fade and options transform. Only their
        // object names differ, and the two lead to different scenes.
        TryAgainOptionScript yes = Add<Button>("YesButton").gameObject.AddComponent<TryAgainOptionScript>();
        TryAgainOptionScript no = Add<Button>("NoButton").gameObject.AddComponent<TryAgainOptionScript>();
        yes.Fade = no.Fade = outro.Fade;
        yes.optionTransform = no.optionTransform = outro.Options.transform;
        // One frame lets both option scripts start before they are clicked.
        Engine.Step(1f / 60f);
        yes.GetComponent<Button>().onClick.Invoke();
        Assert.Equal("FadeOut", outro.Fade.triggers.Last());
        // Yes fades out at once, and ElevatorIntro loads between 54 and 57 frames after the click.
        Run(0.9f);
        Assert.Equal("", SceneManager.GetActiveScene().name);
        Run(0.05f);
        Assert.Equal("ElevatorIntro", SceneManager.GetActiveScene().name);
        // No loads the main menu within the click itself, with no frame stepped.
        no.GetComponent<Button>().onClick.Invoke();
        Assert.Equal("Main menu", SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// Checks the ending slideshow's cursor reset, how it moves through the slides and its return
    /// to the main menu.
    /// </summary>
    [Fact]
    public void TheEndingSlideshowMovesOneSlideAKeyButNotOnEscapeAndEndsAtTheMainMenu()
    {
        EndSlideshowScript slideshow = Add<EndSlideshowScript>();
        GameObject[] slides = Enumerable.Range(1, 5).Select(i => new GameObject("Slide" + i)).ToArray();
        for (int i = 0; i < 5; i++)
        {
            Set(slideshow, slides[i].name, slides[i]);
        }
        // The locked, hidden cursor lets the first step prove that the slideshow frees and shows
        // it.
        Cursor.lockState = CursorLockMode.Locked;
        Cursor.visible = false;
        Engine.Step(1f / 60f);
        Assert.True(Cursor.lockState == CursorLockMode.None && Cursor.visible);
        // All five slides start active, and after start-up only the first one is left on.
        Assert.Equal(new[] { true, false, false, false, false }, slides.Select(s => s.activeSelf));
        // Escape must not move the slideshow on.
        Engine.PressKey(KeyCode.Escape);
        Engine.Step(1f / 60f);
        Assert.True(slides[0].activeSelf);
        // Each Space press, followed by two frames, moves on by one. The Slide counter starts at 1
        // and equals the number of the single active slide, so the loop ends on slide 5.
        for (int i = 1; i < 5; i++)
        {
            Engine.PressKey(KeyCode.Space);
            Engine.Step(1f / 60f);
            Engine.Step(1f / 60f);
            Assert.Equal(i + 1, slideshow.Slide);
            Assert.Single(slides, s => s.activeSelf);
            Assert.True(slides[i].activeSelf);
        }
        // Reaching the last slide loads nothing. The following Return loads the main menu.
        Assert.Equal("", SceneManager.GetActiveScene().name);
        Engine.PressKey(KeyCode.Return);
        Engine.Step(1f / 60f);
        Assert.Equal("Main menu", SceneManager.GetActiveScene().name);
    }
}
