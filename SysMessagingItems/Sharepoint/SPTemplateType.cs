using System;

namespace TORTEZA.SysMessagingItems.Sharepoint
{
    /// <summary>
    /// Template of a SharePoint list, library or item. The first values are SharePoint's own
    /// List.BaseTemplate numbers (the scanner casts BaseTemplate to this type); the writer's names for
    /// the same kinds are aliases of them, so that what the scanner tags is routed by the writer.
    /// The remaining values are the product's own kinds.
    /// </summary>
    [Serializable]
    public enum SPTemplateType
    {
        /// <summary>
        /// A BaseTemplate number not listed here casts to an unnamed value, not to Unknown.
        /// </summary>
        Unknown = 0,

        #region SharePoint BaseTemplate values
        GenericList = 100,
        DocumentLibrary = 101,
        SitePageLibrary = 119,
        #endregion

        #region Writer names of the same kinds
        /// <summary>
        /// Each alias equals its base value, so StandardList == GenericList is true and a switch
        /// may list only one of them.
        /// </summary>
        StandardList = GenericList,
        ListGeneric = GenericList,
        Document = DocumentLibrary,
        FileDocument = DocumentLibrary,
        #endregion

        #region Product kinds
        NewDocumentLibraryTemplate = 1001,
        WebTemplate = 1002,
        SPFile = 1003,
        DocVersion = 1004,
        DocLibrary = 1005,
        DocumentChunk = 1006,
        ListDataDocument = 1007
        #endregion
    }
}
