/*
 * Checks the main menu: its loading bar and canvas switch, the character's clip cycle, the typed
 * statement, and what Play, the exit dialog, Reset and Rate Us do. Results are read from the
 * logged output and from preferences.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MainMenuTests : GameTest
{
    [Fact]
    public void LoadingBarFillsAtItsRateThenShowsTheMainCanvas()
    {
        Load("MainMenu");
        Play("wait 2");
        // After 2 seconds the bar reads 0.43 to 0.45, about 0.22 per second. The main canvas waits
        // until the loading canvas closes, by 4.6 seconds.
        Assert.InRange(Get<Image>("FillImage").fillAmount, 0.43f, 0.45f);
        Assert.False(On("MainCanvas"));
        Play("wait 2.6");
        Assert.False(On("LoadingCanvas"));
        Assert.True(On("MainCanvas"));
    }

    [Fact]
    public void MenuCharacterPlaysTheNextClipUnderTheFadeAndWrapsAfterTheSixth()
    {
        Load("MainMenu");
        Play("wait 0.1");
        RandomAnims anims = Get<RandomAnims>("Character");
        Animator animator = Get<Animator>("Character");
        int first = anims.val;
        // The first clip index is 0 to 2, and the state is Dance plus that index.
        Assert.InRange(first, 0, 2);
        Assert.Equal("Dance" + first, animator.state);
        // The fade is on by 4.5 seconds, but the clip only moves to the next index by 5.5, so the
        // switch happens under the fade, which clears by 7.
        Play("wait 4.5");
        Assert.True(On("FadeImage"));
        Assert.Equal("Dance" + first, animator.state);
        Play("wait 1");
        Assert.Equal("Dance" + (first + 1), animator.state);
        Play("wait 1.5");
        Assert.False(On("FadeImage"));
        // Forcing index 5, the sixth clip, shows that the next cycle wraps to Dance0.
        anims.val = 5;
        Play("wait 5.5");
        Assert.Equal("Dance0", animator.state);
    }

    [Fact]
    public void StatementIsTypedACharacterAtATimeWithAClickEach()
    {
        Load("MainMenu");
        Play("wait 0.2");
        Text text = Get<Text>("StatementText");
        Assert.InRange(text.text.Length, 2, 4);
        // The expected start comes first here, so this checks that the 2 to 4 typed characters are
        // a prefix of the statement.
        Assert.StartsWith(text.text, "A family day");
        Play("wait 1");
        Assert.Equal("A family day", text.text);
        // A family day has 12 characters, and each plays one click sound.
        Assert.Equal(12, Get<AudioSource>("T_Text").oneShots);
    }

    [Fact]
    public void PlayAsksForTheStartAdAndLoadsTheLevelSelector()
    {
        Load("MainMenu");
        Play("click MainMenu PlayLevel; wait 0.1");
        Assert.Equal(1, Count("Ad placement MainStart"));
        Assert.Contains("Loaded scene LevelSelector", output.ToString());
        Assert.NotNull(Obj("CLManager"));
    }

    [Fact]
    public void ExitDialogBlocksTheMenuUntilNoAndQuitsOnYesOrOpensOnEscape()
    {
        Load("MainMenu");
        // The exit dialog also asks for the MainStart ad, and it makes the main canvas
        // non-interactive until NOExit.
        Play("wait 5; click MainMenu ShowExitCanvas");
        Assert.Equal(1, Count("Ad placement MainStart"));
        Assert.True(On("ExitCanvas"));
        Assert.False(Get<CanvasGroup>("MainCanvas").interactable);
        Play("click MainMenu NOExit");
        Assert.False(On("ExitCanvas"));
        Assert.True(Get<CanvasGroup>("MainCanvas").interactable);
        Play("click MainMenu YesExit");
        Assert.Contains("Application quit", output.ToString());
        // YesExit only logs the quit, so the scene keeps running and Escape can reopen the dialog.
        Play("press Escape; wait 0.1; release Escape");
        Assert.True(On("ExitCanvas"));
    }

    [Fact]
    public void ResetErasesEverySavedValue()
    {
        PlayerPrefs.SetInt("SavedLevel", 4);
        PlayerPrefs.SetInt("C_Num", 1);
        Load("MainMenu");
        Play("click MainMenu Reset");
        Assert.Empty(PlayerPrefs.values);
    }

    [Fact]
    public void RateUsOpensTheStorePageFromTheMenuAndTheGame()
    {
        string page = "Open URL https://play.google.com/store/apps/details?id=" + AdUnits.BUNDLE_ID;
        Load("MainMenu");
        Play("click MainMenu RateUs");
        // The count reaches 2 because the game's rateUs logs the same page into the same output.
        Assert.Equal(1, Count(page));
        Level(1);
        Play("click GameManager rateUs");
        Assert.Equal(2, Count(page));
    }
}
