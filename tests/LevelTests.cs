/*
 * Plays GamePlay levels through scripted waits, clicks and keys, and checks each stage: opening
 * fade and briefing, per-level player and objects, level 0's bed scene and tutorial, the popups,
 * and the buttons that save and change scene. Waits add up within a test. Ad requests and scene
 * loads are counted as lines in the output, which keeps growing through a test unless it is
 * cleared.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
    [Fact]
    public void LevelStartSetsUpTheLevelsPlayerCarAndBriefing()
    {
        // C_Num 2 is the saved control set, which is why Controls2 shows once the briefing is
        // accepted.
        PlayerPrefs.SetInt("C_Num", 2);
        Level(4);
        Play("wait 1");
        // One second in, the start view is part way through its fade, so only a range is checked.
        Assert.InRange(Get<CanvasGroup>("StartView").alpha, 0.6f, 0.8f);
        Assert.True(On("LevelZone4") && On("LevelEnable4"));
        Assert.False(On("LevelZone3") || On("LevelEnable3"));
        // Level 4's player is Sister, and the player control, orbit camera and map must all hold
        // that same transform.
        Transform sister = Obj("Sister").transform;
        Assert.Same(sister, Get<PlayerControl>("PlayerControl").CurrentPlayer);
        Assert.Same(sister, Get<ThirdPersonOrbitCamBasic>("MainCamera").player);
        Assert.Same(sister, Get<MapCanvasController>("Map").playerTransform);
        Assert.True(Get<MoveBehaviour>("Sister").enabled);
        Assert.False(Get<MoveBehaviour>("Father").enabled || Get<BasicBehaviour>("Mother").enabled);
        Assert.Equal(Obj("LevelPosition4").transform.position, sister.position);
        Assert.Equal(Obj("ZoneStart4").transform.position, Obj("Car").transform.position);
        // By 4.5 seconds the briefing is fully typed: Level 5 task has 12 characters, and each
        // plays one sound. Time then stays stopped until StartOk.
        Play("wait 3.5");
        Assert.False(On("StartView"));
        Assert.Equal("Level 5 task", Get<Text>("StatementText").text);
        Assert.Equal(12, Get<AudioSource>("GameManager").oneShots);
        Assert.True(On("OkButton"));
        Assert.Equal(0, Time.timeScale);
        Play("click GameManager StartOk");
        Assert.Equal(1, Count("Ad placement StartInstuctions"));
        Assert.Equal(1, Time.timeScale);
        Assert.False(On("Instruction") || On("PopupCanvas"));
        Assert.True(On("PlayModeGUI0") && On("Controls2"));
    }

    [Fact]
    public void EachLevelPicksItsPlayerAndAsksForItsAdOnAWin()
    {
        string[] players = { "Father", "Mother", "Sister", "Mother", "Sister", "Mother", "Mom", "Mom", "Sister", "Mom" };
        for (int level = 0; level < 10; level++)
        {
            Level(level);
            Play("wait 0.1");
            Assert.Equal(players[level], Get<PlayerControl>("PlayerControl").CurrentPlayer.name);
            // The daughter reference is an object named Sister in levels 2, 4 and 6 to 9, and
            // Daughter elsewhere.
            Assert.Equal(level == 2 || level == 4 || level > 5 ? "Sister" : "Daughter", GM.Daughter.name);
            Assert.Equal(level > 5 ? "Mom" : "Mother", GM.Mother.name);
            Assert.Equal(level != 3, On("Car"));
            Assert.Equal(level == 1 || level == 2 || level == 6 || level == 8 || level == 9, Get<OtherDestinations>("References").enabled);
            // Setting levelUp wins the level. The ad placement cycles every five levels, so level
            // 7 asks for Combination3.
            GM.levelUp = true;
            Play("wait 0.1");
            Assert.Equal(1, Count("Ad placement Combination" + (level % 5 + 1)));
            // Clearing the log keeps each level's ad count separate.
            output.GetStringBuilder().Clear();
        }
    }

    [Fact]
    public void LevelZeroOpensWithTheBedSceneThenTheTutorialThenTheBriefing()
    {
        Level(0);
        Play("wait 1");
        Assert.True(On("BedMother") && On("BedFather") && On("BedSon") && On("BedDaughter"));
        Assert.True(Get<Animator>("BedFather").parameters["moveSleep"]);
        Assert.False(On("Father") || On("Mother") || On("MainCamera"));
        // By 19.2 seconds the bed scene has handed over to the Daughter at LevelPosition0, and
        // ZoneStart0 is gone.
        Play("wait 18.2");
        Assert.True(On("f_Image"));
        Assert.True(Gone("ZoneStart0"));
        Assert.True(On("Daughter") && On("MainCamera"));
        Assert.False(On("BedDaughter"));
        Assert.Equal(Obj("LevelPosition0").transform.position, Obj("Daughter").transform.position);
        Assert.Equal("Daughter", Get<PlayerControl>("PlayerControl").CurrentPlayer.name);
        Play("wait 1.2");
        Assert.True(On("PopupCanvas") && On("TutorialPanel"));
        // Each step appears 3.6 seconds after the panel or the previous step. Dismissing a step
        // hides its arrow, text and Ok button but leaves its image.
        Play("wait 3.6");
        Assert.True(On("StepImage0") && On("StepArrow0") && On("StepText0") && On("TutorialOk"));
        Play("click TutorialPanel chaloOk");
        Assert.False(On("StepArrow0") || On("StepText0") || On("TutorialOk"));
        Assert.True(On("StepImage0"));
        Play("wait 3.6; click TutorialPanel chaloOk; wait 3.6");
        Assert.True(On("StepText2"));
        // StepText2 is the last step, so dismissing it closes the panel. The briefing then reads
        // Level 1 task, one past the index.
        Play("click TutorialPanel chaloOk");
        Assert.False(On("TutorialPanel"));
        Play("wait 4.5");
        Assert.Equal("Level 1 task", Get<Text>("StatementText").text);
        Assert.True(On("OkButton"));
    }

    [Fact]
    public void InfoShowsTheBriefingSoFarWithTimeStopped()
    {
        Level(5);
        // After 3.3 seconds the briefing is only part typed. Info copies that partial text, and
        // typing stays frozen while Info is open.
        Play("wait 3.3; click GameManager LevelInfo");
        string typed = Get<Text>("StatementText").text;
        Assert.InRange(typed.Length, 2, 11);
        Assert.Equal(typed, Get<Text>("InfoText").text);
        Assert.True(On("Info") && On("PopupCanvas"));
        Play("wait 1");
        Assert.Equal(typed, Get<Text>("StatementText").text);
        Play("click GameManager InfoOk");
        Assert.False(On("Info") || On("PopupCanvas"));
        Play("wait 1");
        Assert.Equal("Level 6 task", Get<Text>("StatementText").text);
    }

    [Fact]
    public void PauseStopsTimeAndResumeRestartsIt()
    {
        Begin(5);
        // Pausing hides the play GUI and sets timeScale to 0, and Resume sets it back to 1.
        Play("click GameManager PauseMenu");
        Assert.False(On("PlayModeGUI0"));
        Assert.True(On("Pause") && On("PopupCanvas"));
        Assert.Equal(0, Time.timeScale);
        Play("click GameManager Resume");
        Assert.True(On("PlayModeGUI0"));
        Assert.False(On("Pause") || On("PopupCanvas"));
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void FinishingALevelShowsTheWinThenStopsTimeWithOneAd()
    {
        Begin(5);
        // The slider is held forward to show that the win puts it back to 0.5 and hides the play
        // GUI at once.
        Play("drag PlayerControl 0.8; enter Finish Mother");
        Assert.False(On("PlayModeGUI0"));
        Play("wait 1.1");
        Assert.Equal(0.5f, Get<Scrollbar>("PlayerControl").value);
        // Level 5 gives Combination1, since 5 % 5 + 1 is 1.
        Assert.Equal(1, Count("Ad placement Combination1"));
        Assert.False(On("Win"));
        // Win appears between 1.1 and 3.1 seconds. Time still runs at 6.6 seconds and is stopped
        // by 7.2, with only one Combination request in all.
        Play("wait 2");
        Assert.True(On("Win") && On("PopupCanvas"));
        Play("wait 3.5");
        Assert.Equal(1, Time.timeScale);
        Play("wait 0.6");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, Count("Ad placement Combination"));
    }

    [Fact]
    public void LastLevelShowsTheEndScreenAndTheLKeyWinsWithoutAnAd()
    {
        Begin(9);
        // The L key wins level 9 with no Combination ad. WinEnd shows instead of Win, and its text
        // follows a second later.
        Play("press L; wait 0.1; release L; wait 2.1");
        Assert.True(On("WinEnd"));
        Assert.False(On("Win") || On("WinEndText"));
        Assert.Equal(0, Count("Ad placement Combination"));
        Play("wait 1");
        Assert.True(On("WinEndText"));
    }

    [Fact]
    public void FailingALevelShowsTheLoseScreenThenStopsTime()
    {
        Begin(5);
        // The lose screen appears between 1.9 and 2.1 seconds after failLevel.
        Play("click GameManager failLevel; wait 1.9");
        Assert.False(On("Loose"));
        Play("wait 0.2");
        Assert.True(On("Loose") && On("PopupCanvas"));
        Play("wait 4");
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void AfterALevelEachButtonSavesOrAsksForItsAdAndLoadsItsScene()
    {
        PlayerPrefs.SetInt("SavedLevel", 2);
        Level(5);
        // NextLevel from level 5 stores 6 in Level and raises SavedLevel from 2 to 6.
        Play("wait 0.04; click GameManager NextLevel; wait 0.04");
        Assert.Equal(6, PlayerPrefs.GetInt("Level"));
        Assert.Equal(6, PlayerPrefs.GetInt("SavedLevel"));
        Assert.Contains("Loaded scene LevelSelector", output.ToString());
        Level(7);
        // HomeSuccess from level 7 raises SavedLevel to 8 and asks for the MainMenu ad.
        Play("wait 0.04; click GameManager HomeSuccess; wait 0.04");
        Assert.Equal(8, PlayerPrefs.GetInt("SavedLevel"));
        Assert.Equal(1, Count("Ad placement MainMenu"));
        Assert.Equal(1, Count("Loaded scene MainMenu"));
        Level(3);
        Play("click GameManager Restart; wait 0.04");
        Assert.Equal(1, Count("Ad placement Restart"));
        Assert.Contains("Loaded scene Loading", output.ToString());
        // The log is never cleared here, so the second MainMenu ad makes a count of 2. Home from
        // level 3 leaves SavedLevel at 8.
        Level(3);
        Play("click GameManager Home; wait 0.04");
        Assert.Equal(2, Count("Ad placement MainMenu"));
        Assert.Equal(2, Count("Loaded scene MainMenu"));
        Assert.Equal(8, PlayerPrefs.GetInt("SavedLevel"));
    }

    [Fact]
    public void ControlSettingSavesTheSetAndShowsItsTutorialPage()
    {
        Begin(5);
        Play("click CharacterControls SettingPopUp");
        Assert.True(On("Setting") && On("PopupCanvas"));
        // Choosing set 2 saves C_Num and hides both sets and the settings popup while tutorial
        // page 2 shows.
        Play("click CharacterControls ControlsChange 2");
        Assert.Equal(2, PlayerPrefs.GetInt("C_Num"));
        Assert.False(On("Controls0") || On("Controls2") || On("Setting"));
        Assert.True(On("ControlsTutorial") && On("ControlsPage2"));
        Play("click CharacterControls Tutorial");
        Assert.False(On("PopupCanvas") || On("ControlsTutorial") || On("ControlsPage2"));
        Assert.True(On("Controls2"));
        // Opening and closing a talk must bring back the saved set 2, not Controls0.
        Play("enter PickMe Mother; wait 0.04; click References LevelStatements; click References LevelStatements; click References BoxOff");
        Assert.True(On("Controls2"));
        Assert.False(On("Controls0"));
    }
}
