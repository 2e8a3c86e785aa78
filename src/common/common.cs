/*
 * Resolves and creates app folders on Android shared storage, copies a bundled asset into that
 * folder when it is not already there, and hands a stored file to the Android print framework. The
 * path helpers create the last folder if it is absent and return the path with a trailing
 * separator, so GetFilePath can append a file name for WriteFileToStorageasync.
 * Check_Dir_Path_AdsAsync awaits a DBfirebase load and then picks a folder by Android version.
 * PrintPDFAdapter reports one document of unknown page count and streams the file bytes to the
 * print destination.
 */
using Android.Content;
using Android.Print;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using System;
namespace halatkalemat.common
{
    public class common
    {
        [Obsolete]
        public static string Get_App_Path(Context context)
        {
            // The folder sits under Documents on shared external storage, with its name taken from
            // the app_name_folder string resource.
            var App_Path = new Java.IO.File(Android.OS.Environment.ExternalStorageDirectory + Java.IO.File.Separator +
            "Documents" + Java.IO.File.Separator + context.GetString(Resource.String.app_name_folder) + Java.IO.File.Separator);

            // Mkdir creates only the last folder, so nothing is made if Documents is absent. Any
            // exception from it is ignored, and the path is returned anyway.
            if (!App_Path.Exists())

            {
                try
                {
                    App_Path.Mkdir();
                }
                catch
                {
                }
            }
            // java.io.File drops a trailing separator from its path, so one is added back. For
            // example, if app_name_folder were X, the result would be .../Documents/X/.
            return App_Path.Path + Java.IO.File.Separator;
        }
        [Obsolete]
        public static string Get_App_Path_backup(Context context)
        {
            // Because Mkdir makes only one level, this backup folder is created only once the app
            // folder exists, for example after Get_App_Path has run.
            var App_Path = new Java.IO.File(Android.OS.Environment.ExternalStorageDirectory + Java.IO.File.Separator +
            "Documents" + Java.IO.File.Separator + context.GetString(Resource.String.app_name_folder) + Java.IO.File.Separator + "backup" + Java.IO.File.Separator);

            if (!App_Path.Exists())

            {
                try
                {
                    App_Path.Mkdir();
                }
                catch
                {
                }
            }
            return App_Path.Path + Java.IO.File.Separator;
        }

        [Obsolete]
        public static string Get_App_Path_old_dbk(Context context)
        {
            // This folder sits directly under the storage root rather than under Documents, and
            // Mkdir here has no try around it, so an exception reaches the caller.
            var App_Path = new Java.IO.File(Android.OS.Environment.ExternalStorageDirectory + Java.IO.File.Separator +
            context.GetString(Resource.String.app_name_folder) + Java.IO.File.Separator + "olddbk" + Java.IO.File.Separator);

            if (!App_Path.Exists())

                App_Path.Mkdir();
            return App_Path.Path + Java.IO.File.Separator;
        }
        public static string  Get_personal_path(Context context) {
            // Path.Combine with one argument returns it unchanged, so the result is the
            // MyDocuments folder plus a separator.
            string AppPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments)+ Java.IO.File.Separator);

           
            return AppPath;

        }
        //write database and others file
        [Obsolete]
        public static void WriteFileToStorageasync(Context context, string fileName)
        {
            // This runs synchronously. The asset named fileName is copied only when no file exists
            // at GetFilePath, so an existing copy is never overwritten, and GetFilePath also
            // creates the app folder when it is absent.
            var assetManager = context.Assets;
            //creat file if not exixist
            if (new Java.IO.File(GetFilePath(context, fileName)).Exists() == false)
                try
                {
                    using var inStream = assetManager.Open(fileName);
                    // Both streams are closed when the copy ends; the copy is written in 8192 byte
                    // chunks until Read returns 0.
                    var OutFile = new Java.IO.FileOutputStream(GetFilePath(context, fileName));
                    var bytes = new byte[8192];
                    int length;
                    try
                    {
                        while ((length = inStream.Read(bytes, 0, bytes.Length)) > 0)
                        {
                            OutFile.Write(bytes, 0, length);
                        }
                    }
                    finally { OutFile.Close(); }
                }
                catch
                {
                    // A copy that failed part way is removed, so the next call copies it again.
                    new Java.IO.File(GetFilePath(context, fileName)).Delete();
                }
        }
        //path for data storage
        [Obsolete]
        public static string GetFilePath(Context context, string fileName)
        {
            // For example, fileName "a.db3" gives Get_App_Path's folder followed directly by
            // a.db3, since that path already ends in a separator.
            var App_Path = Get_App_Path(context);
            return App_Path + fileName;
        }

        [Obsolete]
        public static async Task Check_Dir_Path_AdsAsync(Context context)
        {
            
                // Every failure in this method, including one from the DBfirebase load, is caught
                // here, so the returned task completes without error.
                try
                {
                    var dbfb = new DBfirebase();

                    await dbfb.LoaddataDevice_dt();

                    var App_Path = new Java.IO.File(Android.OS.Environment.ExternalStorageDirectory  + Java.IO.File.Separator +
            context.GetString(Resource.String.app_name) + Java.IO.File.Separator);
                    // SdkInt decides the folder. Below R it is the storage root plus the app_name
                    // resource, which is not the app_name_folder resource that Get_App_Path uses.
                    var sdk = Android.OS.Build.VERSION.SdkInt;
                    // From Android 11 the folder is placed under the public Documents directory.
                    if (sdk < Android.OS.BuildVersionCodes.R)  //devices before android11
                    {
                        App_Path = new Java.IO.File(Android.OS.Environment.ExternalStorageDirectory + Java.IO.File.Separator +
    context.GetString(Resource.String.app_name) + Java.IO.File.Separator);

                        if (App_Path.Exists())
                        {
                        }
                    }
                    else
                    {//devices after android 11


                        try
                        {
                            

                            if (sdk >= Android.OS.BuildVersionCodes.R)
                            {
                                App_Path = new Java.IO.File(Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDocuments)+ "/"+context.GetString(Resource.String.app_name)
                                   );

                            }
                            else
                            {
                                App_Path = new Java.IO.File(Android.OS.Environment.ExternalStorageDirectory + "/" + context.GetString(Resource.String.app_name)
                                    );

                            }
                            App_Path.Exists();
                        }
                        catch
                        {
                        }
                    }
                    App_Path.Exists();
                }
                catch
                {
                }


        }
    }

    /// <summary>
    /// Streams an existing file at path to the print framework as a document, without any page
    /// layout of its own.
    /// </summary>
    class PrintPDFAdapter : PrintDocumentAdapter
    {
        Context context;
        string path;

        public PrintPDFAdapter(Context context, string path)
        {
            this.context = context;
            this.path = path;
        }
        public override void OnLayout(PrintAttributes oldAttributes, PrintAttributes newAttributes, Android.OS.CancellationSignal cancellationSignal, LayoutResultCallback callback, Android.OS.Bundle extras)
        {
            // A cancel is reported to the callback before any document info is built.
            if (cancellationSignal.IsCanceled)
            {
                callback.OnLayoutCancelled();
                return;
            }
            // The job is named after MainActivity.fileName and reports an unknown page count,
            // since the file is passed through without being read.
            PrintDocumentInfo.Builder builder = new PrintDocumentInfo.Builder(MainActivity.fileName);
            builder.SetContentType(PrintContentType.Document);
            builder.SetPageCount(PrintDocumentInfo.PageCountUnknown);
            // The second argument tells the framework whether the layout changed, and it is true
            // whenever the new attributes differ from the old ones.
            callback.OnLayoutFinished(builder.Build(), !newAttributes.Equals(oldAttributes));

        }

        public override void OnWrite(PageRange[] pages, Android.OS.ParcelFileDescriptor destination, Android.OS.CancellationSignal cancellationSignal, WriteResultCallback callback)
        {
            Java.IO.InputStream input = null;
            Java.IO.OutputStream output = null;

            try
            {
                Java.IO.File file = new Java.IO.File(path);
                input = new Java.IO.FileInputStream(file);
                output = new Java.IO.FileOutputStream(destination.FileDescriptor);

                byte[] buf = new byte[8192];
                int bytesRead;
                // Java's Read returns -1 at the end of the stream, so the loop stops on -1 as well
                // as 0. Cancellation is checked before each chunk is written, and a cancel partway
                // through returns without a finished call.
                while ((bytesRead = input.Read(buf)) > 0)
                {
                    if (cancellationSignal.IsCanceled)
                    {
                        callback.OnWriteCancelled();
                        return;
                    }
                    output.Write(buf, 0, bytesRead);
                }
                // A cancel that arrives after the last chunk is still reported as cancelled.
                // Otherwise all pages are reported as written.
                if (cancellationSignal.IsCanceled)
                {
                    callback.OnWriteCancelled();
                }
                else
                {
                    callback.OnWriteFinished(new PageRange[] { PageRange.AllPages });
                }

            }
            catch (System.Exception e)
            {
                // Any failure, such as no file at path, is passed on through its message.
                callback.OnWriteFailed(e.Message);
                return;
            }

            finally
            {
                // Errors while closing either stream are ignored, so they cannot replace the
                // result already sent to the callback.
                try
                {
                    input.Close();
                    output.Close();
                }
                catch
                {
                }
            }

        }
    }
   



}
