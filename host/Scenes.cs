/*
 * Builds every scene in code. Register maps each scene name the game loads to a builder, and
 * Engine.Load runs that builder after clearing the previous scene's objects. The helpers create
 * named objects, place them, add trigger colliders, text, faders and named assets. Each builder
 * then wires the game's components to these objects and fills their fields. A builder runs to
 * completion inside Load, so the next frame sees the whole scene at once, and objects made
 * inactive stay that way until game code activates them.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

/// <summary>
/// Builds each scene that the game loads: placeholder objects with no art, carrying the game's
/// components with the values the Inspector would set.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Assignment by key replaces existing entries, so calling this on every Host.Start still
    /// leaves one builder per name. Loading ModeSelection clears the scene and builds nothing.
    /// </summary>
    public static void Register()
    {
        Engine.scenes["MainMenu"] = MainMenuScene;
        Engine.scenes["LevelSelector"] = LevelSelectorScene;
        Engine.scenes["Loading"] = LoadingScene;
        Engine.scenes["GamePlay"] = GamePlayScene;
        Engine.scenes["ModeSelection"] = () => { };
    }

    /// <summary>
    /// The name is what Host.Find matches, so script commands refer to objects by these names. The
    /// active flag is set on the new object itself.
    /// </summary>
    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        if (parent != null)
            go.transform.SetParent(parent.transform);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Returns its argument, so a call can wrap Obj or Trigger inline.
    /// </summary>
    static GameObject At(GameObject go, float x, float y, float z)
    {
        go.transform.position = new Vector3(x, y, z);
        return go;
    }

    /// <summary>
    /// An index is appended to the name, and positions step 10 units along x. Objs("LevelZone", 10,
    /// ...) gives LevelZone0 at (0,0,0) through LevelZone9 at (90,0,0).
    /// </summary>
    static GameObject[] Objs(string name, int count, GameObject parent, bool active)
    {
        GameObject[] list = new GameObject[count];
        for (int i = 0; i < count; i++)
            list[i] = At(Obj(name + i, parent, active), i * 10, 0, 0);
        return list;
    }

    /// <summary>
    /// The BoxCollider starts enabled, and Host.Touching needs an enabled Collider on both sides
    /// before enter and exit commands take effect.
    /// </summary>
    static GameObject Trigger(string name, GameObject parent = null, bool active = true)
    {
        GameObject go = Obj(name, parent, active);
        go.AddComponent<BoxCollider>();
        return go;
    }

    static Text Txt(string name, GameObject parent = null, bool active = true)
    {
        return Obj(name, parent, active).AddComponent<Text>();
    }

    /// <summary>
    /// The Image and its CanvasGroup share one top-level object, and the group's alpha starts at 1.
    /// </summary>
    static Image Fader(string name, bool active)
    {
        Image image = Obj(name, null, active).AddComponent<Image>();
        image.gameObject.AddComponent<CanvasGroup>();
        return image;
    }

    /// <summary>
    /// Only the name is set, and it is what Show prints for a field holding this asset.
    /// </summary>
    static T Asset<T>(string name) where T : UnityEngine.Object, new()
    {
        return new T { name = name };
    }

    static void MainMenuScene()
    {
        // MainCanvas gets both a Canvas and a CanvasGroup, and the same object is passed to
        // LoadingCanvas as its MainCanvas.
        GameObject main = Obj("MainCanvas");
        MainMenu menu = Obj("MainMenu").AddComponent<MainMenu>();
        menu.MainCanvas = main.AddComponent<Canvas>();
        main.AddComponent<CanvasGroup>();
        // ExitCanvas starts inactive.
        menu.ExitCanvas = Obj("ExitCanvas", null, false).AddComponent<Canvas>();
        menu.MainCamera = Obj("MainCamera").AddComponent<Camera>();
        menu.clicksound = Asset<AudioClip>("Click");
        menu.Play = Obj("Play", main).AddComponent<Button>();

        GameObject loading = Obj("LoadingCanvas");
        // The LoadingCanvas component lives on the same object it receives as ThisCanvas, with
        // FillImage as a child.
        LoadingCanvas bar = loading.AddComponent<LoadingCanvas>();
        bar.ThisCanvas = loading;
        bar.MainCanvas = main;
        bar.FillImage = Obj("FillImage", loading).AddComponent<Image>();

        GameObject character = Obj("Character");
        character.AddComponent<Animator>();
        RandomAnims anims = character.AddComponent<RandomAnims>();
        // The fader starts inactive, and six clips, Dance0 to Dance5, fill anims.
        anims.f_Image = Fader("FadeImage", false);
        anims.anims = new AnimationClip[6];
        for (int i = 0; i < 6; i++)
            anims.anims[i] = Asset<AnimationClip>("Dance" + i);

        T_Text typed = Obj("T_Text").AddComponent<T_Text>();
        // The AudioSource shares T_Text's object. StatementText is the Text it writes into, and
        // Statement is the string given to it.
        typed.gameObject.AddComponent<AudioSource>();
        typed.MyText = Txt("StatementText");
        typed.Statement = "A family day";
        typed.clip = Asset<AudioClip>("Type");
    }

    /// <summary>
    /// Ten buttons, Level0 to Level9, are made under levelCanvas, each with its own Button and an
    /// Image showing sprite ButtonN. levelIcons and Instructions use the same index.
    /// </summary>
    static void LevelSelectorScene()
    {
        CLManager manager = Obj("CLManager").AddComponent<CLManager>();
        manager.levelCanvas = Obj("LevelCanvas");
        manager.levelIcons = new Sprite[10];
        manager.Instructions = new string[10];
        for (int i = 0; i < 10; i++)
        {
            GameObject button = Obj("Level" + i, manager.levelCanvas);
            button.AddComponent<Image>().sprite = Asset<Sprite>("Button" + i);
            button.AddComponent<Button>();
            manager.levelIcons[i] = Asset<Sprite>("Icon" + i);
            // The text is 1-based: index 0 holds "Level 1 of the family's day".
            manager.Instructions[i] = "Level " + (i + 1) + " of the family's day";
        }
        manager.lockImage = Asset<Sprite>("Lock");
        // SelectedLevel starts inactive and carries an Image and an Animator.
        manager.SelectedLevel = Obj("SelectedLevel", null, false);
        manager.SelectedLevel.AddComponent<Image>();
        manager.SelectedLevel.AddComponent<Animator>();
        manager.InsText = Txt("InsText");
    }

    static void LoadingScene()
    {
        LoadingScript script = Obj("LoadingScript").AddComponent<LoadingScript>();
        script.loadingObj = Obj("LoadingObj");
        script.loadingFiller = Obj("Filler", script.loadingObj);
        // The filler starts empty at 0. sceneToLoad is GamePlay, which Register maps to
        // GamePlayScene.
        script.loadingFiller.AddComponent<Image>().fillAmount = 0;
        script.sceneToLoad = "GamePlay";
    }

    /// <summary>
    /// Builds a family member at (x, 0, -20) tagged Player. Its NavMeshAgent and NavMeshTest are
    /// added disabled, and its BoxCollider lets an active member be the other side of an enter or
    /// exit command.
    /// </summary>
    static GameObject Member(string name, bool active, float x)
    {
        GameObject member = At(Obj(name, null, active), x, 0, -20);
        member.tag = "Player";
        member.AddComponent<Animator>();
        member.AddComponent<BasicBehaviour>();
        member.AddComponent<MoveBehaviour>();
        member.AddComponent<NavMeshAgent>().enabled = false;
        member.AddComponent<NavMeshTest>().enabled = false;
        member.AddComponent<Rigidbody>();
        member.AddComponent<BoxCollider>();
        return member;
    }

    static L1Statements.Talk[] Talks(string name)
    {
        L1Statements.Talk[] talk = new L1Statements.Talk[3];
        for (int i = 0; i < 3; i++)
            talk[i] = new L1Statements.Talk { photo = Asset<Sprite>(name + "Photo" + i), Dialogue = name + " line " + i };
        return talk;
    }

    static void GamePlayScene()
    {
        // GameManager, Quest, CLProgress and an AudioSource share one object.
        GameObject managerObject = Obj("GameManager");
        GameManager gm = managerObject.AddComponent<GameManager>();
        Quest quest = managerObject.AddComponent<Quest>();
        managerObject.AddComponent<CLProgress>();
        managerObject.AddComponent<AudioSource>();
        gm.Click = Asset<AudioClip>("Click");
        quest.LevelStatements = new string[10];
        for (int i = 0; i < 10; i++)
            quest.LevelStatements[i] = "Level " + (i + 1) + " task";

        // Father, Mother and Son start active, and Daughter starts inactive. Members stand 2 units
        // apart on x: Father at 0 up to Sister at 10.
        gm.Father = Member("Father", true, 0);
        gm.Mother = Member("Mother", true, 2);
        gm.Son = Member("Son", true, 4);
        gm.Daughter = Member("Daughter", false, 6);
        // Index 0 of Mom and Sister is the Mother or Daughter already built, and index 1 is a
        // second member that starts inactive.
        gm.Mom = new[] { gm.Mother, Member("Mom", false, 8) };
        gm.Sister = new[] { gm.Daughter, Member("Sister", false, 10) };

        GameObject refs = Obj("References");
        gm.References = refs;
        SidePlayers side = refs.AddComponent<SidePlayers>();
        // All eight bed and car figures start inactive, and only BedFather has an Animator.
        side.BedMother = Obj("BedMother", null, false);
        side.BedFather = Obj("BedFather", null, false);
        side.BedFather.AddComponent<Animator>();
        side.BedSon = Obj("BedSon", null, false);
        side.BedDaughter = Obj("BedDaughter", null, false);
        side.CarMother = Obj("CarMother", null, false);
        side.CarFather = Obj("CarFather", null, false);
        side.CarSon = Obj("CarSon", null, false);
        side.CarDaughter = Obj("CarDaughter", null, false);
        // CutScenes, OtherDestinations, L1Statements and Reference all sit on the References
        // object, which is also gm.References.
        refs.AddComponent<CutScenes>().GM = gm;
        OtherDestinations destinations = refs.AddComponent<OtherDestinations>();
        // OtherDestinations is added disabled.
        destinations.enabled = false;
        destinations.otherPositions = new OtherDestinations.OtherPos[10];
        for (int i = 0; i < 10; i++)
            destinations.otherPositions[i] = new OtherDestinations.OtherPos { SonPosition = At(Obj("SonSpot" + i), i * 10, 0, 30), DadPosition = At(Obj("DadSpot" + i), i * 10, 0, 35) };
        L1Statements statements = refs.AddComponent<L1Statements>();
        statements.GM = gm;
        // DialogBox starts inactive, and NextBtn, D_OffBtn, Dialogtext and DialogPhoto are its
        // children.
        statements.DialogBox = Obj("DialogBox", null, false);
        statements.NextBtn = Obj("NextBtn", statements.DialogBox);
        statements.D_OffBtn = Obj("D_OffBtn", statements.DialogBox);
        statements.Dialogtext = Txt("Dialogtext", statements.DialogBox);
        statements.DialogPhoto = Obj("DialogPhoto", statements.DialogBox).AddComponent<Image>();
        // Twelve talk arrays are filled, each with three entries named after its field.
        statements.talk1 = Talks("talk1");
        statements.talk2 = Talks("talk2");
        statements.L2_Talk1 = Talks("L2_Talk1");
        statements.L2_Talk2 = Talks("L2_Talk2");
        statements.L2_Talk3 = Talks("L2_Talk3");
        statements.L4_Talk1 = Talks("L4_Talk1");
        statements.L4_Talk2 = Talks("L4_Talk2");
        statements.L6_Talk1 = Talks("L6_Talk1");
        statements.L6_Talk2 = Talks("L6_Talk2");
        statements.L6_Talk3 = Talks("L6_Talk3");
        statements.L7_Talk1 = Talks("L7_Talk1");
        statements.L7_Talk2 = Talks("L7_Talk2");
        Reference reference = refs.AddComponent<Reference>();
        reference.GM = gm;

        // Zones and level positions share the Objs layout, so zone i and position i both stand at
        // (10i, 0, 0). Each zone also gets a ZoneStart child at (10i, 0, 5).
        gm.LevelZones = Objs("LevelZone", 10, null, true);
        gm.levelPosition = Objs("LevelPosition", 10, null, true);
        gm.Le_Ons = new GameManager.LevelOns[10];
        for (int i = 0; i < 10; i++)
        {
            At(Obj("ZoneStart" + i, gm.LevelZones[i]), i * 10, 0, 5);
            // Each Le_Ons entry starts with one inactive LevelEnable object. Index 3 is extended
            // at the end of this method.
            gm.Le_Ons[i] = new GameManager.LevelOns { LevelEnables = new[] { Obj("LevelEnable" + i, null, false) } };
        }

        // The three PlayModeGUI and two CharacterGUI objects start active, and the two CarGUI
        // objects start inactive.
        gm.PlayModeGUI = Objs("PlayModeGUI", 3, null, true);
        gm.CarGUI = Objs("CarGUI", 2, null, false);
        gm.CharacterGUI = Objs("CharacterGUI", 2, null, true);
        // f_Image starts inactive and StartView starts active.
        gm.f_Image = Fader("f_Image", false);
        gm.StartView = Fader("StartView", true);
        gm.CarInButton = Obj("CarInButton", null, false);
        gm.RCCCanvas = Obj("RCCCanvas").AddComponent<Canvas>();
        gm.Map = Obj("Map");
        gm.Map.AddComponent<MapCanvasController>();
        // The three Controls objects start inactive. The same array is later given to
        // CharacterControls as both AllControls and Controls.
        gm.Controls = Objs("Controls", 3, null, false);
        gm.ControlsTutorial = Obj("ControlsTutorial", null, false);
        // The three ControlsPage children are kept in no field, so they are reachable only by name
        // or through ControlsTutorial.
        Objs("ControlsPage", 3, gm.ControlsTutorial, false);

        GameObject popups = Obj("PopupCanvas");
        gm.PopupCanvas = popups.AddComponent<Canvas>();
        // Every popup under PopupCanvas starts inactive. WinEndText is also inactive itself,
        // unlike StatementText and InfoText.
        gm.Instruction = Obj("Instruction", popups, false);
        gm.StatementText = Txt("StatementText", gm.Instruction);
        gm.OkButton = Obj("OkButton", gm.Instruction, false);
        gm.Win = Obj("Win", popups, false);
        gm.Loose = Obj("Loose", popups, false);
        gm.RateUs = Obj("RateUs", popups, false);
        gm.Pause = Obj("Pause", popups, false);
        gm.Info = Obj("Info", popups, false);
        gm.InfoText = Txt("InfoText", gm.Info);
        gm.WinEnd = Obj("WinEnd", popups, false);
        gm.WinEndText = Txt("WinEndText", gm.WinEnd, false);
        gm.Setting = Obj("Setting", popups, false);
        gm.TutorialPanel = Obj("TutorialPanel", popups, false);
        Tutorial tutorial = gm.TutorialPanel.AddComponent<Tutorial>();
        // There are three tutorial steps, and each step's Image, Arrow and Text are inactive
        // children of TutorialPanel.
        tutorial.tt = new Tutorial.TutorialStep[3];
        for (int i = 0; i < 3; i++)
            tutorial.tt[i] = new Tutorial.TutorialStep { Image = Obj("StepImage" + i, gm.TutorialPanel, false), Arrow = Obj("StepArrow" + i, gm.TutorialPanel, false), Text = Obj("StepText" + i, gm.TutorialPanel, false) };
        tutorial.OkButton = Obj("TutorialOk", gm.TutorialPanel, false);

        gm.PlayerControl = Obj("PlayerControl");
        // The Scrollbar starts at 0.5, and the command "drag PlayerControl 0.7" sets this value.
        gm.PlayerControl.AddComponent<Scrollbar>().value = 0.5f;
        // PlayerControl, PlayerRotate and the orbit camera all start pointed at Father.
        gm.PlayerControl.AddComponent<PlayerControl>().CurrentPlayer = gm.Father.transform;

        // The car stands at (-10, 0, 0) tagged Player, with a kinematic Rigidbody. Its controller
        // is disabled and is also handed to RCC_Camera as playerCar.
        GameObject car = At(Obj("Car"), -10, 0, 0);
        car.tag = "Player";
        gm.Car = car;
        CarPlayer carPlayer = car.AddComponent<CarPlayer>();
        car.AddComponent<Rigidbody>().isKinematic = true;
        RCC_CarControllerV3 controller = car.AddComponent<RCC_CarControllerV3>();
        controller.enabled = false;
        car.AddComponent<BoxCollider>();
        // SitPlayer is a trigger child of the car, and it also carries a MapMarker.
        carPlayer.SitPlayer = Trigger("SitPlayer", car);
        carPlayer.SitPlayer.AddComponent<SitPlayer>();
        carPlayer.SitPlayer.AddComponent<MapMarker>();
        // The four particle markers start inactive.
        carPlayer.NextParticle3 = Obj("NextParticle3", null, false);
        carPlayer.NextParticle5 = Obj("NextParticle5", null, false);
        carPlayer.NextParticle7 = Obj("NextParticle7", null, false);
        carPlayer.NextParticle9 = Obj("NextParticle9", null, false);

        gm.MainCamera = Obj("MainCamera");
        gm.MainCamera.AddComponent<Camera>();
        gm.MainCamera.AddComponent<ThirdPersonOrbitCamBasic>().player = gm.Father.transform;
        gm.MainCamera.AddComponent<RCC_Camera>().playerCar = controller;
        // CarCamera and SuccessFailCam start inactive. SuccessFailCam carries Success and is also
        // the third checkpoint's next object.
        gm.CarCamera = Obj("CarCamera", null, false);
        gm.CarCamera.AddComponent<Camera>();
        gm.SuccessFailCam = Obj("SuccessFailCam", null, false);
        gm.SuccessFailCam.AddComponent<Camera>();
        gm.SuccessFailCam.AddComponent<Success>();

        CharacterControls controls = Obj("CharacterControls").AddComponent<CharacterControls>();
        controls.Setting = gm.Setting;
        controls.AllControls = gm.Controls;
        // AllControls and Controls refer to the same array object.
        controls.Controls = gm.Controls;
        GameObject rotate = Obj("PlayerRotate");
        rotate.AddComponent<Scrollbar>().value = 0.5f;
        rotate.AddComponent<PlayerRotate>().CurrentPlayer = gm.Father.transform;
        GameObject mouse = Obj("MoveMouse");
        mouse.AddComponent<CharacterController>();
        mouse.AddComponent<MoveMouse>();
        Obj("EnableButton").AddComponent<EnableButton>();

        // GoThere starts inactive and is the only EnableObjects entry of the cooking task. It
        // walks Mother toward (20, 0, 20).
        GoThere goThere = Obj("GoThere", null, false).AddComponent<GoThere>();
        goThere.MotherPlayer = gm.Mother;
        goThere.target = At(Obj("GoThereTarget"), 20, 0, 20);

        // There are two KitchenTask triggers. The cooking one has a clip and a waitTime of 2 and
        // lists DirtyDishes to disable. The dialogue one has a waitTime of 1 and empty object
        // arrays.
        GameObject chore = Trigger("KitchenTask");
        chore.AddComponent<MapMarker>();
        KitchenTask task = chore.AddComponent<KitchenTask>();
        task.TaskAnim = Asset<AnimationClip>("Cooking");
        task.waitTime = 2;
        task.EnableObjects = new[] { goThere.gameObject };
        task.DisableObject = new[] { Obj("DirtyDishes") };
        GameObject talkChore = Trigger("TalkTask");
        talkChore.AddComponent<MapMarker>();
        KitchenTask talkTask = talkChore.AddComponent<KitchenTask>();
        talkTask.Dialogue = true;
        talkTask.waitTime = 1;
        talkTask.EnableObjects = new GameObject[0];
        talkTask.DisableObject = new GameObject[0];
        Trigger("PickMe").AddComponent<PickMe>().Ref = reference;

        // InsideDoor lists the inactive Kitchen to enable and the active Bedroom to disable.
        // OutsideDoor does the same with Street and House.
        InsideDoor inside = Trigger("InsideDoor").AddComponent<InsideDoor>();
        inside.DoorAnim = Obj("InsideDoorLeaf").AddComponent<Animator>();
        inside.ObjPosition = At(Obj("InsideDoorPoint"), 3, 0, 3);
        inside.Enables = new[] { Obj("Kitchen", null, false) };
        inside.Disables = new[] { Obj("Bedroom") };
        OutsideDoor outside = Trigger("OutsideDoor").AddComponent<OutsideDoor>();
        outside.DoorAnim = Obj("OutsideDoorLeaf").AddComponent<Animator>();
        outside.ObjPosition = At(Obj("OutsideDoorPoint"), 6, 0, 6);
        outside.Enables = new[] { Obj("Street", null, false) };
        outside.Disables = new[] { Obj("House") };

        // The checkpoints chain 1 → 2 → 3 → SuccessFailCam. Only Checkpoint1 starts active, and
        // only Checkpoint2 has NoPoint set.
        Checkpoint first = Trigger("Checkpoint1").AddComponent<Checkpoint>();
        Checkpoint second = Trigger("Checkpoint2", null, false).AddComponent<Checkpoint>();
        Checkpoint third = Trigger("Checkpoint3", null, false).AddComponent<Checkpoint>();
        first.nextCheckpoint = second.gameObject;
        second.NoPoint = true;
        second.nextCheckpoint = third.gameObject;
        third.nextCheckpoint = gm.SuccessFailCam;

        DropSchool drop = Trigger("DropSchool").AddComponent<DropSchool>();
        // The exit points line up at x = 50 with z from 1 to 4, and the School destination is at
        // (60, 0, 10).
        drop.FatherPositionOut = At(Obj("FatherExit"), 50, 0, 1);
        drop.MotherPositionOut = At(Obj("MotherExit"), 50, 0, 2);
        drop.SonPositionOut = At(Obj("SonExit"), 50, 0, 3);
        drop.DaghterPositionOut = At(Obj("DaughterExit"), 50, 0, 4);
        drop.Destination = At(Obj("School"), 60, 0, 10).transform;
        drop.nextParticle = Obj("SchoolMarker", null, false);
        drop.SonOut = true;
        drop.DaughterOut = true;

        // The cut-scene camera starts inactive, is tagged TCam and carries a BoxCollider, so it
        // can take part in trigger contacts.
        CutSceneCamera cutCamera = Obj("CutSceneCamera", null, false).AddComponent<CutSceneCamera>();
        cutCamera.tag = "TCam";
        cutCamera.gameObject.AddComponent<Camera>();
        cutCamera.gameObject.AddComponent<BoxCollider>();
        cutCamera.InitialPoint = Objs("CameraPoint", 10, null, true);
        // This moves each point from the Objs spot (10i, 0, 0) to (10i, 5, -10). InitialPoint i
        // then pairs with Targets i, the level position at (10i, 0, 0).
        for (int i = 0; i < 10; i++)
            At(cutCamera.InitialPoint[i], i * 10, 5, -10);
        cutCamera.Targets = gm.levelPosition;
        Trigger("PickKids").AddComponent<PickKids>().Next = cutCamera.gameObject;
        // PickKids hands on to the cut-scene camera, and Finish has a WinDelay of 1.
        Trigger("Finish").AddComponent<LevelFinisher>().WinDelay = 1;

        // The football is a trigger tagged FootBall with a Rigidbody. It knows Daughter, Son and
        // Father.
        GameObject ball = Trigger("FootBall");
        ball.tag = "FootBall";
        ball.AddComponent<Rigidbody>();
        FootBall football = ball.AddComponent<FootBall>();
        football.Daughter = gm.Daughter;
        football.Son = gm.Son;
        football.Player = gm.Father;
        football.kick = Asset<AnimationClip>("Kick");
        football.Ins = Txt("PassText");
        // PassControls starts inactive and holds the two pass buttons. The same object is
        // PlayGame's Controls.
        GameObject passes = Obj("PassControls", null, false);
        football.myButtons = new[] { Obj("PassDaughter", passes), Obj("PassSon", passes) };
        football.myButtons[0].AddComponent<Button>();
        football.myButtons[1].AddComponent<Button>();
        PlayGame game = Trigger("PlayGame").AddComponent<PlayGame>();
        game.Controls = passes;
        game.ft = football;
        Trigger("FailFootball").AddComponent<FailFootball>().failText = Obj("FailText", null, false);

        // The dog stands at (0, 0, 40). Its NavMeshAgent is left enabled, unlike the members'
        // agents, and its NavMeshTest has the dog flag set.
        GameObject dog = At(Obj("Dog"), 0, 0, 40);
        dog.AddComponent<BoxCollider>();
        dog.AddComponent<Animation>();
        dog.AddComponent<NavMeshAgent>();
        NavMeshTest dogAgent = dog.AddComponent<NavMeshTest>();
        dogAgent.dog = true;
        DogWalk walk = dog.AddComponent<DogWalk>();
        walk.Dog = dog;
        walk.idle = Asset<AnimationClip>("DogIdle");
        walk.run = Asset<AnimationClip>("DogRun");
        // The three DogPoint objects at x = 0, 10 and 20 are tagged DogWalk and get colliders. The
        // first one is the agent's starting destination.
        walk.WalkPlaces = Objs("DogPoint", 3, null, true);
        foreach (GameObject point in walk.WalkPlaces)
        {
            point.tag = "DogWalk";
            point.AddComponent<BoxCollider>();
        }
        dogAgent.Destination = walk.WalkPlaces[0].transform;

        // The seat trigger at (30, 0, 0) is set up for Son. Its chair's ChairBack is added
        // disabled with speed 1.
        SitHere sit = At(Trigger("SitHere"), 30, 0, 0).AddComponent<SitHere>();
        sit.SitterName = "Son";
        sit.anim = Asset<AnimationClip>("Sitting");
        sit.SittingOnChair = At(Obj("ChairSeat"), 30, 1, 0);
        sit.Chair = Obj("Chair");
        sit.Chair.AddComponent<ChairBack>().enabled = false;
        sit.Chair.GetComponent<ChairBack>().speed = 1;
        Trigger("HideMe").AddComponent<HideMe>();

        // OtherPositions starts inactive with ten entries, but only index 3 gets transforms. The
        // others keep their default values.
        OtherPositions positions = Obj("OtherPositions", null, false).AddComponent<OtherPositions>();
        positions.otherPositions = new OtherPositions.OtherPos[10];
        for (int i = 0; i < 10; i++)
            positions.otherPositions[i] = new OtherPositions.OtherPos();
        positions.otherPositions[3].SonPosition = At(Obj("SonPlace3"), 15, 0, 15);
        positions.otherPositions[3].DadPosition = At(Obj("DadPlace3"), 16, 0, 15);
        // This replaces the array with a copy that keeps LevelEnable3 and adds the OtherPositions
        // object, so level index 3's list holds both.
        gm.Le_Ons[3].LevelEnables = new[] { gm.Le_Ons[3].LevelEnables[0], positions.gameObject };
    }
}
