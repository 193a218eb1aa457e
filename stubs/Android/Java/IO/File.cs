// Stand-in of java.io.File: a path on the host's file system.
namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string path) => Path = path;

        public File(File parent, string child) => Path = System.IO.Path.Combine(parent.Path, child);

        public string Path { get; }

        public string AbsolutePath => System.IO.Path.GetFullPath(Path);

        public string Name => System.IO.Path.GetFileName(Path);

        public bool Exists() => System.IO.File.Exists(Path) || System.IO.Directory.Exists(Path);

        public override string ToString() => Path;
    }
}
