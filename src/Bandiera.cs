/*
 * Applies the team chosen in the static teampl (1 to 16) to the scene when this behaviour starts.
 * Start first calls Convertiinprefs, which stores a number-plus-name string under the PlayerPrefs
 * key "teampl". It then runs the one matching block. That block loads the same-named flag texture
 * into the UITexture on the object tagged "bandierapl" and puts the name-only texture on the
 * material of the object tagged "vincent". It also sets the fill of the two bar sprites, writes an
 * Italian or English display name to the label tagged "labelteam", and stores a three-letter code
 * under "nomeplayer". A teampl outside 1 to 16 matches no block, so the scene and both preferences
 * are left as they were.
 */
using UnityEngine;


[System.Serializable]
public class Bandiera : MonoBehaviour
{
    [System.NonSerialized]
    public static  int teampl = 1;
    /// <summary>
    /// Sprite whose fillAmount Start sets per team, always one of 0.2, 0.4, 0.6, 0.8 or 1.0.
    /// </summary>
    public GameObject barattack;
    /// <summary>
    /// Second bar sprite, filled the same way as barattack from the same per-team block, with its
    /// own value from 0.2 to 1.0.
    /// </summary>
    public GameObject bardefence;
    /// <summary>
    /// The team blocks are separate if statements rather than else-if, so every comparison is
    /// evaluated, but teampl holds one value so at most one block runs. All sixteen blocks share
    /// one shape. Adding a team means adding a block here and a line in Convertiinprefs with the
    /// same resource name.
    /// </summary>
    public virtual void Start()
    {
        // Called before the visuals are set. Nothing below reads the "teampl" preference back; it
        // stays in step with the visuals only because both switch on the same teampl value.
        Convertiinprefs();

        // Team 1: flag resource "1brasil", attack fill 1.0, defence fill 0.8.
        if (teampl == 1)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = ((Texture2D)Resources.Load("1brasil"));
            // The vincent object gets the texture named without the number prefix. Each team
            // therefore needs two textures under a Resources folder, here "brasil" and "1brasil".
            // Resources.Load returns null for a name it cannot find, and that null is what gets
            // assigned.
            GameObject.FindGameObjectWithTag("vincent").renderer.material.mainTexture = ((Texture2D)Resources.Load("brasil"));

            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 1.0f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.8f;

            // Compares the enum name of the device language. Only Italian selects the Italian
            // label; every other language falls to the English branch.
            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "BRASILE";
                // The three-letter code under nomeplayer does not depend on language, so both
                // branches store the same value; only the label text differs.
                PlayerPrefs.SetString("nomeplayer", "BRA");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "BRAZIL";
                PlayerPrefs.SetString("nomeplayer", "BRA");
            }
        }



        // Team 2: flag "2croatia", attack 0.4, defence 0.2, the lowest defence value, shared with
        // team 14.
        if (teampl == 2)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = ((Texture2D)Resources.Load("2croatia"));
            // Same pattern as team 1: "croatia" here, "2croatia" for the flag.
            GameObject.FindGameObjectWithTag("vincent").renderer.material.mainTexture = ((Texture2D)Resources.Load("croatia"));

            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 0.4f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.2f;

            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "CROAZIA";
                PlayerPrefs.SetString("nomeplayer", "CRO");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "CROATIA";
                PlayerPrefs.SetString("nomeplayer", "CRO");
            }
        }

        // Team 3: flag "3france", attack 0.6, defence 0.4.
        if (teampl == 3)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = ((Texture2D)Resources.Load("3france"));
            GameObject.FindGameObjectWithTag("vincent").renderer.material.mainTexture = ((Texture2D)Resources.Load("france"));

            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 0.6f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.4f;

            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "FRANCIA";
                PlayerPrefs.SetString("nomeplayer", "FRA");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "FRANCE";
                PlayerPrefs.SetString("nomeplayer", "FRA");
            }
        }


        // Team 4: flag "4argentina", attack 0.2, defence 0.4. The label reads ARGENTINA in both
        // language branches.
        if (teampl == 4)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = ((Texture2D)Resources.Load("4argentina"));
            GameObject.FindGameObjectWithTag("vincent").renderer.material.mainTexture = ((Texture2D)Resources.Load("argentina"));

            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 0.2f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.4f;

            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "ARGENTINA";
                PlayerPrefs.SetString("nomeplayer", "ARG");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "ARGENTINA";
                PlayerPrefs.SetString("nomeplayer", "ARG");
            }
        }

        // Team 5: flag "5spain", attack 0.6, defence 0.8. The stored code is ESP, not a name-based
        // abbreviation.
        if (teampl == 5)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = ((Texture2D)Resources.Load("5spain"));
            GameObject.FindGameObjectWithTag("vincent").renderer.material.mainTexture = ((Texture2D)Resources.Load("spain"));

            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 0.6f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.8f;

            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "SPAGNA";
                PlayerPrefs.SetString("nomeplayer", "ESP");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "SPAIN";
                PlayerPrefs.SetString("nomeplayer", "ESP");
            }
        }

        // Team 6: attack 0.8, defence 0.8. Resource names here are spelled "6nederland" and
        // "nederland", and must match the asset file names exactly for Resources.Load to find
        // them.
        if (teampl == 6)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = ((Texture2D)Resources.Load("6nederland"));
            GameObject.FindGameObjectWithTag("vincent").renderer.material.mainTexture = ((Texture2D)Resources.Load("nederland"));
            
            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 0.8f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.8f;

            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "OLANDA";
                // The code NDL is stored for both languages, as in every other block.
                PlayerPrefs.SetString("nomeplayer", "NDL");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "NETHERLANDS";
                PlayerPrefs.SetString("nomeplayer", "NDL");
            }
        }

        // Team 7: flag "7germany", attack 0.8, defence 1.0, the only team whose defence bar is
        // full.
        if (teampl == 7)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = ((Texture2D)Resources.Load("7germany"));
            GameObject.FindGameObjectWithTag("vincent").renderer.material.mainTexture = ((Texture2D)Resources.Load("germany"));

            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 0.8f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 1.0f;

            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "GERMANIA";
                PlayerPrefs.SetString("nomeplayer", "GER");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "GERMANY";
                PlayerPrefs.SetString("nomeplayer", "GER");
            }
        }

        // Team 8: flag "8australia", attack 0.6, defence 0.6. The label is AUSTRALIA in both
        // languages.
        if (teampl == 8)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = ((Texture2D)Resources.Load("8australia"));
            GameObject.FindGameObjectWithTag("vincent").renderer.material.mainTexture = ((Texture2D)Resources.Load("australia"));

            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 0.6f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.6f;

            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "AUSTRALIA";
                PlayerPrefs.SetString("nomeplayer", "AUS");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "AUSTRALIA";
                PlayerPrefs.SetString("nomeplayer", "AUS");
            }
        }

        // Team 9: flag "9colombia", attack 0.4, defence 0.8. The label is COLOMBIA in both
        // languages.
        if (teampl == 9)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = ((Texture2D)Resources.Load("9colombia"));
            GameObject.FindGameObjectWithTag("vincent").renderer.material.mainTexture = ((Texture2D)Resources.Load("colombia"));

            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 0.4f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.8f;

            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "COLOMBIA";
                PlayerPrefs.SetString("nomeplayer", "COL");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "COLOMBIA";
                PlayerPrefs.SetString("nomeplayer", "COL");
            }
        }

        // Team 10: flag "10portugal", attack 0.8, defence 0.4. Two-digit numbers are prefixed the
        // same way, so the name starts with "10".
        if (teampl == 10)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = ((Texture2D)Resources.Load("10portugal"));
            GameObject.FindGameObjectWithTag("vincent").renderer.material.mainTexture = ((Texture2D)Resources.Load("portugal"));

            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 0.8f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.4f;

            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "PORTOGALLO";
                PlayerPrefs.SetString("nomeplayer", "POR");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "PORTUGAL";
                PlayerPrefs.SetString("nomeplayer", "POR");
            }
        }

        // Team 11: flag "11japan", attack 0.2, defence 0.6.
        if (teampl == 11)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = ((Texture2D)Resources.Load("11japan"));
            GameObject.FindGameObjectWithTag("vincent").renderer.material.mainTexture = ((Texture2D)Resources.Load("japan"));

            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 0.2f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.6f;

            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "GIAPPONE";
                PlayerPrefs.SetString("nomeplayer", "JPN");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "JAPAN";
                PlayerPrefs.SetString("nomeplayer", "JPN");
            }
        }

        // Team 12: flag "12england", attack 0.8, defence 0.4, the same bar values as team 10.
        if (teampl == 12)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = ((Texture2D)Resources.Load("12england"));
            GameObject.FindGameObjectWithTag("vincent").renderer.material.mainTexture = ((Texture2D)Resources.Load("england"));

            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 0.8f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.4f;

            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "INGHILTERRA";
                PlayerPrefs.SetString("nomeplayer", "ENG");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "ENGLAND";
                PlayerPrefs.SetString("nomeplayer", "ENG");
            }
        }

        // Team 13: flag "13italy", attack 0.8, defence 0.6.
        if (teampl == 13)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = ((Texture2D)Resources.Load("13italy"));
            GameObject.FindGameObjectWithTag("vincent").renderer.material.mainTexture = ((Texture2D)Resources.Load("italy"));

            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 0.8f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.6f;

            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "ITALIA";
                PlayerPrefs.SetString("nomeplayer", "ITA");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "ITALY";
                PlayerPrefs.SetString("nomeplayer", "ITA");
            }
        }

        // Team 14: flag "14romania", attack 0.6, defence 0.2. The label is ROMANIA in both
        // languages.
        if (teampl == 14)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = ((Texture2D)Resources.Load("14romania"));
            GameObject.FindGameObjectWithTag("vincent").renderer.material.mainTexture = ((Texture2D)Resources.Load("romania"));

            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 0.6f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.2f;

            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "ROMANIA";
                PlayerPrefs.SetString("nomeplayer", "ROM");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "ROMANIA";
                PlayerPrefs.SetString("nomeplayer", "ROM");
            }
        }

        // Team 15: flag "15usa", attack 1.0, defence 0.4. This is the second team with a full
        // attack bar, after team 1.
        if (teampl == 15)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = ((Texture2D)Resources.Load("15usa"));
            GameObject.FindGameObjectWithTag("vincent").renderer.material.mainTexture = ((Texture2D)Resources.Load("usa"));

            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 1.0f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.4f;

            // The label is "U.S.A." whichever branch runs.
            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "U.S.A.";
                PlayerPrefs.SetString("nomeplayer", "USA");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "U.S.A.";
                PlayerPrefs.SetString("nomeplayer", "USA");
            }
        }


        // Team 16: flag "16russia", attack 0.4, defence 0.6. This is the highest value handled; a
        // larger teampl leaves the previous texture, bars, label and nomeplayer in place.
        if (teampl == 16)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = ((Texture2D)Resources.Load("16russia"));
            GameObject.FindGameObjectWithTag("vincent").renderer.material.mainTexture = ((Texture2D)Resources.Load("russia"));

            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 0.4f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.6f;

            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "RUSSIA";
                PlayerPrefs.SetString("nomeplayer", "RUS");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "RUSSIA";
                PlayerPrefs.SetString("nomeplayer", "RUS");
            }
        }

    }

    /// <summary>
    /// Maps teampl to the string that Start also uses as the flag resource name: the number
    /// followed by the lowercase team name. For example, 13 gives "13italy" and 6 gives
    /// "6nederland". A value outside 1 to 16 matches no line, so "teampl" keeps whatever it held
    /// before. SetString only updates the value in memory; Unity writes it to disk when PlayerPrefs
    /// are saved, such as on a normal quit.
    /// </summary>
    public virtual void Convertiinprefs()
    {
        if (teampl == 1) PlayerPrefs.SetString("teampl", "1brasil");
        if (teampl == 2) PlayerPrefs.SetString("teampl", "2croatia");
        if (teampl == 3) PlayerPrefs.SetString("teampl", "3france");
        if (teampl == 4) PlayerPrefs.SetString("teampl", "4argentina");
        if (teampl == 5) PlayerPrefs.SetString("teampl", "5spain");
        if (teampl == 6) PlayerPrefs.SetString("teampl", "6nederland");
        if (teampl == 7) PlayerPrefs.SetString("teampl", "7germany");
        if (teampl == 8) PlayerPrefs.SetString("teampl", "8australia");
        if (teampl == 9) PlayerPrefs.SetString("teampl", "9colombia");
        if (teampl == 10) PlayerPrefs.SetString("teampl", "10portugal");
        if (teampl == 11) PlayerPrefs.SetString("teampl", "11japan");
        if (teampl == 12) PlayerPrefs.SetString("teampl", "12england");
        if (teampl == 13) PlayerPrefs.SetString("teampl", "13italy");
        if (teampl == 14) PlayerPrefs.SetString("teampl", "14romania");
        if (teampl == 15) PlayerPrefs.SetString("teampl", "15usa");
        // Last entry. Keep this list aligned with the blocks in Start so the stored string and the
        // loaded flag texture name stay identical.
        if (teampl == 16) PlayerPrefs.SetString("teampl", "16russia");
    }
}
