// Stand-in for NGUI's UIAtlas (NGUI replacement): the sprite list and its lookup by name, and the atlas texture
// (from its material) that gives the sprites' pixel rects their UV scale. UISpriteData is NGUI's sprite record.
using System.Collections.Generic;
using UnityEngine;

public partial class UIAtlas : MonoBehaviour
{
    public Material spriteMaterial { get; set; }
    public List<UISpriteData> spriteList { get; set; } = new List<UISpriteData>();
    public Texture texture { get { return spriteMaterial != null ? spriteMaterial.mainTexture : null; } }

    public UISpriteData GetSprite(string name)
    {
        if (string.IsNullOrEmpty(name)) return null;
        foreach (UISpriteData sprite in spriteList)
        {
            if (sprite.name == name) return sprite;
        }
        return null;
    }
}

public partial class UISpriteData
{
    public string name = "Sprite";
    public int x;
    public int y;
    public int width;
    public int height;
}
