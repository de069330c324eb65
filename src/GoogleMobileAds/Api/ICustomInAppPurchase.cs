/*
 * Exposes a purchase's product ID and records its outcome as a PurchaseResolutionType.
 */
namespace GoogleMobileAds.Api
{
    public interface ICustomInAppPurchase
    {
        string ProductId { get; }

        void RecordResolution(PurchaseResolutionType resolution);
    }
}
