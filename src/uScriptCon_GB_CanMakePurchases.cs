using Corgi.Debug;
using UnityEngine;
using UnityEngine.EventSystems;


[NodeCopyright("Copyright 2014 by Example Games")]
[NodePath("Conditions/Google Billing")]
[NodeToolTip("Outputs true or false depending upon whether the user can make purchases using the Google Billing.")]
[FriendlyName("Can Make Purchase?", "Outputs true or false depending upon whether the user can make purchases using the Google Billing.")]
public class uScriptCon_GB_CanMakePurchases : uScriptLogic
{
   private bool canMakePurchases;
   public bool True
   {
      get { return (this.canMakePurchases); }
   }

   public bool False
   {
      get { return (!this.canMakePurchases); }
   }

   public void In()
   {
      #if INTERNALCHANNEL
      const bool connected = false;
      #else
      const bool connected = true;
      #endif

      this.canMakePurchases = (GoogleBillingEventManager.Instance != null && GoogleBillingEventManager.Instance.BillingSupported == connected);
   }
}
