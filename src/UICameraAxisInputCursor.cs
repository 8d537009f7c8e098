using UnityEngine;

/// <summary>
/// Project add-on to NGUI's UICamera: a cursor moved and scrolled by input axes (a gamepad stick). The two
/// sensitivities scale how far it moves and how much it scrolls per unit of axis input; both stay positive.
/// </summary>
public class UICameraAxisInputCursor : MonoBehaviour
{
	public float axisSensitivityMovement = 0.001f;
	public float axisSensitivityScrolling = 0.001f;
}
