/*
 * Wraps an Android Java purchase object so that C# code can read its product ID and record a
 * resolution, with each call forwarded to a Java method by name.
 */
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Android
{
    internal class CustomInAppPurchase : ICustomInAppPurchase
    {
        private AndroidJavaObject purchase;

        public CustomInAppPurchase(AndroidJavaObject purchase)
        {
            this.purchase = purchase;
        }

        public string ProductId
        {
            get
            {
                return purchase.Call<string>("getProductId");
            }
        }

        public void RecordResolution(PurchaseResolutionType resolution)
        {
            // The enum is passed to Java as its integer value.
            purchase.Call("recordResolution", (int)resolution);
        }
    }
}
