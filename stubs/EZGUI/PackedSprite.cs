// Plain stand-in for EZ GUI's (AnBSoft) sprites: PackedSprite, SpriteManager, UVAnimation, written from the game's
// callers. A sprite's animations are a list of named UVAnimation (empty unless the host adds some).
using System.Collections.Generic;
using UnityEngine;

public class SpriteManager : UnityEngine.Object { }

[System.Serializable]
public class UVAnimation
{
    public string name;
}

public class PackedSprite : MonoBehaviour
{
    public SpriteManager manager;
    public bool managed;
    public List<UVAnimation> animations = new List<UVAnimation>();

    public int drawLayer;
    public int curAnimIndex = -1;
    public int curFrame;
    public bool animating;

    public void SetDrawLayer(int layer) { drawLayer = layer; }

    public UVAnimation GetAnim(string name)
    {
        foreach (UVAnimation anim in animations)
            if (anim != null && anim.name == name) return anim;
        return null;
    }

    public void PlayAnim(int index, int frame)
    {
        curAnimIndex = index;
        curFrame = frame;
        animating = true;
    }

    public void PauseAnim() { animating = false; }
}
