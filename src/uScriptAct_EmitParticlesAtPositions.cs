using System;
using System.ComponentModel;
using UnityEngine;

/// <summary>
/// Node that emits one particle per position object in [startIndex, finalIndex] and places each at
/// that object's world position and rotation.
/// </summary>
[FriendlyName("Emit Particles at Positions", "Emits individual particles from a Particle System with positions and rotations defined by a list of Game Objects.")]
[NodePath("Actions/Particles")]
[NodeCopyright("Copyright 2017 by Example Games")]
[NodeToolTip("Emits individual particles from a Particle System with positions and rotations defined by a list of Game Objects.")]
public class uScriptAct_EmitParticlesAtPositions : uScriptLogic {

	/// <summary>
	/// Caches the last prefab and its ParticleSystem to skip GetComponent when the same object is
	/// passed again.
	/// </summary>
	private GameObject cachedObj;
	private ParticleSystem cachedComp;

	private ParticleSystem.Particle[] particles;

	public bool Out {

		get { return true; }
	}

	public void In([FriendlyName("Particle System", "The System Game Object prefab that must contain a Particle System component that has been pooled.")] GameObject effectObject,
	               [FriendlyName("Positions", "A list of Game Objects that will define the quantity, position and rotation of the particles emitted from the specified Particle System.")] GameObject[] positionObjects,

	               [FriendlyName("Start Index", "The first index within the Positions Game Object list from which to start initializing particles.")] int startIndex,
				   [FriendlyName("Final Index", "The final index within the Positions Game Object list at which to finish initializing particles.")] [DefaultValue(-1)] int finalIndex) {

		if (effectObject == null) {

			return;
		}

		ParticleSystem component = (effectObject == cachedObj ? cachedComp : effectObject.GetComponent<ParticleSystem>());
		
		if (component == null) {
			
			return;
		}

		// Cache the referenced Particle Effect Object and its component.
		cachedObj = effectObject;
		cachedComp = component;

		ParticleSystem.MainModule main = component.main;

		// Determine whether the particles need to be re-sized.
		if (particles == null || particles.Length != main.maxParticles) {
				
			// The buffer matches maxParticles so GetParticles can read every live particle. It is
			// only reallocated when that limit changes.
			particles = new ParticleSystem.Particle[main.maxParticles];
		}

		// Determine how many positions objects there are. 
		int count = positionObjects == null ? 0 : positionObjects.Length;
			
		// The default finalIndex of -1 runs to the end of the list.
		if (finalIndex < 0) {

			finalIndex = count - 1;
		}

		// Needs startIndex <= finalIndex (Final Index is inclusive), so a single index emits one particle.
		if (count > 0 && startIndex > -1 && startIndex < count && startIndex <= finalIndex) {
				
			// Check that the final index will not exceed the list.
			count = Mathf.Min(count, finalIndex + 1);
				
			// Determine how many particles are currently active in the system.
			int existingCount = component.particleCount;

			// Emit the required number of particles.
			component.Emit(count - startIndex);

			// Copy existing particles into the array.
			int total = component.GetParticles(particles);
				
			// Pogram the particles.
			for (int i = startIndex, index = existingCount; i < count && index < total; i++, index++) {
					
				// Null entries still get a particle, which keeps the emitter's own spawn position.
				if (positionObjects[i] != null) {
						
					// Relies on GetParticles returning older particles first, so new ones start at
					// index existingCount. If maxParticles is reached, the loop stops at total.
					particles[index].position = positionObjects[i].transform.position;
					// eulerAngles are in degrees while rotation3D may expect other units.
					particles[index].rotation3D = positionObjects[i].transform.eulerAngles;
				}
			}
				
			// reapply the particles to the effect system.
			component.SetParticles(particles, total);
		}
	}
}
