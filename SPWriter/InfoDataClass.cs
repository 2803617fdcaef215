/*
 * Plain data holder for one transfer item: source and destination identifiers, URLs and paths,
 * version and size details, and status flags. The constructor does nothing, so each field starts
 * at its declared default.
 */
using System.Runtime.CompilerServices;

namespace SPWriter
{
    internal class InfoDataClass
    {
        internal string p_DestParentID;
        internal string p_DestPath;
        internal string p_DestParentUrl;
        internal string p_DestId = null;
        internal string p_ErrorMsg;
        /// <summary>
        /// A fresh instance reports the read as successful and the write as not successful, so a
        /// write must be explicitly marked successful.
        /// </summary>
        internal bool p_readSucess = true;
        internal bool p_IsSrcInfo;
        internal bool p_IsVersionData = false;
        internal bool p_IsWriteSucess = false;
        internal object p_SrcUniqID;
        internal string p_SrcUrl;
        internal string p_SrcParentURl;
        internal int p_Template = -1;
        internal string p_VersionID = "";
        internal bool p_IsEOF = false;
        internal long p_FileSize = 0;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public InfoDataClass()
        { }
    }
}
