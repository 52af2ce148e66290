/*
 * Plays the car scenes through host commands and checks which objects are active and what
 * component values change. Entering the car swaps cameras, GUIs and seated figures by level, and
 * checkpoints reveal one another. The school drop and pick-up triggers brake the car with drag 5,
 * then restore 0.05 and move the family.
 */
using UnityEngine;
using UnityEngine.AI;
using Xunit;

public class CarTests : GameTest
{
    [Fact]
    public void EnteringTheCarSwapsToDrivingAndSeatsThePassengers()
    {
        Begin(2);
        Play("enter SitPlayer Sister; wait 0.1");
        Assert.True(On("CarInButton"));
        Play("exit SitPlayer Sister; wait 0.1");
        Assert.False(On("CarInButton"));
        // Checkpoints 1 and 2 are cleared here, before the seat is re-entered, and Checkpoint3 is
        // then expected to be showing once the car is taken.
        Play("enter Checkpoint1 Sister; wait 0.04; enter Checkpoint2 Sister; wait 0.04; enter SitPlayer Sister; wait 0.04");
        Play("click Car EnterInCar");
        Assert.False(On("PlayModeGUI0"));
        Assert.False(Get<MapMarker>("SitPlayer").isActive);
        Assert.True(On("f_Image"));
        Play("wait 1.1");
        Assert.False(On("MainCamera") || On("Father") || On("Son") || On("Sister"));
        Assert.True(On("CarCamera") && On("CarGUI0") && On("CarSon") && On("CarDaughter") && On("NextParticle3"));
        Assert.False(On("CarMother") || On("NextParticle5"));
        Assert.Same(Obj("Car").transform, Get<MapCanvasController>("Map").playerTransform);
        Assert.True(Get<Canvas>("RCCCanvas").enabled && Get<RCC_CarControllerV3>("Car").enabled);
        Assert.False(Get<Rigidbody>("Car").isKinematic);
        Assert.False(Get<NavMeshTest>("Son").enabled || Get<NavMeshAgent>("Sister").enabled);
        Assert.False(On("SitPlayer") || On("CarInButton"));
        Assert.True(On("Checkpoint3"));
        Play("click GameManager CharacterControls");
        Assert.True(On("CharacterGUI0"));
        Assert.False(Get<Canvas>("RCCCanvas").enabled);
    }

    [Fact]
    public void OnlyLevelsTwoFourSixAndEightCarryPassengers()
    {
        // Row i lists what must be on for levels[i], and every other figure checked in the loop
        // must be off. For example, level 6 expects CarMother, CarSon, CarDaughter and
        // NextParticle7 on and NextParticle3, 5 and 9 off, while level 5, with an empty row, seats
        // nobody.
        string[][] seated = { new[] { "CarDaughter", "NextParticle5" }, new[] { "CarMother", "CarSon", "CarDaughter", "NextParticle7" }, new[] { "CarMother", "CarSon", "CarDaughter", "NextParticle9" }, new string[0] };
        int[] levels = { 4, 6, 8, 5 };
        for (int i = 0; i < levels.Length; i++)
        {
            Begin(levels[i]);
            Play("click Car EnterInCar; wait 1.1");
            foreach (string figure in new[] { "CarMother", "CarSon", "CarDaughter", "NextParticle3", "NextParticle5", "NextParticle7", "NextParticle9" })
                Assert.Equal(System.Array.IndexOf(seated[i], figure) >= 0, On(figure));
            if (levels[i] != 5)
                Assert.False(On(GM.Daughter.name));
            // Son and mother leave the scene only on levels 6 and 8, the rows that seat CarSon and
            // CarMother; on 4 and 5 they stay visible.
            Assert.Equal(levels[i] == 6 || levels[i] == 8, !On("Son"));
            Assert.Equal(levels[i] == 6 || levels[i] == 8, !On(GM.Mother.name));
            Assert.False(On("Father"));
        }
    }

    [Fact]
    public void CheckpointsShowTheNextOrHandItToTheCar()
    {
        Begin(5);
        // Checkpoint2 shows in the same step as the entry, while Checkpoint1 is only removed after
        // a 0.04 second wait.
        Play("enter Checkpoint1 Mother");
        Assert.True(On("Checkpoint2"));
        Play("wait 0.04");
        Assert.True(Gone("Checkpoint1"));
        Play("enter Checkpoint2 Mother; wait 0.04");
        Assert.True(Gone("Checkpoint2"));
        // The last checkpoint stays hidden and is held instead in the car's CarPlayer.temp field.
        Assert.False(On("Checkpoint3"));
        Assert.Same(Obj("Checkpoint3"), Get<CarPlayer>("Car").temp);
    }

    [Fact]
    public void SchoolDropBrakesAndLetsEachFlaggedMemberOutAtTheirOwnExitPoint()
    {
        Begin(5);
        DropSchool drop = Get<DropSchool>("DropSchool");
        drop.FatherOut = true;
        drop.MotherOut = true;
        Play("enter DropSchool Car");
        Assert.False(Get<BoxCollider>("DropSchool").enabled);
        Assert.Equal(5, Get<Rigidbody>("Car").drag);
        // The timeline after entry runs as follows. By 1.05 s drag is back to 0.05 and the son
        // stands at SonExit. By 2.15 s his navigation is on and the daughter is out. By 3.25 s
        // both parents are out, with the mother headed to School. By 7.25 s the son idles within 1
        // unit of School.
        Play("wait 1.05");
        Assert.Equal(0.05f, Get<Rigidbody>("Car").drag);
        Assert.Equal(Obj("SonExit").transform.position, Obj("Son").transform.position);
        Assert.False(Get<NavMeshTest>("Son").enabled);
        Play("wait 1.1");
        Assert.True(Get<NavMeshTest>("Son").enabled && Get<NavMeshAgent>("Son").enabled);
        Assert.True(On("Daughter"));
        Assert.Equal(Obj("DaughterExit").transform.position, Obj("Daughter").transform.position);
        Play("wait 1.1");
        Assert.Equal(Obj("FatherExit").transform.position, Obj("Father").transform.position);
        Assert.Equal(Obj("MotherExit").transform.position, Obj("Mother").transform.position);
        Assert.Same(Obj("School").transform, Get<NavMeshTest>("Mother").Destination);
        Assert.True(On("SchoolMarker"));
        Assert.True(Gone("DropSchool"));
        Play("wait 4");
        Assert.Equal("Idle 1", Get<Animator>("Son").state);
        Assert.True(Vector3.Distance(Obj("School").transform.position, Obj("Son").transform.position) <= 1);
    }

    [Fact]
    public void PickUpBrakesFadesAndShowsTheNextTarget()
    {
        Begin(5);
        // The RCC canvas is hidden while braking, and by 3.1 s drag and canvas are restored, the
        // son is hidden and the cut-scene camera is on.
        Play("enter PickKids Car");
        Assert.Equal(5, Get<Rigidbody>("Car").drag);
        Assert.False(Get<Canvas>("RCCCanvas").enabled);
        Play("wait 2.1");
        Assert.True(On("f_Image"));
        Assert.True(On("Son"));
        Play("wait 1");
        Assert.Equal(0.05f, Get<Rigidbody>("Car").drag);
        Assert.True(Get<Canvas>("RCCCanvas").enabled);
        Assert.False(On("Son"));
        Assert.True(On("CutSceneCamera"));
        Assert.True(Gone("PickKids"));
    }
}
