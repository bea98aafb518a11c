// Stand-in for the outside ZipStorer library, which the P3 export (src/Interrogation.cs) calls
// and which no package registry serves. Only the members that the export calls are here; the
// archive itself is written by the framework's System.IO.Compression.ZipArchive.
using System.Text;

namespace System.IO.Compression
{
    public class ZipStorer
    {
        public enum Compression { Store, Deflate }

        /// <summary>
        /// Entry names in UTF-8; ZipArchive always writes them so when they need it.
        /// </summary>
        public bool EncodeUTF8;

        private ZipArchive Archive;

        private ZipStorer(string APath, string AComment)
        {
            Archive = new ZipArchive(new FileStream(APath, FileMode.Create, FileAccess.ReadWrite), ZipArchiveMode.Create, false, Encoding.UTF8);
        }

        /// <summary>
        /// Creates a new archive at the path, replacing any file there. ZipArchive writes no
        /// archive comment, so the comment is not kept.
        /// </summary>
        public static ZipStorer Create(string APath, string AComment)
        {
            return new ZipStorer(APath, AComment);
        }

        public void AddFile(Compression AMethod, string APathName, string AFileNameInZip, string AComment)
        {
            ZipArchiveEntry AEntry = Archive.CreateEntry(AFileNameInZip, AMethod == Compression.Deflate ? CompressionLevel.Optimal : CompressionLevel.NoCompression);
            AEntry.LastWriteTime = File.GetLastWriteTime(APathName);
            using (Stream AInput = File.OpenRead(APathName))
            using (Stream AOutput = AEntry.Open())
            {
                AInput.CopyTo(AOutput);
            }
        }

        public void Close()
        {
            Archive.Dispose();
        }
    }
}
