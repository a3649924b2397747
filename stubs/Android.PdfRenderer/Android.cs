// Stand-in for Mono.Android's Android.App.Application.Context, Android.Content.FileCreationMode,
// Android.OS.ParcelFileDescriptor, Java.IO.File and the designer base class: app-private files live in a
// folder under the machine's temporary directory.
namespace Java.IO
{
    public class File
    {
        public File(string path) { AbsolutePath = path; }
        public string AbsolutePath { get; }
        public bool Exists() => System.IO.File.Exists(AbsolutePath);
    }
}

namespace Android.Content
{
    public enum FileCreationMode { Private = 0, Append = 32768 }

    public class Context
    {
        private readonly string m_filesDir;

        public Context(string filesDir)
        {
            m_filesDir = filesDir;
            Directory.CreateDirectory(m_filesDir);
        }

        public Java.IO.File FilesDir => new Java.IO.File(m_filesDir);

        public Stream OpenFileOutput(string name, FileCreationMode mode)
            => new FileStream(Path.Combine(m_filesDir, name), mode == FileCreationMode.Append ? FileMode.Append : FileMode.Create, FileAccess.Write);

        public Java.IO.File GetFileStreamPath(string name) => new Java.IO.File(Path.Combine(m_filesDir, name));

        public bool DeleteFile(string name)
        {
            string path = Path.Combine(m_filesDir, name);
            if (!System.IO.File.Exists(path))
                return false;
            System.IO.File.Delete(path);
            return true;
        }
    }
}

namespace Android.App
{
    public static class Application
    {
        /// <summary>The app's context; its private files sit in a per-process folder of the temp directory.</summary>
        public static Android.Content.Context Context { get; } =
            new Android.Content.Context(Path.Combine(Path.GetTempPath(), "android-files-" + Environment.ProcessId));
    }
}

namespace Android.OS
{
    [Flags]
    public enum ParcelFileMode { ReadOnly = 0x10000000, WriteOnly = 0x20000000, ReadWrite = 0x30000000 }

    /// <summary>An open file handle; the bytes are read when it is opened, as the descriptor keeps the file alive after deletion.</summary>
    public class ParcelFileDescriptor : IDisposable
    {
        private ParcelFileDescriptor(byte[] data) { Data = data; }

        internal byte[] Data { get; private set; }

        public static ParcelFileDescriptor Open(Java.IO.File file, ParcelFileMode mode)
            => new ParcelFileDescriptor(System.IO.File.ReadAllBytes(file.AbsolutePath));

        public void Close() => Data = null;

        public void Dispose() => Close();
    }
}

namespace _Microsoft.Android.Resource.Designer
{
    /// <summary>Stand-in for the Android resource designer base class (no Android resources here).</summary>
    public class Resource
    {
    }
}
