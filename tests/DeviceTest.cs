using System;
using System.IO;
using ConsoleDevice;
using halatkalemat;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace halatkalemat.Tests
{
    /// <summary>Starts the app on a console device with fresh data, as the README's start command does.</summary>
    public abstract class DeviceTest
    {
        protected static readonly string Data = Path.Combine(Path.GetTempPath(), "halatkalemat-tests-" + Environment.ProcessId);
        protected Device Device;
        protected string Screen;

        protected DeviceTest()
        {
            Environment.SetEnvironmentVariable("DEVICE_DATA", Data);
            Environment.SetEnvironmentVariable("DEVICE_APPS", null);
            if (Directory.Exists(Data)) Directory.Delete(Data, true);
            Restart();
        }

        /// <summary>Starts the app again on the same data, as after the app's process ended.</summary>
        protected void Restart()
        {
            Device = new Device(typeof(MainActivity).Assembly);
            Screen = Device.Start();
        }

        protected string Do(string action) => Screen = Device.Do(action);

        protected static SQLDB.usersetting Setting => new SQLDB().Getusersetting_by_id(1);

        protected static void Change(Action<SQLDB.usersetting> change)
        {
            var setting = Setting;
            change(setting);
            new SQLDB().Updateusersetting(setting);
        }
    }
}
