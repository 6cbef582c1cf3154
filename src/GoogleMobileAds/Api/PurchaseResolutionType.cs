namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Outcome reported for an in-app purchase through RecordResolution.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// The resolution type indicating the transaction failed.
        /// </summary>
        Failure,

        /// <summary>
        /// The resolution type indicating the transaction was successfully processed by the
        /// processor.
        /// </summary>
        Success,

        /// <summary>
        /// The resolution type indicating the transaction was cancelled by the user.
        /// </summary>
        Cancelled,

        /// <summary>
        /// The resolution type indicating an invalid product was purchased.
        /// </summary>
        InvalidProduct,
    }
}
