using System;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Summay description for DocumentChunk
    /// </summary>
   [global::System.Serializable]
    public class DocumentChunk
    {
        /// <summary>
        /// The class is serializable, so these public field names and types make up the stored
        /// shape. Renaming or retyping one changes how existing chunks deserialize.
        /// </summary>
        public FolderID FolderID;
        /// <summary>
        /// Source path for upload/download
        /// </summary>
        public string SourcePath;
        /// <summary>
        /// Destination path for  upload/download
        /// </summary>
        public string DestinationPath;
        /// <summary>
        /// Temporary file path used during chhunk upload
        /// </summary>
        public string TempFilePath;
        /// <summary>
        /// Docuement ID
        /// </summary>
        public DocumentID DocumentID;
        /// <summary>
        /// File ID
        /// </summary>
        public string FileID;
        /// <summary>
        /// Sart offset of chunk
        /// </summary>
        public long StartOffset;
        /// <summary>
        /// End Offset of chunk
        /// </summary>
        public long EndOffset;
        /// <summary>
        /// Source file size
        /// </summary>
        public Nullable<long> SourceFileSize;
        /// <summary>
        /// Is EOF reached
        /// </summary>
        public bool IsEOF;
        /// <summary>
        /// Byte of data
        /// </summary>
        public byte[] FileData;

        /// <summary>
        /// Chunk Index
        /// </summary>
        public int ChunkIndex;
        /// <summary>
        /// Deflaut construct initialize value.
        /// </summary>
        public DocumentChunk()
        {
            // Starts the size at zero rather than null, so a new chunk reports a known empty size.
            // Code that treats null as an unknown size must set it to null itself.
            this.SourceFileSize = 0;
        }
    }
}
