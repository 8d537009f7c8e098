/*
 * A graph node whose Play entry point removes every live particle from the Particle System on the
 * given Game Object, and from its child systems when Include Children is true.
 */
using System;
using UnityEngine;

[FriendlyName("Reset Particle", "Removes all particles from a Particle System and optionally its child emitters.")]
[ NodePath( "Actions/Particles" ) , NodeToolTip( "Removes all particles from a Particle System and optionally its child emitters." ),NodeCopyright("Copyright 2017 by Example Studio")]
public class uScriptAct_ClearParticleSystem : uScriptLogic
{
   public bool Out
   {
      get
      {
         return true;
      }
   }

   public void Play (
      [FriendlyName("Particle System" , "The Game Object that must contain a Particle System component.")] GameObject effectObject,
      [DefaultValue(true)]
      [FriendlyName("Include Children" , "Indicates that child emitters of the Particle System should also be cleared of their particles.")] bool includeChildren)
   {
      // A null object, or one without a ParticleSystem component, returns without any change.
      if( effectObject == null )
         return;

      ParticleSystem particleSystem = effectObject.GetComponent<ParticleSystem>();
      if( particleSystem != null )
      {
          // Clear removes existing particles without stopping the system, so a playing system goes
          // on emitting new ones.
          particleSystem.Clear( includeChildren );
      }
   }
}
