using UnityEngine;

/// <summary>The graphs' Megacool listener: a share's optional parameter travels in its data under DataParameterKey.</summary>
public class uScript_Megacool : MonoBehaviour
{
	public const string DataParameterKey = "parameter";
}
