namespace MvvmCrossLib.IO
{
    /// <summary>
    /// Files in the app's local and cache folders.
    /// </summary>
    public interface IFileManager
    {
        void AppendTextToFile(string filename, string text);
        byte[] GetBytesFromPath(string path);
        string GetCacheFilePath(string filename);
        bool IsExistsFileFromName(string fileName);
    }
}
