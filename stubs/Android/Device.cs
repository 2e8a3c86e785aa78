// Stand-in for a phone: the console "device" that runs the app on the stand-in Android host.
// It gives the app a private data folder, launches the activity marked MainLauncher, prints the
// top window as text and takes one user action per line (see README.md for the actions and settings).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

namespace ConsoleDevice
{
    public class Device
    {
        static readonly XNamespace android = "http://schemas.android.com/apk/res/android";

        public static Device Current { get; private set; }
        public static string Setting(string name, string fallback) =>
            System.Environment.GetEnvironmentVariable(name) is string v && v != "" ? v : fallback;
        public static string DataDir => Path.GetFullPath(Setting("DEVICE_DATA", "device-data"));
        public static string ExternalStorage => Setting("DEVICE_STORAGE", Path.Combine(DataDir, "sdcard"));

        readonly Assembly app;
        readonly Dictionary<string, int> viewIds = new Dictionary<string, int>();
        readonly Dictionary<int, string> names = new Dictionary<int, string>();
        readonly Dictionary<string, string> strings;
        readonly Queue<Action> mainLoop = new Queue<Action>();
        readonly List<string> events = new List<string>();
        internal readonly List<Activity> Activities = new List<Activity>();
        internal readonly List<View> Dialogs = new List<View>();
        internal ShowFlags? Keyboard;
        bool inBackground;
        TextWriter screen;

        public Device(Assembly app)
        {
            this.app = app;
            var designer = app.GetCustomAttribute<ResourceDesignerAttribute>();
            foreach (var kind in app.GetType(designer.FullName).GetNestedTypes())
                foreach (var field in kind.GetFields().Where(f => f.IsLiteral))
                {
                    names[(int)field.GetRawConstantValue()] = field.Name;
                    if (kind.Name == "Id") viewIds[field.Name] = (int)field.GetRawConstantValue();
                }
            strings = XElement.Load(Open("res/values/Strings.xml")).Elements("string")
                .ToDictionary(e => (string)e.Attribute("name"), e => e.Value);
        }

        /// <summary>Runs the app with actions from standard input; the app's own console output goes to logcat.txt.</summary>
        public static void Run(Assembly app)
        {
            var device = new Device(app) { screen = Console.Out };
            Directory.CreateDirectory(DataDir);
            Console.SetOut(new StreamWriter(Path.Combine(DataDir, "logcat.txt"), true) { AutoFlush = true });
            device.screen.Write(device.Start());
            string line;
            while (device.Top != null && (line = Console.In.ReadLine()) != null)
                if (line.Trim() != "") device.screen.Write(device.Do(line));
        }

        public string Start()
        {
            Current = this;
            var documents = Path.Combine(DataDir, "Documents");
            Directory.CreateDirectory(documents);
            // MyDocuments resolves here, as the app's private folder does on a phone.
            System.Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", documents);
            var main = app.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            // The launch intent is empty here, while Android starts the launcher activity with
            // action MAIN and category LAUNCHER set.
            return Perform(() => Launch(main, new Intent()));
        }

        /// <summary>Runs one user action, then what it queued on the main loop, and returns the screen.</summary>
        public string Do(string line) => Perform(() => Act(line.Trim().Split(' ', 3)));

        string Perform(Action action)
        {
            try
            {
                action();
                while (mainLoop.Count > 0) mainLoop.Dequeue()();
            }
            catch (Exception e) { Event("crash: " + e.GetBaseException().Message); }
            return Screen();
        }

        void Act(string[] a)
        {
            if (inBackground)
            {
                inBackground = false;
                // Coming back only clears the flag; no start or resume callback runs, unlike
                // Android's onRestart and onStart.
                Top.Stopped = false;
                Event("app brought back");
            }
            string rest = a.Length > 2 ? a[2] : "";
            switch (a[0])
            {
                case "tap": Find<View>(a[1]).PerformClick(); break;
                case "type":
                    InputMethodManager.Show(ShowFlags.Implicit);
                    Find<TextView>(a[1]).Text = rest;
                    break;
                case "pick": Find<Spinner>(a[1]).Pick(int.Parse(rest)); break;
                case "item": Find<ListView>(a[1]).PerformItemClick(int.Parse(rest)); break;
                case "row":
                    var row = rest.Split(' ');
                    var view = Find<ListView>(a[1]).Rows[int.Parse(row[0])].FindViewById<View>(IdOf(row[1]));
                    (view ?? throw new ArgumentException("no view " + row[1] + " in that row")).PerformClick();
                    break;
                case "back":
                    if (Dialogs.Count > 0) Dialogs.RemoveAt(Dialogs.Count - 1);
                    else Top.OnBackPressed();
                    break;
                case "home":
                    Top.Stop();
                    inBackground = true;
                    Event("home screen");
                    break;
                default: throw new ArgumentException("unknown action: " + a[0]);
            }
        }

        T Find<T>(string name) where T : View =>
            TopWindow.FindViewById<T>(IdOf(name))
            ?? throw new ArgumentException("no view " + name + " on the screen");

        int IdOf(string name) => int.TryParse(name, out int id) ? id : viewIds.TryGetValue(name, out id) ? id : 0;

        internal Activity Top => Activities.Count > 0 ? Activities[^1] : null;
        View TopWindow => Dialogs.Count > 0 ? Dialogs[^1] : Top.Content;
        internal void Event(string text) => events.Add(text);
        internal void Post(Action action) => mainLoop.Enqueue(action);
        internal string NameOf(int id) => names.TryGetValue(id, out var name) ? name : null;
        internal string GetString(int id) => strings[names[id]];
        internal Stream Open(string path) => app.GetManifestResourceStream(path) ?? throw new FileNotFoundException(path);
        internal bool IsInstalled(string package) => Setting("DEVICE_APPS", "").Split(',').Contains(package);

        internal void Launch(Type type, Intent intent)
        {
            // The old top is stopped before the new activity is created, whereas Android calls its
            // onStop only after the new one is shown.
            Top?.Stop();
            var activity = (Activity)Activator.CreateInstance(type);
            activity.Intent = intent;
            Activities.Add(activity);
            Event("activity started: " + type.Name);
            activity.Create();
        }

        internal void StartActivity(Intent intent)
        {
            if (intent.Component != null) Launch(intent.Component, intent);
            else Event("intent started: " + intent);
        }

        internal void Finish(Activity activity)
        {
            bool wasTop = activity == Top;
            activity.Stop();
            Activities.Remove(activity);
            // The activity below becomes current by clearing its flag, without the restart and
            // start callbacks Android would make.
            if (wasTop && !inBackground && Top != null) Top.Stopped = false;
        }

        /// <summary>Ends the device's process, as Process.KillProcess does on a phone.</summary>
        internal void Kill()
        {
            screen?.Write(Screen());
            screen?.Flush();
            System.Environment.Exit(0);
        }

        internal View Inflate(Context context, int layout) =>
            Build(context, XElement.Load(Open("res/layout/" + names[layout] + ".xml")));

        View Build(Context context, XElement e)
        {
            string tag = e.Name.LocalName.Split('.').Last();
            var type = typeof(View).Assembly.GetTypes().First(t => t.Name == tag && typeof(View).IsAssignableFrom(t));
            var view = (View)Activator.CreateInstance(type, context);
            string Attr(string name) => (string)e.Attribute(android + name);
            if (Attr("id") is string id) view.Id = viewIds[id.Substring(id.IndexOf('/') + 1)];
            if (Attr("visibility") is string visibility) view.Visibility = Enum.Parse<ViewStates>(visibility, true);
            if (view is TextView text && Attr("text") is string value)
                text.text = value.StartsWith("@string/") ? strings[value.Substring(8)] : value;
            if (view is CompoundButton button) button.isChecked = Attr("checked") == "true";
            foreach (var child in e.Elements()) ((ViewGroup)view).AddView(Build(context, child));
            return view;
        }

        string Screen()
        {
            var sb = new StringBuilder();
            if (Top == null) sb.AppendLine("== app closed ==");
            else
            {
                sb.AppendLine("== " + Top.GetType().Name + (Dialogs.Count > 0 ? " + dialog" : "") + (inBackground ? " (in background)" : "") + " ==");
                Print(TopWindow, sb, "");
            }
            foreach (var e in events) sb.AppendLine("* " + e);
            events.Clear();
            return sb.ToString();
        }

        void Print(View view, StringBuilder sb, string indent)
        {
            if (view == null || view.Visibility != ViewStates.Visible) return;
            string name = NameOf(view.Id), description = view.Describe(indent + "  ");
            if (name != null || description != null)
            {
                sb.AppendLine(indent + name + (name != null && description != null ? ": " : "") + description);
                indent += "  ";
            }
            if (view is ViewGroup group && !(view is AdapterView))
                foreach (var child in group.Children) Print(child, sb, indent);
        }

        /// <summary>A list row's visible texts, each by its view's id.</summary>
        internal string RowText(View view)
        {
            if (view.Visibility != ViewStates.Visible) return "";
            string own = view is TextView text ? (NameOf(view.Id) is string name ? name + "=" : "") + text.Describe(null) + " " : "";
            return own + (view is ViewGroup group ? string.Concat(group.Children.Select(RowText)) : "");
        }
    }
}
