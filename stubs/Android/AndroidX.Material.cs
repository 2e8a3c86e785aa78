// Stand-in for AndroidX (AppCompat's AlertDialog, ConstraintLayout) and Material's FloatingActionButton.
using Android.Content;
using Android.Views;
using ConsoleDevice;

namespace AndroidX.AppCompat.App
{
    /// <summary>A shown dialog is the device's top window until it is dismissed.</summary>
    public class AlertDialog : Java.Lang.Object
    {
        readonly View view;
        AlertDialog(View view) { this.view = view; }
        public void Show() => Device.Current.Dialogs.Add(view);
        public void Dismiss() => Device.Current.Dialogs.Remove(view);

        public class Builder : Java.Lang.Object
        {
            View view;
            /// <summary>
            /// The context is ignored here; AppCompat's builder uses it for the dialog's theme.
            /// </summary>
            public Builder(Context context) { }
            public Builder SetView(View view) { this.view = view; return this; }
            public AlertDialog Create() => new AlertDialog(view);
        }
    }
}

namespace AndroidX.ConstraintLayout.Widget
{
    public class ConstraintLayout : ViewGroup
    {
        public ConstraintLayout(Context context) : base(context) { }
        public new class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }
}

namespace Google.Android.Material.FloatingActionButton
{
    public class FloatingActionButton : global::Android.Widget.ImageView
    {
        public FloatingActionButton(Context context) : base(context) { }
    }
}
