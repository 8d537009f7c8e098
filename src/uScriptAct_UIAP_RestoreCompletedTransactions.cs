/// <summary>
/// Asks the Unity Purchasing event manager singleton to restore the user's completed transactions.
/// Out fires immediately, and the outcome arrives later through a separate event block.
/// </summary>
[NodePath("Actions/Unity IAP")]
[NodeToolTip("Triggers an attempt to restore completed transations for the user from Unity Purchasing. Restore requests run asynchronously. Use the Unity Purchasing Event block to listen for the result of the restore request.")]
[FriendlyNameAttribute("Restore Completed Transactions", "Triggers an attempt to restore completed transations for the user from Unity Purchasing. Restore requests run asynchronously. Use the Unity Purchasing Event block to listen for the result of the restore request.")]
[NodeCopyright("Copyright 2018 by Example Studio")]
public class uScriptAct_UIAP_RestoreCompletedTransactions : uScriptLogic
{
	public bool Out
	{
		get { return true; }
	}

	
	public void In()
	{
		// With no manager instance, nothing is requested.
		UnityPurchasingEventManager mgr = UnityPurchasingEventManager.Instance;
		if (mgr != null)
		{
			mgr.RestorePurchases();
		}
	}
}
