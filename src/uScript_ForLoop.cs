using System;
using UnityEngine;

/// <summary>
/// The For Loop event listener: put on a GameObject given to the For Loop condition as its Event Listener, it
/// raises the loop's iterations and its end as its own events.
/// </summary>
[AddComponentMenu("")]
public class uScript_ForLoop : MonoBehaviour
{
	public class ForLoopEventArgs : EventArgs
	{
		public readonly int Index;

		public ForLoopEventArgs(int index)
		{
			Index = index;
		}
	}

	public delegate void uScriptEventHandler(object sender, ForLoopEventArgs args);

	public event uScriptEventHandler Iteration;
	public event uScriptEventHandler Finally;

	public bool HasIterationHandler { get { return Iteration != null; } }
	public bool HasFinallyHandler { get { return Finally != null; } }

	public void HandleIteration(int index)
	{
		if (Iteration != null) Iteration(this, new ForLoopEventArgs(index));
	}

	public void HandleFinally(int index)
	{
		if (Finally != null) Finally(this, new ForLoopEventArgs(index));
	}
}
