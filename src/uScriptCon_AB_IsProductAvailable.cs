/*
 * A uScript condition node that takes a product id on In and stores an availability flag. The True
 * output returns that flag and False returns its negation, so the two outputs are always
 * complements of each other.
 */
using Corgi.Debug;
using UnityEngine;
using UnityEngine.EventSystems;


[NodeToolTip("Outputs true or false depending upon whether the specified Amazon Billing product is available.")]
[FriendlyName("Is Product Available?", "Outputs true or false depending upon whether the specified Amazon Billing product is available.")]
[NodePath("Conditions/Amazon Billing")]
[NodeCopyright("Copyright 2014 by Example Games")]
public class uScriptCon_AB_IsProductAvailable : uScriptLogic
{
   private bool isProductAvailable;
   public bool True
   {
      get { return (this.isProductAvailable); }
   }

   public bool False
   {
      get { return (!this.isProductAvailable); }
   }

   public void In([FriendlyName("Product Id", "The identifier of the product that this action will attempt to purchase.")] string productId)
   {
      // The flag is reset before the id check, so a call with a null or empty id leaves False set
      // rather than an earlier result.
      this.isProductAvailable = false;

      if (string.IsNullOrEmpty(productId))
      {
         return;
      }
   }
}
