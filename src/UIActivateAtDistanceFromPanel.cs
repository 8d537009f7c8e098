using UnityEngine;

/// <summary>
/// Project UI component that graphs switch on and off through its enabled state.
/// </summary>
public class UIActivateAtDistanceFromPanel : MonoBehaviour
{
}
