// Stand-in for NGUI's UIScrollView: the scrolling direction and momentum of a panel's contents (NGUI replacement).
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical, Unrestricted, Custom }

    public Movement movement = Movement.Horizontal;
    /// <summary>The drag momentum still moving the contents.</summary>
    public Vector3 currentMomentum = Vector3.zero;
}
