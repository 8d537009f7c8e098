using UnityEngine;

/// <summary>
/// Google Play billing: asks at start-up whether billing is supported, and holds the product data and purchases.
/// </summary>
public class GoogleBillingEventManager : SingletonMonoBehavior<GoogleBillingEventManager>
{
	public bool BillingSupported { get; private set; }

	public GoogleBillingData Data { get; } = new GoogleBillingData();

	protected override void Awake()
	{
		base.Awake();
		BillingSupported = GoogleBillingService.Supported;
	}
}
