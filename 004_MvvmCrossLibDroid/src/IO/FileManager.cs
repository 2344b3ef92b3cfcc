/*
 * Saves, appends, reads, lists and deletes app files on Android, mostly inside the app-specific
 * external files directory. Members taking a bare file name build the full path through
 * GetPathFileFromName, which also creates that directory if it is missing. Members taking a path
 * use it as given, and GetLocalFilePath alone uses the personal folder instead. The save and
 * append methods log and swallow write failures, so callers get no error from them.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Android.Graphics;
using Android.OS;
using MvvmCross;
using MvvmCrossLib.Helper.Logs;
using MvvmCrossLib.IO;

namespace MvvmCrossLib.Droid.IO
{
    public class FileManager : IFileManager
    {
        /// <summary>
        /// Overwrites any existing file and returns the target path even when the write threw and
        /// was only logged, so the returned path does not prove the file was written.
        /// </summary>
        public string SaveFile(string filename, byte[] bytes)
        {
            var pathToNewFile = GetPathFileFromName(filename);
            try
            {
                File.WriteAllBytes(pathToNewFile, bytes);
            }
            catch (Exception e)
            {
                Logs.LogEx(e, "FileManager SaveFile is failed");
            }
            return pathToNewFile;
        }

        /// <summary>
        /// GetExternalFilesDir(null) gives the app's own external files directory. It is created
        /// here when missing so that later writes into it do not fail for lack of a folder.
        /// </summary>
        private static string GetPathOfFilesDir()
        {
            var androidProfileDir = Android.App.Application.Context.GetExternalFilesDir(null);
 
            if (!androidProfileDir.Exists()) {
                androidProfileDir.Mkdir ();
            }

            return androidProfileDir.AbsolutePath;
        }

        public string GetPathFileFromName(string filename)
        {
            var pathToFile = GetPathOfFilesDir();
            return System.IO.Path.Combine(pathToFile, filename);
        }

        /// <summary>
        /// Decodes any image format Android can read and re-encodes it as PNG before writing. PNG
        /// is lossless, so the quality of 100 has no effect. Decoding and compressing sit outside
        /// the try, so their failures reach the caller instead of being logged.
        /// </summary>
        public string SaveFilePng(string filename, byte[] bytes)
        {
            Bitmap bitmap = BitmapFactory.DecodeByteArray(bytes, 0, bytes.Length);
            var compressed = new byte[1] { 0 };
            using (MemoryStream memoryStream = new MemoryStream()) {
                bitmap.Compress (Bitmap.CompressFormat.Png, 100, memoryStream);
                compressed = memoryStream.ToArray ();
            }
            var pathToNewFile = GetPathFileFromName(filename);
            try
            {
                File.WriteAllBytes(pathToNewFile, compressed);
            }
            catch (Exception e)
            {
                Logs.LogEx(e, "FileManager SaveFile is failed");
            }
            return pathToNewFile;
        }

        public byte[] GetBytesFromPath(string path)
        {
            return File.ReadAllBytes(path);
        }

        /// <summary>
        /// java.io.File.length gives 0 rather than throwing for a path that does not exist.
        /// </summary>
        public long GetSizeFile(string path)
        {
            var file = new Java.IO.File(path);
            return file.Length();
        }

        public void AppendTextToFile(string filename, string text)
        {
            var pathToFile = GetPathFileFromName(filename);
            try
            {
                using (StreamWriter outputFile = File.AppendText(pathToFile))
                {
                    outputFile.Write(text);
                    outputFile.Flush();
                }
            }
            catch (Exception e)
            {
                Logs.LogEx(e, "FileManager AppendTextToFile is failed");
            }
        }

        /// <summary>
        /// There is no try here, unlike the save methods: File.Delete does nothing for an absent
        /// file, but other I/O errors reach the caller.
        /// </summary>
        public void DeleteFile(string filename)
        {
            var pathToFile = GetPathFileFromName(filename);
            File.Delete(pathToFile);
        }

        public string GetLocalFilePath(string filename)
        {
            string docFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            return System.IO.Path.Combine(docFolder, filename);
        }
        
        /// <summary>
        /// Gives the same path as GetPathFileFromName, which is in the external files directory
        /// rather than Android's cache directory.
        /// </summary>
        public string GetCacheFilePath(string filename)
        {
            return GetPathFileFromName(filename);
        }

        public bool IsExistsFileFromName(string fileName)
        {
            var pathToFile = GetPathFileFromName(fileName);
            return File.Exists(pathToFile);
        }

        public bool IsExistsFileFromPath(string path)
        {
            return File.Exists(path);
        }

        public Stream OpenStreamForReadByPath(string filePath)
        {
            return File.OpenRead(filePath);
        }

        public string GetVideoFileExtension()
        {
            return "mp4";
        }

        public Task<bool> ExportToAlbums(string pathFile)
        {
            //Временно не работает, не нужно для TicToc
            return Task.FromResult(false);
        }

        public Task<string> ImportFromAlbums(string fileName)
        {
            //Временно не работает, не нужно для TicToc
            return Task.FromResult("");
        }

        /// <summary>
        /// Counts the free bytes on the volume that holds the external files directory as block
        /// size times available blocks. For example, 4096 × 250000 gives 1,024,000,000 bytes.
        /// </summary>
        public ulong GetFreeDiskSpace()
        {
            var androidProfileDir = Android.App.Application.Context.GetExternalFilesDir(null);
            using (StatFs stat = new StatFs(androidProfileDir.AbsolutePath))
            {
                long bytesAvailable = stat.BlockSizeLong * stat.AvailableBlocksLong;
                return (ulong)bytesAvailable;
            }
        }
        
        public string[] GetListOfFilesInCacheDir()
        {
            var pathToFile = GetPathOfFilesDir();
            return Directory.GetFiles(pathToFile);
        }
    }
}
