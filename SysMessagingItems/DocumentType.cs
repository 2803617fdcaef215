namespace TORTEZA.SysMessagingItems
{
    /// <summary>Kind of a document item.</summary>
    public enum DocumentType
    {
        Document,
        Image
    }

    /// <summary>Kind of file whose metadata a MetaDataProperties holds.</summary>
    public enum FileType
    {
        /// <summary>
        /// Other is 0, so an unset FileType reads as Other.
        /// </summary>
        Other,
        PDF,
        Office,
        Image
    }
}
