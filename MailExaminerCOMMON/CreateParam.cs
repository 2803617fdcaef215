using System;
using System.Collections;

namespace TORTEZA.MailExaminerCommon
{
    /// <summary>
    /// [Serializable] requires every field, including the object-typed session and file object, to
    /// be serializable itself when an instance is binary-serialized.
    /// </summary>
    [Serializable]
    public class CreateParam
    {
        public string m_strSourcePath;
        public string m_strDestinationPath;
        public string m_strFileType;
        public string m_strDeSerialiseFilePath;
        public object m_objSession;
        public string UserName;
        public ArrayList m_ExtraFilesPath;
        public object m_objFileObject;
        public bool m_IsDemoVersion;
        public Guid m_ParentWrapperReaderID;
        public string m_strPassword;
        /// <summary>
        /// Leaves every field at its default: strings and lists null, m_IsDemoVersion false,
        /// m_ParentWrapperReaderID Guid.Empty.
        /// </summary>
        public CreateParam() { }
        /// <summary>
        /// Each overload sets a growing prefix of fields; none sets m_strPassword, m_IsDemoVersion
        /// or m_ParentWrapperReaderID, which must be assigned after construction.
        /// </summary>
        public CreateParam(string p_strSourcePath, string p_strDestinationPath, string p_strFileType, string p_strDeSerialiseFilePath)
        {
            this.m_strSourcePath = p_strSourcePath;
            this.m_strDestinationPath = p_strDestinationPath;
            this.m_strFileType = p_strFileType;
            this.m_strDeSerialiseFilePath = p_strDeSerialiseFilePath;
        }
        public CreateParam(string p_strSourcePath, string p_strDestinationPath, string p_strFileType, string p_strDeSerialiseFilePath, object p_objSession)
        {
            this.m_strSourcePath = p_strSourcePath;
            this.m_strDestinationPath = p_strDestinationPath;
            this.m_strFileType = p_strFileType;
            this.m_strDeSerialiseFilePath = p_strDeSerialiseFilePath;
            this.m_objSession = p_objSession;
        }
        /// <summary>
        /// Differs from the overload above only by the fifth parameter type; a string argument, or
        /// a null literal, resolves here, since string is more specific than object.
        /// </summary>
        public CreateParam(string p_strSourcePath, string p_strDestinationPath, string p_strFileType, string p_strDeSerialiseFilePath, string p_sUserName)
        {
            this.m_strSourcePath = p_strSourcePath;
            this.m_strDestinationPath = p_strDestinationPath;
            this.m_strFileType = p_strFileType;
            this.m_strDeSerialiseFilePath = p_strDeSerialiseFilePath;
            this.UserName = p_sUserName;
        }
        /// <summary>
        /// The ArrayList is stored by reference, so later changes made by the caller show through
        /// this field.
        /// </summary>
        public CreateParam(string p_strSourcePath, string p_strDestinationPath, string p_strFileType, string p_strDeSerialiseFilePath, string p_sUserName, ArrayList p_ExtraFilePath)
        {
            this.m_strSourcePath = p_strSourcePath;
            this.m_strDestinationPath = p_strDestinationPath;
            this.m_strFileType = p_strFileType;
            this.m_strDeSerialiseFilePath = p_strDeSerialiseFilePath;
            this.UserName = p_sUserName;
            this.m_ExtraFilesPath = p_ExtraFilePath;

        }
        public CreateParam(string p_strSourcePath, string p_strDestinationPath, string p_strFileType, string p_strDeSerialiseFilePath, string p_sUserName, ArrayList p_ExtraFilePath, object p_objFileObject)
        {
            this.m_strSourcePath = p_strSourcePath;
            this.m_strDestinationPath = p_strDestinationPath;
            this.m_strFileType = p_strFileType;
            this.m_strDeSerialiseFilePath = p_strDeSerialiseFilePath;
            this.UserName = p_sUserName;
            this.m_ExtraFilesPath = p_ExtraFilePath;
            this.m_objFileObject = p_objFileObject;

        }
    }
}
