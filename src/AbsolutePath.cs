using System.IO;

namespace XHelper
{
    /// <summary>
    /// A relative path is resolved against the current directory, so a bare file name has a folder.
    /// </summary>
    public class AbsolutePath
    {
        public AbsolutePath(string path)
        {
            Value = Path.GetFullPath(path);
        }

        public string Value { get; }

        public AbsolutePath FileToDirectoryPath => new AbsolutePath(Path.GetDirectoryName(Value));
    }
}
