// Stand-in for uScript, the visual scripting plug-in that hosts the nodes: the node base class.
using UnityEngine;

public class uScriptLogic
{
    /// <summary>The GameObject that owns the graph; the host hands it in before an input is called.</summary>
    public virtual void SetParent(GameObject parent) { }
}
