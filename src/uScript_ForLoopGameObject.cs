using System;
using UnityEngine;

/// <summary>
/// The For Loop (GameObject) event listener: raises each iteration with its index and list item, and the end of
/// the loop with the last index and item.
/// </summary>
[AddComponentMenu("")]
public class uScript_ForLoopGameObject : MonoBehaviour
{
	public class ForLoopEventArgs : EventArgs
	{
		public readonly int Index;
		public readonly GameObject Item;

		public ForLoopEventArgs(int index, GameObject item)
		{
			Index = index;
			Item = item;
		}
	}

	public delegate void uScriptEventHandler(object sender, ForLoopEventArgs args);

	public event uScriptEventHandler Iteration;
	public event uScriptEventHandler Finally;

	public bool HasIterationHandler { get { return Iteration != null; } }
	public bool HasFinallyHandler { get { return Finally != null; } }

	public void HandleIteration(int index, GameObject item)
	{
		if (Iteration != null) Iteration(this, new ForLoopEventArgs(index, item));
	}

	public void HandleFinally(int index, GameObject item)
	{
		if (Finally != null) Finally(this, new ForLoopEventArgs(index, item));
	}
}
