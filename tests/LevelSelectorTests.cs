/*
 * Checks the level selector scene against the SavedLevel preference: which buttons are locked,
 * what picking a level stores and shows, and how starting, resetting and Escape change scene. Each
 * test seeds preferences before Load so the values are in place when the scene starts.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelSelectorTests : GameTest
{
    [Fact]
    public void LevelsAfterSavedLevelAreLockedAndStopResponding()
    {
        PlayerPrefs.SetInt("SavedLevel", 3);
        Load("LevelSelector");
        Play("wait 0.1");
        for (int i = 0; i < 10; i++)
        {
            // With SavedLevel 3, Level0 to Level3 stay open, while Level4 to Level9 show the Lock
            // sprite and refuse clicks.
            Assert.Equal(i > 3, Get<Image>("Level" + i).sprite.name == "Lock");
            Assert.Equal(i <= 3, Get<Button>("Level" + i).interactable);
        }
    }

    [Fact]
    public void PickingAnOpenLevelShowsItAndALockedOneIsRefused()
    {
        PlayerPrefs.SetInt("SavedLevel", 3);
        Load("LevelSelector");
        // Level indices start at 0, so picking index 2 stores 2 in Level but the text reads Level
        // 3.
        Play("wait 0.1; click CLManager LevelSelect 2");
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));
        Assert.True(On("SelectedLevel"));
        Assert.Equal("Icon2", Get<Image>("SelectedLevel").sprite.name);
        Assert.Equal("Level 3 of the family's day", Get<Text>("InsText").text);
        // The old icon stays through the LevelOff animation, and Icon1 only appears after the
        // second 0.3 second wait.
        Play("click CLManager LevelSelect 1; wait 0.3");
        Assert.Equal("LevelOff", Get<Animator>("SelectedLevel").state);
        Assert.Equal("Icon2", Get<Image>("SelectedLevel").sprite.name);
        Play("wait 0.3");
        Assert.Equal("Icon1", Get<Image>("SelectedLevel").sprite.name);
        Assert.Equal("Level 2 of the family's day", Get<Text>("InsText").text);
        // Index 5 is past SavedLevel 3, so the pick is logged as locked and Level keeps the
        // earlier 1.
        Play("click CLManager LevelSelect 5");
        Assert.Contains("Level is Locked", output.ToString());
        Assert.Equal(1, PlayerPrefs.GetInt("Level"));
        Assert.Equal(0, PlayerPrefs.GetInt("Unlocked"));
        // Picking index 9 instead writes 1 to Unlocked and to Unlocked1.
        Play("click CLManager LevelSelect 9");
        Assert.Equal(1, PlayerPrefs.GetInt("Unlocked"));
        Assert.Equal(1, PlayerPrefs.GetInt("Unlocked1"));
    }

    [Fact]
    public void StartLevelSavesTheLastPickAndLoadsTheLoadingScene()
    {
        PlayerPrefs.SetInt("SavedLevel", 3);
        Load("LevelSelector");
        // GoStartLevel's argument 7 does not replace the stored pick of 2.
        Play("wait 0.1; click CLManager LevelSelect 2; click CLManager GoStartLevel 7; wait 0.04");
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));
        Assert.Contains("Loaded scene Loading", output.ToString());
    }

    [Fact]
    public void ResetErasesProgressAndLoadsTheLevelSelectorAgain()
    {
        PlayerPrefs.SetInt("SavedLevel", 5);
        Load("LevelSelector");
        Play("wait 0.1; click CLManager reset; wait 0.1");
        Assert.Empty(PlayerPrefs.values);
        // This counts the first load plus the reload after reset. With nothing saved, only Level0
        // is open.
        Assert.Equal(2, Count("Loaded scene LevelSelector"));
        Assert.DoesNotContain("Error", output.ToString());
        Assert.True(Get<Button>("Level0").interactable);
        Assert.False(Get<Button>("Level1").interactable);
        Assert.Equal("Lock", Get<Image>("Level1").sprite.name);
    }

    [Fact]
    public void EscapeGoesBackToModeSelection()
    {
        Load("LevelSelector");
        Play("press Escape; wait 0.1; release Escape");
        Assert.Contains("Loaded scene ModeSelection", output.ToString());
    }
}
