/*
 * Chooses this renderer's border texture once, at start, from the static value Tour.tour.
 */
using System;
using UnityEngine;

[Serializable]
public class Bordi : MonoBehaviour
{
    /// <summary>
    /// Several values share a texture: bordi2 for 1, 10, 11 and 12; bordi5 for 2, 4, 5 and 8;
    /// bordi4 for 3 and 7; bordi3 for 9 and 13; bordi1 for 6. Any other value leaves the current
    /// texture in place.
    /// </summary>
    public virtual void Start()
    {
        // Writing through renderer.material gives this renderer its own copy of the material, so
        // other objects that share the material keep their texture.
        if (Tour.tour == 1)
        {
            renderer.material.mainTexture = (Texture) Resources.Load("bordi2");
        }
        if (Tour.tour == 2)
        {
            renderer.material.mainTexture = (Texture) Resources.Load("bordi5");
        }
        if (Tour.tour == 3)
        {
            renderer.material.mainTexture = (Texture) Resources.Load("bordi4");
        }
        if (Tour.tour == 4)
        {
            renderer.material.mainTexture = (Texture) Resources.Load("bordi5");
        }
        if (Tour.tour == 5)
        {
            renderer.material.mainTexture = (Texture) Resources.Load("bordi5");
        }
        if (Tour.tour == 6)
        {
            renderer.material.mainTexture = (Texture) Resources.Load("bordi1");
        }
        if (Tour.tour == 7)
        {
            renderer.material.mainTexture = (Texture) Resources.Load("bordi4");
        }
        if (Tour.tour == 8)
        {
            renderer.material.mainTexture = (Texture) Resources.Load("bordi5");
        }
        if (Tour.tour == 9)
        {
            renderer.material.mainTexture = (Texture) Resources.Load("bordi3");
        }
        if (Tour.tour == 10)
        {
            renderer.material.mainTexture = (Texture) Resources.Load("bordi2");
        }
        if (Tour.tour == 11)
        {
            renderer.material.mainTexture = (Texture) Resources.Load("bordi2");
        }
        if (Tour.tour == 12)
        {
            renderer.material.mainTexture = (Texture) Resources.Load("bordi2");
        }
        if (Tour.tour == 13)
        {
            renderer.material.mainTexture = (Texture) Resources.Load("bordi3");
        }
    }
}
