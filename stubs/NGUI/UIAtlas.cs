// Stand-in for NGUI's UIAtlas, the sprite atlas (NGUI replacement); its members come from the areas that use them.
using UnityEngine;

public partial class UIAtlas : MonoBehaviour
{
}
