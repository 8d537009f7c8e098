// Stand-in for Unity IAP's product kinds (UnityEngine.Purchasing.ProductType).
namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable = 0, NonConsumable = 1, Subscription = 2 }
}
