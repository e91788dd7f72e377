/*
 * Checks the team pickers, team kits and court borders, the translated label components, the
 * tournament picker and tour screen, the world cup bracket and the surface buttons. Screens are
 * assembled from tagged objects whose components read and write PlayerPrefs and static fields. The
 * tests advance Host frames or seconds before reading textures, label texts, bar fills and the
 * loaded level. Teams and Bracket are shared: ShopTests calls Bracket after a data reset, and the
 * bracket tests compare drawn slots against Teams. WinTheFinal runs the win screen, so one test
 * can win tournaments and then open the picker on them.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Team pick, kits, translated labels, tournaments, tour, world cup, surface.</summary>
public class TeamTests : GameTest
{
    /// <summary>
    /// These are the sixteen saved team strings in number order, so team number n is Teams[n - 1],
    /// and sorting a draw against this list shows that each team appears once.
    /// </summary>
    static readonly string[] Teams =
        { "1brasil", "2croatia", "3france", "4argentina", "5spain", "6nederland", "7germany", "8australia",
          "9colombia", "10portugal", "11japan", "12england", "13italy", "14romania", "15usa", "16russia" };

    /// <summary>
    /// Builds a screen of type T on an object found later by the flag tag, plus tagged objects for
    /// the player model, the name label and two bars. The bars are assigned by reflection on public
    /// fields named barattack and bardefence, so every type used here must declare both.
    /// </summary>
    static T TeamScreen<T>(string flag, string label) where T : MonoBehaviour
    {
        var screen = Add<T>(flag, typeof(UITexture));
        Tagged("vincent", typeof(Renderer));
        Tagged(label, typeof(UILabel));
        typeof(T).GetField("barattack").SetValue(screen, Tagged("barattack", typeof(UISprite)));
        typeof(T).GetField("bardefence").SetValue(screen, Tagged("bardefence", typeof(UISprite)));
        return screen;
    }

    static string Flag(string tag) => GameObject.FindWithTag(tag).GetComponent<UITexture>().mainTexture.name;
    static string Text(string tag) => GameObject.FindWithTag(tag).GetComponent<UILabel>().text;
    static float Fill(string tag) => GameObject.FindWithTag(tag).GetComponent<UISprite>().fillAmount;

    [Fact]
    public void TheTeamPickShowsAndSavesTheTeamAndTheArrowsWrapAround()
    {
        // Team 7 fills every part of the screen from one number: the flag and model texture, bars
        // of 0.8 and 1.0, the uppercase name, and the saved team string and three-letter code.
        Bandiera.teampl = 7;
        TeamScreen<Bandiera>("bandierapl", "labelteam");
        Host.Frame();
        Assert.Equal("7germany", Flag("bandierapl"));
        Assert.Equal("germany", TextureOf(GameObject.FindWithTag("vincent")));
        Assert.Equal(0.8f, Fill("barattack"));
        Assert.Equal(1.0f, Fill("bardefence"));
        Assert.Equal("GERMANY", Text("labelteam"));
        Assert.Equal("7germany", PlayerPrefs.GetString("teampl"));
        Assert.Equal("GER", PlayerPrefs.GetString("nomeplayer"));

        // The arrows wrap at both ends: plus from 16 goes to 1 and minus from 1 goes back to 16,
        // and each move saves the new team.
        Bandiera.teampl = 16;
        Click(Add<frecciaplus>("frecciaplus"));
        Assert.Equal(1, Bandiera.teampl);
        Assert.Equal("1brasil", Flag("bandierapl"));
        Click(Add<freccialess>("freccialess"));
        Assert.Equal(16, Bandiera.teampl);
        Assert.Equal("RUSSIA", Text("labelteam"));
        Assert.Equal("16russia", PlayerPrefs.GetString("teampl"));
    }

    [Fact]
    public void ExhibitionPicksSpeakItalianAndWrapToo()
    {
        // Under Italian, the exhibition player screen shows the Italian name but saves the same
        // team string and code.
        Italian();
        Bandierapl.teamplexh = 1;
        TeamScreen<Bandierapl>("bandierapl", "labelteam");
        Host.Frame();
        Assert.Equal("BRASILE", Text("labelteam"));
        Assert.Equal("1brasil", PlayerPrefs.GetString("teamplexh"));
        Assert.Equal("BRA", PlayerPrefs.GetString("nomeplayerexh"));
        Click(Add<freccialesspl>("freccialesspl"));
        Assert.Equal(16, Bandierapl.teamplexh);
        Click(Add<frecciapluspl>("frecciapluspl"));
        Assert.Equal(1, Bandierapl.teamplexh);

        // The opponent screen uses its own static, tags and keys, teamopexh and nomecpuexh, and
        // wraps the same way; Russia's defence bar is 0.6.
        Host.Reset();
        Bandieraop.teamopexh = 16;
        TeamScreen<Bandieraop>("bandieraop", "labelteamop");
        Click(Add<frecciaplusop>("frecciaplusop"));
        Assert.Equal(1, Bandieraop.teamopexh);
        Click(Add<freccialessop>("freccialessop"));
        Assert.Equal(16, Bandieraop.teamopexh);
        Assert.Equal("16russia", Flag("bandieraop"));
        Assert.Equal(0.6f, Fill("bardefence"));
        Assert.Equal("RUSSIA", Text("labelteamop"));
        Assert.Equal("16russia", PlayerPrefs.GetString("teamopexh"));
        Assert.Equal("RUS", PlayerPrefs.GetString("nomecpuexh"));
    }

    [Fact]
    public void KitsAndBordersFollowTheSavedTeamTheRoundAndTheTour()
    {
        // In a normal game the player and opponent kits come from teampl and teamop with the
        // number prefix dropped, and round 3 with tour 6 gives a green shirt and the bordi1
        // border.
        PlayerPrefs.SetString("teampl", "7germany");
        PlayerPrefs.SetString("teamop", "11japan");
        PlayerPrefs.SetString("teamplexh", "3france");
        Worldcup.round = 3;
        Tour.tour = 6;
        var player = Add<Outfitpl>("player", typeof(Renderer));
        var opponent = Add<Outfitop>("opponent", typeof(Renderer));
        var shirt = Add<Maglia>("shirt", typeof(Renderer));
        var border = Add<Bordi>("border", typeof(Renderer));
        Host.Frame();
        Assert.Equal("germany", TextureOf(player.gameObject));
        Assert.Equal("japan", TextureOf(opponent.gameObject));
        Assert.Equal("green", TextureOf(shirt.gameObject));
        Assert.Equal("bordi1", TextureOf(border.gameObject));

        Host.Reset();
        // In exhibition the player kit comes from teamplexh instead. With an opponent string that
        // has no number, round 6 and tour 14, the other three renderers keep the texture set here.
        Exhibition.exhibition = true;
        PlayerPrefs.SetString("teamplexh", "3france");
        PlayerPrefs.SetString("teamopexh", "spain");
        Worldcup.round = 6;
        Tour.tour = 14;
        var kept = new Texture2D { name = "kept" };
        var objects = new[] { typeof(Outfitpl), typeof(Outfitop), typeof(Maglia), typeof(Bordi) }
            .Select(t => Tagged(t.Name, typeof(Renderer), t)).ToArray();
        foreach (var go in objects) go.renderer.material.mainTexture = kept;
        Host.Frame();
        Assert.Equal(new[] { "france", "kept", "kept", "kept" }, objects.Select(TextureOf));
    }

    [Fact]
    public void LabelsAreTranslatedOnlyForItalian()
    {
        // Every type in the game assembly whose name starts with Local is treated as a label
        // translator, and the count pins the set at 28, so adding or removing one fails here.
        var locals = typeof(Score).Assembly.GetTypes().Where(t => t.Name.StartsWith("Local")).ToArray();
        Assert.Equal(28, locals.Length);
        // The placeholder text is set before the component is added, so the test never overwrites
        // what the component writes once attached.
        var labels = locals.Select(t => { var go = Tagged(t.Name, typeof(UILabel)); go.GetComponent<UILabel>().text = "label"; go.AddComponent(t); return go.GetComponent<UILabel>(); }).ToArray();
        Assert.All(labels, l => Assert.Equal("label", l.text));
        Host.Reset();
        // After Italian(), every label differs from the placeholder, and LocalPlayer7 reads Gioca.
        Italian();
        labels = locals.Select(t => { var go = Tagged(t.Name, typeof(UILabel)); go.GetComponent<UILabel>().text = "label"; go.AddComponent(t); return go.GetComponent<UILabel>(); }).ToArray();
        Assert.All(labels, l => Assert.NotEqual("label", l.text));
        Assert.Equal("Gioca", labels.Single(l => l.name == "LocalPlayer7").text);
    }

    /// <summary>
    /// Builds the tournament picker with its place marker, tournament image, surface label and
    /// globe, a transition, and a hidden labelmaster object that appears when a locked tournament
    /// is clicked.
    /// </summary>
    static Tournament Picker()
    {
        Tagged("place", typeof(UITexture));
        Tagged("spunta", typeof(UITexture));
        Tagged("labelsurface", typeof(UILabel));
        Tagged("world");
        var picker = Add<Tournament>("tournament");
        picker.EMTransition = Transition();
        picker.labelmaster = new GameObject("labelmaster") { active = false };
        return picker;
    }

    [Fact]
    public void ThePickerShowsTheTournamentTurnsTheGlobeAndOpensTheTour()
    {
        // Tournament 3 is saved as Tour at once, picks its image, name label and shader, and keeps
        // the place marker hidden for the first frame.
        Tournament.torneo = 3;
        var picker = Picker();
        var place = GameObject.FindWithTag("place");
        var world = GameObject.FindWithTag("world").transform;
        var spunta = GameObject.FindWithTag("spunta").GetComponent<UITexture>();
        Host.Frame();
        Assert.Equal(3, PlayerPrefs.GetInt("Tour"));
        Assert.False(place.GetComponent<UITexture>().enabled);
        Assert.StartsWith("Sony Open Tennis", Text("labelsurface"));
        Assert.Equal("Miamitour", spunta.mainTexture.name);
        Assert.Equal("Unlit/Transparent Colored", spunta.shader.name);
        // After one second the marker shows at its fixed spot, and the globe has turned to within
        // a tenth of its starting angle from picker.place.
        float before = Quaternion.Angle(world.rotation, picker.place);
        Host.Run(1);
        Assert.True(place.GetComponent<UITexture>().enabled);
        Assert.Equal(new Vector3(-0.2f, -0.09f, 0.66f), place.transform.localPosition);
        Assert.True(Quaternion.Angle(world.rotation, picker.place) < before / 10);

        // A click opens the tour level half a second later.
        Click(picker);
        LoadsAfter(0.5f, "Tennis Tour");
    }

    [Fact]
    public void ArrowsWrapAndPanelsSwap()
    {
        // The arrows wrap from 13 to 1 and from 1 to 13, and the choice is saved as Tour.
        Tournament.torneo = 13;
        Picker();
        Host.Frame();
        Click(Add<Frecciapiu>("Frecciapiu"));
        Assert.Equal(1, Tournament.torneo);
        Assert.Equal("Australiatour", GameObject.FindWithTag("spunta").GetComponent<UITexture>().mainTexture.name);
        Click(Add<Frecciameno>("Frecciameno"));
        Assert.Equal(13, Tournament.torneo);
        Assert.Equal(13, PlayerPrefs.GetInt("Tour"));

        // All three panels start active. Next on panel 2 hides 2 and shows 3, back on panel 3
        // shows 2 and hides 3, and back on panel 2 hides 2 and shows 1.
        var panels = new[] { "paneltour1", "paneltour2", "paneltour3" }.Select(n => new GameObject(n)).ToArray();
        var back2 = Add<Freccia2m>("Freccia2m");
        back2.paneltour1 = panels[0]; back2.paneltour2 = panels[1];
        var next2 = Add<Freccia2p>("Freccia2p");
        next2.paneltour2 = panels[1]; next2.paneltour3 = panels[2];
        var back3 = Add<Freccia3m>("Freccia3m");
        back3.paneltour2 = panels[1]; back3.paneltour3 = panels[2];
        Click(next2);
        Assert.Equal(new[] { true, false, true }, panels.Select(p => p.activeSelf));
        Click(back3);
        Assert.Equal(new[] { true, true, false }, panels.Select(p => p.activeSelf));
        Click(back2);
        Assert.Equal(new[] { true, false, false }, panels.Select(p => p.activeSelf));
    }

    /// <summary>The win screen after the cup's final (round 4) of this tournament.</summary>
    static void WinTheFinal(int tour)
    {
        // The tour and round are set before Winner1 is enabled, and four seconds pass, so the
        // caller sees the win as saved for this tour.
        Tour.tour = tour;
        Worldcup.round = 4;
        MatchTests.Scoreboard().GetComponent<Winner1>().enabled = true;
        Music("Sound");
        Host.Run(4);
    }

    [Fact]
    public void WonTournamentsAndLockedFinalsDoNotOpen()
    {
        // A won tournament shows its image with a different shader, and clicking it leads to the
        // victory level and sets fermapulsanti.
        WinTheFinal(5);
        Tournament.torneo = 5;
        var picker = Picker();
        Host.Frame();
        Assert.Equal("NGUI/Examples/Orc Skin", GameObject.FindWithTag("spunta").GetComponent<UITexture>().shader.name);
        Click(picker);
        Host.Run(1);
        Assert.Equal("Tennis Victory", Application.loadedLevelName);
        Assert.True(Tournament.fermapulsanti);

        Host.Reset();
        // With no wins, tournament 13 is locked: a click shows labelmaster for about two seconds,
        // and a second click after it hides does not show it again.
        Tournament.torneo = 13;
        picker = Picker();
        Host.Frame();
        Click(picker);
        Assert.True(picker.labelmaster.activeSelf);
        Host.Run(2.1f);
        Assert.False(picker.labelmaster.activeSelf);
        Click(picker);
        Assert.False(picker.labelmaster.activeSelf);

        Host.Reset();
        // With tournaments 1 to 12 all won, tournament 13 opens the tour level like any other.
        for (int i = 1; i <= 12; i++) WinTheFinal(i);
        Tournament.torneo = 13;
        picker = Picker();
        Host.Frame();
        Click(picker);
        Host.Run(0.6f);
        Assert.Equal("Tennis Tour", Application.loadedLevelName);
    }

    /// <summary>
    /// Builds the tour screen with its four labels and the named place image disabled, so the test
    /// can see the screen enable it.
    /// </summary>
    static GameObject TourScreen(string place)
    {
        foreach (var tag in new[] { "labeltournament", "labeltour", "labelsurface", "labelrank" }) Tagged(tag, typeof(UILabel));
        var image = Tagged(place, typeof(UITexture));
        image.GetComponent<UITexture>().enabled = false;
        Add<Tour>("Tour").EMTransition = Transition();
        return image;
    }

    [Fact]
    public void TheTourScreenShowsTheTournamentAndLoadsTheRound()
    {
        // Tour 9 gives the 9/13 counter, Toronto, Carpet and the saved rank. It clears the clay,
        // grass and hardb flags while setting hardg, then loads the round after six seconds.
        PlayerPrefs.SetInt("Tour", 9);
        PlayerPrefs.SetInt("Rank", 42);
        Clay.clay = Grass.grass = Hardb.hardb = true;
        var image = TourScreen("Toronto");
        Host.Frame();
        Assert.Equal("Tournament 9/13", Text("labeltournament"));
        Assert.Equal("Toronto", Text("labeltour"));
        Assert.Equal("Surface: Carpet", Text("labelsurface"));
        Assert.Equal("42", Text("labelrank"));
        Assert.True(image.GetComponent<UITexture>().enabled);
        Assert.Equal(new[] { false, false, false, true }, new[] { Clay.clay, Grass.grass, Hardb.hardb, Hardg.hardg });
        LoadsAfter(6f, "Tennis Round");
    }

    [Fact]
    public void APastTourWrapsToTheFirstAndTheFinalsWaitLonger()
    {
        // A saved Tour past 13 wraps to 1 and resets Rank to 100, in both the statics and
        // PlayerPrefs, already while the screen is added and before any frame.
        PlayerPrefs.SetInt("Tour", 14);
        PlayerPrefs.SetInt("Rank", 3);
        TourScreen("Australia");
        Assert.Equal(1, Tour.tour);
        Assert.Equal(100, Tour.rank);
        Assert.Equal(1, PlayerPrefs.GetInt("Tour"));
        Assert.Equal(100, PlayerPrefs.GetInt("Rank"));

        Host.Reset();
        // A Rank of 0 is raised to 1.
        PlayerPrefs.SetInt("Tour", 3);
        PlayerPrefs.SetInt("Rank", 0);
        TourScreen("Miami");
        Assert.Equal(1, Tour.rank);
        Assert.Equal(1, PlayerPrefs.GetInt("Rank"));

        Host.Reset();
        // Tour 13 is the Masters, whose round loads after seven seconds instead of six.
        PlayerPrefs.SetInt("Tour", 13);
        TourScreen("Master");
        Host.Frame();
        Assert.Equal("Masters", Text("labeltour"));
        LoadsAfter(7f, "Tennis Round");
    }

    /// <summary>
    /// Creates tagged textures for all 30 bracket slots, Team1 to Team16, Team21 to Team28, Team31
    /// to Team34, Team41 and Team42, and then adds the Worldcup component that fills them on the
    /// next frame.
    /// </summary>
    internal static void Bracket()
    {
        var slots = Enumerable.Range(1, 16).Select(i => "Team" + i)
            .Concat(Enumerable.Range(21, 8).Select(i => "Team" + i)).Concat(Enumerable.Range(31, 4).Select(i => "Team" + i))
            .Concat(new[] { "Team41", "Team42" });
        foreach (var slot in slots) Tagged(slot, typeof(UITexture));
        Add<Worldcup>("Worldcup");
    }

    [Fact]
    public void TheFirstRoundDrawsSixteenTeamsAndSetsThePlayersOpponent()
    {
        // A past cup's final stays saved; two different ones, so one of them is not this draw's pair.
        foreach (var pastOpponent in new[] { "15usa", "16russia" })
        {
            Host.Reset();
            PlayerPrefs.SetString("teampl", "7germany");
            PlayerPrefs.SetString("Team41", "7germany");
            PlayerPrefs.SetString("Team42", pastOpponent);
            Bracket();
            Host.Frame();
            // The drawn slots must hold each team exactly once, and the Team6 slot's texture shows
            // the team in drawn[5].
            var drawn = Enumerable.Range(1, 16).Select(i => PlayerPrefs.GetString("Team" + i)).ToArray();
            Assert.Equal(Teams.OrderBy(t => t), drawn.OrderBy(t => t));
            Assert.Equal(drawn[5], GameObject.FindWithTag("Team6").GetComponent<UITexture>().mainTexture.name);
            // Slots pair up as indexes 0-1, 2-3 and so on, so XOR with 1 gives the partner:
            // Germany at index 6 faces index 7, and at index 5 it would face index 4.
            int slot = Array.IndexOf(drawn, "7germany");
            string opponent = drawn[slot ^ 1];
            Assert.Equal(opponent, PlayerPrefs.GetString("teamop"));
            // The codes are in Teams order, so the opponent's index picks its code.
            string[] codes = { "BRA", "CRO", "FRA", "ARG", "ESP", "NDL", "GER", "AUS", "COL", "POR", "JAP", "ENG", "ITA", "ROM", "USA", "RUS" };
            Assert.Equal(codes[Array.IndexOf(Teams, opponent)], PlayerPrefs.GetString("nomecpu"));
            Assert.Equal(1, Worldcup.round);
        }
    }

    [Fact]
    public void LaterRoundsKeepThePlayersTeamAndFlipACoinForTheOthers()
    {
        // Round 2 fills Team21 to Team28 from the pairs Team1-Team2 through Team15-Team16.
        // Germany, in Team7, sits in the fourth pair and always reaches Team24, Team23 becomes its
        // opponent, and every other pair may send either side.
        PlayerPrefs.SetString("teampl", "7germany");
        for (int i = 0; i < 16; i++) PlayerPrefs.SetString("Team" + (i + 1), Teams[i]);
        PlayerPrefs.SetInt("Round", 2);
        Bracket();
        Host.Frame();
        Assert.Equal("7germany", PlayerPrefs.GetString("Team24"));
        for (int i = 0; i < 8; i++)
            Assert.Contains(PlayerPrefs.GetString("Team2" + (i + 1)), new[] { Teams[2 * i], Teams[2 * i + 1] });
        Assert.Equal(PlayerPrefs.GetString("Team23"), PlayerPrefs.GetString("teamop"));
        Assert.Equal("7germany", GameObject.FindWithTag("Team24").GetComponent<UITexture>().mainTexture.name);

        Host.Reset();
        PlayerPrefs.SetString("teampl", "7germany");
        // For round 3, Team21 to Team28 hold Teams[0], Teams[2] and so on up to Teams[14]. Germany
        // in Team24 moves to Team32 and faces the winner of Team21 and Team22.
        for (int i = 0; i < 8; i++) PlayerPrefs.SetString("Team2" + (i + 1), Teams[2 * i]);
        PlayerPrefs.SetInt("Round", 3);
        Bracket();
        Host.Frame();
        Assert.Equal("7germany", PlayerPrefs.GetString("Team32"));
        Assert.Contains(PlayerPrefs.GetString("Team31"), new[] { Teams[0], Teams[2] });
        Assert.Equal(PlayerPrefs.GetString("Team31"), PlayerPrefs.GetString("teamop"));

        Host.Reset();
        PlayerPrefs.SetString("teampl", "7germany");
        // For round 4, Germany in Team32 moves to Team41, Team42 is Portugal or Russia from Team33
        // and Team34, and nomecpu is set to match.
        new[] { "2croatia", "7germany", "10portugal", "16russia" }.Select((t, i) => (t, i)).ToList()
            .ForEach(p => PlayerPrefs.SetString("Team3" + (p.i + 1), p.t));
        PlayerPrefs.SetInt("Round", 4);
        Bracket();
        Host.Frame();
        Assert.Equal("7germany", PlayerPrefs.GetString("Team41"));
        Assert.Equal(PlayerPrefs.GetString("Team42"), PlayerPrefs.GetString("teamop"));
        Assert.Contains(PlayerPrefs.GetString("nomecpu"), new[] { "POR", "RUS" });
    }

    [Fact]
    public void ASurfacePickSetsExactlyItsFlagAndGoesOnByMode()
    {
        (Type type, Func<bool> flag)[] surfaces = { (typeof(Grass), () => Grass.grass), (typeof(Hardb), () => Hardb.hardb), (typeof(Hardg), () => Hardg.hardg) };
        // Each surface type is known only at runtime, so its transition is set by reflection and
        // the click is sent as an OnClick message. Afterwards exactly that surface's own flag is
        // set, and the tour level follows within three seconds.
        foreach (var (type, flag) in surfaces)
        {
            Host.Reset();
            Clay.clay = Grass.grass = Hardb.hardb = Hardg.hardg = true;
            var pick = Tagged(type.Name, type);
            type.GetField("EMTransition").SetValue(pick.GetComponent(type), Transition());
            var music = Music();
            pick.SendMessage("OnClick");
            Assert.Equal(1, new[] { Clay.clay, Grass.grass, Hardb.hardb, Hardg.hardg }.Count(f => f));
            Assert.True(flag());
            Host.Run(3);
            Assert.Equal("Tennis Tour", Application.loadedLevelName);
        }

        // In an exhibition, a surface leads straight to the round level instead.
        Host.Reset();
        Exhibition.exhibition = true;
        var hardb = Add<Hardb>("Hardb");
        hardb.EMTransition = Transition();
        Music();
        Click(hardb);
        Host.Run(3);
        Assert.Equal("Tennis Round", Application.loadedLevelName);

        Host.Reset();
        // With Menu2.multi set, a surface leads to the connection level after five seconds.
        Menu2.multi = true;
        Click(Add<Grass>("Grass"));
        LoadsAfter(5f, "Tennis Connection");
    }
}
