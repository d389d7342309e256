// Stand-in for the text mesh of the 2D Toolkit (tk2d): what it shows changes only on Commit.
public class tk2dTextMesh : UnityEngine.MonoBehaviour
{
    public string text = "";

    public string shown = "";

    public void Commit()
    {
        shown = text;
    }
}
