namespace TORTEZA.MailExaminerCommon
{
    /// <summary>
    /// Pairs a folder identifier object with its item count.
    /// </summary>
    public class ClsFolderCompletion
    {
        public object m_objFolderID;
        public uint m_uiFolderItemsCnt;
    }
    /// <summary>
    /// Carries a user name with an error code.
    /// </summary>
    public class ClsMailboxCompletion
    {
        public string UserName;
        public int ErrorCode;
    }
}
