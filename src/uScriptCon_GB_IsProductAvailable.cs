/*
 * A uScript condition node that, on In, checks whether GoogleBillingEventManager's data contains
 * the given product id and stores the result. The True output returns that flag and False returns
 * its negation.
 */
using Corgi.Debug;
using UnityEngine;
using UnityEngine.EventSystems;


[NodePath("Conditions/Google Billing")]
[NodeToolTip("Outputs true or false depending upon whether the specified Google Billing product is available.")]
[NodeCopyright("Copyright 2014 by Example Games")]
[FriendlyName("Is Product Available?", "Outputs true or false depending upon whether the specified Google Billing product is available.")]
public class uScriptCon_GB_IsProductAvailable : uScriptLogic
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
      // The flag is reset first, so a null or empty id, or a missing manager instance, leaves
      // False set instead of an earlier result.
      this.isProductAvailable = false;

      if (string.IsNullOrEmpty(productId))
      {
         return;
      }

      if ((GoogleBillingEventManager.Instance != null))
      {
         this.isProductAvailable = GoogleBillingEventManager.Instance.Data.ContainsProduct(productId);
      }
   }
}
