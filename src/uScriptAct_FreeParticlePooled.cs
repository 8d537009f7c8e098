/*
 * Returns a pooled particle instance to the ParticleManager. The prefab's ParticleSystem
 * identifies the pool, and the instance's own ParticleSystem identifies what to release.
 */
using System;
using UnityEngine;

[FriendlyName("Free Pooled Particle", "Releases a pooled Particle Effect instance for reuse if the specified instance is owned by a pool.")]
[NodePath("Actions/Particles")]
[NodeCopyright("Copyright 2016 by Example Games")]
[NodeToolTip("Releases a pooled Particle Effect instance for reuse if the specified instance is owned by a pool.")]
public class uScriptAct_FreeParticlePooled : uScriptLogic {

	public bool Out {

		get { return true; }
	}

	public void In([FriendlyName("Particle System", "The Particle System Game Object prefab that must contain a Particle System component that has been pooled.")] GameObject effectObject,
	               [FriendlyName("Particle System Instance", "A pooled Particle System Game Object instance to be released that must contain a Particle System component.")] GameObject effectInstanceObject) {

		// On a device without graphics support the node returns at once, so no pool is touched.
		if (!DeviceQualitySettings.HasGraphicsDevice) {

			// No rendering supported by the device...
			return;
		}

		if (effectObject == null) {

			return;
		}
		
		// A null instance, or either object lacking a ParticleSystem, ends the call silently.
		// FreeParticleInstance runs only when both components are found.
		if (effectInstanceObject != null) {
			
			ParticleSystem component = effectObject.GetComponent<ParticleSystem>();
			
			if (component == null) {
				
				return;
			}
			
			ParticleSystem instance = effectInstanceObject.GetComponent<ParticleSystem>();
			
			if (instance == null) {
				
				return;
			}

			ParticleManager.Instance.FreeParticleInstance(component, instance);
		}
	}
}
