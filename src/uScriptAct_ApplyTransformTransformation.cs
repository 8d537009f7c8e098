/*
 * A graph node that maps a Vector3 through a Transform's hierarchy, choosing among Unity's point,
 * vector and direction transforms from the Include Position and Include Scale flags. With Inverse
 * false the Transform methods map local to world; with Inverse true the Inverse methods map world
 * to local.
 */
using UnityEngine;


[FriendlyName("Transformation", "Applies the Target Transform's hierarchical transform (or inverse transform) to the specified Vector3 to convert to or from its local space.")]
[ NodePath( "Actions/Variables/Transform" ) , NodeToolTip( "Applies the Target Transform's hierarchical transform (or inverse transform) to the specified Vector3 to convert to or from its local space." ),NodeCopyright("Copyright 2019 by Example Studio")]
public class uScriptAct_ApplyTransformTransformation : uScriptLogic
{
   

   public bool Out
   {
      get
      {
         return true;
      }
   }

   public void In (
      [FriendlyName("Target", "The Target Transform.")] Transform targetTransform , 
      [FriendlyName("Value", "The Vector3 value to be transformed by the Target Transform's transformation.")]  Vector3 valueToTransform , 
      [FriendlyName("Inverse", "Indicates that the inverse of the Target Transform's transformation should be applied. Converts from local to world space rather than world to local.")]  bool inverse, 
      [SocketState(false, false)] 
      [DefaultValue(true)]  
      [FriendlyName("Include Position", "Indicates that the Target Transform's position should be included in the transformation.")]  bool includePosition
	   , [DefaultValue(true)]  
	   [SocketState(false, false)]
	   [FriendlyName("Include Scale", "Indicates that the Target Transform's scale should be included in the transformation.")]  bool includeScale,
      [FriendlyName("Result", "The resulting Vector3 after applying the Target Transform's transformation.")] out Vector3 transformedValue )
   {
      //Default to the Input value.
      transformedValue = valueToTransform;

      // A null Target leaves the result as the unchanged input set just above.
      if( targetTransform == null )
      {
         return;
      }

      if( inverse == true )
      {
         // Neither position nor scale: InverseTransformDirection undoes rotation only, so the
         // vector's length is kept.
         if( includePosition == false && includeScale == false )
         {  
            transformedValue = targetTransform.InverseTransformDirection( valueToTransform ); 
         }
         else if( includePosition == false )
         {  
            // Scale without position: InverseTransformVector undoes rotation and scale but not
            // translation.
            transformedValue = targetTransform.InverseTransformVector( valueToTransform ); 
         }
         else
         {  
            // Whenever includePosition is true the full point transform is used, even with
            // includeScale false, since a point transform always includes scale.
            transformedValue = targetTransform.InverseTransformPoint( valueToTransform ); 
         }
      }
      else
      {
         if( includePosition == false && includeScale == false ) 
         {
            transformedValue = targetTransform.TransformDirection( valueToTransform ); 
         }
         else if( includePosition == false ) 
         {
            transformedValue = targetTransform.TransformVector( valueToTransform ); 
         }
         else
         {  
            // Example: a Transform at (10, 0, 0) with no rotation and scale 1 maps local (1, 0, 0)
            // to world (11, 0, 0), where TransformDirection and TransformVector would give (1, 0,
            // 0).
            transformedValue = targetTransform.TransformPoint( valueToTransform ); 
         }
      }
   }
}
