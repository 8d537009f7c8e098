/*
 * A uScript condition node whose In input stores a purchase-capability flag, and whose True and
 * False outputs read that flag. True returns the flag and False returns its negation, so exactly
 * one of the two is true after each In.
 */
using Corgi.Debug;
using UnityEngine;
using UnityEngine.EventSystems;


[NodeToolTip("Outputs true or false depending upon whether the user can make purchases using the Amazon Billing.")]
[FriendlyName("Can Make Purchase?", "Outputs true or false depending upon whether the user can make purchases using the Amazon Billing.")]
[NodePath("Conditions/Amazon Billing")]
[NodeCopyright("Copyright 2015 by Example Games")]
public class uScriptCon_AB_CanMakePurchases : uScriptLogic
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
      this.canMakePurchases = false;
   }
}
