// Stand-in for Mono.Android's Java bindings (Java.Lang, Java.IO): files and streams over the
// machine's own file system.
using System.IO;
using System.Text.RegularExpressions;

namespace Java.Lang
{
    public class Object : System.IDisposable
    {
        public virtual void Dispose() { }
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public static readonly string Separator = "/";
        /// <summary>As java.io.File does, repeated and trailing separators are dropped.</summary>
        public File(string pathname)
        {
            Path = Regex.Replace(pathname, "/+", "/");
            if (Path.Length > 1) Path = Path.TrimEnd('/');
        }
        public string Path { get; }
        public bool Exists() => System.IO.File.Exists(Path) || Directory.Exists(Path);
        /// <summary>Creates only the last folder: false where the parent is missing.</summary>
        public bool Mkdir()
        {
            if (Exists() || !Directory.Exists(System.IO.Path.GetDirectoryName(Path))) return false;
            Directory.CreateDirectory(Path);
            return true;
        }
        public bool Delete()
        {
            if (!System.IO.File.Exists(Path)) return false;
            System.IO.File.Delete(Path);
            return true;
        }
        public override string ToString() => Path;
    }

    public class FileDescriptor : Java.Lang.Object
    {
        internal readonly string path;
        internal FileDescriptor(string path) { this.path = path; }
    }

    public class InputStream : Java.Lang.Object
    {
        internal Stream stream;
        /// <summary>-1 at the end, as in Java.</summary>
        public int Read(byte[] b)
        {
            int n = stream.Read(b, 0, b.Length);
            return n == 0 ? -1 : n;
        }
        public void Close() => stream.Dispose();
    }

    public class FileInputStream : InputStream
    {
        public FileInputStream(File file) { stream = System.IO.File.OpenRead(file.Path); }
    }

    public class OutputStream : Java.Lang.Object
    {
        internal Stream stream;
        public void Write(byte[] b, int off, int len) => stream.Write(b, off, len);
        public void Close() => stream.Dispose();
    }

    /// <summary>Unbuffered, as in Java: each Write reaches the file.</summary>
    public class FileOutputStream : OutputStream
    {
        public FileOutputStream(string name) { stream = new FileStream(name, FileMode.Create, FileAccess.Write, FileShare.ReadWrite, 0); }
        public FileOutputStream(FileDescriptor fdObj) : this(fdObj.path) { }
    }
}
