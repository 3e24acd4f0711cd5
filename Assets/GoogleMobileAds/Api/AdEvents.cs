/*
 * Turns an ad client's IAdListener callbacks into public C# events. Each explicit interface method
 * raises the matching event with this ad as sender. Subclasses such as BannerView hand themselves
 * to their client as the listener, so the client's calls surface here.
 */
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// An ad's lifecycle as public events, one for each IAdListener method that its client fires.
    /// </summary>
    public abstract class AdEvents : IAdListener
    {
        public event EventHandler<EventArgs> AdLoaded;
        public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
        public event EventHandler<EventArgs> AdOpened;
        public event EventHandler<EventArgs> AdClosing;
        public event EventHandler<EventArgs> AdClosed;
        public event EventHandler<EventArgs> AdLeftApplication;

        void IAdListener.FireAdLoaded()
        {
            Raise(AdLoaded);
        }

        /// <summary>
        /// The message travels in AdFailedToLoadEventArgs. With no subscriber, the failure goes
        /// unreported.
        /// </summary>
        void IAdListener.FireAdFailedToLoad(string message)
        {
            if (AdFailedToLoad != null)
                AdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = message });
        }

        void IAdListener.FireAdOpened()
        {
            Raise(AdOpened);
        }

        void IAdListener.FireAdClosing()
        {
            Raise(AdClosing);
        }

        void IAdListener.FireAdClosed()
        {
            Raise(AdClosed);
        }

        void IAdListener.FireAdLeftApplication()
        {
            Raise(AdLeftApplication);
        }

        /// <summary>
        /// Shared by the five events that carry no data. It does nothing when no handler is
        /// subscribed; otherwise it passes this ad and EventArgs.Empty.
        /// </summary>
        private void Raise(EventHandler<EventArgs> handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
