using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace TORTEZA.MailExaminerCommon
{
    [Serializable]
    public class  SPDownloadParam:DownloadParams
    {
        public bool ReadVersions;
        public bool ReadSubSites;
        public bool ReadDocLib;
        public bool ReadList;
        public bool ReadWebPages;
        public bool ReadAnnoucement;
        public string VersionNumbers;
        public List<string> IncludeFileIdList;
        /// <summary>
        /// Both collections start null; SelectedFoldersCollection is a ConcurrentDictionary, so
        /// several threads can add entries to it.
        /// </summary>
        public ConcurrentDictionary<string, SysFolderSelectionInfo> SelectedFoldersCollection;
        public bool IsAllItemSelected;
        /// <summary>
        /// Every Read flag defaults to true except ReadVersions, which stays false.
        /// </summary>
        public SPDownloadParam()
        {
            this.ReadSubSites = true;
            this.ReadDocLib = true;
            this.ReadList = true;
            this.ReadWebPages = true;
            this.ReadAnnoucement = true;
            this.IsAllItemSelected = true;
        }
    }

    public class SysFolderSelectionInfo
    {
        public ConcurrentBag<String> SelectedItemsList;
        public Boolean IsAllItems;
        public Boolean ReadSubFolder;
        /// <summary>
        /// ReadSubFolder defaults to true; IsAllItems starts false and SelectedItemsList starts
        /// null.
        /// </summary>
        public SysFolderSelectionInfo()
        {
            this.ReadSubFolder = true;  
        }
    }
}
