// Stand-in for Mono.Android's printing API (Android.Print): what a print document adapter is handed.
namespace Android.Print
{
    public class PrintAttributes : Java.Lang.Object { }

    public enum PrintContentType { Document = 0, Photo = 1 }

    public class PageRange : Java.Lang.Object
    {
        public PageRange(int start, int end) { Start = start; End = end; }
        public int Start { get; }
        public int End { get; }
        public static readonly PageRange AllPages = new PageRange(0, int.MaxValue);
    }

    public class PrintDocumentInfo : Java.Lang.Object
    {
        public const int PageCountUnknown = -1;
        PrintDocumentInfo() { }
        public string Name { get; private set; }
        public PrintContentType ContentType { get; private set; }
        public int PageCount { get; private set; }

        public class Builder : Java.Lang.Object
        {
            readonly PrintDocumentInfo info = new PrintDocumentInfo();
            public Builder(string name) { info.Name = name; }
            public Builder SetContentType(PrintContentType type) { info.ContentType = type; return this; }
            public Builder SetPageCount(int pageCount) { info.PageCount = pageCount; return this; }
            public PrintDocumentInfo Build() => info;
        }
    }

    public abstract class PrintDocumentAdapter : Java.Lang.Object
    {
        public abstract void OnLayout(PrintAttributes oldAttributes, PrintAttributes newAttributes, Android.OS.CancellationSignal cancellationSignal, LayoutResultCallback callback, Android.OS.Bundle extras);
        public abstract void OnWrite(PageRange[] pages, Android.OS.ParcelFileDescriptor destination, Android.OS.CancellationSignal cancellationSignal, WriteResultCallback callback);

        /// <summary>
        /// These callbacks do nothing here, whereas Android's hand the layout or write result on to
        /// the print framework.
        /// </summary>
        public abstract class LayoutResultCallback : Java.Lang.Object
        {
            public virtual void OnLayoutFinished(PrintDocumentInfo info, bool changed) { }
            public virtual void OnLayoutCancelled() { }
        }

        public abstract class WriteResultCallback : Java.Lang.Object
        {
            public virtual void OnWriteFinished(PageRange[] pages) { }
            public virtual void OnWriteFailed(string error) { }
            public virtual void OnWriteCancelled() { }
        }
    }
}
