/*
 * Shows the computer-side team on a setup screen, picked by the static index teamopexh in the
 * range 1 to 16. Start first calls Convertiinprefs, which stores the team's resource name under
 * the PlayerPrefs key "teamopexh". It then applies one team's data to the scene: a flag texture
 * from Resources, attack and defence bar fill amounts, a localized name label, and a three-letter
 * code stored under "nomecpuexh". teamopexh is read only when Start runs, so it has to be set
 * before this component starts. Any index outside 1 to 16 matches no branch, so nothing is shown
 * or written.
 */
using System;
using UnityEngine;

[Serializable]
public class Bandieraop : MonoBehaviour
{
    /// <summary>
    /// Must carry a UISprite. Its fillAmount is set to the chosen team's attack value, one of 0.2,
    /// 0.4, 0.6, 0.8 or 1.
    /// </summary>
    public GameObject barattack;
    /// <summary>
    /// Must carry a UISprite. Its fillAmount receives the defence value, on the same 0.2 to 1 scale
    /// as the attack bar.
    /// </summary>
    public GameObject bardefence;

    /// <summary>
    /// Static, so one value is shared by every instance and persists across scene loads for the
    /// running session. NonSerialized keeps it out of the scene and inspector, so the initializer
    /// value 1 applies until code assigns another. Only the values 1 to 16 have effects below.
    /// </summary>
    [NonSerialized] public static int teamopexh = 1;

    /// <summary>
    /// Runs the same four steps for whichever branch matches: load the flag, fill both bars, set
    /// the label text, and store the code. The branches are separate ifs rather than else-ifs, but
    /// only one can match because nothing here changes teamopexh. It relies on objects tagged
    /// "bandieraop" and "labelteamop" existing in the scene with a UITexture and a UILabel
    /// attached.
    /// </summary>
    public virtual void Start()
    {
        // Runs before the display branches, so the "teamopexh" preference always holds the same
        // resource name that the matching branch passes to Resources.Load.
        Convertiinprefs();

        // Worked case: teamopexh = 1 loads texture "1brasil", fills attack to 1 and defence to
        // 0.8, and stores "BRA".
        if (teamopexh == 1)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandieraop").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load("1brasil");
            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 1f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.8f;
            // SystemLanguage.Italian's ToString() yields "Italian", so only an Italian system
            // language picks the Italian label. Every other language falls to the English text.
            // Both arms store the same code, so only the label depends on language.
            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "BRASILE";
                PlayerPrefs.SetString("nomecpuexh", "BRA");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "BRAZIL";
                PlayerPrefs.SetString("nomecpuexh", "BRA");
            }
        }

        // Team 2 has the lowest combined bars of the set: attack 0.4 and defence 0.2.
        if (teamopexh == 2)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandieraop").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load("2croatia");
            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 0.4f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.2f;
            // Only the label differs between these arms. The code "CRO" does not depend on
            // language.
            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "CROAZIA";
                PlayerPrefs.SetString("nomecpuexh", "CRO");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "CROATIA";
                PlayerPrefs.SetString("nomecpuexh", "CRO");
            }
        }

        // Team 3 gets attack 0.6 and defence 0.4.
        if (teamopexh == 3)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandieraop").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load("3france");
            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 0.6f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.4f;
            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "FRANCIA";
                PlayerPrefs.SetString("nomecpuexh", "FRA");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "FRANCE";
                PlayerPrefs.SetString("nomecpuexh", "FRA");
            }
        }

        // Team 4 gets attack 0.2 and defence 0.4, a low attack matched only by team 11.
        if (teamopexh == 4)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandieraop").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load("4argentina");
            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 0.2f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.4f;
            // For this team both language arms write the identical label "ARGENTINA". The same
            // holds for teams 8, 9, 14, 15 and 16.
            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "ARGENTINA";
                PlayerPrefs.SetString("nomecpuexh", "ARG");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "ARGENTINA";
                PlayerPrefs.SetString("nomecpuexh", "ARG");
            }
        }

        // Team 5 stores "ESP" as its code, which differs from the resource name "5spain".
        if (teamopexh == 5)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandieraop").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load("5spain");
            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 0.6f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.8f;
            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "SPAGNA";
                PlayerPrefs.SetString("nomecpuexh", "ESP");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "SPAIN";
                PlayerPrefs.SetString("nomecpuexh", "ESP");
            }
        }

        // The stored code is "NDL" and the resource is "6nederland"; neither matches the English
        // label "NETHERLANDS". Anything reading "nomecpuexh" must expect this exact string.
        if (teamopexh == 6)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandieraop").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load("6nederland");
            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 0.8f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.8f;
            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "OLANDA";
                PlayerPrefs.SetString("nomecpuexh", "NDL");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "NETHERLANDS";
                PlayerPrefs.SetString("nomecpuexh", "NDL");
            }
        }

        // Team 7 has the highest combined bars: attack 0.8 and defence 1.
        if (teamopexh == 7)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandieraop").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load("7germany");
            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 0.8f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 1f;
            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "GERMANIA";
                PlayerPrefs.SetString("nomecpuexh", "GER");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "GERMANY";
                PlayerPrefs.SetString("nomecpuexh", "GER");
            }
        }

        // Team 8 fills both bars to 0.6.
        if (teamopexh == 8)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandieraop").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load("8australia");
            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 0.6f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.6f;
            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "AUSTRALIA";
                PlayerPrefs.SetString("nomecpuexh", "AUS");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "AUSTRALIA";
                PlayerPrefs.SetString("nomecpuexh", "AUS");
            }
        }

        // Team 9 gets attack 0.4 and defence 0.8.
        if (teamopexh == 9)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandieraop").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load("9colombia");
            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 0.4f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.8f;
            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "COLOMBIA";
                PlayerPrefs.SetString("nomecpuexh", "COL");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "COLOMBIA";
                PlayerPrefs.SetString("nomecpuexh", "COL");
            }
        }

        // Team 10 shares its bar values, attack 0.8 and defence 0.4, with team 12.
        if (teamopexh == 10)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandieraop").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load("10portugal");
            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 0.8f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.4f;
            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "PORTOGALLO";
                PlayerPrefs.SetString("nomecpuexh", "POR");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "PORTUGAL";
                PlayerPrefs.SetString("nomecpuexh", "POR");
            }
        }

        // Team 11 gets attack 0.2 and defence 0.6.
        if (teamopexh == 11)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandieraop").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load("11japan");
            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 0.2f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.6f;
            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "GIAPPONE";
                PlayerPrefs.SetString("nomecpuexh", "JPN");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "JAPAN";
                PlayerPrefs.SetString("nomecpuexh", "JPN");
            }
        }

        // Team 12 stores "ENG" and loads "12england".
        if (teamopexh == 12)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandieraop").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load("12england");
            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 0.8f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.4f;
            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "INGHILTERRA";
                PlayerPrefs.SetString("nomecpuexh", "ENG");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "ENGLAND";
                PlayerPrefs.SetString("nomecpuexh", "ENG");
            }
        }

        // Team 13 stores "ITA" whatever the language; only the label switches between "ITALIA" and
        // "ITALY".
        if (teamopexh == 13)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandieraop").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load("13italy");
            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 0.8f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.6f;
            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "ITALIA";
                PlayerPrefs.SetString("nomecpuexh", "ITA");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "ITALY";
                PlayerPrefs.SetString("nomecpuexh", "ITA");
            }
        }

        // Team 14 stores "ROM" as its code and gets attack 0.6 and defence 0.2.
        if (teamopexh == 14)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandieraop").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load("14romania");
            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 0.6f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.2f;
            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "ROMANIA";
                PlayerPrefs.SetString("nomecpuexh", "ROM");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "ROMANIA";
                PlayerPrefs.SetString("nomecpuexh", "ROM");
            }
        }

        // Team 15 is one of only two teams with a full attack bar of 1; the other is team 1. The
        // label "U.S.A." is the same in both languages.
        if (teamopexh == 15)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandieraop").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load("15usa");
            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 1f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.4f;
            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "U.S.A.";
                PlayerPrefs.SetString("nomecpuexh", "USA");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "U.S.A.";
                PlayerPrefs.SetString("nomecpuexh", "USA");
            }
        }

        // Team 16 is the last index handled, with attack 0.4 and defence 0.6. Higher values fall
        // through every branch.
        if (teamopexh == 16)
        {
            ((UITexture)GameObject.FindGameObjectWithTag("bandieraop").GetComponent(typeof(UITexture))).mainTexture = (Texture)Resources.Load("16russia");
            ((UISprite)barattack.GetComponent(typeof(UISprite))).fillAmount = 0.4f;
            ((UISprite)bardefence.GetComponent(typeof(UISprite))).fillAmount = 0.6f;
            if (Application.systemLanguage.ToString() == "Italian")
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "RUSSIA";
                PlayerPrefs.SetString("nomecpuexh", "RUS");
            }
            else
            {
                ((UILabel)GameObject.FindGameObjectWithTag("labelteamop").GetComponent(typeof(UILabel))).text = "RUSSIA";
                PlayerPrefs.SetString("nomecpuexh", "RUS");
            }
        }
    }

    /// <summary>
    /// Maps teamopexh to a resource name formed as the index followed by a lowercase country word,
    /// for example 10 to "10portugal". It writes that name to the "teamopexh" preference. These are
    /// the same strings Start passes to Resources.Load, so changing one list means changing the
    /// other. For an index outside 1 to 16 no key is written, and any value stored earlier stays as
    /// it was.
    /// </summary>
    public virtual void Convertiinprefs()
    {
        // Only one of these independent checks can match a given index, so at most one SetString
        // call runs per invocation.
        if (teamopexh == 1)
            PlayerPrefs.SetString("teamopexh", "1brasil");
        if (teamopexh == 2)
            PlayerPrefs.SetString("teamopexh", "2croatia");
        if (teamopexh == 3)
            PlayerPrefs.SetString("teamopexh", "3france");
        if (teamopexh == 4)
            PlayerPrefs.SetString("teamopexh", "4argentina");
        if (teamopexh == 5)
            PlayerPrefs.SetString("teamopexh", "5spain");
        if (teamopexh == 6)
            PlayerPrefs.SetString("teamopexh", "6nederland");
        if (teamopexh == 7)
            PlayerPrefs.SetString("teamopexh", "7germany");
        if (teamopexh == 8)
            PlayerPrefs.SetString("teamopexh", "8australia");
        if (teamopexh == 9)
            PlayerPrefs.SetString("teamopexh", "9colombia");
        if (teamopexh == 10)
            PlayerPrefs.SetString("teamopexh", "10portugal");
        if (teamopexh == 11)
            PlayerPrefs.SetString("teamopexh", "11japan");
        if (teamopexh == 12)
            PlayerPrefs.SetString("teamopexh", "12england");
        if (teamopexh == 13)
            PlayerPrefs.SetString("teamopexh", "13italy");
        if (teamopexh == 14)
            PlayerPrefs.SetString("teamopexh", "14romania");
        if (teamopexh == 15)
            PlayerPrefs.SetString("teamopexh", "15usa");
        // The final mapping. An index above 16 or below 1 reaches the end of the method without
        // storing anything.
        if (teamopexh == 16)
            PlayerPrefs.SetString("teamopexh", "16russia");
    }
}
