/*
 * Builds menu screens from tagged GUITexture buttons, then checks their fades, toggles, locks and
 * scene loads. Every Button covers (0, 0)-(100, 100), so OnButton hits each button that keeps the
 * default inset and OffButton hits none of them. A test that needs two separate targets moves one
 * button's inset. Press covers the screen buttons that show an EMTransition on click, and Host
 * runs frames until their scene loads. The static fade and lock flags stay set across Host.Reset,
 * so tests that repeat a scenario set them again by hand.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Menus and navigation.</summary>
public class MenuTests : GameTest
{
    /// <summary>
    /// Index 1 is Go, the only button with a script. The tests read Go's blue channel to see
    /// whether it is highlighted.
    /// </summary>
    static readonly string[] StartMenu = { "Automatics", "Go", "Offas", "Offar", "Onas", "Onar" };

    static GUITexture[] StartMenuScene()
    {
        var textures = StartMenu.Select(n => Button(n).guiTexture).ToArray();
        textures[1].gameObject.AddComponent<Go>();
        // Loading starts disabled and is expected to be enabled once Go has loaded the next scene.
        // The Main Camera source is the menu music, which ends up disabled.
        Button("Loading").guiTexture.enabled = false;
        Add<AudioSource>("Main Camera");
        return textures;
    }

    [Fact]
    public void TapOnGoFadesTheStartMenuAndLoadsTheTour()
    {
        var menu = StartMenuScene();
        var loading = GameObject.Find("Loading").guiTexture;
        var music = GameObject.Find("Main Camera").audio;
        Host.Touch(OnButton);
        Host.Frame();
        Assert.True(Go.fadingin);
        // Half a second into the fade, every start-menu button has alpha 0.75 and Go's blue
        // channel is 0.
        Host.Frame(0.5f);
        Assert.All(menu, t => Assert.Equal(0.75f, t.color.a, 3));
        Assert.Equal(0, menu[1].color.b);
        // Two seconds after the tap, Tennis Tour has loaded and every button is off. Loading is
        // on, the music is off and the fade flag is cleared.
        Host.Run(1.5f, 0.5f);
        Assert.Equal("Tennis Tour", Application.loadedLevelName);
        Assert.All(menu, t => Assert.False(t.enabled));
        Assert.True(loading.enabled);
        Assert.False(music.enabled);
        Assert.False(Go.fadingin);
    }

    [Fact]
    public void ExhibitionLoadsTheRoundAndFadingOutBringsTheMenuBack()
    {
        // During an exhibition, the same tap on Go loads Tennis Round instead of Tennis Tour.
        Exhibition.exhibition = true;
        var menu = StartMenuScene();
        Host.Touch(OnButton);
        Host.Run(2.5f, 0.5f);
        Assert.Equal("Tennis Round", Application.loadedLevelName);

        Host.Reset();
        menu = StartMenuScene();
        // This sets up a faded-out menu: alpha 0 with fadingout on. The fade is still running at
        // 0.75 s. It stops at 1 s, with alpha 0.5 on every button and Go's blue channel at 0.5.
        foreach (var t in menu) t.color = new Color(1, 1, 1, 0);
        Go.fadingout = true;
        Host.Run(0.75f, 0.25f);
        Assert.True(Go.fadingout);
        Host.Frame(0.25f);
        Assert.False(Go.fadingout);
        Assert.All(menu, t => Assert.True(t.enabled && Math.Abs(t.color.a - 0.5f) < 1e-4f));
        Assert.Equal(0.5f, menu[1].color.b);
    }

    [Fact]
    public void ATapOffGoOrOnAFadedGoStartsNothing()
    {
        var menu = StartMenuScene();
        // A touch off Go, a touch on Go that has only begun, and a touch on Go while it sits at
        // alpha 0.4 all leave the fade unstarted.
        Host.Touch(OffButton);
        Host.Touch(OnButton, TouchPhase.Began);
        Host.Frame();
        Assert.False(Go.fadingin);
        menu[1].color = new Color(1, 1, 1, 0.4f);
        Host.Touch(OnButton);
        Host.Frame();
        Assert.False(Go.fadingin);
    }

    [Fact]
    public void MenuTogglesSwitchMusicFadeTheTourMenuAndSelectB3()
    {
        Exhibition.exhibition = true;
        // A touch on Arrow stops the Single music and starts the Main Camera music. It also clears
        // the exhibition flag and starts Arrow's fade.
        Button("Arrow", typeof(Arrow));
        var single = Add<AudioSource>("Single");
        single.Play();
        var camera = Add<AudioSource>("Main Camera");
        Host.Touch(OnButton);
        Host.Frame();
        Assert.False(single.isPlaying);
        Assert.True(camera.isPlaying);
        Assert.False(Exhibition.exhibition);
        Assert.True(Arrow.fadingin);

        Host.Reset();
        // The tour menu fades the same way as the start menu. Here Arrowtour, at index 3, is the
        // highlighted button.
        var tourMenu = new[] { "New Game", "Continue", "Game1", "Arrowtour" }.Select(n => Button(n).guiTexture).ToArray();
        tourMenu[3].gameObject.AddComponent<Arrowtour>();
        Host.Touch(OnButton);
        Host.Frame();
        Assert.True(Arrowtour.fadingin);
        Host.Frame(0.5f);
        Assert.All(tourMenu, t => Assert.Equal(0.75f, t.color.a, 3));
        Assert.Equal(0, tourMenu[3].color.b);
        Host.Run(1.5f, 0.5f);
        Assert.All(tourMenu, t => Assert.False(t.enabled));
        Assert.False(Arrowtour.fadingin);

        // An idle B3 shows a blue channel of 0.5. Two frames after a touch it is selected: uc is
        // set, B1's ub is cleared and its blue channel is 0.
        var b3 = Button("B3", typeof(B3)).guiTexture;
        Host.Frame();
        Assert.Equal(0.5f, b3.color.b);
        Host.Touch(OnButton);
        Host.Frame();
        Host.Frame();
        Assert.True(B3.uc);
        Assert.False(B1.ub);
        Assert.Equal(0, b3.color.b);
    }

    [Fact]
    public void B1AndB3SwitchTheChoiceAndTheNextMatchPlaysItsSets()
    {
        var b3 = Button("B3", typeof(B3)).guiTexture;
        var b1 = Button("B1", typeof(B1)).guiTexture;
        // Moving B1 to (200, 0)-(300, 100) means a touch at (250, 50) hits only B1, while OnButton
        // hits only B3.
        b1.pixelInset = new Rect(200, 0, 100, 100);
        Host.Frame();
        Assert.Equal((0f, 0.5f), (b1.color.b, b3.color.b));
        // Each row gives a touch point and the number of sets it selects. The selected button
        // shows blue 0 and the other shows 0.5. The choice is saved both in Labelsets.sets and in
        // the Set pref.
        foreach (var (at, sets) in new[] { (OnButton, 3), (new Vector2(250, 50), 1), (OnButton, 3) })
        {
            Host.Touch(at);
            Host.Frame();
            Host.Frame();
            Assert.Equal((sets == 1, sets == 3), (B1.ub, B3.uc));
            Assert.Equal((sets == 1 ? 0 : 0.5f, sets == 3 ? 0 : 0.5f), (b1.color.b, b3.color.b));
            Assert.Equal((sets, sets), (Labelsets.sets, PlayerPrefs.GetInt("Set")));
        }

        // The game starts again with the choice saved: the next match plays three sets.
        Labelsets.sets = 1;
        // Labelsets.sets is forced to 1, but the Set pref still holds 3. After the load, sets
        // reads 3 again. A 19 to 21 win therefore gives the player one set of three, and no winner
        // screen appears.
        Application.LoadLevel("Tennis Round");
        Host.Frame();
        var score = MatchTests.ScoreScene();
        MatchTests.Points(19, 21);
        Host.Frame();
        Assert.Equal((3, 1), (Labelsets.sets, Score.setn1));
        Assert.False(score.GetComponent<Winner1>().enabled);
    }

    /// <summary>Clicks a screen button whose EMTransition is set and runs frames until its load.</summary>
    static GameObject Press<T>(float seconds = 3) where T : MonoBehaviour
    {
        var transition = Transition();
        var button = Add<T>(typeof(T).Name);
        typeof(T).GetField("EMTransition").SetValue(button, transition);
        Music();
        Click(button);
        // The click shows the transition at once, before any frame has run.
        Assert.True(transition.activeSelf);
        Host.Run(seconds);
        return transition;
    }

    [Fact]
    public void ScreenButtonsShowTheTransitionAndLoadTheirScene()
    {
        (Func<GameObject> press, string scene)[] buttons =
        {
            (() => Press<Arrowopt>(), "Tennis Menu"), (() => Press<Arrowoptexh>(), "Tennis Menu"),
            (() => Press<Arrowopt1>(), "Tennis Menu"), (() => Press<Arrowtourselect>(), "Tennis Menu 1 Player"),
            (() => Press<Info>(), "Tennis Info"), (() => Press<Arrow1pl>(), "Tennis Menu"),
        };
        Exhibition.exhibition = true;
        foreach (var (press, scene) in buttons)
        {
            Host.Reset();
            press();
            Assert.Equal(scene, Application.loadedLevelName);
            Assert.Null(GameObject.FindWithTag("audio"));
        }
        // Going through all six buttons ends the exhibition and sets the tournament's button lock.
        Assert.False(Exhibition.exhibition);
        Assert.True(Tournament.fermapulsanti);
    }

    [Fact]
    public void FadingButtonsWaitForTheMusicAndTimedButtonsForTheirDelay()
    {
        // One frame after the click, Arrowopt1 has loaded nothing but has already started lowering
        // the music. It loads only once the fade is done.
        var transition = Transition();
        var button = Add<Arrowopt1>("Arrowopt1");
        button.EMTransition = transition;
        var music = Music();
        Click(button);
        Host.Frame();
        Assert.Equal("", Application.loadedLevelName);
        Assert.True(music.volume < 1);

        Host.Reset();
        // Arrowopt loads after a fixed delay: nothing at 0.9 s, and Tennis Menu by 1.1 s.
        var arrow = Add<Arrowopt>("Arrowopt");
        arrow.EMTransition = Transition();
        Click(arrow);
        LoadsAfter(1f, "Tennis Menu");

        Host.Reset();
        // Infoscript needs no click. Its transition appears between 10.9 and 11.1 s, and the menu
        // loads soon after that.
        var info = Add<Infoscript>("Infoscript");
        info.EMTransition = Transition();
        Host.Run(10.9f, 0.1f);
        Assert.False(info.EMTransition.activeSelf);
        Host.Run(0.2f, 0.1f);
        Assert.True(info.EMTransition.activeSelf);
        Host.Run(0.3f, 0.1f);
        Assert.Equal("Tennis Menu", Application.loadedLevelName);
    }

    [Fact]
    public void LocksBlockTheButtonsAndHelpClearsTheControlFlags()
    {
        // While these locks are set, neither button shows its transition or loads anything.
        Continue.fermapulsanti = true;
        Continueexh.fermapulsanti = true;
        var arrow = Add<Arrowopt>("Arrowopt");
        var exh = Add<Arrowoptexh>("Arrowoptexh");
        arrow.EMTransition = exh.EMTransition = Transition();
        Click(arrow);
        Click(exh);
        Host.Run(2);
        Assert.Equal("", Application.loadedLevelName);
        Assert.False(arrow.EMTransition.activeSelf);

        var select = Add<Arrowtourselect>("Arrowtourselect");
        select.EMTransition = Transition();
        var music = Music();
        Click(select);
        Host.Frame();
        var op = select.op;
        // A second click on Arrowtourselect keeps the operation the first click started rather
        // than starting another.
        Click(select);
        Assert.Same(op, select.op);

        Host.Reset();
        // Every camera and control flag is set true, so the test can show Helpopt clearing all of
        // them as it loads Tennis Settings.
        Duplicatecam1.tc1 = Duplicatecam.t = Cam0.Cam0control0 = Cam0.Cam0control1 = true;
        Cam1.Cam1control0 = Cam1.Cam1control1 = MainCamera.Maincontrol0 = MainCamera.Maincontrol1 = true;
        Tennis1.eccolo = Tennis1.ovvia = true;
        Click(Add<Helpopt>("Helpopt"));
        Host.Frame();
        Assert.Equal("Tennis Settings", Application.loadedLevelName);
        Assert.False(Duplicatecam1.tc1 || Duplicatecam.t || Cam0.Cam0control0 || Cam0.Cam0control1 || Cam1.Cam1control0
                     || Cam1.Cam1control1 || MainCamera.Maincontrol0 || MainCamera.Maincontrol1 || Tennis1.eccolo || Tennis1.ovvia);
    }

    [Fact]
    public void ContinueStartsTheTourOnceAndContinueexhTheExhibition()
    {
        Exhibition.exhibition = true;
        var go = Add<Continue>("Continue");
        go.EMTransition = Transition();
        Host.Frame();
        // Continue clears the exhibition flag and shows its transition. A second click does not
        // replace its operation. The schedule is still unloaded 0.5 s later and has loaded by
        // about 1.1 s.
        Click(go);
        Host.Frame();
        var op = go.op;
        Assert.False(Exhibition.exhibition);
        Assert.True(go.EMTransition.activeSelf);
        Click(go);
        Host.Run(0.5f);
        Assert.Same(op, go.op);
        Assert.Equal("", Application.loadedLevelName);
        Host.Run(0.6f);
        Assert.Equal("Tennis Schedule", Application.loadedLevelName);

        Host.Reset();
        var exh = Add<Continueexh>("Continueexh");
        exh.EMTransition = Transition();
        var music = Music();
        Host.Frame();
        // Continueexh sets the exhibition flag, fades the music and loads the side-1 serve scene
        // within 3 s.
        Click(exh);
        Host.Frame();
        Assert.True(Exhibition.exhibition);
        Assert.Equal("", Application.loadedLevelName);
        Host.Run(3);
        Assert.True(music.volume < 0.1f);
        Assert.Equal("Tennis Single Serve1p", Application.loadedLevelName);
    }

    [Fact]
    public void EscapeQuits()
    {
        Add<Continue>("Continue");
        Host.Frame();
        Assert.False(Application.quitRequested);
        // Continue also watches for the Escape key and asks the application to quit.
        Host.KeyDown(KeyCode.Escape);
        Host.Frame();
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void TutorialScreensFollowEachOther()
    {
        (Type button, string scene)[] screens = { (typeof(Tutorialbutton), "Tennis Help 2"), (typeof(Tutorialbutton2), "Tennis Help 1") };
        // Each tutorial button ignores a release off its area. A release on it loads the next help
        // screen 0.3 s later.
        foreach (var (type, scene) in screens)
        {
            Host.Reset();
            var button = Button(type.Name, type);
            type.GetField("EMTransition").SetValue(button.GetComponent(type), Transition());
            Host.MouseUp(OffButton);
            Host.Frame();
            Host.Run(0.5f);
            Assert.Equal("", Application.loadedLevelName);
            Host.MouseUp(OnButton);
            Host.Frame();
            LoadsAfter(0.3f, scene);
        }
    }

    /// <summary>
    /// FinishTutorial adds the last tutorial button, releases the mouse on it and runs 3 s.
    /// </summary>
    static void FinishTutorial()
    {
        Button("Tutorialbutton1", typeof(Tutorialbutton1)).GetComponent<Tutorialbutton1>().EMTransition = Transition();
        Host.MouseUp(OnButton);
        Host.Frame();
        Host.Run(3);
    }

    [Fact]
    public void TheFirstFinishSavesTutorialAndGoesToTheModesMenu()
    {
        // Finishing the tutorial with no Tutorial pref saves that key and opens the one-player
        // menu.
        FinishTutorial();
        Assert.Equal("Tennis Menu 1 Player", Application.loadedLevelName);
        Assert.True(PlayerPrefs.HasKey("Tutorial"));

        Host.Reset();
        // During an exhibition, finishing the tutorial fades the music and opens the exhibition
        // menu.
        Exhibition.exhibition = true;
        var music = Music();
        FinishTutorial();
        Assert.Equal("Tennis Menu Exhibition", Application.loadedLevelName);
        Assert.True(music.volume < 0.1f);

        Host.Reset();
        // Once the Tutorial pref is set, finishing goes to the main menu.
        PlayerPrefs.SetInt("Tutorial", 1);
        FinishTutorial();
        Assert.Equal("Tennis Menu", Application.loadedLevelName);
    }

    [Fact]
    public void TheBallInTheRestartZoneResetsTheServeAndReloadsTheHelp()
    {
        var zone = Add<Tutorialriavvio>("Tutorialriavvio");
        Interact.colpita0 = Interact.colpita1 = true;
        // A collider tagged Wall is ignored: after 3 s the hit flag is still set and nothing has
        // loaded.
        zone.gameObject.SendMessage("OnTriggerEnter", Add<Collider>("Wall"));
        Host.Run(3);
        Assert.True(Interact.colpita0);
        Assert.Equal("", Application.loadedLevelName);
        // The ball clears both hit flags and sets both serve flags. Tennis Help loads at 2 s.
        zone.gameObject.SendMessage("OnTriggerEnter", Ball());
        Assert.False(Interact.colpita0 || Interact.colpita1);
        Assert.True(Servizio.serve && Servizio0.serve);
        LoadsAfter(2f, "Tennis Help");

        Host.Reset();
        Interact.colpita0 = true;
        Servizio.serve = false;
        // Tutorialriavvio1 clears colpita0 and sets Servizio.serve on its first frame, with no
        // ball involved.
        var zone1 = Add<Tutorialriavvio1>("Tutorialriavvio1");
        Host.Frame();
        Assert.False(Interact.colpita0);
        Assert.True(Servizio.serve);
        Interact.colpita1 = true;
        zone1.gameObject.SendMessage("OnTriggerEnter", Ball());
        // After the ball enters, colpita1 stays set at 3.9 s. It is cleared by 4.1 s, and Tennis
        // Help 2 has loaded by then.
        Host.Run(3.9f);
        Assert.True(Interact.colpita1);
        Host.Run(0.2f);
        Assert.False(Interact.colpita1);
        Assert.Equal("Tennis Help 2", Application.loadedLevelName);
    }
}
