// Stand-in for 2D Toolkit (tk2d, Unikron): sprites keep the name of the sprite last set, animators the clip
// last played, text meshes their text and colour. Nothing is drawn; the host prints these names.
using UnityEngine;

public class tk2dBaseSprite : MonoBehaviour
{
    string spriteName;

    public string CurrentSprite => spriteName;

    public bool SetSprite(string name)
    {
        spriteName = name;
        return true;
    }
}

public class tk2dSprite : tk2dBaseSprite
{
}

public class tk2dSpriteAnimator : MonoBehaviour
{
    string clipName;

    public string CurrentClip => clipName;

    public void Play(string name)
    {
        clipName = name;
    }
}

public class tk2dTextMesh : MonoBehaviour
{
    public string text { get; set; } = "";
    public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
}
