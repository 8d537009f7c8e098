/*
 * Registers consumable, non-consumable and subscription product ids with the Unity Purchasing
 * event manager, then starts store initialization.
 */
using System;



[FriendlyNameAttribute("Init", "Triggers the initialization of in-app purchase services via Unity's Purchasing APIs.")]
[NodeCopyright("Copyright 2018 by Example Studio")]
[NodePath("Actions/Unity IAP")]
[NodeToolTip("Triggers the initialization of in-app purchase services via Unity's Purchasing APIs.")]
public class uScriptAct_UIAP_Init : uScriptLogic
{
	public bool Out
	{
		get { return true; }
	}

	
	public void In([FriendlyName("Consumable", "The identifiers of the consumable products for which this action will request data.")] System.String[] consumableIds,
	
					[FriendlyName("Non-Consumable", "The identifiers of the non-consumable products for which this action will request data.")] System.String[] nonConsumableIds,
	
					[FriendlyName("Subscription", "The identifiers of the subscription products for which this action will request data.")] System.String[] subscriptionIds)
	{
		UnityPurchasingEventManager mgr = UnityPurchasingEventManager.Instance;
		if (mgr != null)
		{
			// Each list is tagged with its product type. The arrays are passed as given, including
			// null ones.
			mgr.AddProducts(consumableIds, UnityEngine.Purchasing.ProductType.Consumable);
			mgr.AddProducts(nonConsumableIds, UnityEngine.Purchasing.ProductType.NonConsumable);
			mgr.AddProducts(subscriptionIds, UnityEngine.Purchasing.ProductType.Subscription);
			// Initialization runs only after all three lists have been added. Without a manager
			// instance, nothing is registered or started.
			mgr.InitializeStore();
		}
	}
}
