/*
 * Draws a sixteen-team knockout bracket, then on each later visit rebuilds it from saved values
 * and fills one more column. Start reads the stage from the Round key. At stage 0 it takes the
 * numbers 1 to 16 from squadra in random order through PickNumber, turns each into a resource name
 * with Convertiintexture, and saves it under Team1 to Team16. At stages 2, 3 and 4 it restores the
 * earlier columns and fills the next column pair by pair: the team stored under teampl always
 * advances, and any other pair is settled by a coin flip. Each branch ends with a pairings method
 * that stores the player's next opponent in teamop and has convertname write its three-letter code
 * to nomecpu.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// Unity component whose work all happens in Start. Its main shared state is PlayerPrefs: each
/// TeamN key holds a resource name, which is loaded as a flag texture and also compared with teampl
/// to find the player's path.
/// </summary>
[Serializable]
public class Worldcup : MonoBehaviour
{
    /// <summary>
    /// Bracket stage, shared by every instance through a static field. Start always sets it from
    /// the Round key, or to 0 when that key is missing, so a value left over from an earlier scene
    /// is never used. Stage 0 draws a new bracket, and stages 2 to 4 fill the second, third and
    /// last columns.
    /// </summary>
    [NonSerialized]
    public static int round;
    /// <summary>
    /// Result of the latest coin flip, 0 or 1. A value of 0 sends the first slot of a pair forward
    /// (Team1, Team21, Team31 and so on) and 1 sends the second. Each flip overwrites it right
    /// before it is read, so nothing carries over from one pair to the next.
    /// </summary>
    public int caso;

    /// <summary>
    /// Pool of team numbers not yet drawn. Start adds 1 to 16 and each PickNumber call removes one.
    /// Drawing without replacement keeps the sixteen first-column names distinct, and the later
    /// equality tests against teampl depend on that.
    /// </summary>
    public List<int> squadra;
    /// <summary>
    /// Number returned by the latest PickNumber call. Convertiintexture reads only this field, so
    /// each conversion must come right after its own pick or it repeats the previous team.
    /// </summary>
    [NonSerialized]
    public static int squadravalore;
    /// <summary>
    /// Resource name set by Convertiintexture. Start saves it under a TeamN key and also loads the
    /// texture of the same name, so stored team names and flag asset names are the same strings.
    /// </summary>
    [NonSerialized]
    public static string team;

    /// <summary>
    /// Unity creates the component and runs this initializer, so the pool exists but is empty until
    /// Start adds the sixteen numbers.
    /// </summary>
    public Worldcup
            ()
    {
        this.squadra = new List<int>();
    }

    /// <summary>
    /// Runs once when the component starts in a scene. Every tag a branch touches (Team1 to Team16,
    /// Team21 to Team28, Team31 to Team34, Team41, Team42) must belong to an object with a
    /// UITexture. FindGameObjectWithTag returns null when no object has the tag, and the chained
    /// GetComponent call then throws.
    /// </summary>
    public virtual void Start()
    {
        // A missing Round key counts as a new cup. For example, on the first launch round becomes
        // 0 and the full draw below runs.
        if (PlayerPrefs.HasKey("Round"))
            round = PlayerPrefs.GetInt("Round");
        else
            round = 0;
        // The loop bound 17 is exclusive, so the pool gets exactly sixteen entries, one for each
        // first-column slot. The pool is filled at every stage, but only stage 0 draws from it.
        for (int r = 1; r < 17; r++)
        {
            this.squadra.Add(r);
        }
        // New cup: sixteen pick, convert, save and show steps fill the first column in slot order.
        // Inside each step the order matters. PickNumber sets squadravalore, Convertiintexture
        // turns it into team, and only then is team saved and loaded; swapping these calls would
        // store the previous slot's team again.
        if (round == 0)
        {
            // Slot 1 draws from all 16 numbers, each with the same chance.
            this.PickNumber();
            this.Convertiintexture();
            // Saving the name lets later stages redraw this slot and compare it with teampl after
            // a scene reload.
            PlayerPrefs.SetString("Team1", team);
            ((UITexture)GameObject.FindGameObjectWithTag("Team1").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(team);
            // Slot 2 draws from the 15 numbers left, so it can never repeat slot 1.
            this.PickNumber();
            this.Convertiintexture();
            PlayerPrefs.SetString("Team2", team);
            ((UITexture)GameObject.FindGameObjectWithTag("Team2").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(team);
            // Slot 3 draws from the 14 numbers left. Each further slot has one choice fewer.
            this.PickNumber();
            this.Convertiintexture();
            PlayerPrefs.SetString("Team3", team);
            ((UITexture)GameObject.FindGameObjectWithTag("Team3").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(team);
            this.PickNumber();
            this.Convertiintexture();
            PlayerPrefs.SetString("Team4", team);
            ((UITexture)GameObject.FindGameObjectWithTag("Team4").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(team);
            this.PickNumber();
            this.Convertiintexture();
            PlayerPrefs.SetString("Team5", team);
            ((UITexture)GameObject.FindGameObjectWithTag("Team5").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(team);
            this.PickNumber();
            this.Convertiintexture();
            PlayerPrefs.SetString("Team6", team);
            ((UITexture)GameObject.FindGameObjectWithTag("Team6").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(team);
            this.PickNumber();
            this.Convertiintexture();
            PlayerPrefs.SetString("Team7", team);
            ((UITexture)GameObject.FindGameObjectWithTag("Team7").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(team);
            this.PickNumber();
            this.Convertiintexture();
            PlayerPrefs.SetString("Team8", team);
            ((UITexture)GameObject.FindGameObjectWithTag("Team8").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(team);
            // By slot 9 the pool has 8 numbers left, and the draw takes an index from 0 to 7.
            this.PickNumber();
            this.Convertiintexture();
            PlayerPrefs.SetString("Team9", team);
            ((UITexture)GameObject.FindGameObjectWithTag("Team9").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(team);
            this.PickNumber();
            this.Convertiintexture();
            PlayerPrefs.SetString("Team10", team);
            ((UITexture)GameObject.FindGameObjectWithTag("Team10").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(team);
            this.PickNumber();
            this.Convertiintexture();
            PlayerPrefs.SetString("Team11", team);
            ((UITexture)GameObject.FindGameObjectWithTag("Team11").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(team);
            this.PickNumber();
            this.Convertiintexture();
            PlayerPrefs.SetString("Team12", team);
            ((UITexture)GameObject.FindGameObjectWithTag("Team12").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(team);
            this.PickNumber();
            this.Convertiintexture();
            PlayerPrefs.SetString("Team13", team);
            ((UITexture)GameObject.FindGameObjectWithTag("Team13").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(team);
            this.PickNumber();
            this.Convertiintexture();
            PlayerPrefs.SetString("Team14", team);
            ((UITexture)GameObject.FindGameObjectWithTag("Team14").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(team);
            this.PickNumber();
            this.Convertiintexture();
            PlayerPrefs.SetString("Team15", team);
            ((UITexture)GameObject.FindGameObjectWithTag("Team15").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(team);
            // The sixteenth pick takes the only remaining number and empties the pool. A
            // seventeenth pick would call Random.Range(0, 0), get 0, and fail on squadra[0].
            this.PickNumber();
            this.Convertiintexture();
            PlayerPrefs.SetString("Team16", team);
            ((UITexture)GameObject.FindGameObjectWithTag("Team16").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(team);
            // Runs after all sixteen SetString calls because pairings1 reads the slots back from
            // PlayerPrefs to find the player's first opponent.
            this.pairings1();
            // Only the static field changes here. This class never writes the Round key, so the
            // next Start takes the stage from that key, not from this value.
            round = 1;
        }
        // A Start with round 1 matches no branch.
        // Rounds 2 to 4 each rebuild every earlier column from PlayerPrefs before drawing the new
        // one, because none of the flag textures survive a scene reload.
        if (round == 2)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("Team1").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team1"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team2").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team2"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team3").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team3"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team4").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team4"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team5").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team5"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team6").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team6"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team7").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team7"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team8").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team8"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team9").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team9"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team10").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team10"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team11").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team11"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team12").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team12"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team13").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team13"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team14").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team14"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team15").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team15"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team16").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team16"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team21").GetComponent(typeof(UITexture))).enabled = true;
            ((UITexture)GameObject.FindGameObjectWithTag("Team22").GetComponent(typeof(UITexture))).enabled = true;
            ((UITexture)GameObject.FindGameObjectWithTag("Team23").GetComponent(typeof(UITexture))).enabled = true;
            ((UITexture)GameObject.FindGameObjectWithTag("Team24").GetComponent(typeof(UITexture))).enabled = true;
            ((UITexture)GameObject.FindGameObjectWithTag("Team25").GetComponent(typeof(UITexture))).enabled = true;
            ((UITexture)GameObject.FindGameObjectWithTag("Team26").GetComponent(typeof(UITexture))).enabled = true;
            ((UITexture)GameObject.FindGameObjectWithTag("Team27").GetComponent(typeof(UITexture))).enabled = true;
            ((UITexture)GameObject.FindGameObjectWithTag("Team28").GetComponent(typeof(UITexture))).enabled = true;

            // The pair Team1/Team2 feeds Team21. If the player's saved team is in either slot, it
            // goes through without a flip. For example, if teampl equals the Team2 value, Team21
            // gets that name and no random number is drawn for this pair.
            if (PlayerPrefs.GetString("teampl") == PlayerPrefs.GetString("Team1") || PlayerPrefs.GetString("teampl") == PlayerPrefs.GetString("Team2"))
            {
                // The key is written before the texture load below because that load reads Team21
                // back from PlayerPrefs. Reversing the two lines would show the Team21 value left
                // from before.
                PlayerPrefs.SetString("Team21", PlayerPrefs.GetString("teampl"));
                ((UITexture)GameObject.FindGameObjectWithTag("Team21").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team21"));
            }
            else
            {
                // Random.Range with int bounds excludes the maximum, so caso is 0 or 1 with equal
                // odds.
                caso = UnityEngine.Random.Range(0, 2);
                // 0 sends the Team1 name forward and 1 sends the Team2 name.
                if (caso == 0)
                {
                    ((UITexture)GameObject.FindGameObjectWithTag("Team21").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team1"));
                    // In this branch the texture comes straight from the source slot, so the load
                    // and the SetString can run in either order, unlike in the player branch.
                    PlayerPrefs.SetString("Team21", PlayerPrefs.GetString("Team1"));
                }
                else
                {
                    ((UITexture)GameObject.FindGameObjectWithTag("Team21").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team2"));
                    PlayerPrefs.SetString("Team21", PlayerPrefs.GetString("Team2"));
                }
            }
            // The same rule for Team3/Team4 into Team22. Each pair gets its own flip, so the eight
            // second-column results are independent of one another.
            if (PlayerPrefs.GetString("teampl") == PlayerPrefs.GetString("Team3") || PlayerPrefs.GetString("teampl") == PlayerPrefs.GetString("Team4"))
            {
                PlayerPrefs.SetString("Team22", PlayerPrefs.GetString("teampl"));
                ((UITexture)GameObject.FindGameObjectWithTag("Team22").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team22"));

            }
            else
            {
                caso = UnityEngine.Random.Range(0, 2);
                if (caso == 0)
                {
                    ((UITexture)GameObject.FindGameObjectWithTag("Team22").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team3"));
                    PlayerPrefs.SetString("Team22", PlayerPrefs.GetString("Team3"));
                }
                else
                {
                    ((UITexture)GameObject.FindGameObjectWithTag("Team22").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team4"));
                    PlayerPrefs.SetString("Team22", PlayerPrefs.GetString("Team4"));
                }
            }
            // Team5/Team6 feed Team23. Because first-column names are distinct, the player's name
            // can match at most one of the eight pairs.
            if (PlayerPrefs.GetString("teampl") == PlayerPrefs.GetString("Team5") || PlayerPrefs.GetString("teampl") == PlayerPrefs.GetString("Team6"))
            {
                PlayerPrefs.SetString("Team23", PlayerPrefs.GetString("teampl"));
                ((UITexture)GameObject.FindGameObjectWithTag("Team23").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team23"));
            }
            else
            {
                caso = UnityEngine.Random.Range(0, 2);
                if (caso == 0)
                {
                    ((UITexture)GameObject.FindGameObjectWithTag("Team23").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team5"));
                    PlayerPrefs.SetString("Team23", PlayerPrefs.GetString("Team5"));
                }
                else
                {
                    ((UITexture)GameObject.FindGameObjectWithTag("Team23").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team6"));
                    PlayerPrefs.SetString("Team23", PlayerPrefs.GetString("Team6"));
                }
            }
            if (PlayerPrefs.GetString("teampl") == PlayerPrefs.GetString("Team7") || PlayerPrefs.GetString("teampl") == PlayerPrefs.GetString("Team8"))
            {
                PlayerPrefs.SetString("Team24", PlayerPrefs.GetString("teampl"));
                ((UITexture)GameObject.FindGameObjectWithTag("Team24").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team24"));

            }
            else
            {
                caso = UnityEngine.Random.Range(0, 2);
                if (caso == 0)
                {
                    ((UITexture)GameObject.FindGameObjectWithTag("Team24").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team7"));
                    PlayerPrefs.SetString("Team24", PlayerPrefs.GetString("Team7"));
                }
                else
                {
                    ((UITexture)GameObject.FindGameObjectWithTag("Team24").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team8"));
                    PlayerPrefs.SetString("Team24", PlayerPrefs.GetString("Team8"));
                }
            }
            // Team9/Team10 feed Team25, the first slot of the lower half that pairings2 pairs with
            // Team26.
            if (PlayerPrefs.GetString("teampl") == PlayerPrefs.GetString("Team9") || PlayerPrefs.GetString("teampl") == PlayerPrefs.GetString("Team10"))
            {
                PlayerPrefs.SetString("Team25", PlayerPrefs.GetString("teampl"));
                ((UITexture)GameObject.FindGameObjectWithTag("Team25").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team25"));

            }
            else
            {
                caso = UnityEngine.Random.Range(0, 2);
                if (caso == 0)
                {
                    ((UITexture)GameObject.FindGameObjectWithTag("Team25").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team9"));
                    PlayerPrefs.SetString("Team25", PlayerPrefs.GetString("Team9"));
                }
                else
                {
                    ((UITexture)GameObject.FindGameObjectWithTag("Team25").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team10"));
                    PlayerPrefs.SetString("Team25", PlayerPrefs.GetString("Team10"));
                }
            }
            if (PlayerPrefs.GetString("teampl") == PlayerPrefs.GetString("Team11") || PlayerPrefs.GetString("teampl") == PlayerPrefs.GetString("Team12"))
            {
                PlayerPrefs.SetString("Team26", PlayerPrefs.GetString("teampl"));
                ((UITexture)GameObject.FindGameObjectWithTag("Team26").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team26"));
            }
            else
            {
                caso = UnityEngine.Random.Range(0, 2);
                if (caso == 0)
                {
                    ((UITexture)GameObject.FindGameObjectWithTag("Team26").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team11"));
                    PlayerPrefs.SetString("Team26", PlayerPrefs.GetString("Team11"));
                }
                else
                {
                    ((UITexture)GameObject.FindGameObjectWithTag("Team26").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team12"));
                    PlayerPrefs.SetString("Team26", PlayerPrefs.GetString("Team12"));
                }
            }
            if (PlayerPrefs.GetString("teampl") == PlayerPrefs.GetString("Team13") || PlayerPrefs.GetString("teampl") == PlayerPrefs.GetString("Team14"))
            {
                PlayerPrefs.SetString("Team27", PlayerPrefs.GetString("teampl"));
                ((UITexture)GameObject.FindGameObjectWithTag("Team27").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team27"));

            }
            else
            {
                caso = UnityEngine.Random.Range(0, 2);
                if (caso == 0)
                {
                    ((UITexture)GameObject.FindGameObjectWithTag("Team27").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team13"));
                    PlayerPrefs.SetString("Team27", PlayerPrefs.GetString("Team13"));
                }
                else
                {
                    ((UITexture)GameObject.FindGameObjectWithTag("Team27").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team14"));
                    PlayerPrefs.SetString("Team27", PlayerPrefs.GetString("Team14"));
                }
            }
            // The last pair, Team15/Team16, fills Team28. That completes the eight slots that
            // pairings2 pairs as 21-22, 23-24, 25-26 and 27-28.
            if (PlayerPrefs.GetString("teampl") == PlayerPrefs.GetString("Team15") || PlayerPrefs.GetString("teampl") == PlayerPrefs.GetString("Team16"))
            {
                PlayerPrefs.SetString("Team28", PlayerPrefs.GetString("teampl"));
                ((UITexture)GameObject.FindGameObjectWithTag("Team28").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team28"));

            }
            else
            {
                caso = UnityEngine.Random.Range(0, 2);
                if (caso == 0)
                {
                    ((UITexture)GameObject.FindGameObjectWithTag("Team28").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team15"));
                    PlayerPrefs.SetString("Team28", PlayerPrefs.GetString("Team15"));
                }
                else
                {
                    ((UITexture)GameObject.FindGameObjectWithTag("Team28").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team16"));
                    PlayerPrefs.SetString("Team28", PlayerPrefs.GetString("Team16"));
                }
            }

            // Runs after all eight SetString calls so that pairings2 compares teampl with this
            // stage's results, not with a past cup's.
            this.pairings2();
        }
        // Stage 3 shows the second column from its saved keys, shows the four Team3x slots, and
        // then fills each one from a neighbouring pair: Team21/22 into Team31, up to Team27/28
        // into Team34. The second-column values used are those the stage-2 branch saved.
        if (round == 3)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("Team1").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team1"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team2").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team2"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team3").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team3"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team4").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team4"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team5").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team5"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team6").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team6"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team7").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team7"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team8").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team8"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team9").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team9"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team10").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team10"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team11").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team11"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team12").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team12"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team13").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team13"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team14").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team14"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team15").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team15"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team16").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team16"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team21").GetComponent(typeof(UITexture))).enabled = true;
            ((UITexture)GameObject.FindGameObjectWithTag("Team22").GetComponent(typeof(UITexture))).enabled = true;
            ((UITexture)GameObject.FindGameObjectWithTag("Team23").GetComponent(typeof(UITexture))).enabled = true;
            ((UITexture)GameObject.FindGameObjectWithTag("Team24").GetComponent(typeof(UITexture))).enabled = true;
            ((UITexture)GameObject.FindGameObjectWithTag("Team25").GetComponent(typeof(UITexture))).enabled = true;
            ((UITexture)GameObject.FindGameObjectWithTag("Team26").GetComponent(typeof(UITexture))).enabled = true;
            ((UITexture)GameObject.FindGameObjectWithTag("Team27").GetComponent(typeof(UITexture))).enabled = true;
            ((UITexture)GameObject.FindGameObjectWithTag("Team28").GetComponent(typeof(UITexture))).enabled = true;
            ((UITexture)GameObject.FindGameObjectWithTag("Team21").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team21"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team22").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team22"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team23").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team23"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team24").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team24"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team25").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team25"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team26").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team26"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team27").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team27"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team28").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team28"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team31").GetComponent(typeof(UITexture))).enabled = true;
            ((UITexture)GameObject.FindGameObjectWithTag("Team32").GetComponent(typeof(UITexture))).enabled = true;
            ((UITexture)GameObject.FindGameObjectWithTag("Team33").GetComponent(typeof(UITexture))).enabled = true;
            ((UITexture)GameObject.FindGameObjectWithTag("Team34").GetComponent(typeof(UITexture))).enabled = true;
            // The player-first rule one column later. A player saved in Team21 or Team22 always
            // reaches Team31, and round 2 put the player there only if the player started in Team1
            // to Team4.
            if (PlayerPrefs.GetString("teampl") == PlayerPrefs.GetString("Team21") || PlayerPrefs.GetString("teampl") == PlayerPrefs.GetString("Team22"))
            {
                // As in round 2, the key is set before the load that reads it back.
                PlayerPrefs.SetString("Team31", PlayerPrefs.GetString("teampl"));
                ((UITexture)GameObject.FindGameObjectWithTag("Team31").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team31"));
            }
            else
            {
                // One independent flip per pair. A team that is not the player's reaches a Team3x
                // slot with probability at most 1/2 × 1/2 = 1/4, and with probability zero if the
                // player stood in its pair at either step.
                caso = UnityEngine.Random.Range(0, 2);
                if (caso == 0)
                {
                    ((UITexture)GameObject.FindGameObjectWithTag("Team31").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team21"));
                    // Copies the Team21 name, so Team31 always holds one of the two names it was
                    // chosen from.
                    PlayerPrefs.SetString("Team31", PlayerPrefs.GetString("Team21"));
                }
                else
                {
                    ((UITexture)GameObject.FindGameObjectWithTag("Team31").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team22"));
                    PlayerPrefs.SetString("Team31", PlayerPrefs.GetString("Team22"));
                }
            }
            // Team23/Team24 feed Team32, which pairings3 pairs with Team31.
            if (PlayerPrefs.GetString("teampl") == PlayerPrefs.GetString("Team23") || PlayerPrefs.GetString("teampl") == PlayerPrefs.GetString("Team24"))
            {
                PlayerPrefs.SetString("Team32", PlayerPrefs.GetString("teampl"));
                ((UITexture)GameObject.FindGameObjectWithTag("Team32").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team32"));
            }
            else
            {
                caso = UnityEngine.Random.Range(0, 2);
                if (caso == 0)
                {
                    ((UITexture)GameObject.FindGameObjectWithTag("Team32").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team23"));
                    PlayerPrefs.SetString("Team32", PlayerPrefs.GetString("Team23"));
                }
                else
                {
                    ((UITexture)GameObject.FindGameObjectWithTag("Team32").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team24"));
                    PlayerPrefs.SetString("Team32", PlayerPrefs.GetString("Team24"));
                }
            }
            // Team25/Team26 feed Team33, the first slot of the lower half in this column.
            if (PlayerPrefs.GetString("teampl") == PlayerPrefs.GetString("Team25") || PlayerPrefs.GetString("teampl") == PlayerPrefs.GetString("Team26"))
            {
                PlayerPrefs.SetString("Team33", PlayerPrefs.GetString("teampl"));
                ((UITexture)GameObject.FindGameObjectWithTag("Team33").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team33"));
            }
            else
            {
                caso = UnityEngine.Random.Range(0, 2);
                if (caso == 0)
                {
                    ((UITexture)GameObject.FindGameObjectWithTag("Team33").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team25"));
                    PlayerPrefs.SetString("Team33", PlayerPrefs.GetString("Team25"));
                }
                else
                {
                    ((UITexture)GameObject.FindGameObjectWithTag("Team33").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team26"));
                    PlayerPrefs.SetString("Team33", PlayerPrefs.GetString("Team26"));
                }
            }
            // Team27/Team28 feed Team34, the last slot of the third column.
            if (PlayerPrefs.GetString("teampl") == PlayerPrefs.GetString("Team27") || PlayerPrefs.GetString("teampl") == PlayerPrefs.GetString("Team28"))
            {
                PlayerPrefs.SetString("Team34", PlayerPrefs.GetString("teampl"));
                ((UITexture)GameObject.FindGameObjectWithTag("Team34").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team34"));
            }
            else
            {
                caso = UnityEngine.Random.Range(0, 2);
                if (caso == 0)
                {
                    ((UITexture)GameObject.FindGameObjectWithTag("Team34").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team27"));
                    PlayerPrefs.SetString("Team34", PlayerPrefs.GetString("Team27"));
                }
                else
                {
                    ((UITexture)GameObject.FindGameObjectWithTag("Team34").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team28"));
                    PlayerPrefs.SetString("Team34", PlayerPrefs.GetString("Team28"));
                }
            }
            // Runs after all four Team3x keys are written, so pairings3 finds the player among
            // this stage's four teams.
            this.pairings3();
        }
        // Stage 4 restores Team1 to Team34 from their keys, enabling the second and third columns
        // before setting their textures. It then shows Team41 and Team42 and fills them.
        if (round == 4)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("Team1").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team1"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team2").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team2"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team3").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team3"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team4").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team4"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team5").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team5"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team6").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team6"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team7").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team7"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team8").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team8"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team9").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team9"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team10").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team10"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team11").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team11"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team12").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team12"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team13").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team13"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team14").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team14"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team15").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team15"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team16").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team16"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team21").GetComponent(typeof(UITexture))).enabled = true;
            ((UITexture)GameObject.FindGameObjectWithTag("Team22").GetComponent(typeof(UITexture))).enabled = true;
            ((UITexture)GameObject.FindGameObjectWithTag("Team23").GetComponent(typeof(UITexture))).enabled = true;
            ((UITexture)GameObject.FindGameObjectWithTag("Team24").GetComponent(typeof(UITexture))).enabled = true;
            ((UITexture)GameObject.FindGameObjectWithTag("Team25").GetComponent(typeof(UITexture))).enabled = true;
            ((UITexture)GameObject.FindGameObjectWithTag("Team26").GetComponent(typeof(UITexture))).enabled = true;
            ((UITexture)GameObject.FindGameObjectWithTag("Team27").GetComponent(typeof(UITexture))).enabled = true;
            ((UITexture)GameObject.FindGameObjectWithTag("Team28").GetComponent(typeof(UITexture))).enabled = true;
            ((UITexture)GameObject.FindGameObjectWithTag("Team21").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team21"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team22").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team22"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team23").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team23"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team24").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team24"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team25").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team25"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team26").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team26"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team27").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team27"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team28").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team28"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team31").GetComponent(typeof(UITexture))).enabled = true;
            ((UITexture)GameObject.FindGameObjectWithTag("Team32").GetComponent(typeof(UITexture))).enabled = true;
            ((UITexture)GameObject.FindGameObjectWithTag("Team33").GetComponent(typeof(UITexture))).enabled = true;
            ((UITexture)GameObject.FindGameObjectWithTag("Team34").GetComponent(typeof(UITexture))).enabled = true;
            ((UITexture)GameObject.FindGameObjectWithTag("Team31").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team31"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team32").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team32"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team33").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team33"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team34").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team34"));
            ((UITexture)GameObject.FindGameObjectWithTag("Team41").GetComponent(typeof(UITexture))).enabled = true;
            ((UITexture)GameObject.FindGameObjectWithTag("Team42").GetComponent(typeof(UITexture))).enabled = true;
            // The last drawn column has two slots. Team41 takes the winner of Team31 and Team32,
            // and Team42 takes the winner of Team33 and Team34. The pairings4 call below then
            // pairs those two slots.
            if (PlayerPrefs.GetString("teampl") == PlayerPrefs.GetString("Team31") || PlayerPrefs.GetString("teampl") == PlayerPrefs.GetString("Team32"))
            {
                // The key is written first here as well, because the next line loads the texture
                // from Team41.
                PlayerPrefs.SetString("Team41", PlayerPrefs.GetString("teampl"));
                ((UITexture)GameObject.FindGameObjectWithTag("Team41").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team41"));
            }
            else
            {
                // With a flip at every step, a team that never met the player reaches Team41 from
                // the first column with probability 1/2 × 1/2 × 1/2 = 1/8.
                caso = UnityEngine.Random.Range(0, 2);
                if (caso == 0)
                {
                    ((UITexture)GameObject.FindGameObjectWithTag("Team41").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team31"));
                    // Stores the Team31 name. Team41 always holds a name taken from Team31 or
                    // Team32, so the bracket path can be traced back through the keys.
                    PlayerPrefs.SetString("Team41", PlayerPrefs.GetString("Team31"));
                }
                else
                {
                    ((UITexture)GameObject.FindGameObjectWithTag("Team41").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team32"));
                    PlayerPrefs.SetString("Team41", PlayerPrefs.GetString("Team32"));
                }
            }
            if (PlayerPrefs.GetString("teampl") == PlayerPrefs.GetString("Team33") || PlayerPrefs.GetString("teampl") == PlayerPrefs.GetString("Team34"))
            {
                // A player in Team33 or Team34 fills Team42 with no flip, so the player reaches
                // the final whenever the player's name is in the third column.
                PlayerPrefs.SetString("Team42", PlayerPrefs.GetString("teampl"));
                ((UITexture)GameObject.FindGameObjectWithTag("Team42").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team42"));
            }
            else
            {
                // A separate flip from the Team41 draw, so the two finalists are chosen
                // independently.
                caso = UnityEngine.Random.Range(0, 2);
                if (caso == 0)
                {
                    ((UITexture)GameObject.FindGameObjectWithTag("Team42").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team33"));
                    // 0 sends the Team33 name to Team42 and 1 sends the Team34 name.
                    PlayerPrefs.SetString("Team42", PlayerPrefs.GetString("Team33"));
                }
                else
                {
                    ((UITexture)GameObject.FindGameObjectWithTag("Team42").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load(PlayerPrefs.GetString("Team34"));
                    PlayerPrefs.SetString("Team42", PlayerPrefs.GetString("Team34"));
                }
            }
            // Only the final pairs Team41 and Team42, so an earlier round keeps the teamop set by
            // pairings1, 2 or 3 even when those slots still hold a past cup's final.
            this.pairings4();
        }
    }
    /// <summary>
    /// Removes one random number from squadra and returns it, also leaving it in squadravalore for
    /// Convertiintexture. Start ignores the return value and reads the static field. The pool must
    /// not be empty: with Count 0, Random.Range(0, 0) yields 0 and squadra[0] throws.
    /// </summary>
    public virtual int PickNumber()
    {
        // The int overload excludes its upper bound, so numero is always a valid index from 0 to
        // Count - 1. For example, with 16 left it is 0 to 15.
        int numero = UnityEngine.Random.Range(0, squadra.Count);
        // Example: with a pool of 1 to 16 in order and numero 3, squadravalore is 4.
        squadravalore = squadra[numero];
        // RemoveAt drops the chosen number and shifts the later ones down. In the example, the
        // pool shrinks to 15 items without 4, so no later pick can return it.
        this.squadra.RemoveAt(numero);
        return squadravalore;
    }
    /// <summary>
    /// Maps squadravalore 1 to 16 onto the resource name stored in team. There is no else, but the
    /// sixteen values are distinct, so at most one line matches. A value outside 1 to 16 leaves
    /// team unchanged.
    /// </summary>
    public virtual void Convertiintexture()
    {
        // Example: 1 gives 1brasil. convertname compares teamop with these same strings, so
        // renaming one here means renaming it there and in the resource assets too.
        if (squadravalore == 1) team = "1brasil";
        if (squadravalore == 2) team = "2croatia";
        if (squadravalore == 3) team = "3france";
        if (squadravalore == 4) team = "4argentina";
        if (squadravalore == 5) team = "5spain";
        // 6 gives 6nederland, which convertname turns into NDL.
        if (squadravalore == 6) team = "6nederland";
        if (squadravalore == 7) team = "7germany";
        if (squadravalore == 8) team = "8australia";
        if (squadravalore == 9) team = "9colombia";
        // Names from 10 upward start with two digits, for example 10portugal. Only exact string
        // equality is used anywhere, so the digit prefix is just part of the name.
        if (squadravalore == 10) team = "10portugal";
        if (squadravalore == 11) team = "11japan";
        if (squadravalore == 12) team = "12england";
        if (squadravalore == 13) team = "13italy";
        if (squadravalore == 14) team = "14romania";
        if (squadravalore == 15) team = "15usa";
        // The last case, 16russia, matches the highest number Start puts in the pool.
        if (squadravalore == 16) team = "16russia";

    }
    /// <summary>
    /// Finds the player's slot in the first column and saves its partner as teamop. Slots pair as
    /// 1-2, 3-4, up to 15-16, the same pairs round 2 uses to fill Team21 to Team28. Since the
    /// sixteen names are distinct, at most one test matches. If teampl matches none, teamop keeps
    /// its earlier value.
    /// </summary>
    public virtual void pairings1()
    {
        // Example: if teampl equals the Team1 value, teamop becomes the Team2 name.
        if (PlayerPrefs.GetString("Team1") == PlayerPrefs.GetString("teampl")) PlayerPrefs.SetString("teamop", PlayerPrefs.GetString("Team2"));
        // The mirrored test covers a player sitting in the second slot of the pair.
        if (PlayerPrefs.GetString("Team2") == PlayerPrefs.GetString("teampl")) PlayerPrefs.SetString("teamop", PlayerPrefs.GetString("Team1"));
        if (PlayerPrefs.GetString("Team3") == PlayerPrefs.GetString("teampl")) PlayerPrefs.SetString("teamop", PlayerPrefs.GetString("Team4"));
        if (PlayerPrefs.GetString("Team4") == PlayerPrefs.GetString("teampl")) PlayerPrefs.SetString("teamop", PlayerPrefs.GetString("Team3"));
        if (PlayerPrefs.GetString("Team5") == PlayerPrefs.GetString("teampl")) PlayerPrefs.SetString("teamop", PlayerPrefs.GetString("Team6"));
        if (PlayerPrefs.GetString("Team6") == PlayerPrefs.GetString("teampl")) PlayerPrefs.SetString("teamop", PlayerPrefs.GetString("Team5"));
        if (PlayerPrefs.GetString("Team7") == PlayerPrefs.GetString("teampl")) PlayerPrefs.SetString("teamop", PlayerPrefs.GetString("Team8"));
        if (PlayerPrefs.GetString("Team8") == PlayerPrefs.GetString("teampl")) PlayerPrefs.SetString("teamop", PlayerPrefs.GetString("Team7"));
        // Team9 against Team10, the first pair of the lower half.
        if (PlayerPrefs.GetString("Team9") == PlayerPrefs.GetString("teampl")) PlayerPrefs.SetString("teamop", PlayerPrefs.GetString("Team10"));
        if (PlayerPrefs.GetString("Team10") == PlayerPrefs.GetString("teampl")) PlayerPrefs.SetString("teamop", PlayerPrefs.GetString("Team9"));
        if (PlayerPrefs.GetString("Team11") == PlayerPrefs.GetString("teampl")) PlayerPrefs.SetString("teamop", PlayerPrefs.GetString("Team12"));
        if (PlayerPrefs.GetString("Team12") == PlayerPrefs.GetString("teampl")) PlayerPrefs.SetString("teamop", PlayerPrefs.GetString("Team11"));
        if (PlayerPrefs.GetString("Team13") == PlayerPrefs.GetString("teampl")) PlayerPrefs.SetString("teamop", PlayerPrefs.GetString("Team14"));
        if (PlayerPrefs.GetString("Team14") == PlayerPrefs.GetString("teampl")) PlayerPrefs.SetString("teamop", PlayerPrefs.GetString("Team13"));
        if (PlayerPrefs.GetString("Team15") == PlayerPrefs.GetString("teampl")) PlayerPrefs.SetString("teamop", PlayerPrefs.GetString("Team16"));
        // The last pair tested, Team15 against Team16.
        if (PlayerPrefs.GetString("Team16") == PlayerPrefs.GetString("teampl")) PlayerPrefs.SetString("teamop", PlayerPrefs.GetString("Team15"));
        // Called last so that nomecpu reflects the teamop just written.
        this.convertname();
    }
    /// <summary>
    /// Same scheme for the second column, 21-22, 23-24, 25-26 and 27-28. Team21 came from Team1/2
    /// and Team22 from Team3/4, so the player meets the winner of the neighbouring first-column
    /// pair.
    /// </summary>
    public virtual void pairings2()
    {
        // Example: if the player's name was saved in Team21, teamop becomes the Team22 name, which
        // came from Team3 or Team4.
        if (PlayerPrefs.GetString("Team21") == PlayerPrefs.GetString("teampl")) PlayerPrefs.SetString("teamop", PlayerPrefs.GetString("Team22"));
        if (PlayerPrefs.GetString("Team22") == PlayerPrefs.GetString("teampl")) PlayerPrefs.SetString("teamop", PlayerPrefs.GetString("Team21"));
        if (PlayerPrefs.GetString("Team23") == PlayerPrefs.GetString("teampl")) PlayerPrefs.SetString("teamop", PlayerPrefs.GetString("Team24"));
        if (PlayerPrefs.GetString("Team24") == PlayerPrefs.GetString("teampl")) PlayerPrefs.SetString("teamop", PlayerPrefs.GetString("Team23"));
        // Team25 against Team26: the winners of Team9/10 and Team11/12.
        if (PlayerPrefs.GetString("Team25") == PlayerPrefs.GetString("teampl")) PlayerPrefs.SetString("teamop", PlayerPrefs.GetString("Team26"));
        if (PlayerPrefs.GetString("Team26") == PlayerPrefs.GetString("teampl")) PlayerPrefs.SetString("teamop", PlayerPrefs.GetString("Team25"));
        if (PlayerPrefs.GetString("Team27") == PlayerPrefs.GetString("teampl")) PlayerPrefs.SetString("teamop", PlayerPrefs.GetString("Team28"));
        if (PlayerPrefs.GetString("Team28") == PlayerPrefs.GetString("teampl")) PlayerPrefs.SetString("teamop", PlayerPrefs.GetString("Team27"));
        // Called last, as in pairings1, so the code follows the new opponent.
        this.convertname();
    }
    /// <summary>
    /// Third column: Team31 against Team32 and Team33 against Team34, matching how stage 4 feeds
    /// Team41 and Team42.
    /// </summary>
    public virtual void pairings3()
    {
        // A player in Team31 meets the Team32 winner, which came from Team23 or Team24.
        if (PlayerPrefs.GetString("Team31") == PlayerPrefs.GetString("teampl")) PlayerPrefs.SetString("teamop", PlayerPrefs.GetString("Team32"));
        if (PlayerPrefs.GetString("Team32") == PlayerPrefs.GetString("teampl")) PlayerPrefs.SetString("teamop", PlayerPrefs.GetString("Team31"));
        if (PlayerPrefs.GetString("Team33") == PlayerPrefs.GetString("teampl")) PlayerPrefs.SetString("teamop", PlayerPrefs.GetString("Team34"));
        if (PlayerPrefs.GetString("Team34") == PlayerPrefs.GetString("teampl")) PlayerPrefs.SetString("teamop", PlayerPrefs.GetString("Team33"));
        // Called last so that nomecpu matches this stage's opponent.
        this.convertname();
    }
    /// <summary>
    /// The final: Team41 against Team42.
    /// </summary>
    public virtual void pairings4()
    {
        // If teampl matches neither finalist, neither test fires, and teamop and nomecpu keep the
        // values they had before.
        if (PlayerPrefs.GetString("Team41") == PlayerPrefs.GetString("teampl")) PlayerPrefs.SetString("teamop", PlayerPrefs.GetString("Team42"));
        if (PlayerPrefs.GetString("Team42") == PlayerPrefs.GetString("teampl")) PlayerPrefs.SetString("teamop", PlayerPrefs.GetString("Team41"));
        // Called last so that nomecpu shows the final opponent's code.
        this.convertname();
    }
    /// <summary>
    /// Turns the teamop resource name into a three-letter code stored under nomecpu. Each test
    /// compares with one of the sixteen names Convertiintexture produces. A teamop outside that set
    /// leaves nomecpu unchanged.
    /// </summary>
    public virtual void convertname()
    {
        // Example: teamop 1brasil writes BRA.
        if (PlayerPrefs.GetString("teamop") == "1brasil") PlayerPrefs.SetString("nomecpu", "BRA");
        if (PlayerPrefs.GetString("teamop") == "2croatia") PlayerPrefs.SetString("nomecpu", "CRO");
        if (PlayerPrefs.GetString("teamop") == "3france") PlayerPrefs.SetString("nomecpu", "FRA");
        if (PlayerPrefs.GetString("teamop") == "4argentina") PlayerPrefs.SetString("nomecpu", "ARG");
        if (PlayerPrefs.GetString("teamop") == "5spain") PlayerPrefs.SetString("nomecpu", "ESP");
        // 6nederland gives NDL.
        if (PlayerPrefs.GetString("teamop") == "6nederland") PlayerPrefs.SetString("nomecpu", "NDL");
        if (PlayerPrefs.GetString("teamop") == "7germany") PlayerPrefs.SetString("nomecpu", "GER");
        if (PlayerPrefs.GetString("teamop") == "8australia") PlayerPrefs.SetString("nomecpu", "AUS");
        if (PlayerPrefs.GetString("teamop") == "9colombia") PlayerPrefs.SetString("nomecpu", "COL");
        if (PlayerPrefs.GetString("teamop") == "10portugal") PlayerPrefs.SetString("nomecpu", "POR");
        // 11japan gives JAP.
        if (PlayerPrefs.GetString("teamop") == "11japan") PlayerPrefs.SetString("nomecpu", "JAP");
        if (PlayerPrefs.GetString("teamop") == "12england") PlayerPrefs.SetString("nomecpu", "ENG");
        if (PlayerPrefs.GetString("teamop") == "13italy") PlayerPrefs.SetString("nomecpu", "ITA");
        // 14romania gives ROM.
        if (PlayerPrefs.GetString("teamop") == "14romania") PlayerPrefs.SetString("nomecpu", "ROM");
        if (PlayerPrefs.GetString("teamop") == "15usa") PlayerPrefs.SetString("nomecpu", "USA");
        // The last case, 16russia, gives RUS. No else follows, so an unmatched name changes
        // nothing.
        if (PlayerPrefs.GetString("teamop") == "16russia") PlayerPrefs.SetString("nomecpu", "RUS");
    }
}
