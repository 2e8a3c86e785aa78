/*
 * Stores and reads device records in a Firebase Realtime Database through one shared
 * FirebaseClient, and can delete one fixed child under "Books". LoaddataDevice_dt reads every
 * "Device_dt" record once and keeps those whose DeviceID equals MainActivity's unique_device_id.
 * It sets ads_dir_created_before to 1 when a kept record also matches this device's model and OS
 * version. That flag then decides a local SQLite update here, and it is read by the interstitial
 * ad callback.
 */
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Database;
using Android.Database.Sqlite;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Firebase.Database;
using Firebase.Database.Query;
using SQLite;
using static halatkalemat.SQLDB;
using static Android.Icu.Text.Transliterator;

namespace halatkalemat
{
    class DBfirebase
    {
        public FirebaseClient conn = new FirebaseClient("https://app-database.example/");
        public async Task Deletedata()
        {

          await   conn.Child("Books")
                .Child("Mcvkdidjewhvh-5mb")
                .DeleteAsync();
        }

        public class Device_dt
        {
            public string DeviceID { get; set; }
      
            public string Deviceinfmodel { get; set; }
            public string deviceversion { get; set; }
            public string appname { get; set; }
            public string datetime { get; set; }
        }


        /// <summary>
        /// PostAsync adds the record under a newly generated key, so calling this twice for one
        /// device stores two records instead of replacing the first.
        /// </summary>
        public async Task AdddataDevice_dt(Device_dt Devicedt)
        {

            await conn

                .Child("Device_dt")
                .PostAsync(Devicedt, true);
        }


        public async Task LoaddataDevice_dt()
        {
            try
            {




       
               // The projection copies only DeviceID, model and version, so appname and datetime
               // stay null in each record it yields.
               var deviceRecords = (from item in await conn.Child("Device_dt").OnceAsync<Device_dt>()
                                  where  item.Object.DeviceID == MainActivity.strmainactivityRef.unique_device_id
                                   select new Device_dt
                                  {
                                      DeviceID = item.Object.DeviceID,
                                      Deviceinfmodel = item.Object.Deviceinfmodel,
                                      deviceversion = item.Object.deviceversion
                                  });


                foreach (Device_dt record in deviceRecords)
                {
              

                    if (record.DeviceID== MainActivity.strmainactivityRef.unique_device_id)
                    {


                        // All three fields must match, so a record with the same DeviceID but a
                        // different model or OS version does not set the flag.
                        if (record.DeviceID== MainActivity.strmainactivityRef.unique_device_id  && record.Deviceinfmodel== Xamarin.Essentials.DeviceInfo.Model && record.deviceversion == Xamarin.Essentials.DeviceInfo.VersionString )
                        {
                            MainActivity.strmainactivityRef.ads_dir_created_before = 1;
                        }
                    }





                }
                if ( MainActivity.strmainactivityRef.ads_dir_created_before==1)
                {
                    var SQLDBref = new SQLDB();
                    SQLDB.usersetting usersettingref = SQLDBref.Getusersetting_by_id(1);
                    // Setting row 1 gets 5 added on every call that finds the flag at 1, so for
                    // example 3 becomes 8.
                    usersettingref.adsclickbackground = usersettingref.adsclickbackground + 5;
                    SQLDBref.Updateusersetting(usersettingref);
                }


            }

            catch
            {

            }

        }

    }
}
