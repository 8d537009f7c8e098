/*
 * Destroys the pools held by the ParticleManager singleton, but only if a manager already exists;
 * otherwise the call does nothing.
 */
using UnityEngine;

[FriendlyName("Destroy All Pooled Particles", "Destroys all Particle Effect instance pools.")]
[NodePath("Actions/Particles")]
[NodeCopyright("Copyright 2018 by Example Games")]
[NodeToolTip("Destroys all Particle Effect instance pools.")]
public class uScriptAct_DestroyAllParticlesPooled : uScriptLogic {

	public bool Out {

		get { return true; }
	}

	public void In() {

		// Checking InstanceExists first means Instance is read only when a manager is already
		// there.
		if (!ParticleManager.InstanceExists) {

			return;
		}

		ParticleManager.Instance.DestroyPools();
	}
}
