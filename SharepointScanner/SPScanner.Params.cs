using System;
using System.Globalization;
using ISPReader;
using TORTEZA.MailExaminerCommon;
using TORTEZA.SysMessagingItems.Sharepoint;

namespace TORTEZA.SharepointScanner
{
    public partial class SPScanner
    {
        #region Parameters

        private Guid m_ReaderGuid = Guid.NewGuid();
        private bool m_IsParamsRead;

        /// <summary>
        /// Copies the download parameters into COMMON and the site walker and subscribes the site walker's events.
        /// The demo counters start again only for a new scanner (Resume keeps counting).
        /// </summary>
        private void ReadParams(ref SPWebSite p_objsite, SPDownloadParam p_DownParams)
        {
            try
            {
                // The demo counters are reset only on the first call for this scanner instance.
                // Later calls, as from Resume, keep counting, so a resume cannot restart below the
                // limit.
                if (!m_IsParamsRead)
                {
                    COMMON.IsDemoDocExceed = false;
                    COMMON.IsDemoListExceed = false;
                    COMMON.DocFileSize = 0;
                    COMMON.ListItemCount = 0;
                    m_IsParamsRead = true;
                }

                COMMON.ScanType = p_DownParams.ScanType;
                COMMON.ScanMode = p_DownParams.ScanMode;
                COMMON.DateFilterType = (FilterDateType)p_DownParams.DateFilterType;
                COMMON.IsVersioning = p_DownParams.ReadVersions;
                COMMON.IsPermissions = p_DownParams.ReadPermissions;
                COMMON.IsIncremental = p_DownParams.IncrementalReading;
                COMMON.IsIncludeList = p_DownParams.IsIncludeFolders;

                // If either date is given, a missing To date becomes MaxValue and the range is
                // open-ended. With neither given, both stay MinValue, which IsValidDate reads as
                // no filter.
                bool l_isDateFilter = !string.IsNullOrEmpty(p_DownParams.FromFilterDate) || !string.IsNullOrEmpty(p_DownParams.ToFilterDate);
                // An unparsable date is treated like a missing one.
                COMMON.FromDate = ReadFilterDate(p_DownParams.FromFilterDate, DateTime.MinValue);
                COMMON.ToDate = ReadFilterDate(p_DownParams.ToFilterDate, l_isDateFilter ? DateTime.MaxValue : DateTime.MinValue);

                // Trailing slashes are removed from the site URL.
                p_objsite.m_SiteUrl = m_SiteUrl.TrimEnd('/');
                p_objsite.m_ReaderID = m_ReaderGuid;
                p_objsite.m_FromDate = COMMON.FromDate;
                p_objsite.m_ToDate = COMMON.ToDate;
                // An empty include list becomes null.
                p_objsite.m_IncludeFileType = (p_DownParams.IncludeFileIdList == null || p_DownParams.IncludeFileIdList.Count == 0) ? null : p_DownParams.IncludeFileIdList;
                p_objsite.m_IncludeItemList = p_DownParams.SelectedFoldersCollection;
                p_objsite.m_IsIncludeLists = p_DownParams.IsIncludeFolders;
                p_objsite.m_IsAllItemSelected = p_DownParams.IsAllItemSelected;
                p_objsite.m_VersionNumbers = p_DownParams.VersionNumbers;
                p_objsite.m_ReadSubSites = p_DownParams.ReadSubSites;
                p_objsite.m_ReadDocuments = p_DownParams.ReadDocLib;
                p_objsite.m_ReadLists = p_DownParams.ReadList;
                p_objsite.m_ReadSitePages = p_DownParams.ReadWebPages;

                // Handlers are added on every call, so each call needs a site object of its own,
                // or every event is handled twice.
                p_objsite.eve_MigratedIDTable += eveGetMigratedIdTable;
                p_objsite.eve_OnSharepointList += eventSharepointList;
                p_objsite.eve_OnSharepointSite += eventSharepointSite;
                p_objsite.eve_Attachment += eveSpAttachment;
                p_objsite.eve_ItemVersion += eveSpItemversion;
                p_objsite.eve_OnSpItemChunk += eveSpItemChunk;
                p_objsite.eve_Percentage += evePercentage;
                p_objsite.eve_ReadFail += eveReadFail;
                p_objsite.eve_SharePointItem += eveSpItem;
                // Handlers run in the order they were added, so each item reaches eveSpItem before
                // it is counted.
                p_objsite.eve_SharePointItem += CountDemoDocuments;
            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "ReadParams", ex);
            }
        }

        /// <summary>A filter date of the parameters (invariant culture), or the default when none is given.</summary>
        private DateTime ReadFilterDate(string p_Date, DateTime p_Default)
        {
            DateTime l_date;
            if (string.IsNullOrEmpty(p_Date) || !DateTime.TryParse(p_Date, CultureInfo.InvariantCulture, DateTimeStyles.None, out l_date))
                return p_Default;
            return l_date;
        }

        /// <summary>The demo version reads documents up to COMMON.DemoDocSizeLimit bytes in all.</summary>
        private void CountDemoDocuments(SharePointItem p_ObjListItem)
        {
            try
            {
                // Only current document-library items count. Versions and items migrated before
                // add nothing.
                if (!COMMON.IsDemoversion || p_ObjListItem == null || p_ObjListItem.m_IsVersionData || p_ObjListItem.m_IsPreviouslyMigrated
                    || p_ObjListItem.m_TemplateType != SPTemplateType.DocumentLibrary)
                    return;
                // With a limit of 100 bytes, documents of 60 and 50 bytes reach 110 and set
                // IsDemoDocExceed on the second one.
                COMMON.DocFileSize += p_ObjListItem.m_Length;
                if (COMMON.DocFileSize >= COMMON.DemoDocSizeLimit)
                    COMMON.IsDemoDocExceed = true;
            }
            catch (Exception ex)
            {
                COMMON.ExLogger.LogError(ClassName, "CountDemoDocuments", ex);
            }
        }

        #endregion
    }
}
