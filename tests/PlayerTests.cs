/*
 * Drives the player in levels 5 and others with slider drags, keys, mouse moves and trigger
 * entries, then checks the animator flags, speed, yaw, talk dialogs, chores and doors that follow.
 * PlayerControl.stopControls is static and outlives a test's scene, so a test that sets it sets it
 * back.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayerTests : GameTest
{
    [Fact]
    public void SlidersWalkRunAndTurnThePlayerAndTheMouseTurnsAndFalls()
    {
        Begin(5);
        Animator mother = Get<Animator>("Mother");
        // A forward drag sets walk at speed 1, and RunFast raises the speed to 1.6. Pulling back
        // to 0.2 sets back and clears walk and run.
        Play("drag PlayerControl 0.8; wait 0.04");
        Assert.True(mother.parameters["walk"]);
        Assert.False(mother.parameters["back"]);
        Assert.Equal(1, mother.speed);
        Play("click PlayerControl RunFast; wait 0.04");
        Assert.Equal(1.6f, mother.speed);
        Play("drag PlayerControl 0.2; wait 0.04");
        Assert.True(mother.parameters["back"]);
        Assert.False(mother.parameters["walk"] || mother.parameters["run"]);
        PlayerControl.stopControls = true;
        // While stopControls is set, a forward drag no longer sets walk.
        Play("drag PlayerControl 0.8; wait 0.04");
        Assert.False(mother.parameters["walk"]);
        PlayerControl.stopControls = false;
        Play("click PlayerControl abc");
        // The abc button puts the slider back to its 0.5 rest value.
        Assert.Equal(0.5f, Get<Scrollbar>("PlayerControl").value);
        Play("drag PlayerRotate 1; wait 1; drag PlayerRotate 0.5");
        // Holding PlayerRotate at 1 for a second leaves Father's yaw at 50 degrees, to the nearest
        // degree.
        Assert.Equal(50, Obj("Father").transform.eulerAngles.y, 0);
        float height = Obj("MoveMouse").transform.position.y;
        // A mouse delta of 10 turns MoveMouse by 20 degrees, and while not grounded it falls.
        Play("mouse 10 0; wait 0.04");
        Assert.Equal(20, Obj("MoveMouse").transform.eulerAngles.y, 1);
        Assert.True(Obj("MoveMouse").transform.position.y < height);
        Get<CharacterController>("MoveMouse").isGrounded = true;
        Play("wait 1");
        height = Obj("MoveMouse").transform.position.y;
        Play("wait 0.04");
        // Once grounded, the drop over one 0.04 second step stays under 1 unit.
        Assert.True(height - Obj("MoveMouse").transform.position.y < 1);
    }

    [Fact]
    public void KeysSetTheFlagsOnlyWhileTheSliderRestsAndReleaseClearsThem()
    {
        Begin(5);
        Animator mother = Get<Animator>("Mother");
        Play("press W; wait 0.04");
        Assert.True(mother.parameters["walk"]);
        // After RunFast, W sets run instead of walk. S then sets back and clears run, and
        // releasing the key clears all three.
        Play("release W; wait 0.04; click PlayerControl RunFast; press W; wait 0.04");
        Assert.True(mother.parameters["run"]);
        Assert.False(mother.parameters["walk"]);
        Play("release W; wait 0.04; press S; wait 0.04");
        Assert.True(mother.parameters["back"]);
        Assert.False(mother.parameters["run"]);
        Play("release S; wait 0.04");
        Assert.False(mother.parameters["back"] || mother.parameters["walk"] || mother.parameters["run"]);
        // With the slider off its rest, S sets back for one step, and the next step clears it.
        Play("drag PlayerControl 0.8; press S; wait 0.04");
        Assert.True(mother.parameters["back"]);
        Play("wait 0.04");
        Assert.False(mother.parameters["back"]);
    }

    [Fact]
    public void TalksShowTheirLinesFromTriggersAndTheLastTalkWinsOnClose()
    {
        Begin(5);
        L1Statements talk = Get<L1Statements>("References");
        Play("enter PickMe Mother; wait 0.04");
        Assert.Equal("L6_Talk1 line 0", Get<Text>("Dialogtext").text);
        Assert.Equal("L6_Talk1Photo0", Get<Image>("DialogPhoto").sprite.name);
        Assert.True(On("DialogBox") && On("NextBtn"));
        Assert.False(On("D_OffBtn") || On("PlayModeGUI0"));
        Assert.True(PlayerControl.stopControls);
        Assert.True(Gone("PickMe"));
        // Entering TalkTask advances the open talk by a line.
        Play("enter TalkTask Mother");
        Assert.Equal("L6_Talk1 line 1", Get<Text>("Dialogtext").text);
        Play("click References LevelStatements");
        Assert.Equal("L6_Talk1 line 2", Get<Text>("Dialogtext").text);
        Assert.False(On("NextBtn"));
        Assert.True(On("D_OffBtn"));
        Play("click References BoxOff");
        Assert.False(On("DialogBox"));
        Assert.True(On("PlayModeGUI0") && On("Controls0"));
        Assert.False(PlayerControl.stopControls);
        Assert.False(GM.levelUp);
        // Each talk has three lines, so six clicks run through talks 2 and 3 and leave TalkNumber
        // at 4.
        for (int i = 0; i < 6; i++)
            Play("click References LevelStatements");
        Assert.Equal("L6_Talk3 line 2", Get<Text>("Dialogtext").text);
        Assert.Equal(4, talk.TalkNumber);
        // Closing the last talk wins, with one Combination1 request.
        Play("click References BoxOff; wait 0.04");
        Assert.Equal(1, Count("Ad placement Combination1"));
        // Further clicks neither reopen the dialog nor change its text.
        Play("click References LevelStatements");
        Assert.Equal("L6_Talk3 line 2", Get<Text>("Dialogtext").text);
        Assert.False(On("DialogBox"));
    }

    [Fact]
    public void TalkCountingPerLevel()
    {
        Begin(2);
        Play("click References LevelStatements");
        Assert.False(On("DialogBox"));
        Begin(1);
        for (int i = 0; i < 9; i++)
            Play("click References LevelStatements");
        Assert.Equal("L2_Talk3 line 2", Get<Text>("Dialogtext").text);
        Assert.True(Get<L1Statements>("References").AllowWin);
        Begin(6);
        // After the car is entered in level 6, Mom stays hidden through five clicks. The sixth
        // click ends talk 2, shows her and enables OtherDestinations, while the win stays
        // disallowed.
        Play("wait 1; click Car EnterInCar; wait 1.1");
        Assert.False(On("Mom"));
        for (int i = 0; i < 5; i++)
            Play("click References LevelStatements");
        Assert.False(On("Mom"));
        Play("click References LevelStatements");
        Assert.Equal("L7_Talk2 line 2", Get<Text>("Dialogtext").text);
        Assert.True(On("Mom"));
        Assert.True(Get<OtherDestinations>("References").enabled);
        Assert.False(Get<L1Statements>("References").AllowWin);
    }

    [Fact]
    public void ChoreClearsItsMarkerPlaysItsClipAndSwapsObjectsAfterItsWait()
    {
        Begin(5);
        // The chore clears its marker, resets the slider and plays Cooking. DirtyDishes gives way
        // to GoThere between 1.9 and 2.1 seconds.
        Play("drag PlayerControl 0.9; enter KitchenTask Mother");
        Assert.False(Get<MapMarker>("KitchenTask").isActive);
        Assert.Equal(0.5f, Get<Scrollbar>("PlayerControl").value);
        Assert.Equal("Cooking", Get<Animator>("Mother").state);
        Play("wait 1.9");
        Assert.True(On("DirtyDishes"));
        Play("wait 0.2");
        Assert.False(On("DirtyDishes"));
        Assert.True(On("GoThere"));
    }

    [Fact]
    public void DoorsWalkThePlayerThroughAndSwapTheFarSideOnlyForTheFollowedPlayer()
    {
        Begin(5);
        Obj("Son").tag = "OtherPlayers";
        // Tagged OtherPlayers, Son only opens the leaf: Kitchen stays hidden, and the leaf closes
        // again later.
        Play("enter InsideDoor Son; wait 0.3");
        Assert.True(Get<Animator>("InsideDoorLeaf").parameters["Iopen"]);
        Assert.False(On("Kitchen"));
        Play("wait 4");
        Assert.False(Get<Animator>("InsideDoorLeaf").parameters["Iopen"]);
        // Mother is placed at InsideDoorPoint and plays DoorWalk with the trigger and movement
        // off. Kitchen replaces Bedroom after 0.3 seconds, and all is back on by 2.1.
        Play("enter InsideDoor Mother");
        Assert.False(Get<BoxCollider>("InsideDoor").enabled);
        Assert.Equal("DoorWalk", Get<Animator>("Mother").state);
        Assert.False(Get<MoveBehaviour>("Mother").enabled);
        Assert.Equal(Obj("InsideDoorPoint").transform.position, Obj("Mother").transform.position);
        Play("wait 0.3");
        Assert.True(On("Kitchen"));
        Assert.False(On("Bedroom"));
        Play("wait 1.8");
        Assert.Equal("Idle", Get<Animator>("Mother").state);
        Assert.True(Get<MoveBehaviour>("Mother").enabled && Get<BasicBehaviour>("Mother").enabled);
        Assert.True(Get<BoxCollider>("InsideDoor").enabled);
        Assert.False(Get<Animator>("InsideDoorLeaf").parameters["Iopen"]);
        // Father reaches OutsideDoorPoint but Street stays hidden. The cut scene camera entering
        // the same door shows Street and opens the leaf.
        Play("enter OutsideDoor Father; wait 0.3");
        Assert.Equal(Obj("OutsideDoorPoint").transform.position, Obj("Father").transform.position);
        Assert.False(On("Street"));
        Assert.True(On("House"));
        Play("wait 2");
        Obj("CutSceneCamera").SetActive(true);
        Play("enter OutsideDoor CutSceneCamera; wait 0.04");
        Assert.True(On("Street") && On("House"));
        Assert.True(Get<Animator>("OutsideDoorLeaf").parameters["Oopen"]);
    }
}
