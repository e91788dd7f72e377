using UnityEngine;

[System.Serializable]
public class Maglia : MonoBehaviour {

    public void Start () {
        // Texture chosen from the cup round, Worldcup.round 1 to 5; any other value leaves the
        // material's texture as it is.
        if (Worldcup.round == 1)
            renderer.material.mainTexture = (Texture) (Resources.Load("white"));
        if (Worldcup.round == 2)
            renderer.material.mainTexture = (Texture) (Resources.Load("yellow"));
        if (Worldcup.round == 3)
            renderer.material.mainTexture = (Texture) (Resources.Load("green"));
        if (Worldcup.round == 4)
            renderer.material.mainTexture = (Texture) (Resources.Load("blue"));
        if (Worldcup.round == 5)
            renderer.material.mainTexture = (Texture) (Resources.Load("red"));
    }

    public void Main () {
    }
}
