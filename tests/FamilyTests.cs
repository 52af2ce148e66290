/*
 * Checks the family's scripted play through host commands: the football mini-game's prompts,
 * button locking, kick forces and win or loss, and the members walking to their spots. It also
 * covers the dog cycling its points, seating on a chair, hiding, and the cut-scene and win
 * cameras, whose aim is measured by Facing.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FamilyTests : GameTest
{
    /// <summary>
    /// Gives the cosine of the angle between the transform's rotated forward and the direction to
    /// the target, with 1 meaning dead ahead. For example, forward (0, 0, 1) and offset (0, 0, 5)
    /// give 5 / 5 = 1, and the 0.999 bound allows about 2.6 degrees. A zero offset gives NaN, which
    /// fails any comparison.
    /// </summary>
    static float Facing(Transform from, Transform to)
    {
        Vector3 toward = to.position - from.position;
        Vector3 forward = from.rotation * Vector3.forward;
        return (forward.x * toward.x + forward.y * toward.y + forward.z * toward.z) / toward.magnitude;
    }

    [Fact]
    public void FootballShowsThePassesLocksThemDuringAKickAndFailsInTheFailZone()
    {
        Begin(7);
        // The scrollbar is dragged to 0.9 before play starts, yet its value is expected to read
        // 0.5 once the father enters PlayGame.
        Play("drag PlayerControl 0.9; enter PlayGame Father; wait 0.1");
        Assert.False(On("PassControls"));
        Assert.False(On("MainCamera") || On("PlayModeGUI1"));
        Assert.True(On("PlayModeGUI0") && On("ZoneStart7"));
        Assert.Equal(0.5f, Get<Scrollbar>("PlayerControl").value);
        Assert.False(Get<Animator>("Mom").applyRootMotion);
        Play("enter PlayGame FootBall; wait 0.1");
        Assert.True(On("PassControls"));
        Assert.Equal("Pass the Ball to Your Daughter", Get<Text>("PassText").text);
        // The pass cycle is timed as follows. At 2.5 s the father is kicking with force (-250, 50,
        // 800) and both buttons are locked. At 6.6 s the count is 1 and the prompt names the son.
        // At 12 s the ball's force is (0, 100, 0) and the buttons unlock.
        Play("click FootBall FatherToDaughter; wait 2.5");
        Assert.False(Get<Button>("PassDaughter").interactable || Get<Button>("PassSon").interactable);
        Assert.Equal("Kick", Get<Animator>("Father").state);
        Assert.Equal(new Vector3(-250, 50, 800), Get<Rigidbody>("FootBall").force);
        Play("wait 4.1");
        Assert.Equal(1, Get<FootBall>("FootBall").count);
        Assert.False(Get<Button>("PassDaughter").interactable || Get<Button>("PassSon").interactable);
        Assert.Equal("Pass the Ball to Your Son", Get<Text>("PassText").text);
        Play("wait 5.4");
        Assert.Equal(new Vector3(0, 100, 0), Get<Rigidbody>("FootBall").force);
        Assert.True(Get<Button>("PassDaughter").interactable && Get<Button>("PassSon").interactable);
        Play("exit PlayGame FootBall; wait 0.1");
        Assert.False(On("PassControls"));
        // FailText appears at once, hides within 4.1 s, and the Loose screen is on by 6.1 s.
        Play("enter FailFootball FootBall");
        Assert.True(On("FailText"));
        Play("wait 4.1");
        Assert.False(On("FailText"));
        Play("wait 2");
        Assert.True(On("Loose"));
    }

    [Fact]
    public void SixthPassToTheDaughterWinsAndASonPassWhenTheDaughterIsAskedFails()
    {
        Begin(7);
        // The order is daughter, son, son, daughter, son: five passes, each given 11.7 s, counted
        // as 5 with neither Win nor Loose showing. The sixth pass, to the daughter, wins.
        string[] passes = { "FatherToDaughter", "FatherToSon", "FatherToSon", "FatherToDaughter", "FatherToSon" };
        foreach (string pass in passes)
            Play("click FootBall " + pass + "; wait 11.7");
        Assert.Equal(5, Get<FootBall>("FootBall").count);
        Play("wait 2.1");
        Assert.False(On("Win") || On("Loose"));
        Play("click FootBall FatherToDaughter; wait 2.1");
        Assert.True(On("Win"));
        Assert.Equal(1, Count("Ad placement Combination3"));
        Begin(7);
        Play("click FootBall FatherToSon; wait 2.1");
        Assert.True(On("Loose"));
    }

    [Fact]
    public void FamilyWalksToTheLevelsSpotsTheMotherToItsTargetAndTheDogBetweenPoints()
    {
        Begin(1);
        Assert.Equal("OtherPlayers", Obj("Son").tag);
        Assert.Equal("walk_fwd", Get<Animator>("Son").state);
        Assert.False(Get<MoveBehaviour>("Father").enabled);
        Play("wait 12");
        Assert.True(Vector3.Distance(Obj("SonSpot1").transform.position, Obj("Son").transform.position) <= 1);
        Assert.Equal("Idle 1", Get<Animator>("Father").state);
        Assert.False(Get<UnityEngine.AI.NavMeshAgent>("Father").enabled || Get<NavMeshTest>("Father").enabled);
        Play("enter KitchenTask Mother; wait 2.2");
        Assert.False(Get<MoveBehaviour>("Mother").enabled);
        Play("wait 15");
        Assert.Equal(Obj("GoThereTarget").transform.position, Obj("Mother").transform.position);
        Assert.Equal(Obj("DogPoint0").transform.position, Obj("Dog").transform.position);
        // The dog idles on reaching DogPoint0, already aimed at DogPoint1, and runs again by 2.1
        // s.
        Play("enter Dog DogPoint0; wait 1.9");
        Assert.Equal("DogIdle", Get<Animation>("Dog").clip);
        Assert.Same(Obj("DogPoint1").transform, Get<NavMeshTest>("Dog").Destination);
        Play("wait 0.2");
        Assert.Equal("DogRun", Get<Animation>("Dog").clip);
    }

    [Fact]
    public void DogWrapsToItsFirstPointAfterTheLast()
    {
        Level(5);
        NavMeshTest dog = Get<NavMeshTest>("Dog");
        // Each enter and exit on DogPoint0 advances the destination once, and the expected
        // sequence 1, 2, 0, 1 wraps from DogPoint2 back to DogPoint0. Level is used, so no StartOk
        // click happens first.
        foreach (int next in new[] { 1, 2, 0, 1 })
        {
            Play("enter Dog DogPoint0; exit Dog DogPoint0");
            Assert.Same(Obj("DogPoint" + next).transform, dog.Destination);
        }
    }

    [Fact]
    public void LevelThreePutsTheFamilyOnItsSpots()
    {
        Level(3);
        Play("wait 0.1");
        Assert.Equal(Obj("SonPlace3").transform.position, Obj("Son").transform.position);
        Assert.Equal(Obj("DadPlace3").transform.position, Obj("Father").transform.position);
        Assert.NotEqual(Obj("SonPlace3").transform.position.x, Obj("Mother").transform.position.x);
    }

    [Fact]
    public void NamedSitterIsSeatedAfterTheChairSlidesBack()
    {
        Begin(5);
        // The father entering SitHere is not seated; only the son is snapped onto it, with
        // movement off and held in Idle 1.
        Play("enter SitHere Father; wait 0.04");
        Assert.NotEqual(Obj("SitHere").transform.position, Obj("Father").transform.position);
        Play("enter SitHere Son");
        Assert.Equal(Obj("SitHere").transform.position, Obj("Son").transform.position);
        Assert.False(Get<MoveBehaviour>("Son").enabled || Get<BasicBehaviour>("Son").enabled);
        Assert.Equal("Idle 1", Get<Animator>("Son").state);
        Play("wait 1.1");
        Assert.True(Get<ChairBack>("Chair").enabled);
        Play("wait 1.1");
        // By 2.2 s the chair has slid to a z between -1.1 and -0.95 and the son sits on ChairSeat
        // without gravity. By 3.2 s he is kinematic in Sitting and the trigger is destroyed.
        Assert.InRange(Obj("Chair").transform.position.z, -1.1f, -0.95f);
        Assert.Equal(Obj("ChairSeat").transform.position, Obj("Son").transform.position);
        Assert.False(Get<Rigidbody>("Son").useGravity);
        Play("wait 1");
        Assert.Equal("Sitting", Get<Animator>("Son").state);
        Assert.True(Get<Rigidbody>("Son").isKinematic);
        Assert.True(Gone("SitHere"));
    }

    [Fact]
    public void OtherMembersWalkingInAreHidden()
    {
        Begin(1);
        Play("enter HideMe Mother; enter HideMe Son");
        Assert.True(On("Mother"));
        Assert.False(On("Son"));
    }

    [Fact]
    public void CutSceneCameraDriftsFacingTheLevelAndTheWinCameraCirclesTheCar()
    {
        Begin(5);
        Play("enter PickKids Car; wait 3.1");
        Transform cut = Obj("CutSceneCamera").transform;
        Vector3 first = cut.position;
        Assert.True(Vector3.Distance(Obj("CameraPoint5").transform.position, first) < 0.2f);
        Play("wait 1");
        // With precision 1 both values are rounded to one decimal, so 1.41 becomes 1.4 and the
        // drift over that second must round to 1.4, about 1.35 to 1.45.
        Assert.Equal(1.41f, Vector3.Distance(first, cut.position), 1);
        Assert.True(Facing(cut, Obj("LevelPosition5").transform) > 0.999f);
        Play("enter Checkpoint1 Mother; wait 0.04; enter Checkpoint2 Mother; click Car EnterInCar; wait 1.1; enter Checkpoint3 Car; wait 0.04");
        Transform win = Obj("SuccessFailCam").transform;
        Assert.Same(Obj("Car").transform, Get<Success>("SuccessFailCam").Target);
        // The win camera is expected to start at the mother's position plus (2, 4, 2), then move a
        // distance that rounds to 1.0 over the next second while facing the car.
        Vector3 start = Obj("Mother").transform.position + new Vector3(2, 4, 2);
        Assert.True(Vector3.Distance(start, win.position) < 0.1f);
        Play("wait 1");
        Assert.Equal(1, Vector3.Distance(start, win.position), 1);
        Assert.True(Facing(win, Obj("Car").transform) > 0.999f);
    }
}
