/*
 * Builds a single-player match from tagged objects, then checks how the scripts score a rally,
 * count points and sets, pick a winner and move between scenes. Scoreboard and Court assemble the
 * board, its two winner scripts, the three zones, the crowd and the player. Enter delivers a
 * trigger message to a zone directly, with no physics involved. Points writes the two static
 * counters and runs one frame so Score can read them. The scripts keep their state in static
 * fields, so a test that repeats a scenario inside itself re-seeds the statics it needs after
 * Host.Reset. Later tests cover the end screens, Back, the pause view cycle, the intro and the
 * Look scripts.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>A single-player match.</summary>
public class MatchTests : GameTest
{
    /// <summary>The scoreboard with its winner screens off and its score stopped, and the Home button.</summary>
    internal static GameObject Scoreboard()
    {
        // Every end-of-rally path asserts that Home has lost its Back component, so Back needs a
        // Transition to work with. Score, Winner0 and Winner1 all start disabled, which lets each
        // test choose when scoring runs and when a winner screen fires.
        Add<Back>("Home").EMTransition = Transition();
        var board = Tagged("Scoreboard");
        var score = board.AddComponent<Score>();
        score.enabled = false;
        score.scoreboard = board;
        var lose = board.AddComponent<Winner0>();
        lose.enabled = false;
        lose.EMTransition = Transition();
        lose.labellose = Tagged("labellose", typeof(UILabel));
        var win = board.AddComponent<Winner1>();
        win.enabled = false;
        win.EMTransition = Transition();
        win.labelwin = Tagged("labelwin", typeof(UILabel));
        return board;
    }

    /// <summary>The court: crowd, players, the In0, In1 and Out zones with their scripts, and a ball.</summary>
    static Collider Court(GameObject board)
    {
        // Two sources share the tag, and RallyIsOver requires every one of them to be playing once
        // a rally ends.
        Tagged("Sound", typeof(AudioSource), typeof(AudioSource));
        // The crowd members need Animation because the tests check cheer_1 on them: Male00 cheers
        // for a point in zone 0, and male1 cheers for a point in zone 1.
        foreach (var tag in new[] { "Male00", "Male01", "male1", "male2" }) Tagged(tag, typeof(Animation));
        foreach (var tag in new[] { "player00", "player01", "Player2" }) Tagged(tag);
        // Player1 carries the controls that RallyIsOver expects to find switched off once a point
        // is scored.
        Tagged("Player1", typeof(CharacterController), typeof(FirstPersonControl), typeof(Charge1));
        Add<Dentro0>("In0", typeof(Collider)).scoreboard = board;
        Add<Dentro1>("In1", typeof(Collider)).scoreboard = board;
        Add<Fuori>("Out", typeof(Collider)).scoreboard = board;
        // This second Out object has no Fuori on it. RallyIsOver gathers every Out object, so even
        // this collider must end up disabled.
        Tagged("Out", typeof(Collider));
        // One frame runs before the ball exists and before any trigger is sent.
        Host.Frame();
        return Ball();
    }

    static void Enter(string zone, Collider ball) => GameObject.FindWithTag(zone).SendMessage("OnTriggerEnter", ball);

    /// <summary>
    /// This is the shared end-of-rally state. The In0, In1 and every Out collider are off, the
    /// player's Charge1 and FirstPersonControl are off, and every Sound source is playing.
    /// </summary>
    static void RallyIsOver()
    {
        Assert.All(new[] { "In0", "In1" }.Select(GameObject.FindWithTag).Concat(GameObject.FindGameObjectsWithTag("Out")),
            zone => Assert.False(zone.collider.enabled));
        var player = GameObject.FindWithTag("Player1");
        Assert.False(player.GetComponent<Charge1>().enabled);
        Assert.False(player.GetComponent<FirstPersonControl>().enabled);
        Assert.All(GameObject.FindWithTag("Sound").GetComponents<AudioSource>(), a => Assert.True(a.isPlaying));
    }

    [Fact]
    public void ABallInZeroScoresOnceCheersAndReloadsTheServe()
    {
        var ball = Court(Scoreboard());
        Enter("In0", ball);
        Assert.Equal(1, Dentro0.counter0);
        Assert.False(Score.onservice);
        Assert.True(GameObject.FindWithTag("In0").GetComponent<Dentro0>().ballstop);
        RallyIsOver();
        Assert.True(GameObject.FindWithTag("Male00").animation.IsPlaying("cheer_1"));
        // Once the rally ends, the Home button no longer carries Back.
        Assert.Null(GameObject.FindWithTag("Home").GetComponent<Back>());
        // A second entry from the same ball leaves counter0 at 1, so each rally scores only once.
        Enter("In0", ball);
        Assert.Equal(1, Dentro0.counter0);
        // Nothing loads at 2.9 s, and the serve scene for side 0 has loaded by 3.1 s.
        LoadsAfter(3f, "Tennis Single Serve0p");
    }

    [Fact]
    public void ZoneOneAndOutsScoreForTheirSideAndOnlyTheBallCounts()
    {
        var ball = Court(Scoreboard());
        // Only the object tagged Ball scores. A collider tagged Racquet that enters the zone
        // leaves counter1 at 0.
        Enter("In1", Add<Collider>("Racquet"));
        Assert.Equal(0, Dentro1.counter1);
        Enter("In1", ball);
        Assert.Equal(1, Dentro1.counter1);
        Assert.True(Score.onservice);
        Assert.True(GameObject.FindWithTag("male1").animation.IsPlaying("cheer_1"));
        RallyIsOver();
        Host.Run(3.1f);
        Assert.Equal("Tennis Single Serve1p", Application.loadedLevelName);

        (bool first, Func<int> counter, string scene)[] outs =
            { (true, () => Dentro1.counter1, "Tennis Single Serve1p"), (false, () => Dentro0.counter0, "Tennis Single Serve0p") };
        // For an Out, the point goes to whichever side did not hit last. If colpita0 is set,
        // counter1 rises, onservice stays true and Serve1p loads. If colpita1 is set, counter0
        // rises, onservice turns false and Serve0p loads.
        foreach (var (first, counter, scene) in outs)
        {
            // The counters are static and Host.Reset does not touch them here, so they are zeroed
            // by hand before each pass.
            Host.Reset();
            Dentro0.counter0 = Dentro1.counter1 = 0;
            ball = Court(Scoreboard());
            Interact.colpita0 = first;
            Interact.colpita1 = !first;
            Enter("Out", Add<Collider>("Racquet"));
            Assert.Equal(0, counter());
            // The ball enters twice but the counter rises once, which matches the zones'
            // single-scoring rule.
            Enter("Out", ball);
            Enter("Out", ball);
            Assert.Equal(1, counter());
            Assert.Equal(first, Score.onservice);
            RallyIsOver();
            Host.Run(3.1f);
            Assert.Equal(scene, Application.loadedLevelName);
        }
    }

    [Fact]
    public void NoReloadOnceTheMatchIsWon()
    {
        var board = Scoreboard();
        var ball = Court(board);
        Enter("In1", ball);
        // If Winner1 turns on after the point is scored, the serve reload that would come at 3 s
        // never happens.
        board.GetComponent<Winner1>().enabled = true;
        Host.Run(3.1f);
        Assert.Equal("", Application.loadedLevelName);

        Host.Reset();
        board = Scoreboard();
        ball = Court(board);
        // Here Winner0 is on before the point arrives. The point still counts, but no scene loads.
        board.GetComponent<Winner0>().enabled = true;
        Host.Frame();
        Enter("In0", ball);
        Host.Run(1);
        Assert.Equal(1, Dentro0.counter0);
        Assert.Equal("", Application.loadedLevelName);
    }

    /// <summary>
    /// This adds the labels and flag sprites that Score writes to, then enables Score so that the
    /// next frame runs it.
    /// </summary>
    internal static Score ScoreScene()
    {
        var board = Scoreboard();
        foreach (var tag in new[] { "1setplayer", "1setcpu", "punticpu", "puntiplayer", "nomeplayer", "nomecpu" }) Tagged(tag, typeof(UILabel));
        Tagged("bandierapl", typeof(UISprite));
        Tagged("bandieraop", typeof(UISprite));
        var score = board.GetComponent<Score>();
        score.enabled = true;
        return score;
    }

    static string Text(string tag) => GameObject.FindWithTag(tag).GetComponent<UILabel>().text;

    internal static void Points(int computer, int player)
    {
        Dentro0.counter0 = computer;
        Dentro1.counter1 = player;
        Host.Frame();
    }

    [Fact]
    public void TheScoreboardStartsAndASetWonEndsAOneSetMatchOnAFreshProfile()
    {
        PlayerPrefs.SetString("teampl", "1brasil");
        PlayerPrefs.SetString("teamop", "2croatia");
        PlayerPrefs.SetString("nomeplayer", "BRA");
        PlayerPrefs.SetString("nomecpu", "CRO");
        var score = ScoreScene();
        Points(4, 7);
        Assert.Equal(1, Labelsets.sets);
        Assert.Equal("0", Text("1setplayer"));
        // The points label carries a colour tag in front of the number.
        Assert.Equal("[99ff00]0", Text("punticpu"));
        Assert.Equal("BRA", Text("nomeplayer"));
        Assert.Equal("CRO", Text("nomecpu"));
        Assert.Equal("2croatia", GameObject.FindWithTag("bandieraop").GetComponent<UISprite>().spriteName);
        // Score writes the attack and defence prefs for both sides from the chosen teams. The
        // expected tuple is what these two teams give.
        Assert.Equal((0.5f, 0.4f, 0.2f, 0.1f), (PlayerPrefs.GetFloat("attackpl"), PlayerPrefs.GetFloat("defencepl"), PlayerPrefs.GetFloat("attackop"), PlayerPrefs.GetFloat("defenceop")));
        Assert.Equal((4, 7), (Score.punto0, Score.punto1));

        // At 19 to 21 the player leads 21 by two. The set goes to side 1: setn1 becomes 1, both
        // counters return to 0 and set02 begins. In a one-set match, Winner1 turns on only on the
        // next frame, not on the frame that scored.
        Points(19, 21);
        Assert.Equal(1, Score.setn1);
        Assert.Equal((0, 0), (Dentro0.counter0, Dentro1.counter1));
        Assert.True(Score.set02);
        Assert.False(score.GetComponent<Winner1>().enabled);
        Host.Frame();
        Assert.True(score.GetComponent<Winner1>().enabled);
        Assert.False(score.GetComponent<Winner0>().enabled);
    }

    [Fact]
    public void ExhibitionReadsItsOwnKeys()
    {
        // In exhibition mode, Score reads the keys with the exh suffix. The plain keys are never
        // set in this test, so every asserted value comes from the exh keys.
        Exhibition.exhibition = true;
        PlayerPrefs.SetString("teamplexh", "7germany");
        PlayerPrefs.SetString("teamopexh", "15usa");
        PlayerPrefs.SetString("nomeplayerexh", "GER");
        ScoreScene();
        Host.Frame();
        Assert.Equal("GER", Text("nomeplayer"));
        Assert.Equal("15usa", GameObject.FindWithTag("bandieraop").GetComponent<UISprite>().spriteName);
        Assert.Equal((0.4f, 0.5f, 0.5f, 0.2f), (PlayerPrefs.GetFloat("attackpl"), PlayerPrefs.GetFloat("defencepl"), PlayerPrefs.GetFloat("attackop"), PlayerPrefs.GetFloat("defenceop")));
    }

    [Fact]
    public void SetsAreWonByTwoFromTwentyOneAndTheThirdFromFifteen()
    {
        Labelsets.sets = 3;
        var score = ScoreScene();
        // At 22 to 21 the lead is only one, so the first set is still running.
        Points(22, 21);
        Assert.True(Score.set01);
        // At 23 to 21 the computer leads by two, so it takes set one: setn0 becomes 1 and set02
        // begins.
        Points(23, 21);
        Assert.Equal(1, Score.setn0);
        Assert.True(Score.set02);

        // At 21 to 19 the computer wins the second set as well. That makes setn0 equal 2, which
        // flags set03 and turns on Winner0 one frame later.
        Points(21, 19);
        Assert.Equal(2, Score.setn0);
        Assert.True(Score.set03);
        Host.Frame();
        Assert.True(score.GetComponent<Winner0>().enabled);

        // The statics are seeded straight into a third set in which the player already holds one
        // set. Here 15 is the target: 13 to 14 leads by one and does not finish the set, while 13
        // to 15 does, giving the player a second set and the match.
        Host.Reset();
        Score.setn0 = 0;
        Score.set01 = Score.set02 = false;
        Score.set03 = true;
        Score.setn1 = 1;
        score = ScoreScene();
        Points(13, 14);
        Points(13, 15);
        Assert.Equal(2, Score.setn1);
        Assert.False(Score.set03);
        Host.Frame();
        Assert.True(score.GetComponent<Winner1>().enabled);
    }

    [Fact]
    public void ASecondSetWonTwentyOneNineteenCountsOnce()
    {
        // The player already holds one set when the computer wins this one 21 to 19. That brings
        // setn0 to 1, for one set each, so play moves to set03 and no winner screen turns on.
        Labelsets.sets = 3;
        Score.set01 = false;
        Score.set02 = true;
        Score.setn1 = 1;
        var score = ScoreScene();
        Points(21, 19);
        Assert.Equal(1, Score.setn0);
        Assert.True(Score.set03);
        Host.Frame();
        Assert.False(score.GetComponent<Winner0>().enabled);
    }

    [Fact]
    public void ALostMatchResetsTheRoundAndGoesBackToTheMenu()
    {
        // With an Italian UI culture, the losing label is expected in Italian.
        Italian();
        // The round is saved both in the static field and in the Round pref, and a loss resets
        // both of them to 0.
        Worldcup.round = 3;
        PlayerPrefs.SetInt("Round", 3);
        var board = ScoreScene().gameObject;
        var music = Music("Sound");
        board.GetComponent<Winner0>().enabled = true;
        Host.Frame();
        Assert.Null(GameObject.FindWithTag("Home").GetComponent<Back>());
        Assert.Equal("Hai Perso", Text("labellose"));
        Assert.False(board.GetComponent<Score>().enabled);
        // The round is reset within 2 s. The music has faded and the menu has loaded by 4 s.
        Host.Run(2);
        Assert.Equal(0, Worldcup.round);
        Assert.Equal(0, PlayerPrefs.GetInt("Round"));
        Host.Run(2);
        Assert.True(music.volume < 0.1f);
        Assert.Equal("Tennis Menu", Application.loadedLevelName);
    }

    [Fact]
    public void AWonMatchMovesTheTourOnOrEndsTheExhibition()
    {
        (bool exhibition, int round, int saved, string scene)[] wins =
            { (false, 2, 3, "Tennis Schedule"), (false, 4, 5, "Tennis Victory"), (true, 2, 0, "Tennis Menu") };
        // Each row gives the exhibition flag, the starting round, the Round pref expected after 4
        // s and the scene expected then. A tour win saves the next round: 2 gives 3 and Tennis
        // Schedule, while 4 gives 5 and Tennis Victory. An exhibition win saves 0 and returns to
        // the menu.
        foreach (var (exhibition, round, saved, scene) in wins)
        {
            Host.Reset();
            Exhibition.exhibition = exhibition;
            Worldcup.round = round;
            var board = Scoreboard();
            Music("Sound");
            board.GetComponent<Winner1>().enabled = true;
            Host.Frame();
            Assert.Equal("You Win", Text("labelwin"));
            Host.Run(4);
            Assert.Equal(saved, PlayerPrefs.GetInt("Round"));
            Assert.Equal(scene, Application.loadedLevelName);
        }
    }

    [Fact]
    public void AfterAWonOrLostTourMatchTheNextMatchStartsAtNil()
    {
        // In a one-set match, 12 to 21 is a player win, which leads to Tennis Schedule. 21 to 12
        // is a computer win, which leads to Tennis Menu.
        foreach (var (computer, player, scene) in new[] { (12, 21, "Tennis Schedule"), (21, 12, "Tennis Menu") })
        {
            Host.Reset();
            Worldcup.round = 1;
            ScoreScene();
            Music("Sound");
            Points(computer, player);
            Host.Run(4);
            Assert.Equal(scene, Application.loadedLevelName);
            // The next match is built in the same run, with no Host.Reset and no re-seeding of
            // statics. Its zero labels, idle winner screens and set01 therefore show that ending
            // the match itself restored the point and set state.
            var next = ScoreScene();
            Host.Frame();
            Assert.Equal(("0", "0", "[99ff00]0"), (Text("1setplayer"), Text("1setcpu"), Text("puntiplayer")));
            Host.Frame();
            Assert.False(next.GetComponent<Winner0>().enabled || next.GetComponent<Winner1>().enabled);
            Assert.True(Score.set01);
        }
    }

    [Fact]
    public void TheVictoryScreenReturnsToTheMenuOutsideAnExhibition()
    {
        // During an exhibition, a click on Victory changes nothing for 3 s: the round stays at 5
        // and the music stays at full volume.
        Exhibition.exhibition = true;
        Worldcup.round = 5;
        var victory = Add<Victory>("Victory");
        victory.EMTransition = Transition();
        var music = Music();
        Host.MouseUp(OnButton);
        Host.Run(3);
        Assert.Equal(5, Worldcup.round);
        Assert.Equal(1, music.volume);

        Exhibition.exhibition = false;
        Host.MouseUp(OnButton);
        // Outside an exhibition, the click zeroes the round and the Round pref by the next frame.
        // After a later click, the menu loads within 3 s.
        Host.Frame();
        Assert.Equal(0, Worldcup.round);
        Assert.Equal(0, PlayerPrefs.GetInt("Round"));
        Host.Run(0.5f);
        Host.MouseUp(OnButton);
        Host.Run(3);
        Assert.Equal("Tennis Menu", Application.loadedLevelName);
    }

    [Fact]
    public void BackResetsTheMatchRemovesTheZonesAndFadesToTheMenu()
    {
        var board = Scoreboard();
        Court(board);
        var music = GameObject.FindWithTag("Sound").audio;
        Exhibition.exhibition = true;
        (Dentro0.counter0, Dentro1.counter1, Score.punto0, Score.punto1, Score.setn0, Score.setn1) = (5, 6, 5, 6, 1, 1);
        Score.onservice = Score.set01 = false;
        Score.set03 = true;
        Click(GameObject.FindWithTag("Home").GetComponent<Back>());
        // After the click, the counters, points and sets are all 0. onservice and set01 are back
        // to true, and set02 and set03 are false.
        Assert.Equal((0, 0, 0, 0, 0, 0), (Dentro0.counter0, Dentro1.counter1, Score.punto0, Score.punto1, Score.setn0, Score.setn1));
        Assert.Equal((true, true, false, false), (Score.onservice, Score.set01, Score.set02, Score.set03));
        // Back also strips the scoring scripts from all three zones and clears the exhibition
        // flag. The menu loads after the music has faded.
        Assert.Null(GameObject.FindWithTag("In0").GetComponent<Dentro0>());
        Assert.Null(GameObject.FindWithTag("In1").GetComponent<Dentro1>());
        Assert.Null(GameObject.FindWithTag("Out").GetComponent<Fuori>());
        Assert.False(Exhibition.exhibition);
        Host.Run(3);
        Assert.True(music.volume < 0.1f);
        Assert.Equal("Tennis Menu", Application.loadedLevelName);
    }

    /// <summary>The player with its Look, the camera, the body and the pause button.</summary>
    static Pause Views()
    {
        // Look on Player1 aims at an object tagged net. The camera and the body are found by tag
        // when the view is applied.
        Tagged("Player1").AddComponent<Look>().target = Tagged("net");
        Tagged("MainCamera");
        Tagged("vincent", typeof(Renderer));
        var pause = Button("Pause", typeof(Pause)).GetComponent<Pause>();
        pause.materialecorpo = new Material(Shader.Find("body"));
        return pause;
    }

    [Fact]
    public void AClickWhilePausedCyclesTheView()
    {
        // With the Camera pref set to 1 and outfit 4, the first frame places the camera, gives the
        // body Pause's material and the texture expected for this outfit, and puts the body on
        // layer 1.
        PlayerPrefs.SetInt("Camera", 1);
        Outfit.outfit = 4;
        var pause = Views();
        var player = GameObject.FindWithTag("Player1");
        var camera = GameObject.FindWithTag("MainCamera").transform;
        var body = GameObject.FindWithTag("vincent");
        Host.Frame();
        Assert.Equal(new Vector3(0, 0.7f, -0.5f), camera.localPosition);
        Assert.Same(pause.materialecorpo, body.renderer.material);
        Assert.Equal(1, body.layer);
        Assert.Equal("blue", TextureOf(body));

        // While time runs normally, a click on the button leaves the view unchanged.
        Host.MouseUp(OnButton);
        Host.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("Camera"));

        // With timeScale at 0 the game counts as paused. A click off the button still does
        // nothing, and a click on it moves the view from 1 to 2.
        Time.timeScale = 0;
        Host.MouseUp(OffButton);
        Host.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("Camera"));
        Host.MouseUp(OnButton);
        Host.Frame();
        Assert.Equal(2, PlayerPrefs.GetInt("Camera"));
        // View 2 turns Look off, turns the player 180 degrees about y, sets the camera back and
        // up, and moves the body to layer 0.
        Assert.False(player.GetComponent<Look>().enabled);
        Assert.True(Quaternion.Angle(Quaternion.Euler(0, 180, 0), player.transform.localRotation) < 0.01f);
        Assert.Equal(new Vector3(0, 2.5f, -4.3f), camera.localPosition);
        Assert.Equal(0, body.layer);
        // From view 2 the next click wraps round to 0. That turns Look back on and sets the camera
        // at (0, 0.7, -0.9).
        Host.MouseUp(OnButton);
        Host.Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("Camera"));
        Assert.True(player.GetComponent<Look>().enabled);
        Assert.Equal(new Vector3(0, 0.7f, -0.9f), camera.localPosition);
    }

    static Cameramotion Intro()
    {
        // Pause starts disabled so that the tests can see the intro turn it on.
        Views().enabled = false;
        var intro = Add<Cameramotion>("intro", typeof(Animation));
        intro.intromovie = Add<AudioSource>("intromovie");
        intro.crowd = Add<AudioSource>("crowd");
        intro.gamecontroller = new GameObject("gamecontroller");
        intro.iconastop = new GameObject("iconastop");
        return intro;
    }

    [Fact]
    public void TheIntroPlaysUntilATapThenHandsOverControl()
    {
        // pressed starts as true so the test can show the tap clearing it.
        Joystick1.pressed = true;
        var intro = Intro();
        var animation = intro.animation;
        Host.Frame();
        // The intro plays camera2 at speed 1.3 with intromovie running and gamecontroller
        // inactive. Without a tap it is still going after 1 s.
        Assert.True(animation.IsPlaying("camera2"));
        Assert.Equal(1.3f, animation["camera2"].speed);
        Assert.True(intro.intromovie.isPlaying);
        Assert.False(intro.gamecontroller.activeSelf);
        Host.Run(1);
        Assert.False(Cameramotion.stopfilm);

        // A tap hands control over. It activates gamecontroller and iconastop, enables Pause,
        // clears pressed and stops the animation.
        Host.MouseUp(OnButton);
        Host.Frame();
        Assert.True(intro.gamecontroller.activeSelf && intro.iconastop.activeSelf);
        Assert.True(GameObject.FindWithTag("Pause").GetComponent<Pause>().enabled);
        Assert.False(Joystick1.pressed);
        Assert.False(animation.isPlaying);
        // The intro music fades rather than cutting out: it is still above 0.3 after 0.5 s and
        // below 0.1 by 3 s. At that point stopfilm is set, the crowd plays and Cameramotion
        // removes itself.
        Host.Run(0.5f);
        Assert.True(intro.intromovie.volume > 0.3f);
        Host.Run(2.5f);
        Assert.True(intro.intromovie.volume < 0.1f);
        Assert.True(Cameramotion.stopfilm);
        Assert.True(intro.crowd.isPlaying);
        Assert.Null(intro.GetComponent<Cameramotion>());
    }

    [Fact]
    public void TheIntroEndsWithItsClipsAndIsSkippedOnceSeen()
    {
        var intro = Intro();
        Host.Frame();
        // If the animation stops by itself, the intro finishes the same way within 3 s, with no
        // tap.
        intro.animation.Stop();
        Host.Run(3);
        Assert.True(Cameramotion.stopfilm);
        Assert.True(intro.crowd.isPlaying);

        // This second intro is built in the same test after the first one has ended. It skips
        // straight to play: control is active, intromovie stays silent, the crowd plays and
        // Cameramotion is gone after a single frame.
        Host.Reset();
        intro = Intro();
        Host.Frame();
        Assert.True(intro.gamecontroller.activeSelf);
        Assert.False(intro.intromovie.isPlaying);
        Assert.True(intro.crowd.isPlaying);
        Assert.True(GameObject.FindWithTag("Pause").GetComponent<Pause>().enabled);
        Assert.Null(intro.GetComponent<Cameramotion>());
    }

    [Fact]
    public void TheLookScriptsTurnTowardTheBall()
    {
        Ball().transform.position = new Vector3(10, 5, 0);
        // Each of Look1 to Look4 gets its own object at the origin, tagged with its type name.
        var lookers = new[] { typeof(Look1), typeof(Look2), typeof(Look3), typeof(Look4) }.Select(t => Tagged(t.Name, t).transform).ToArray();
        var look = Add<Look>("Look");
        look.target = GameObject.FindWithTag("Ball");
        var still = Add<Look>("still");
        still.target = look.target;
        still.smooth = false;
        Host.Frame();
        // After one frame every looker has turned more than 1 degree but may not have arrived yet.
        Assert.All(lookers, t => Assert.True(Quaternion.Angle(Quaternion.identity, t.rotation) > 1));
        Host.Run(5);
        // The lookers turn only about y. The ball at (10, 5, 0), flattened, lies along (1, 0, 0),
        // while Look faces the full direction (10, 5, 0).normalized.
        Assert.All(lookers, t => Near(new Vector3(1, 0, 0), t.rotation * Vector3.forward));
        Near(new Vector3(10, 5, 0).normalized, look.transform.rotation * Vector3.forward);
        // With smooth off, this Look does not turn during these frames.
        Assert.Equal(Quaternion.identity, still.transform.rotation);
    }
}
