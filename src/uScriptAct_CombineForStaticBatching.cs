/*
 * Hands a root GameObject to Unity's StaticBatchingUtility.Combine, which prepares the renderers
 * under it for static batching. After that the children must keep their transforms, but the root
 * may still move. Nothing is checked before the call.
 */
using UnityEngine;

[FriendlyName("Set Static Batch Root", "Prepares all Mesh Renderers attached to child Game Objects of the Batch Root for static batch renderering. Once combined, child Game Objects can NOT change their Transform properties, however Batch Root can be moved.")]
[NodePath("Actions/Rendering")]
[NodeCopyright("Copyright 2014 by Example Games")]
[NodeToolTip("Prepares all Mesh Renderers attached to child Game Objects of the Batch Root for static batch renderering. Once combined, child Game Objects can NOT change their Transform properties, however Batch Root can be moved.")]
public class uScriptAct_CombineForStaticBatching : uScriptLogic {

	public bool Out {

		get { return true; }
	}

	public void In([FriendlyName("Batch Root", "All Mesh Renderers attached to the Batch Root's child Game Objects will be prepared for static batch rendering.")] GameObject batchRoot) {

		StaticBatchingUtility.Combine(batchRoot);
	}
}
