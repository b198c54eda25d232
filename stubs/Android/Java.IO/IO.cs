// Stand-in for Java.IO: files (with Java's joining of parent and child) and streams over
// System.IO; failures surface as Java.IO.IOException, as in Java.
using System;

namespace Java.IO
{
    public class IOException : Java.Lang.Throwable
    {
        public IOException(string message, System.Exception inner = null) : base(message, inner) { }
    }

    public class FileDescriptor : Java.Lang.Object
    {
        internal FileDescriptor(string path) { Path = path; }
        internal string Path { get; }
    }

    public class File : Java.Lang.Object
    {
        public File(string pathname) { Path = Normalize(pathname); }
        /// <summary>Java joins with one separator, whether or not the child starts with one.</summary>
        public File(string parent, string child) { Path = Normalize(parent + "/" + child); }
        /// <summary>
        /// A null parent throws a NullReferenceException in this stub, unlike Java, which then
        /// takes the child alone as the path.
        /// </summary>
        public File(File parent, string child) : this(parent.Path, child) { }

        public string Path { get; }
        public string AbsolutePath => System.IO.Path.GetFullPath(Path);

        public virtual bool Exists() => System.IO.File.Exists(Path) || System.IO.Directory.Exists(Path);

        public virtual bool Mkdir()
        {
            if (Exists() || !System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(AbsolutePath))) return false;
            System.IO.Directory.CreateDirectory(Path);
            return true;
        }

        public virtual bool Mkdirs()
        {
            if (Exists()) return false;
            try { System.IO.Directory.CreateDirectory(Path); return true; }
            catch (System.IO.IOException) { return false; }
        }

        public virtual bool CreateNewFile()
        {
            if (Exists()) return false;
            try { using (new System.IO.FileStream(Path, System.IO.FileMode.CreateNew)) { } return true; }
            catch (System.Exception ex) when (ex is System.IO.IOException || ex is UnauthorizedAccessException) { throw new IOException(ex.Message, ex); }
        }

        public virtual bool Delete()
        {
            if (System.IO.File.Exists(Path)) { System.IO.File.Delete(Path); return true; }
            // A directory that still holds entries makes Directory.Delete throw an IOException
            // here, whereas Java's delete returns false.
            if (System.IO.Directory.Exists(Path)) { System.IO.Directory.Delete(Path); return true; }
            return false;
        }

        public override string ToString() => Path;

        static string Normalize(string path)
        {
            while (path.Contains("//")) path = path.Replace("//", "/");
            return path.Length > 1 ? path.TrimEnd('/') : path;
        }
    }

    public class InputStream : Java.Lang.Object
    {
        protected readonly System.IO.Stream Inner;
        protected InputStream(System.IO.Stream inner) { Inner = inner; }

        /// <summary>Bytes read, or -1 at the end of the stream.</summary>
        public virtual int Read(byte[] b)
        {
            if (b.Length == 0) return 0;
            try
            {
                var count = Inner.Read(b, 0, b.Length);
                return count == 0 ? -1 : count;
            }
            catch (System.Exception ex) when (ex is System.IO.IOException || ex is System.Net.Http.HttpRequestException) { throw new IOException(ex.Message, ex); }
        }

        public virtual void Close() => Inner.Dispose();
    }

    public class ByteArrayInputStream : InputStream
    {
        public ByteArrayInputStream(byte[] buf) : base(new System.IO.MemoryStream(buf)) { }
    }

    public class BufferedInputStream : InputStream
    {
        public BufferedInputStream(System.IO.Stream @in) : base(new System.IO.BufferedStream(@in)) { }
    }

    public class FileInputStream : InputStream
    {
        /// <summary>
        /// A missing or unreadable file throws the base Java.IO.IOException here, where Java throws
        /// FileNotFoundException.
        /// </summary>
        public FileInputStream(File file) : base(Open(() => System.IO.File.OpenRead(file.Path))) { FD = new FileDescriptor(file.Path); }
        public FileDescriptor FD { get; }

        internal static System.IO.Stream Open(Func<System.IO.Stream> open)
        {
            try { return open(); }
            catch (System.Exception ex) when (ex is System.IO.IOException || ex is UnauthorizedAccessException) { throw new IOException(ex.Message, ex); }
        }
    }

    public class OutputStream : Java.Lang.Object
    {
        protected readonly System.IO.Stream Inner;
        protected OutputStream(System.IO.Stream inner) { Inner = inner; }

        public virtual void Write(byte[] buffer, int offset, int count)
        {
            try { Inner.Write(buffer, offset, count); }
            catch (System.IO.IOException ex) { throw new IOException(ex.Message, ex); }
        }

        public virtual void Flush() => Inner.Flush();
        public virtual void Close() => Inner.Dispose();
    }

    public class FileOutputStream : OutputStream
    {
        /// <summary>
        /// A path that cannot be created throws the base Java.IO.IOException here, where Java
        /// throws FileNotFoundException.
        /// </summary>
        public FileOutputStream(File file) : base(FileInputStream.Open(() => System.IO.File.Create(file.Path))) { }
    }
}
