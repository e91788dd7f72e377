/*
 * Drives the multiplayer scripts through the test host. Each fact builds the scene objects it
 * needs with the shared helpers, steps Host by frames or seconds, and asserts on the loaded level
 * name, the spawned "(Clone)" objects, the network role and the static flags those scripts share.
 * Lobby sets up a Connect holding the two player prefabs and the ball, so facts that spawn players
 * or send level-loaded messages call it first. Much of the checked state is static. Facts that run
 * a second scenario therefore call Host.Reset before rebuilding, and set a static flag just before
 * the action that should read or clear it.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Multiplayer on the in-process network stand-in.</summary>
public class NetworkTests : GameTest
{
    /// <summary>
    /// Creates the object under name plus "(Clone)" with a NetworkView in front of the given
    /// components, then renames it to the plain name and registers it with Host as a prefab.
    /// Lookups by the "(Clone)" form, as in Spawned or a FindGameObjectsWithTag("Player0m(Clone)")
    /// search, therefore target the copies and not the prefab itself.
    /// </summary>
    static GameObject Prefab(string name, params Type[] components)
    {
        var go = Tagged(name + "(Clone)", new[] { typeof(NetworkView) }.Concat(components).ToArray());
        go.name = name;
        return Host.Prefab(go);
    }

    /// <summary>The connection screen: the persistent Connect with its prefabs, and the menu music.</summary>
    static Connect Lobby()
    {
        var connect = Add<Connect>("Connect");
        // Both player prefabs share the controller, look and interact components and differ only
        // in their numbered charge and serve scripts.
        var player = new[] { typeof(CharacterController), typeof(Lookmulti), typeof(Interactm) };
        connect.playerPrefab0 = Prefab("Player0m", player.Concat(new[] { typeof(Charge0m), typeof(Servizio0m) }).ToArray()).transform;
        connect.playerPrefab1 = Prefab("Player1m", player.Concat(new[] { typeof(Charge1m), typeof(Servizio1m) }).ToArray()).transform;
        connect.ball = Prefab("Ball", typeof(Rigidbody), typeof(Renderer)).transform;
        // The menu music is created here because several facts check whether a join removes the
        // object tagged audio.
        Music();
        // One Host frame runs before returning, so every caller starts from a Connect that has
        // already been updated once.
        Host.Frame();
        return connect;
    }

    /// <summary>
    /// A null result means the copy was never spawned or has since been removed; facts use both
    /// meanings.
    /// </summary>
    static GameObject Spawned(string name) => GameObject.Find(name + "(Clone)");

    /// <summary>
    /// Connects as a client to a default HostData. Facts that call it then check the client-side
    /// path, such as Network.isClient or the client's own player setup.
    /// </summary>
    static void Joins()
    {
        var host = new HostData();
        Network.Connect(host);
    }

    /// <summary>
    /// The start button shows its transition and loads the court selection after 0.3 s, and Connect
    /// survives that load. Picking a court leaves only that court's static flag set, starts a
    /// registered server and loads the waiting level. A joining player then opens the serve level,
    /// and the server places the ball and its own Player1m at the first-serve spots.
    /// </summary>
    [Fact]
    public void HostingStartsARegisteredServerAndAJoiningPlayerOpensTheMatch()
    {
        Lobby();
        var start = Add<startserverbutton>("startserverbutton");
        start.EMTransition = Transition();
        Click(start);
        Assert.True(start.EMTransition.activeSelf);
        LoadsAfter(0.3f, "Tennis Connection Courts");
        Assert.NotNull(GameObject.Find("Connect"));

        // Clay is set first so that the surface check below proves the grass button clears the
        // other flags rather than just setting its own.
        Clay.clay = true;
        var grass = Add<Grass1>("Grass1");
        grass.EMTransition = Transition();
        Click(grass);
        Host.Run(0.4f);
        Assert.True(Grass.grass && !Clay.clay && !Hardb.hardb && !Hardg.hardg);
        Assert.True(Network.isServer);
        Assert.False(Connect.serverstart);
        Assert.Equal("Tennis Connection 1", Application.loadedLevelName);
        // The host list is requested under the game's name. A single entry shows the server
        // registered itself exactly once.
        MasterServer.RequestHostList("First Person Tennis");
        Assert.Single(MasterServer.PollHostList());

        // The music is recreated so that the join can be seen to remove it.
        Music();
        Host.PlayerJoins();
        Assert.Null(GameObject.FindWithTag("audio"));
        Host.Frame();
        Assert.Equal("Tennis Multi Serve1p", Application.loadedLevelName);
        // The ball starts at the player's x, about 0.104 lower (74.89603 against 75) and 1.1
        // nearer on z (2175.4 against 2176.5).
        Assert.Equal(new Vector3(1943.674f, 74.89603f, 2175.4f), Spawned("Ball").transform.position);
        Assert.Equal(new Vector3(1943.674f, 75f, 2176.5f), Spawned("Player1m").transform.position);
        Assert.True(Spawned("Player1m").networkView.isMine);
        Assert.True(Spawned("Player1m").GetComponent<Servizio1m>().enabled);
        Assert.Equal((1, true, 1), (Servizio1m.lancio, Servizio1m.lunch, Effetto.posball));
        Assert.NotNull(GameObject.Find("Connect"));

        // A second scenario after Reset shows the hard-court button also clears a surface chosen
        // earlier.
        Host.Reset();
        Lobby();
        Hardb.hardb = true;
        var hardg = Add<Hardg1>("Hardg1");
        hardg.EMTransition = Transition();
        Click(hardg);
        Host.Run(0.4f);
        Assert.True(Hardg.hardg && !Hardb.hardb && Network.isServer);
    }

    /// <summary>
    /// With only a host of another game listed, clicking join connects nowhere and leaves the music
    /// playing. Once hosts of this game are listed, the click connects, spawns one Player0m at once
    /// and removes the music. The next frame loads the serve level with the client's player frozen
    /// and not serving.
    /// </summary>
    [Fact]
    public void JoiningConnectsToTheListedHostAndOpensTheMatch()
    {
        Lobby();
        var join = Add<connectbutton>("connectbutton");
        // This host is listed under another game name, so the join button must pass it over.
        MasterServer.RegisterHost("Another Game", "other");
        Click(join);
        Host.Frame();
        Assert.False(Network.isClient);
        // An empty level name shows that the failed join loaded no scene.
        Assert.Equal("", Application.loadedLevelName);
        Assert.NotNull(GameObject.FindWithTag("audio"));

        MasterServer.RegisterHost("First Person Tennis", "ServerName", "ServerDescription");
        // Two matching hosts are listed, and the checks below still expect exactly one connection
        // and one Player0m.
        MasterServer.RegisterHost("First Person Tennis", "Second", "ServerDescription");
        // colpita0 is set here so the join can be seen to clear it.
        Effetto.colpita0 = true;
        Click(join);
        Assert.Single(GameObject.FindGameObjectsWithTag("Player0m(Clone)"));
        Assert.True(Network.isClient);
        Assert.Null(GameObject.FindWithTag("audio"));
        Assert.NotNull(Spawned("Player0m"));
        Host.Frame();
        Assert.Equal("Tennis Multi Serve1p", Application.loadedLevelName);
        var player = Spawned("Player0m");
        Assert.Equal(new Vector3(1948.088f, 75f, 2150.819f), player.transform.position);
        Assert.False(player.GetComponent<Servizio0m>().enabled);
        Assert.True(player.GetComponent<Charge0m>().enabled);
        Assert.False(player.GetComponent<CharacterController>().enabled);
        Assert.False(Effetto.colpita0);
        // No ball copy exists on the client after the match opens in this setup.
        Assert.Null(Spawned("Ball"));
    }

    /// <summary>
    /// Sending the server's serve levels moves the ball and player that already exist rather than
    /// spawning new ones. Level 8 resets the ball's spin, gravity and velocity, turns the server's
    /// serve on and puts the ball 1.1 in front of the player on z. Level 9 turns the serve off and
    /// moves the ball to z 2150.4, near the client's end.
    /// </summary>
    [Fact]
    public void EachServeLevelPlacesTheBallAndPlayersForItsServer()
    {
        var connect = Lobby();
        Network.InitializeServer(1, 25000, false);
        connect.Spawnplayer1();
        var ball = Spawned("Ball");
        var player = Spawned("Player1m");
        // The ball is given motion and spin, and the serve script is turned off, so that the
        // handler is seen to reset each of them.
        ball.rigidbody.velocity = new Vector3(1, 2, 3);
        ball.rigidbody.rotation = new Quaternion(0, 1, 0, 0);
        player.GetComponent<Servizio1m>().enabled = false;
        // SendMessage calls the level-loaded handler directly with a level index, without loading
        // any scene.
        connect.gameObject.SendMessage("OnLevelWasLoaded", 8);
        Assert.Equal(Quaternion.identity, ball.rigidbody.rotation);
        Assert.True(player.GetComponent<Servizio1m>().enabled);
        Assert.Equal(new Vector3(1946.18f, 74.89603f, 2175.4f), ball.transform.position);
        Assert.Equal(new Vector3(1946.18f, 75f, 2176.5f), player.transform.position);
        Assert.False(ball.rigidbody.useGravity);
        Assert.Equal(Vector3.zero, ball.rigidbody.velocity);
        Assert.False(player.collider.enabled);

        ball.rigidbody.rotation = new Quaternion(0, 1, 0, 0);
        connect.gameObject.SendMessage("OnLevelWasLoaded", 9);
        Assert.Equal(Quaternion.identity, ball.rigidbody.rotation);
        Assert.False(player.GetComponent<Servizio1m>().enabled);
        Assert.Equal(new Vector3(1946.142f, 74.89603f, 2150.4f), ball.transform.position);
        Assert.Equal(new Vector3(1942.219f, 75f, 2176.5f), player.transform.position);
        // A posball of 1 after level 9 matches the value the hosting fact sees after the first
        // serve.
        Assert.Equal(1, Effetto.posball);
    }

    /// <summary>
    /// On level 10 the client's handler turns on its serve script, sets lancio and lunch, and moves
    /// its frozen player to the serving spot. On level 7 it places the player at the receiving
    /// spot, except on the first call while Connect.start is set, which only clears that flag.
    /// </summary>
    [Fact]
    public void TheClientPlacesItsPlayerForItsServesAndOnTheFirstServeOnly()
    {
        var connect = Lobby();
        Joins();
        connect.Spawnplayer0();
        var player = Spawned("Player0m");
        connect.gameObject.SendMessage("OnLevelWasLoaded", 10);
        Assert.True(player.GetComponent<Servizio0m>().enabled);
        Assert.Equal((1, true), (Servizio0m.lancio, Servizio0m.lunch));
        Assert.Equal(new Vector3(1944.142f, 75f, 2149.3f), player.transform.position);
        Assert.False(player.GetComponent<CharacterController>().enabled);

        // With start set, the first level-7 call must leave the player at the origin and clear the
        // flag. Only the second call places it.
        Connect.start = true;
        player.transform.position = Vector3.zero;
        connect.gameObject.SendMessage("OnLevelWasLoaded", 7);
        Assert.Equal(Vector3.zero, player.transform.position);
        Assert.False(Connect.start);
        connect.gameObject.SendMessage("OnLevelWasLoaded", 7);
        // This is the same receiving spot the joining fact sees once the match opens.
        Assert.Equal(new Vector3(1948.088f, 75f, 2150.819f), player.transform.position);
    }

    /// <summary>
    /// On level 7 a server's Spawnscript spawns only Player1m and a ball with its renderer off.
    /// When a guest leaves, the guest's objects are removed and the server's own stay. On a client,
    /// only its own spawned player keeps its player script enabled and follows the horizontal axis;
    /// a remote copy moves only when synced.
    /// </summary>
    [Fact]
    public void SpawningMovingSyncingHidingAndCleaningUpLeavers()
    {
        var spawner = Add<Tutorial_2B_Spawnscript>("Spawnscript");
        spawner.playerPrefab0 = Prefab("Player0m", typeof(Tutorial_2B_Playerscript)).transform;
        spawner.playerPrefab1 = Prefab("Player1m", typeof(Tutorial_2B_Playerscript)).transform;
        spawner.ball = Prefab("Ball", typeof(Renderer), typeof(Ballnetworkfollow)).transform;
        Network.InitializeServer(1, 25000, false);
        spawner.gameObject.SendMessage("OnLevelWasLoaded", 7);
        Assert.NotNull(Spawned("Player1m"));
        Assert.False(Spawned("Ball").renderer.enabled);
        Assert.Null(Spawned("Player0m"));

        var guest = Host.PlayerJoins();
        var theirs = Tagged("theirs", typeof(NetworkView));
        Host.OwnedBy(theirs, guest);
        var ours = Tagged("ours", typeof(NetworkView));
        var avatars = Add<AvatarControl>("AvatarControl");
        Host.PlayerLeaves(guest);
        Assert.Null(GameObject.Find("theirs"));
        Assert.NotNull(GameObject.Find("ours"));

        Host.Reset();
        spawner = Add<Tutorial_2B_Spawnscript>("Spawnscript");
        spawner.playerPrefab0 = Prefab("Player0m", typeof(Tutorial_2B_Playerscript)).transform;
        var remote = Tagged("remote", typeof(NetworkView), typeof(Tutorial_2B_Playerscript));
        Joins();
        Host.Frame();
        Assert.Equal("Tennis Multi Serve1p", Application.loadedLevelName);
        Assert.NotNull(GameObject.Find("Spawnscript"));
        spawner.gameObject.SendMessage("OnLevelWasLoaded", 7);
        var own = Spawned("Player0m");
        Assert.True(own.GetComponent<Tutorial_2B_Playerscript>().enabled);
        // A remote-owned copy created after joining has its player script disabled, so it ignores
        // input.
        remote = Tagged("remote", typeof(NetworkView), typeof(Tutorial_2B_Playerscript));
        Assert.False(remote.GetComponent<Tutorial_2B_Playerscript>().enabled);
        Host.Axis("Horizontal", 1);
        Host.Run(1);
        // One second of full horizontal input moves the own player about 5 along x.
        Near(new Vector3(5, 0, 0), own.transform.position);
        Assert.Equal(Vector3.zero, remote.transform.position);
        // Sync copies the own player's position to the remote copy, which is the only way the
        // remote moves here.
        Host.Sync(own, remote);
        Assert.Equal(own.transform.position, remote.transform.position);
    }

    /// <summary>A court with both online players, the zones and a ball.</summary>
    static Fuorim OnlineCourt()
    {
        // Each online player gets its own charge script plus Interactm and a CharacterController,
        // under the tag its spawned copy would carry.
        foreach (var (tag, types) in new[] { ("Player0m(Clone)", new[] { typeof(Charge0m) }), ("Player1m(Clone)", new[] { typeof(Charge1m) }) })
            Tagged(tag, types.Concat(new[] { typeof(Interactm), typeof(CharacterController) }).ToArray());
        // Two objects are tagged Out here and a third is made below, so the rally-over check
        // covers several Out colliders. Only In0 gets a Dentro0m.
        foreach (var tag in new[] { "In0", "In1", "InS", "Out", "Out" }) Tagged(tag, typeof(Collider));
        GameObject.FindWithTag("In0").AddComponent<Dentro0m>();
        // The returned Fuorim sits on its own Out collider, so a fact can call stop on it
        // directly.
        return Tagged("Out", typeof(Collider)).AddComponent<Fuorim>();
    }

    /// <summary>
    /// These are the shared end-of-rally checks. Player0m's Interactm is off, and the named player
    /// has neither its controller nor its charge script enabled. Every zone collider is off, all
    /// three bounce counters are zero, the hit and shot flags are cleared, and both serve flags are
    /// set.
    /// </summary>
    static void RallyIsOver(string player, Type charge)
    {
        Assert.False(GameObject.FindWithTag("Player0m(Clone)").GetComponent<Interactm>().enabled);
        var own = GameObject.FindWithTag(player);
        Assert.False(own.GetComponent<CharacterController>().enabled || ((Behaviour)own.GetComponent(charge)).enabled);
        Assert.All(new[] { "In0", "In1", "InS", "Out" }.SelectMany(GameObject.FindGameObjectsWithTag), z => Assert.False(z.collider.enabled));
        Assert.Equal((0, 0, 0), (Dentro0m.rimbalzo, Dentro1m.rimbalzo, DentroSm.rimbalzo));
        Assert.False(Effetto.colpita0 || Effetto.colpita1 || DentroSm.entrata || Charge0m.tiro || Charge1m.tiro);
        Assert.True(Servizio0m.serve && Servizio1m.serve);
    }

    /// <summary>
    /// A bounce in zone In0 counts only on the server, and only for the object named Ball(Clone).
    /// Calling stop on Dentro0m as server ends the rally and freezes the Player1m side, while
    /// Player0m keeps its controller. Calling stop on Fuorim as client freezes Player0m instead.
    /// </summary>
    [Fact]
    public void OnlyTheServerCountsABounceAndStopEndsTheRally()
    {
        OnlineCourt();
        var zone = GameObject.FindWithTag("In0");
        Host.Frame();
        zone.SendMessage("OnTriggerEnter", Ball("Ball(Clone)"));
        // Before the server starts, even a Ball(Clone) entering the zone leaves the count at 0.
        Assert.Equal(0, Dentro0m.rimbalzo);

        Network.InitializeServer(1, 25000, false);
        zone.SendMessage("OnTriggerEnter", Ball());
        Assert.Equal(0, Dentro0m.rimbalzo);
        zone.SendMessage("OnTriggerEnter", Ball("Ball(Clone)"));
        Assert.Equal(1, Dentro0m.rimbalzo);
        Assert.Equal(2, Effetto.posball);

        (Dentro1m.rimbalzo, DentroSm.rimbalzo, Effetto.colpita0, DentroSm.entrata, Charge1m.tiro) = (1, 1, true, true, true);
        // Counters and flags are set beforehand so that stop can be seen to clear each one.
        zone.GetComponent<Dentro0m>().stop();
        RallyIsOver("Player1m(Clone)", typeof(Charge1m));
        Assert.True(GameObject.FindWithTag("Player0m(Clone)").GetComponent<CharacterController>().enabled);

        Host.Reset();
        var outs = OnlineCourt();
        Host.Frame();
        // This time the stop runs on a client, and the frozen side changes to Player0m.
        Joins();
        (Dentro0m.rimbalzo, Effetto.colpita1, Charge0m.tiro) = (2, true, true);
        outs.stop();
        RallyIsOver("Player0m(Clone)", typeof(Charge0m));
        Assert.True(GameObject.FindWithTag("Player1m(Clone)").GetComponent<CharacterController>().enabled);
    }

    /// <summary>
    /// After an out, the Fuorim loadlevel coroutine removes the Backm from the Home button at once.
    /// After 3 seconds it loads the serve-1 round when onservice is true and the serve-0 round
    /// otherwise.
    /// </summary>
    [Fact]
    public void AfterAnOutTheServeLevelReloadsWithoutTheBackButton()
    {
        foreach (var (serve, scene) in new[] { (true, "Round Multiplayer Serve1"), (false, "Round Multiplayer Serve0") })
        {
            Host.Reset();
            Score.onservice = serve;
            Button("Home", typeof(Backm));
            var outs = Add<Fuorim>("Out");
            outs.StartCoroutine(outs.loadlevel());
            // The check runs right after StartCoroutine, so the Backm is removed before the
            // coroutine first yields.
            Assert.Null(GameObject.FindWithTag("Home").GetComponent<Backm>());
            LoadsAfter(3f, scene);
        }
    }

    /// <summary>
    /// A touch on Pausem switches to an outside view. Lookmulti turns off, the camera moves to (0,
    /// 3, -4.2), the player turns 180 degrees and the body parts drop to layer 0. cameraview stays
    /// false after an Off touch and turns true again only on a later On touch. The second half
    /// checks that both look scripts hold still with no ball and then turn toward Ball(Clone).
    /// </summary>
    [Fact]
    public void PauseSwitchesTheViewAndTheLookScriptsFindTheBall()
    {
        Network.InitializeServer(1, 25000, false);
        var player = Tagged("Player1m(Clone)", typeof(Lookmulti));
        var camera = Tagged("maincamera1").transform;
        var body = new[] { "Male01", "polysurface1", "vincent1" }.Select(t => Tagged(t)).ToArray();
        Button("Pausem", typeof(Pausem));
        Host.Frame();
        Assert.True(player.GetComponent<Lookmulti>().enabled);
        Assert.Equal(new Vector3(0, 0.6f, 0), camera.localPosition);
        // In the first-person view the body parts sit on layer 1.
        Assert.All(body, b => Assert.Equal(1, b.layer));
        Host.Touch(OnButton);
        Host.Frame();
        Assert.False(Pausem.cameraview);
        Assert.False(player.GetComponent<Lookmulti>().enabled);
        Assert.Equal(new Vector3(0, 3, -4.2f), camera.localPosition);
        Assert.True(Quaternion.Angle(Quaternion.Euler(0, 180, 0), player.transform.localRotation) < 0.01f);
        Assert.All(body, b => Assert.Equal(0, b.layer));
        Host.Touch(OffButton);
        Host.Frame();
        Assert.False(Pausem.cameraview);
        Host.Touch(OnButton);
        Host.Frame();
        Assert.True(Pausem.cameraview);

        Host.Reset();
        var lookers = new[] { Add<Lookm>("Lookm").transform, Add<Lookmulti>("Lookmulti").transform };
        Host.Run(0.5f);
        // With no Ball(Clone) in the scene, the looker keeps its identity rotation for half a
        // second.
        Assert.Equal(Quaternion.identity, lookers[0].rotation);
        Tagged("Ball(Clone)").transform.position = new Vector3(-10, 0, 0);
        Host.Run(8);
        // With the ball at x -10, eight seconds lets both forward vectors settle on (-1, 0, 0),
        // pointing toward it along -x.
        Assert.All(lookers, t => Near(new Vector3(-1, 0, 0), t.rotation * Vector3.forward));
    }

    /// <summary>
    /// With both players spawned on a server, each winner script turns itself and Scorem off on the
    /// first frame. Between 1.9 and 2.1 seconds later it disconnects, removes the spawned copies
    /// and Connect, and loads the menu.
    /// </summary>
    [Fact]
    public void AWinnerStopsTheScoreThenLeavesTheMatch()
    {
        foreach (var winner in new[] { typeof(Winnerm0), typeof(Winnerm1) })
        {
            Host.Reset();
            var connect = Lobby();
            Network.InitializeServer(1, 25000, false);
            connect.Spawnplayer1();
            connect.Spawnplayer0();
            var board = new GameObject("Scoreboard");
            var score = board.AddComponent<Scorem>();
            var script = (Behaviour)board.AddComponent(winner);
            Host.Frame();
            Assert.False(score.enabled || script.enabled);
            // The two Run calls bracket the disconnect: still serving at 1.9 s and gone by 2.1 s.
            Host.Run(1.9f);
            Assert.True(Network.isServer);
            Host.Run(0.2f);
            Assert.False(Network.isServer);
            Assert.True(new[] { "Player0m", "Player1m", "Ball" }.All(n => Spawned(n) == null));
            Assert.Null(GameObject.Find("Connect"));
            Assert.Equal("Tennis Menu", Application.loadedLevelName);
        }
    }

    /// <summary>
    /// Backm ignores an Off touch and leaves on an On touch, removing the player and Connect and
    /// loading the menu. Arrownetwork goes to the menu still connected, and Arrownetwork1 goes to
    /// the connection scene disconnected. Both remove Connect between 0.9 and 1.1 s after the
    /// click.
    /// </summary>
    [Fact]
    public void LeavingByBackOrTheArrows()
    {
        var connect = Lobby();
        Network.InitializeServer(1, 25000, false);
        connect.Spawnplayer1();
        Button("Backm", typeof(Backm));
        Host.Frame();
        Host.Touch(OffButton);
        Host.Frame();
        Assert.True(Network.isServer);
        Host.Touch(OnButton);
        Host.Frame();
        Assert.False(Network.isServer);
        Assert.Null(Spawned("Player1m"));
        Assert.Null(GameObject.Find("Connect"));
        Assert.Equal("Tennis Menu", Application.loadedLevelName);

        foreach (var (arrow, scene, connected) in new[] { (typeof(Arrownetwork), "Tennis Menu", true), (typeof(Arrownetwork1), "Tennis Connection", false) })
        {
            Host.Reset();
            Lobby();
            Joins();
            Host.Frame();
            var button = Tagged(arrow.Name, arrow);
            // The transition field is set by reflection because the loop holds each arrow only as
            // a Type.
            arrow.GetField("EMTransition").SetValue(button.GetComponent(arrow), Transition());
            button.SendMessage("OnClick");
            Host.Run(0.9f);
            Assert.NotNull(GameObject.Find("Connect"));
            // Connect still exists at 0.9 s and is gone by 1.1 s, which bounds the arrow's delay.
            Host.Run(0.2f);
            Assert.Null(GameObject.Find("Connect"));
            Assert.Equal(connected, Network.isClient);
            Assert.Equal(scene, Application.loadedLevelName);
        }
    }
}
