namespace GoogleMobileAds.Api
{
    /// <summary>
    /// ICustom in app purchase interface.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Allows client to record resolutions of in app purchases.
        /// </summary>
        /// <param name="resolution">Resolution.</param>
        void RecordResolution(PurchaseResolutionType resolution);

        /// <summary>
        /// Gets the product identifier.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }
    }

    /// <summary>
    /// ICustom In app purchase processor interface.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Processes the in app purchase.
        /// </summary>
        /// <param name="purchase">Purchase.</param>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }

    /// <summary>
    /// IDefault In app purchase processor interface.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Called with the result once a purchase has completed.
        /// </summary>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);
        /// <summary>
        /// Decides whether the given product id is accepted as a purchase.
        /// </summary>
        bool IsValidPurchase(string sku);
        /// <summary>
        /// Public key of the Android app, used with purchases.
        /// </summary>
        string AndroidPublicKey { get; }
    }

    /// <summary>
    /// IIn app purchase result interface.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Allows client to finish a purchase.
        /// </summary>
        void FinishPurchase();

        /// <summary>
        /// Gets the product identifier.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }
    }
}
