// Stand-in for Mono.Android's java.io: File over System.IO and Java streams wrapping .NET streams (stream
// arguments are System.IO.Stream, as in Xamarin).
using System;
using System.IO;
using System.Linq;

namespace Java.IO
{
    public class IOException : Java.Lang.Exception
    {
        public IOException() { }
        public IOException(string message) : base(message) { }
    }

    public class FileNotFoundException : IOException
    {
        public FileNotFoundException(string message) : base(message) { }
    }

    public interface ISerializable : Android.Runtime.IJavaObject { }

    public class File : Java.Lang.Object
    {
        public File(string pathname) => Path = pathname;
        public File(string parent, string child) => Path = System.IO.Path.Combine(parent, child);
        public File(File parent, string child) : this(parent.Path, child) { }

        public string Path { get; }
        public string AbsolutePath => System.IO.Path.GetFullPath(Path);
        public string Name => System.IO.Path.GetFileName(Path.TrimEnd('/'));
        /// <summary>
        /// Java gives null for a relative path with no folder part, such as "a.txt", but this gives
        /// the current directory, because it works from the absolute path.
        /// </summary>
        public string Parent => System.IO.Path.GetDirectoryName(AbsolutePath.TrimEnd('/'));
        public File ParentFile => Parent == null ? null : new File(Parent);
        public bool IsDirectory => Directory.Exists(Path);
        public bool IsFile => System.IO.File.Exists(Path);

        public bool Exists() => IsFile || IsDirectory;
        public long Length() => IsFile ? new FileInfo(Path).Length : 0;

        public bool Mkdir()
        {
            if (Exists() || !Directory.Exists(Parent))
                return false;
            Directory.CreateDirectory(Path);
            return true;
        }

        public bool Mkdirs()
        {
            if (Exists())
                return false;
            Directory.CreateDirectory(Path);
            return true;
        }

        public bool CreateNewFile()
        {
            if (Exists())
                return false;
            if (!Directory.Exists(Parent))
                throw new IOException("No such file or directory");
            using (System.IO.File.Create(Path)) { }
            return true;
        }

        public bool Delete()
        {
            if (IsFile)
                System.IO.File.Delete(Path);
            else if (IsDirectory && !Directory.EnumerateFileSystemEntries(Path).Any())
                Directory.Delete(Path);
            else
                return false;
            return true;
        }

        public override string ToString() => Path;
    }

    public abstract class InputStream : Java.Lang.Object, IDisposable
    {
        protected InputStream(Stream stream) => Stream = stream;

        protected Stream Stream { get; }

        public virtual int Read(byte[] b, int off, int len)
        {
            if (len == 0)
                return 0;
            int n = Stream.Read(b, off, len);
            return n == 0 ? -1 : n;
        }

        public int Read(byte[] b) => Read(b, 0, b.Length);

        public int Read()
        {
            int b = Stream.ReadByte();
            return b;
        }

        public virtual int Available() => Stream.CanSeek ? (int)Math.Min(int.MaxValue, Stream.Length - Stream.Position) : 0;
        public virtual void Close() => Stream.Dispose();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
        }
    }

    public abstract class OutputStream : Java.Lang.Object, IDisposable
    {
        protected OutputStream(Stream stream) => Stream = stream;

        protected Stream Stream { get; }

        public virtual void Write(byte[] b, int off, int len) => Stream.Write(b, off, len);
        public void Write(byte[] b) => Write(b, 0, b.Length);
        public void Write(int b) => Stream.WriteByte((byte)b);
        public virtual void Flush() => Stream.Flush();
        public virtual void Close() => Stream.Dispose();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
        }
    }

    public class FileInputStream : InputStream
    {
        public FileInputStream(File file) : base(Open(file.Path)) { }
        public FileInputStream(string name) : base(Open(name)) { }

        static Stream Open(string path) => System.IO.File.Exists(path) ? System.IO.File.OpenRead(path) : throw new FileNotFoundException(path + ": open failed: ENOENT (No such file or directory)");
    }

    public class BufferedInputStream : InputStream
    {
        public BufferedInputStream(Stream @in) : base(@in) { }
        public BufferedInputStream(Stream @in, int size) : base(@in)
        {
            if (size <= 0)
                throw new Java.Lang.IllegalArgumentException("Buffer size <= 0");
        }
    }

    public class FileOutputStream : OutputStream
    {
        public FileOutputStream(string name) : this(name, false) { }
        /// <summary>
        /// A missing folder or refused access throws the .NET exception here, where Java's
        /// FileOutputStream throws FileNotFoundException.
        /// </summary>
        public FileOutputStream(string name, bool append) : base(new FileStream(name, append ? FileMode.Append : FileMode.Create, FileAccess.Write)) { }
        public FileOutputStream(File file) : this(file.Path, false) { }
        public FileOutputStream(File file, bool append) : this(file.Path, append) { }
    }

    public class DataOutputStream : OutputStream
    {
        public DataOutputStream(Stream @out) : base(@out) { }

        public void WriteBytes(string s)
        {
            foreach (var c in s)
                Stream.WriteByte((byte)c);
        }
    }
}
