/*
 * Handles interstitial load results. When ads_dir_created_before is 0, the loaded ad is stored in
 * MainActivity.interstitialAd, shown at once over the main activity, and counted in local setting
 * row 1.
 */
using Android.Gms.Ads.Interstitial;
using Android.Gms.Ads;
using Java.Lang;
using static halatkalemat.SQLDB;

namespace halatkalemat
{
    public class InterstitialCallbackinherit : InterstitialCallback
        {
        public override void OnAdLoaded(InterstitialAd interstitialAd)
        {

            // A device marked by the Firebase lookup (flag 1) neither stores, shows nor counts
            // loaded ads.
            if (MainActivity.strmainactivityRef.ads_dir_created_before == 0)
            {
       
                MainActivity.interstitialAd = interstitialAd;

                interstitialAd.Show(MainActivity.strmainactivityRef);
                base.OnAdLoaded(interstitialAd);
                MainActivity.interstitialAd = interstitialAd;
                try
                {

                    var SQLDBref = new SQLDB();
                    SQLDB.usersetting usersettingref = SQLDBref.Getusersetting_by_id(1);
                    // Both counters rise by one for each shown ad, so for example 10 and 2 become
                    // 11 and 3.
                    usersettingref.alladscount = usersettingref.alladscount + 1;
                    usersettingref.adscounttoday = usersettingref.adscounttoday + 1;
                    SQLDBref.Updateusersetting(usersettingref);
                }
                catch
                {


                }
            }
        }


        public override void OnAdFailedToLoad(LoadAdError p0)
        {
            base.OnAdFailedToLoad(p0);


        }

    }
}
