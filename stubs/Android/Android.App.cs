// Stand-in for Mono.Android's app model (Android.App, Android.Content, Android.OS, Android.Runtime,
// Android.Provider, Android.Net): activities, intents, resources and the device's settings, run by the
// console device.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Views;
using Android.Views.InputMethods;
using ConsoleDevice;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
    }

    public static class Application
    {
        public static Context Context { get; } = new Context();
    }

    public class Activity : Context
    {
        public Intent Intent { get; set; }
        public LayoutInflater LayoutInflater => LayoutInflater.From(this);
        internal View Content;
        internal bool Stopped;

        /// <summary>
        /// Empty here; Android's Activity.OnCreate does its own setup and throws
        /// SuperNotCalledException if a subclass skips calling it.
        /// </summary>
        protected virtual void OnCreate(Android.OS.Bundle savedInstanceState) { }
        protected virtual void OnStop() { }
        public virtual void OnBackPressed() => Finish();

        public void SetContentView(int layoutResID) => Content = LayoutInflater.Inflate(layoutResID, null);
        public T FindViewById<T>(int id) where T : View => Content?.FindViewById<T>(id);
        public void Finish() => Device.Current.Finish(this);
        public void FinishAffinity()
        {
            foreach (var activity in Device.Current.Activities.ToList()) activity.Finish();
        }

        internal void Create() => OnCreate(null);
        internal void Stop()
        {
            if (Stopped) return;
            Stopped = true;
            OnStop();
        }
    }
}

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";
        public Resources Resources => new Resources();
        public AssetManager Assets => new AssetManager();
        public PackageManager PackageManager => new PackageManager();
        public ContentResolver ContentResolver => new ContentResolver();
        public string GetString(int resId) => Resources.GetString(resId);
        /// <summary>
        /// Any service other than the input method gives null here, unlike Android, which returns
        /// its other system services.
        /// </summary>
        public object GetSystemService(string name) => name == InputMethodService ? new InputMethodManager() : null;
        public void StartActivity(Intent intent) => Device.Current.StartActivity(intent);
    }

    public class ContentResolver : Java.Lang.Object { }

    public class ComponentName : Java.Lang.Object
    {
        public ComponentName(string package, string className) { PackageName = package; ClassName = className; }
        public string PackageName { get; }
        public string ClassName { get; }
    }

    [Flags]
    public enum ActivityFlags { ClearTop = 0x4000000, NewTask = 0x10000000 }

    public class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string CategoryHome = "android.intent.category.HOME";
        public const string ExtraText = "android.intent.extra.TEXT";

        readonly Dictionary<string, string> extras = new Dictionary<string, string>();
        readonly List<string> categories = new List<string>();
        string action, package, type;
        Android.Net.Uri data;
        Intent target;
        internal Type Component;

        public Intent() { }
        public Intent(string action) { this.action = action; }
        public Intent(Context packageContext, Type type) { Component = type; }

        internal string Package => package;

        public string GetStringExtra(string name) => extras.TryGetValue(name, out var value) ? value : null;
        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }
        public Intent SetPackage(string packageName) { package = packageName; return this; }
        public Intent SetData(Android.Net.Uri data) { this.data = data; return this; }
        public Intent SetAction(string action) { this.action = action; return this; }
        public Intent SetType(string type) { this.type = type; return this; }
        /// <summary>
        /// The flags are ignored here, whereas Android's intent stores them, and they change how
        /// the activity is started.
        /// </summary>
        public Intent SetFlags(ActivityFlags flags) => this;
        public Intent AddCategory(string category) { categories.Add(category); return this; }
        public ComponentName ResolveActivity(PackageManager pm) => pm.Resolve(this);
        public static Intent CreateChooser(Intent target, string title) => new Intent(ActionChooser) { target = target };

        public override string ToString() =>
            string.Join(" ", new[] { ("action", action), ("category", string.Join(",", categories)), ("package", package), ("data", data?.ToString()),
                ("type", type), ("text", GetStringExtra(ExtraText)) }.Where(p => !string.IsNullOrEmpty(p.Item2)).Select(p => p.Item1 + "=" + p.Item2))
            + (target == null ? "" : " for [" + target + "]");
    }
}

namespace Android.Content.PM
{
    /// <summary>Resolves an intent only to an installed package (the device's DEVICE_APPS setting).</summary>
    public class PackageManager : Java.Lang.Object
    {
        internal ComponentName Resolve(Intent intent) =>
            intent.Package != null && Device.Current.IsInstalled(intent.Package) ? new ComponentName(intent.Package, "") : null;
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public string GetString(int id) => Device.Current.GetString(id);
    }

    /// <summary>The app's assets, packed from its Assets folder.</summary>
    public class AssetManager : Java.Lang.Object
    {
        public Stream Open(string fileName) => Device.Current.Open("assets/" + fileName);
    }
}

namespace Android.OS
{
    public interface IBinder { }

    public class Bundle : Java.Lang.Object
    {
        /// <summary>
        /// Does nothing here; Android's bundle removes the key.
        /// </summary>
        public void Remove(string key) { }
    }

    public enum BuildVersionCodes { R = 30 }

    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => (BuildVersionCodes)int.Parse(Device.Setting("DEVICE_SDK", "33"));
        }
    }

    /// <summary>External storage is a folder on this machine (DEVICE_STORAGE).</summary>
    public static class Environment
    {
        public static readonly string DirectoryDocuments = "Documents";
        public static Java.IO.File ExternalStorageDirectory => new Java.IO.File(Directory.CreateDirectory(Device.ExternalStorage).FullName);
        public static Java.IO.File GetExternalStoragePublicDirectory(string type) =>
            new Java.IO.File(Directory.CreateDirectory(Path.Combine(Device.ExternalStorage, type)).FullName);
    }

    public static class Process
    {
        public static int MyPid() => System.Environment.ProcessId;
        /// <summary>
        /// The pid is ignored and the whole console device ends, while Android kills only the
        /// process with that id.
        /// </summary>
        public static void KillProcess(int pid) => Device.Current.Kill();
    }

    public class CancellationSignal : Java.Lang.Object
    {
        public bool IsCanceled { get; private set; }
        public void Cancel() => IsCanceled = true;
    }

    [Flags]
    public enum ParcelFileMode { Truncate = 0x4000000, Create = 0x8000000, WriteOnly = 0x20000000 }

    public class ParcelFileDescriptor : Java.Lang.Object
    {
        ParcelFileDescriptor(Java.IO.FileDescriptor fd) { FileDescriptor = fd; }
        public Java.IO.FileDescriptor FileDescriptor { get; }
        /// <summary>
        /// The mode is ignored here, unlike Android, which creates, truncates or opens the file
        /// write-only as the mode says.
        /// </summary>
        public static ParcelFileDescriptor Open(Java.IO.File file, ParcelFileMode mode) => new ParcelFileDescriptor(new Java.IO.FileDescriptor(file.Path));
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        public static void UpdateIdValues() { }
    }

    /// <summary>Names the app's Resource class, as the line that the Android build writes does.</summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName) { FullName = fullName; }
        public string FullName { get; }
        public bool IsApplication { get; set; }
    }
}

namespace Android.Provider
{
    public static class Settings
    {
        public static class Secure
        {
            public const string AndroidId = "android_id";
            /// <summary>
            /// Only android_id gives a value here, from DEVICE_ANDROID_ID or a fixed fallback;
            /// Android also returns stored values for its other secure settings.
            /// </summary>
            public static string GetString(ContentResolver resolver, string name) =>
                name == AndroidId ? Device.Setting("DEVICE_ANDROID_ID", "a1b2c3d4e5f60718") : null;
        }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        readonly string text;
        Uri(string text) { this.text = text; }
        public static Uri Parse(string uriString) => new Uri(uriString);
        public override string ToString() => text;
    }
}
