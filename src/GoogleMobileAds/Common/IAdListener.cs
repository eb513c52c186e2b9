#region


#endregion

namespace GoogleMobileAds.Common
{
    /// <summary>
    ///     Handles ad events.
    /// </summary>
    internal interface IAdListener
    {
        /// <summary>
        ///     Client's ad loaded event handler.
        /// </summary>
        void FireAdLoaded();

        /// <summary>
        ///     Client's ad failed to load event handler.
        /// </summary>
        void FireAdFailedToLoad(string message);

        /// <summary>
        ///     Client's ad opened event handler.
        /// </summary>
        void FireAdOpened();

        /// <summary>
        ///     Client's ad closing event handler.
        /// </summary>
        void FireAdClosing();

        /// <summary>
        ///     Client's ad closed event handler.
        /// </summary>
        void FireAdClosed();

        /// <summary>
        ///     Client's ad left application event handler.
        /// </summary>
        void FireAdLeftApplication();
    }
}
