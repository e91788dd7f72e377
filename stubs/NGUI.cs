// Stand-in for NGUI, a third-party UI library (not the library): the widgets keep the text, fill,
// sprite, texture and shader the scripts set. Nothing is drawn. NGUI's OnClick reaches the scripts
// as GameObject.SendMessage("OnClick").
using UnityEngine;

public class UILabel : MonoBehaviour
{
    public string text = "";
}

public class UISprite : MonoBehaviour
{
    public float fillAmount = 1;
    public string spriteName = "";
}

public class UITexture : MonoBehaviour
{
    public Texture mainTexture;
    public Shader shader;
}

public static class NGUITools
{
    public static void SetActive(GameObject go, bool state) => go.SetActive(state);
}
