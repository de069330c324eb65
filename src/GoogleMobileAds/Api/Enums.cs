namespace GoogleMobileAds.Api
{
    /// <summary>
    /// A demographic extra that can be attached to an ad request. This signifies that an ad is
    /// likely to apply to users of one gender; they are not site/app demographic exclusions.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Signifies that the value is unknown (default).
        /// </summary>
        Unknown,
        /// <summary>
        /// Signifies that an ad request is intended for male users.
        /// </summary>
        Male,
        /// <summary>
        /// Signifies that an ad request is intended for female users.
        /// </summary>
        Female
    };

    /// <summary>
    /// Possible results of recording the resolution for a purchase.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Something went wrong. The purchase wasn't recorded.
        /// </summary>
        Failure,

        /// <summary>
        /// Successfully recorded.
        /// </summary>
        Success,

        /// <summary>
        /// The user cancelled the purchase.
        /// </summary>
        Cancelled,

        /// <summary>
        /// The purchase was cancelled due to an invalid product ID.
        /// </summary>
        InvalidProduct
    }

    /// <summary>
    /// Different native ad types.
    /// </summary>
    public enum NativeAdType
    {
        /// <summary>
        /// Denotes a native ad with a custom template.
        /// </summary>
        CustomTemplate
    }
}
