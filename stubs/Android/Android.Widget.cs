// Stand-in for Mono.Android's views and widgets (Android.Views, Android.Widget, Android.Graphics.Color,
// Android.Text): a plain view tree that the console device builds from the layout XML and prints.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using ConsoleDevice;

namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    public class View : Java.Lang.Object
    {
        public View(Context context) { Context = context; }
        public Context Context { get; }
        public int Id { get; set; }
        public ViewStates Visibility { get; set; }
        public bool LongClickable { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public ViewGroup Parent { get; internal set; }
        /// <summary>
        /// Always null here; on Android an attached view returns its window's token.
        /// </summary>
        public Android.OS.IBinder WindowToken => null;
        public event EventHandler Click;

        /// <summary>
        /// Returns true without moving any focus here, unlike Android, where the result tells
        /// whether the view took focus.
        /// </summary>
        public bool RequestFocus() => true;
        public T FindViewById<T>(int id) where T : View => Find(id) as T;
        internal virtual View Find(int id) => Id == id ? this : null;
        public bool PerformClick()
        {
            Toggle();
            Click?.Invoke(this, EventArgs.Empty);
            return Click != null;
        }
        internal virtual void Toggle() { }
        /// <summary>What the device's screen shows of this view, or null.</summary>
        internal virtual string Describe(string indent) => null;
    }

    public class ViewGroup : View
    {
        public ViewGroup(Context context) : base(context) { }
        internal readonly List<View> Children = new List<View>();
        public void AddView(View child)
        {
            child.Parent = this;
            Children.Add(child);
        }
        internal override View Find(int id) => base.Find(id) ?? Children.Select(c => c.Find(id)).FirstOrDefault(v => v != null);
        internal override string Describe(string indent) =>
            LayoutParameters != null && LayoutParameters.Width == 0 && LayoutParameters.Height == 0 ? "(collapsed)" : null;

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;
            public LayoutParams(int width, int height) { Width = width; Height = height; }
            public int Width { get; set; }
            public int Height { get; set; }
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;
        LayoutInflater(Context context) { this.context = context; }
        public static LayoutInflater From(Context context) => new LayoutInflater(context);
        public View Inflate(int resource, ViewGroup root)
        {
            var view = Device.Current.Inflate(context, resource);
            // With a root, this returns the inflated view, whereas Android's Inflate(resource,
            // root) attaches it and returns the root.
            root?.AddView(view);
            return view;
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum ShowFlags { Implicit = 1, Forced = 2 }
    public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1 }

    /// <summary>The device's soft keyboard: shown, and how, or hidden.</summary>
    public class InputMethodManager : Java.Lang.Object
    {
        public bool ShowSoftInput(View view, ShowFlags flags)
        {
            Show(flags);
            return true;
        }
        public void ToggleSoftInput(ShowFlags showFlags, HideSoftInputFlags hideFlags)
        {
            var shown = Device.Current.Keyboard;
            if (shown == null) Show(showFlags);
            // A keyboard forced open stays when only an implicit one may be hidden.
            else if (!(hideFlags == HideSoftInputFlags.ImplicitOnly && shown == ShowFlags.Forced)) Hide();
        }
        /// <summary>
        /// Hides whatever keyboard is shown and ignores the token and flags; Android honours the
        /// flags and acts only when the token matches the focused window.
        /// </summary>
        public bool HideSoftInputFromWindow(Android.OS.IBinder windowToken, HideSoftInputFlags flags) => Hide();

        internal static void Show(ShowFlags flags)
        {
            var device = Device.Current;
            if (device.Keyboard == null) device.Event("keyboard shown");
            if (device.Keyboard != ShowFlags.Forced) device.Keyboard = flags;
        }
        static bool Hide()
        {
            if (Device.Current.Keyboard == null) return false;
            Device.Current.Keyboard = null;
            Device.Current.Event("keyboard hidden");
            return true;
        }
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        readonly string name;
        Color(string name) { this.name = name; }
        public static Color Red => new Color("red");
        public static Color Green => new Color("green");
        public override string ToString() => name;
    }
}

namespace Android.Text
{
    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(string text) { Text = text; }
        public string Text { get; }
    }
}

namespace Android.Widget
{
    using Android.Views;

    public enum ToastLength { Short = 0, Long = 1 }
    public enum ChoiceMode { None = 0, Single = 1, Multiple = 2 }

    public class TextView : View
    {
        public TextView(Context context) : base(context) { }
        internal string text = "";
        string color;
        public event EventHandler<Android.Text.TextChangedEventArgs> TextChanged;
        public string Text
        {
            get => text;
            set
            {
                text = value ?? "";
                TextChanged?.Invoke(this, new Android.Text.TextChangedEventArgs(text));
            }
        }
        public void SetTextColor(Android.Graphics.Color color) => this.color = color.ToString();
        internal override string Describe(string indent) => "\"" + text + "\"" + (color == null ? "" : " (" + color + ")");
    }

    public class EditText : TextView { public EditText(Context context) : base(context) { } }
    public class AutoCompleteTextView : EditText { public AutoCompleteTextView(Context context) : base(context) { } }
    public class Button : TextView { public Button(Context context) : base(context) { } }

    public class CompoundButton : Button
    {
        public CompoundButton(Context context) : base(context) { }
        internal bool isChecked;
        public event EventHandler<CheckedChangeEventArgs> CheckedChange;
        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }
        internal override void Toggle() => Checked = !Checked;
        internal override string Describe(string indent) => (isChecked ? "(x) " : "( ) ") + text;

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; }
        }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context) { }
        /// <summary>A radio button only checks; its group unchecks the one checked before.</summary>
        internal override void Toggle()
        {
            if (Checked) return;
            if (Parent is RadioGroup group)
                foreach (var other in group.Children.OfType<RadioButton>()) other.Checked = false;
            Checked = true;
        }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : base(context) { }
        internal override string Describe(string indent) => "[image]";
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }

    public class RadioGroup : LinearLayout { public RadioGroup(Context context) : base(context) { } }
    public class FrameLayout : ViewGroup { public FrameLayout(Context context) : base(context) { } }

    public class AdapterView : ViewGroup
    {
        public AdapterView(Context context) : base(context) { }
        public BaseAdapter Adapter { get; set; }
        public event EventHandler<ItemClickEventArgs> ItemClick;
        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public bool PerformItemClick(int position)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(position));
            return ItemClick != null;
        }
        internal void Select(int position) => ItemSelected?.Invoke(this, new ItemSelectedEventArgs(position));

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(int position) { Position = position; }
            public int Position { get; }
        }
        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(int position) { Position = position; }
            public int Position { get; }
        }
    }

    public class ListView : AdapterView
    {
        public ListView(Context context) : base(context) { }
        public ChoiceMode ChoiceMode { get; set; }
        /// <summary>The rows built when the device last showed the list.</summary>
        internal List<View> Rows = new List<View>();
        internal override string Describe(string indent)
        {
            // Every row is built anew with a null convertView each time the list is printed;
            // Android builds rows only for visible positions and recycles them.
            Rows = Enumerable.Range(0, Adapter?.Count ?? 0).Select(i => Adapter.GetView(i, null, this)).ToList();
            return Rows.Count + " rows" + string.Concat(Rows.Select((row, i) => "\n" + indent + "[" + i + "] " + Device.Current.RowText(row).TrimEnd()));
        }
    }

    public class Spinner : AdapterView
    {
        public Spinner(Context context) : base(context) { }
        public int SelectedItemPosition { get; private set; }
        public object SelectedItem => Adapter != null && SelectedItemPosition < Adapter.Count ? Adapter.GetItem(SelectedItemPosition) : null;
        public void SetSelection(int position) => SelectedItemPosition = position;
        internal void Pick(int position)
        {
            SetSelection(position);
            Select(position);
        }
        internal override string Describe(string indent) => "< " + SelectedItem + " >";
    }

    public abstract class BaseAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual object GetItem(int position) => null;
        /// <summary>
        /// Does nothing here; Android's version tells observing lists to refresh. Lists here
        /// rebuild their rows when next printed anyway.
        /// </summary>
        public void NotifyDataSetChanged() { }
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override object GetItem(int position) => this[position];
    }

    /// <summary>Each row is the given layout, whose root is a TextView, showing the item's text.</summary>
    public class ArrayAdapter<T> : BaseAdapter<T>
    {
        readonly Context context;
        readonly int resource;
        readonly IList<T> items;
        public ArrayAdapter(Context context, int resource, IList<T> objects)
        {
            this.context = context;
            this.resource = resource;
            items = objects;
        }
        public override int Count => items.Count;
        public override T this[int position] => items[position];
        public override long GetItemId(int position) => position;
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // Always inflates a new row and ignores convertView, which Android's ArrayAdapter
            // reuses when given one.
            var view = (TextView)LayoutInflater.From(context).Inflate(resource, null);
            view.Text = items[position]?.ToString();
            return view;
        }
    }

    public class Toast : Java.Lang.Object
    {
        readonly string text;
        Toast(string text) { this.text = text; }
        /// <summary>
        /// The duration is ignored; showing only records an event for the next screen printout.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(text);
        public void Show() => Device.Current.Event("toast: " + text);
    }
}
