/*
 * Drives the interstitial and banner rules through the console device. Counts in the stored user
 * setting decide whether opening a category shows an interstitial, and a Firebase device record
 * matching this install's model turns ads off. Quick home presses after an ad raise a background
 * count. Results are read from the screen text, the setting row and the main activity's fields.
 * The last test runs the device as a separate dotnet process on its own data folder, with scripted
 * input.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace halatkalemat.Tests
{
    public class AdsTests : DeviceTest
    {
        /// <summary>
        /// Writes a device record with this install's id, the given model and the current version
        /// string, then waits for it; each test picks whether the model matches DeviceInfo.Model.
        /// </summary>
        static void PostDevice(string model) => new DBfirebase().AdddataDevice_dt(new DBfirebase.Device_dt
        {
            DeviceID = MainActivity.strmainactivityRef.unique_device_id,
            Deviceinfmodel = model,
            deviceversion = Xamarin.Essentials.DeviceInfo.VersionString
        }).Wait();

        [Fact]
        public void InterstitialShowsOnlyWhenEveryLimitPasses()
        {
            // A first category open on fresh data shows an interstitial, sets all three counters
            // to 1 and sets the last-click time to now.
            Do("item mainlist 0");
            Assert.Contains("* interstitial shown", Screen);
            var setting = Setting;
            Assert.Equal((1, 1, 1), (setting.alladscount, setting.adscounttoday, setting.interclickcount));
            Assert.True(DateTime.Now - setting.interlastclickdt < TimeSpan.FromMinutes(1));

            // After a restart less than a minute after that click, opening again shows none and
            // leaves interclickcount at 1.
            Restart();
            Assert.DoesNotContain("interstitial", Do("item mainlist 0"));
            Assert.Equal(1, Setting.interclickcount);
            Assert.Equal(1, MainActivity.strmainactivityRef.adscounter);

            // A minute-old click is still not enough while today's count stands at five.
            Change(s => { s.interlastclickdt = DateTime.Now.AddMinutes(-1); s.adscounttoday = 5; });
            Restart();
            Assert.DoesNotContain("interstitial", Do("item mainlist 0"));
            Assert.Equal(1, Setting.interclickcount);
        }

        [Fact]
        public void DeviceCheckFlagsOnlyThisDeviceAndModelAndCollapsesTheBanner()
        {
            // A record for another model leaves ads on: the banner shows and neither flag is set.
            PostDevice("another model");
            Do("item mainlist 0");
            Assert.Contains("[banner ad", Screen);
            Assert.Equal((0, 0), (MainActivity.strmainactivityRef.ads_dir_created_before, Setting.adsclickbackground));

            // A record with this model, with the last click set a minute back, turns ads off on
            // the next start: the banner is collapsed, the background count is 5 and no
            // interstitial shows, though interclickcount still rises to 2.
            PostDevice(Xamarin.Essentials.DeviceInfo.Model);
            Change(s => s.interlastclickdt = DateTime.Now.AddMinutes(-1));
            Restart();
            Do("item mainlist 0");
            Assert.Equal(1, MainActivity.strmainactivityRef.ads_dir_created_before);
            Assert.Equal(5, Setting.adsclickbackground);
            Assert.Contains("ad_view_container: (collapsed)", Screen);
            Assert.DoesNotContain("interstitial", Screen);
            Assert.Equal((2, 1), (Setting.interclickcount, Setting.alladscount));
        }

        [Fact]
        public void FirstTwoHomePressesWithAnAdStopFurtherInterstitials()
        {
            Do("item mainlist 0");
            Do("home");
            Do("home");
            Assert.Equal(10, MainActivity.strmainactivityRef.adscounter);
            Assert.Equal(2, Setting.adsclickbackground);
            Assert.StartsWith("== ShowhalatActivity (in background) ==", Screen);
        }

        [Fact]
        public void ThirdQuickHomePressReportsTheDeviceAndEndsTheApp()
        {
            string data = Path.Combine(Path.GetTempPath(), "halatkalemat-guard-" + Environment.ProcessId);
            if (Directory.Exists(data)) Directory.Delete(data, true);

            // Opening a category and then four home presses end with the home intent, report this
            // model to Firebase and store a background count of 5. The next run starts with the
            // banner collapsed.
            string first = RunDevice(data, "item mainlist 0\nhome\nhome\nhome\nhome\n");
            Assert.EndsWith("* intent started: action=android.intent.action.MAIN category=android.intent.category.HOME\n", first);
            Assert.Contains("\"Deviceinfmodel\":\"Console device\"", File.ReadAllText(Path.Combine(data, "firebase", "app_database_example.json")));
            Assert.Equal(5, Stored(data).adsclickbackground);

            string second = RunDevice(data, "item mainlist 0\n");
            Assert.Contains("ad_view_container: (collapsed)", second);
            Assert.Equal(10, Stored(data).adsclickbackground);
        }

        static SQLDB.usersetting Stored(string data) =>
            new SQLite.SQLiteConnection(Path.Combine(data, "Documents", SQLDB.dbname)).Get<SQLDB.usersetting>(1);

        static string RunDevice(string data, string input)
        {
            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "device.dll"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            start.Environment["DEVICE_DATA"] = data;
            using var process = Process.Start(start);
            // Closing stdin marks the end of the script for the device. Reading all output before
            // WaitForExit keeps a full pipe from stalling both processes.
            process.StandardInput.Write(input);
            process.StandardInput.Close();
            string output = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            return output;
        }
    }
}
