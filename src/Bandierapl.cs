/*
 * Shows the team chosen by the static number teamplexh on a team-info screen and records that
 * choice in PlayerPrefs. Start first calls Convertiinprefs, which saves the team's resource name
 * under the key "teamplexh". It then matches the same number against a series of separate ifs. The
 * matching branch loads that resource as the flag on the object tagged "bandierapl", sets the
 * attack and defence bar fills, and writes a team name to the object tagged "labelteam" (in
 * Italian only when the system language is Italian). It also stores a three-letter code under
 * "nomeplayerexh". A number outside 1 to 16 matches no branch, so neither the screen nor the prefs
 * change.
 */
using System;
using UnityEngine;

[Serializable]
public class Bandierapl : MonoBehaviour
{
    /// <summary>
    /// Object whose UISprite fill shows the attack rating, so it must carry a UISprite. Start sets
    /// its fillAmount to one of 0.2, 0.4, 0.6, 0.8 or 1.
    /// </summary>
    public GameObject barattack;
    /// <summary>
    /// Counterpart of barattack for the defence rating, using the same 0.2-step scale from 0.2 to
    /// 1.
    /// </summary>
    public GameObject bardefence;
    /// <summary>
    /// Team number shared by every instance. It starts at 1, and because it is static it is not
    /// reset when a scene reloads, so Start shows whatever value was last assigned.
    /// </summary>
    [NonSerialized]
    public static int teamplexh = 1;

    /// <summary>
    /// The scene must contain an object tagged "bandierapl" with a UITexture and one tagged
    /// "labelteam" with a UILabel. If either is missing, the lookup returns null and the matching
    /// branch throws. Resources.Load returns null for a name with no asset under a Resources
    /// folder, and that null is assigned as the flag texture.
    /// </summary>
    public virtual void Start()
    {
        // Runs before the display branches, so the "teamplexh" pref is written even if a lookup
        // below throws. The saved string is the same resource name loaded as the flag, for example
        // 3 gives "3france" in both places.
        Convertiinprefs();
        // Team 1: flag "1brasil", attack full (1), defence 0.8, label BRASILE or BRAZIL, code BRA.
        // The ifs are not chained with else, but no branch changes teamplexh, so at most one of
        // them runs.
        if (teamplexh == 1)
        {
            ((UITexture) GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = (Texture) Resources.Load("1brasil");
            ((UISprite) barattack.GetComponent(typeof(UISprite))).fillAmount = 1f;
            ((UISprite) bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.8f;
            // Application.systemLanguage is an enum, so ToString gives the member name. Only the
            // exact name "Italian" selects the Italian label; every other language gets the
            // English one.
            if ((Application.systemLanguage).ToString() == "Italian")
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "BRASILE";
                // The stored code is the same in both language branches; only the label text
                // depends on the language.
                PlayerPrefs.SetString("nomeplayerexh", "BRA");
            }
            else
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "BRAZIL";
                PlayerPrefs.SetString("nomeplayerexh", "BRA");
            }
        }
        // Team 2: flag "2croatia", attack 0.4, defence 0.2, label CROAZIA or CROATIA, code CRO.
        if (teamplexh == 2)
        {
            ((UITexture) GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = (Texture) Resources.Load("2croatia");
            ((UISprite) barattack.GetComponent(typeof(UISprite))).fillAmount = 0.4f;
            ((UISprite) bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.2f;
            if ((Application.systemLanguage).ToString() == "Italian")
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "CROAZIA";
                PlayerPrefs.SetString("nomeplayerexh", "CRO");
            }
            else
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "CROATIA";
                PlayerPrefs.SetString("nomeplayerexh", "CRO");
            }
        }
        // Team 3: flag "3france", attack 0.6, defence 0.4, label FRANCIA or FRANCE, code FRA.
        if (teamplexh == 3)
        {
            ((UITexture) GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = (Texture) Resources.Load("3france");
            ((UISprite) barattack.GetComponent(typeof(UISprite))).fillAmount = 0.6f;
            ((UISprite) bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.4f;
            if ((Application.systemLanguage).ToString() == "Italian")
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "FRANCIA";
                PlayerPrefs.SetString("nomeplayerexh", "FRA");
            }
            else
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "FRANCE";
                PlayerPrefs.SetString("nomeplayerexh", "FRA");
            }
        }
        // Team 4: flag "4argentina", attack 0.2, defence 0.4, label ARGENTINA in both languages,
        // code ARG.
        if (teamplexh == 4)
        {
            ((UITexture) GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = (Texture) Resources.Load("4argentina");
            ((UISprite) barattack.GetComponent(typeof(UISprite))).fillAmount = 0.2f;
            ((UISprite) bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.4f;
            if ((Application.systemLanguage).ToString() == "Italian")
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "ARGENTINA";
                PlayerPrefs.SetString("nomeplayerexh", "ARG");
            }
            else
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "ARGENTINA";
                PlayerPrefs.SetString("nomeplayerexh", "ARG");
            }
        }
        // Team 5: flag "5spain", attack 0.6, defence 0.8, label SPAGNA or SPAIN, code ESP.
        if (teamplexh == 5)
        {
            ((UITexture) GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = (Texture) Resources.Load("5spain");
            ((UISprite) barattack.GetComponent(typeof(UISprite))).fillAmount = 0.6f;
            ((UISprite) bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.8f;
            if ((Application.systemLanguage).ToString() == "Italian")
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "SPAGNA";
                PlayerPrefs.SetString("nomeplayerexh", "ESP");
            }
            else
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "SPAIN";
                PlayerPrefs.SetString("nomeplayerexh", "ESP");
            }
        }
        // Team 6: flag "6nederland", attack and defence both 0.8, label OLANDA or NETHERLANDS,
        // code NDL.
        if (teamplexh == 6)
        {
            ((UITexture) GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = (Texture) Resources.Load("6nederland");
            ((UISprite) barattack.GetComponent(typeof(UISprite))).fillAmount = 0.8f;
            ((UISprite) bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.8f;
            if ((Application.systemLanguage).ToString() == "Italian")
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "OLANDA";
                PlayerPrefs.SetString("nomeplayerexh", "NDL");
            }
            else
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "NETHERLANDS";
                PlayerPrefs.SetString("nomeplayerexh", "NDL");
            }
        }
        // Team 7: flag "7germany", attack 0.8, defence full (1), label GERMANIA or GERMANY, code
        // GER.
        if (teamplexh == 7)
        {
            ((UITexture) GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = (Texture) Resources.Load("7germany");
            ((UISprite) barattack.GetComponent(typeof(UISprite))).fillAmount = 0.8f;
            ((UISprite) bardefence.GetComponent(typeof(UISprite))).fillAmount = 1f;
            if ((Application.systemLanguage).ToString() == "Italian")
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "GERMANIA";
                PlayerPrefs.SetString("nomeplayerexh", "GER");
            }
            else
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "GERMANY";
                PlayerPrefs.SetString("nomeplayerexh", "GER");
            }
        }
        // Team 8: flag "8australia", attack and defence both 0.6, label AUSTRALIA in both
        // languages, code AUS.
        if (teamplexh == 8)
        {
            ((UITexture) GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = (Texture) Resources.Load("8australia");
            ((UISprite) barattack.GetComponent(typeof(UISprite))).fillAmount = 0.6f;
            ((UISprite) bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.6f;
            if ((Application.systemLanguage).ToString() == "Italian")
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "AUSTRALIA";
                PlayerPrefs.SetString("nomeplayerexh", "AUS");
            }
            else
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "AUSTRALIA";
                PlayerPrefs.SetString("nomeplayerexh", "AUS");
            }
        }
        // Team 9: flag "9colombia", attack 0.4, defence 0.8, label COLOMBIA in both languages,
        // code COL.
        if (teamplexh == 9)
        {
            ((UITexture) GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = (Texture) Resources.Load("9colombia");
            ((UISprite) barattack.GetComponent(typeof(UISprite))).fillAmount = 0.4f;
            ((UISprite) bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.8f;
            if ((Application.systemLanguage).ToString() == "Italian")
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "COLOMBIA";
                PlayerPrefs.SetString("nomeplayerexh", "COL");
            }
            else
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "COLOMBIA";
                PlayerPrefs.SetString("nomeplayerexh", "COL");
            }
        }
        // Team 10: flag "10portugal", attack 0.8, defence 0.4, label PORTOGALLO or PORTUGAL, code
        // POR.
        if (teamplexh == 10)
        {
            ((UITexture) GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = (Texture) Resources.Load("10portugal");
            ((UISprite) barattack.GetComponent(typeof(UISprite))).fillAmount = 0.8f;
            ((UISprite) bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.4f;
            if ((Application.systemLanguage).ToString() == "Italian")
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "PORTOGALLO";
                PlayerPrefs.SetString("nomeplayerexh", "POR");
            }
            else
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "PORTUGAL";
                PlayerPrefs.SetString("nomeplayerexh", "POR");
            }
        }
        // Team 11: flag "11japan", attack 0.2, defence 0.6, label GIAPPONE or JAPAN, code JPN.
        if (teamplexh == 11)
        {
            ((UITexture) GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = (Texture) Resources.Load("11japan");
            ((UISprite) barattack.GetComponent(typeof(UISprite))).fillAmount = 0.2f;
            ((UISprite) bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.6f;
            if ((Application.systemLanguage).ToString() == "Italian")
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "GIAPPONE";
                PlayerPrefs.SetString("nomeplayerexh", "JPN");
            }
            else
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "JAPAN";
                PlayerPrefs.SetString("nomeplayerexh", "JPN");
            }
        }
        // Team 12: flag "12england", attack 0.8, defence 0.4, label INGHILTERRA or ENGLAND, code
        // ENG.
        if (teamplexh == 12)
        {
            ((UITexture) GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = (Texture) Resources.Load("12england");
            ((UISprite) barattack.GetComponent(typeof(UISprite))).fillAmount = 0.8f;
            ((UISprite) bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.4f;
            if ((Application.systemLanguage).ToString() == "Italian")
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "INGHILTERRA";
                PlayerPrefs.SetString("nomeplayerexh", "ENG");
            }
            else
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "ENGLAND";
                PlayerPrefs.SetString("nomeplayerexh", "ENG");
            }
        }
        // Team 13: flag "13italy", attack 0.8, defence 0.6, label ITALIA or ITALY, code ITA.
        if (teamplexh == 13)
        {
            ((UITexture) GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = (Texture) Resources.Load("13italy");
            ((UISprite) barattack.GetComponent(typeof(UISprite))).fillAmount = 0.8f;
            ((UISprite) bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.6f;
            if ((Application.systemLanguage).ToString() == "Italian")
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "ITALIA";
                PlayerPrefs.SetString("nomeplayerexh", "ITA");
            }
            else
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "ITALY";
                PlayerPrefs.SetString("nomeplayerexh", "ITA");
            }
        }
        // Team 14: flag "14romania", attack 0.6, defence 0.2, label ROMANIA in both languages,
        // code ROM.
        if (teamplexh == 14)
        {
            ((UITexture) GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = (Texture) Resources.Load("14romania");
            ((UISprite) barattack.GetComponent(typeof(UISprite))).fillAmount = 0.6f;
            ((UISprite) bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.2f;
            if ((Application.systemLanguage).ToString() == "Italian")
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "ROMANIA";
                PlayerPrefs.SetString("nomeplayerexh", "ROM");
            }
            else
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "ROMANIA";
                PlayerPrefs.SetString("nomeplayerexh", "ROM");
            }
        }
        // Team 15: flag "15usa", attack full (1), defence 0.4, label U.S.A. in both languages,
        // code USA.
        if (teamplexh == 15)
        {
            ((UITexture) GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = (Texture) Resources.Load("15usa");
            ((UISprite) barattack.GetComponent(typeof(UISprite))).fillAmount = 1f;
            ((UISprite) bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.4f;
            if ((Application.systemLanguage).ToString() == "Italian")
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "U.S.A.";
                PlayerPrefs.SetString("nomeplayerexh", "USA");
            }
            else
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "U.S.A.";
                PlayerPrefs.SetString("nomeplayerexh", "USA");
            }
        }
        // Team 16, the highest number handled: flag "16russia", attack 0.4, defence 0.6, label
        // RUSSIA in both languages, code RUS.
        if (teamplexh == 16)
        {
            ((UITexture) GameObject.FindGameObjectWithTag("bandierapl").GetComponent(typeof(UITexture))).mainTexture = (Texture) Resources.Load("16russia");
            ((UISprite) barattack.GetComponent(typeof(UISprite))).fillAmount = 0.4f;
            ((UISprite) bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.6f;
            if ((Application.systemLanguage).ToString() == "Italian")
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "RUSSIA";
                PlayerPrefs.SetString("nomeplayerexh", "RUS");
            }
            else
            {
                ((UILabel) GameObject.FindGameObjectWithTag("labelteam").GetComponent(typeof(UILabel))).text = "RUSSIA";
                PlayerPrefs.SetString("nomeplayerexh", "RUS");
            }
        }
    }

    /// <summary>
    /// Converts teamplexh into its flag's resource name (the number followed by a lowercase country
    /// word) and saves it under the PlayerPrefs key "teamplexh". Zero, negative numbers and numbers
    /// above 16 write nothing, so the pref keeps its earlier value. SetString only holds the value
    /// until PlayerPrefs is saved or the application quits normally.
    /// </summary>
    public virtual void Convertiinprefs()
    {
        // Example: teamplexh 1 stores "1brasil", the same string Start passes to Resources.Load
        // for the flag.
        if (teamplexh == 1)
            PlayerPrefs.SetString("teamplexh", "1brasil");
        if (teamplexh == 2)
            PlayerPrefs.SetString("teamplexh", "2croatia");
        if (teamplexh == 3)
            PlayerPrefs.SetString("teamplexh", "3france");
        if (teamplexh == 4)
            PlayerPrefs.SetString("teamplexh", "4argentina");
        if (teamplexh == 5)
            PlayerPrefs.SetString("teamplexh", "5spain");
        // Team 6 is stored with the spelling "6nederland", matching the resource name used in
        // Start.
        if (teamplexh == 6)
            PlayerPrefs.SetString("teamplexh", "6nederland");
        if (teamplexh == 7)
            PlayerPrefs.SetString("teamplexh", "7germany");
        if (teamplexh == 8)
            PlayerPrefs.SetString("teamplexh", "8australia");
        if (teamplexh == 9)
            PlayerPrefs.SetString("teamplexh", "9colombia");
        if (teamplexh == 10)
            PlayerPrefs.SetString("teamplexh", "10portugal");
        if (teamplexh == 11)
            PlayerPrefs.SetString("teamplexh", "11japan");
        if (teamplexh == 12)
            PlayerPrefs.SetString("teamplexh", "12england");
        if (teamplexh == 13)
            PlayerPrefs.SetString("teamplexh", "13italy");
        if (teamplexh == 14)
            PlayerPrefs.SetString("teamplexh", "14romania");
        if (teamplexh == 15)
            PlayerPrefs.SetString("teamplexh", "15usa");
        // Last case; no other number reaches a SetString call.
        if (teamplexh == 16)
            PlayerPrefs.SetString("teamplexh", "16russia");
    }
}
