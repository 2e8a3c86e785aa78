// Stand-in for Xamarin.Essentials' Clipboard and DeviceInfo (the served package's net build throws
// for both): the clipboard is the device's, and the device's settings describe it.
using System.Threading.Tasks;
using ConsoleDevice;

namespace Xamarin.Essentials
{
    public static class Clipboard
    {
        public static Task SetTextAsync(string text)
        {
            Device.Current.Event("clipboard: " + text);
            return Task.CompletedTask;
        }
    }

    public static class DeviceInfo
    {
        public static string Model => Device.Setting("DEVICE_MODEL", "Console device");
        public static string VersionString => Device.Setting("DEVICE_VERSION", "13");
    }
}
