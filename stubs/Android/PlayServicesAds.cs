// Stand-in for Play Services Ads (Android.Gms.Ads), not rebuilt: no network. Loads answer on the
// device's main loop, and what is shown goes on the device's screen.
using Android.App;
using Android.Content;
using Android.Views;
using ConsoleDevice;

namespace Android.Gms.Ads
{
    /// <summary>
    /// No ad load fails here or reaches a network: banner and interstitial loads always post a
    /// success callback to the device's main loop, and showing an interstitial only records an
    /// event.
    /// </summary>
    public class AdRequest : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdSize : Java.Lang.Object
    {
        public static AdSize SmartBanner { get; } = new AdSize();
    }

    public class AdListener : Java.Lang.Object
    {
        public virtual void OnAdLoaded() { }
        public virtual void OnAdClosed() { }
    }

    public class LoadAdError : Java.Lang.Object { }

    public class AdView : ViewGroup
    {
        public AdView(Context context) : base(context) { }
        public string AdUnitId { get; set; }
        public AdSize AdSize { get; set; }
        public AdListener AdListener { get; set; }
        public void LoadAd(AdRequest adRequest) => Device.Current.Post(() => AdListener?.OnAdLoaded());
        internal override string Describe(string indent) => "[banner ad " + AdUnitId + "]";
    }

    public class RequestConfiguration : Java.Lang.Object
    {
        public const int TagForUnderAgeOfConsentUnspecified = -1;
        public const int TagForUnderAgeOfConsentTrue = 1;
        RequestConfiguration(int tag) { TagForUnderAgeOfConsent = tag; }
        public int TagForUnderAgeOfConsent { get; }
        public Builder ToBuilder() => new Builder().SetTagForUnderAgeOfConsent(TagForUnderAgeOfConsent);

        public class Builder : Java.Lang.Object
        {
            int tag = TagForUnderAgeOfConsentUnspecified;
            public Builder SetTagForUnderAgeOfConsent(int tagForUnderAgeOfConsent) { tag = tagForUnderAgeOfConsent; return this; }
            public RequestConfiguration Build() => new RequestConfiguration(tag);
        }
    }

    public static class MobileAds
    {
        public static RequestConfiguration RequestConfiguration { get; set; } = new RequestConfiguration.Builder().Build();
        /// <summary>
        /// Does nothing here, while the real call starts the SDK.
        /// </summary>
        public static void Initialize(Context context) { }
    }
}

namespace Android.Gms.Ads.Interstitial
{
    public class InterstitialAd : Java.Lang.Object
    {
        InterstitialAd(string adUnitId) { AdUnitId = adUnitId; }
        public string AdUnitId { get; }
        /// <summary>Answers later, on the main loop, never inside Load.</summary>
        public static void Load(Context context, string adUnitId, AdRequest adRequest, InterstitialCallback loadCallback) =>
            Device.Current.Post(() => loadCallback.OnAdLoaded(new InterstitialAd(adUnitId)));
        public void Show(Activity activity) => Device.Current.Event("interstitial shown");
    }

    public abstract class InterstitialCallback : Java.Lang.Object
    {
        public virtual void OnAdLoaded(InterstitialAd interstitialAd) { }
        public virtual void OnAdFailedToLoad(LoadAdError p0) { }
    }
}
