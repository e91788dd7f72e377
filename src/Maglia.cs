using UnityEngine;

[System.Serializable]
public class Maglia : MonoBehaviour {

    public void Start () {
        // Texture chosen from Round.turno 1 to 5; any other value leaves the material's texture as
        // it is.
        if (Round.turno == 1)
            renderer.material.mainTexture = (Texture) (Resources.Load("white"));
        if (Round.turno == 2)
            renderer.material.mainTexture = (Texture) (Resources.Load("yellow"));
        if (Round.turno == 3)
            renderer.material.mainTexture = (Texture) (Resources.Load("green"));
        if (Round.turno == 4)
            renderer.material.mainTexture = (Texture) (Resources.Load("blue"));
        if (Round.turno == 5)
            renderer.material.mainTexture = (Texture) (Resources.Load("red"));
    }

    public void Main () {
    }
}
