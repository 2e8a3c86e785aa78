/*
 * Opens the launcher screen: it makes sure settings row 1 exists, reads the categories from SQLite
 * and lists their names, and each tap starts ShowhalatActivity for the tapped category. On the
 * first start it inserts that row and seven categories named from string resources. On later
 * starts it zeroes the day's ad counter when the last login fell on another day, then stores the
 * new login time. OnCreate also puts this instance into the static strmainactivityRef and reads
 * the Android ID that prevnt_ilegal_clicksAsync later sends through DBfirebase, along with model,
 * OS version, app name and time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Gms.Ads;
using Android.Gms.Ads.Interstitial;
using Android.OS;
using Android.Provider;
using Android.Widget;
using static halatkalemat.SQLDB;

namespace halatkalemat
{
    [Activity(Label = "@string/app_name", MainLauncher = true)]
    public class MainActivity : Activity
    {
        /// <summary>
        /// Null until OnCreate first runs, then the newest instance.
        /// </summary>
        public static MainActivity strmainactivityRef;
        public static InterstitialAd interstitialAd;
        public static string fileName = "doc.pdf";

        public string unique_device_id = "";
        public int ads_dir_created_before = 0;
        public int adscounter = 0;
        public int adclickback = 0;
        public int showsershtxt = 0;
        private List<Catebox> cateboxes;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            strmainactivityRef = this;
            SetContentView(Resource.Layout.activity_main);
            unique_device_id = Settings.Secure.GetString(ContentResolver, Settings.Secure.AndroidId);

            // Every screen reads settings row 1, so the first start creates it with the categories.
            SQLDB sqldb = new SQLDB();
            usersetting setting = sqldb.Getusersetting_by_id(1);
            if (setting == null)
            {
                sqldb.Insertuser_setting(new usersetting { id = 1, lastlogin = DateTime.Now });
                // orderno is i + 1, so the categories number 1 to 7 in this array's order, which
                // is the order the list shows (s3 gets 3).
                int[] names = { Resource.String.s1, Resource.String.s2, Resource.String.s3, Resource.String.s4, Resource.String.s5, Resource.String.s6, Resource.String.s7 };
                for (int i = 0; i < names.Length; i++)
                {
                    sqldb.Insert_Catebox(new Catebox { name = GetString(names[i]), orderno = i + 1 });
                }
            }
            else
            {
                // adscounttoday counts today's ads only.
                if (setting.lastlogin.Date != DateTime.Today)
                {
                    // E.g. last login yesterday at 23:50 and a start today: the dates differ, so
                    // the counter goes back to 0 before the save.
                    setting.adscounttoday = 0;
                }
                setting.lastlogin = DateTime.Now;
                sqldb.Updateusersetting(setting);
            }

            using (var db = new SQLite.SQLiteConnection(SQLDB.dbPath))
            {
                cateboxes = db.Table<Catebox>().OrderBy(c => c.orderno).ToList();
            }
            ListView list = FindViewById<ListView>(Resource.Id.mainlist);
            // Rows are built from the ordered cateboxes list, so a clicked position indexes the
            // same element in cateboxes.
            list.Adapter = new ArrayAdapter<string>(this, Resource.Layout.SpinerFont, cateboxes.Select(c => c.name).ToList());
            list.ItemClick += (a, e) =>
            {
                Intent intent = new Intent(this, typeof(ShowhalatActivity));
                intent.PutExtra("pagetitle", cateboxes[e.Position].name);
                intent.PutExtra("mainboxno", cateboxes[e.Position].id.ToString());
                StartActivity(intent);
            };
        }

        /// <summary>Asks the ads SDK for non-personalised ads.</summary>
        public void SetGDPR()
        {
            MobileAds.RequestConfiguration = MobileAds.RequestConfiguration.ToBuilder()
                .SetTagForUnderAgeOfConsent(RequestConfiguration.TagForUnderAgeOfConsentTrue).Build();
        }

        /// <summary>Reports this device as clicking ads, and shows it no more ads.</summary>
        public async Task prevnt_ilegal_clicksAsync()
        {
            // Set before the await, so the flag is 1 even if sending the record fails.
            ads_dir_created_before = 1;
            await new DBfirebase().AdddataDevice_dt(new DBfirebase.Device_dt
            {
                DeviceID = unique_device_id,
                Deviceinfmodel = Xamarin.Essentials.DeviceInfo.Model,
                deviceversion = Xamarin.Essentials.DeviceInfo.VersionString,
                appname = GetString(Resource.String.app_name),
                datetime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
            });
        }
    }
}
