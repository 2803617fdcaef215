namespace TORTEZA.MailExaminerCommon
{
    /// <summary>
    /// [Serializable] is not inherited, so this type is not binary-serializable even though
    /// CreateParam is.
    /// </summary>
    public class EDBCreateParam:CreateParam
    {
        public string m_stmFilePath;
        /// <summary>
        /// These constructors only forward to the matching CreateParam overloads; none of them sets
        /// m_stmFilePath.
        /// </summary>
        public EDBCreateParam() { }
        public EDBCreateParam(string p_strSourcePath, string p_strDestinationPath, string p_strFileType, string p_strDeSerialiseFilePath)
            : base(p_strSourcePath, p_strDestinationPath, p_strFileType, p_strDeSerialiseFilePath) { }
        public EDBCreateParam(string p_strSourcePath, string p_strDestinationPath, string p_strFileType, string p_strDeSerialiseFilePath, object p_objSession)
           :base(p_strSourcePath,p_strDestinationPath,p_strFileType,p_strDeSerialiseFilePath,p_objSession){}
        public EDBCreateParam(string p_strSourcePath, string p_strDestinationPath, string p_strFileType, string p_strDeSerialiseFilePath, string p_sUserName)
           : base(p_strSourcePath, p_strDestinationPath, p_strFileType, p_strDeSerialiseFilePath, p_sUserName) { }
    }
}
