/*
 * MessageId extends FolderID with a backslash-separated folder path and offers three ways to build
 * one: copying another MessageId, or from reader, mailbox and folder strings with or without a
 * folder type. The static GetFolderObject runs separately, turning an underscore-joined string
 * into a plain FolderID rather than a MessageId.
 */
using System;
using Logger;
namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Contains ReaderId, MailboxId that owns folder, plus the path to the given folder
    /// </summary>
    [Serializable]
    public class MessageId : FolderID
    {
        /// <summary>
        /// Represents the entire path of the folder this message object belongs to.
        /// such as: "Inbox\Marked\Queued" with the backslashes being part of the text
        /// </summary>
        public string m_strFolderPath;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public MessageId()
            : base()
        {
        }

        /// <summary>
        /// Overloaded constructor
        /// </summary>
        /// <param name="p_objFolderID"></param>
        public MessageId(MessageId p_objFolderID)
        {
            // A null source leaves every field as the implicit base constructor set it.
            if (p_objFolderID != null)
            {
                // A new MailboxID object is built from the source's instead of sharing the same
                // reference.
                m_objMailboxId = new MailboxID(p_objFolderID.m_objMailboxId);
                m_strFolderID = p_objFolderID.m_strFolderID;
                m_FolderType = p_objFolderID.m_FolderType;
                m_strUniqueFolderID = p_objFolderID.m_strUniqueFolderID;
                m_strFolderPath = p_objFolderID.m_strFolderPath;
            }
        }

        /// <summary>
        /// Overloaded constructor
        /// </summary>
        /// <param name="p_strReaderID"></param>
        /// <param name="p_strMailboxID"></param>
        /// <param name="p_strFolderID"></param>
        /// <param name="p_strFolderPath"></param>
        public MessageId(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strFolderPath)
        {
            // This overload leaves m_FolderType and m_strUniqueFolderID as the base constructor
            // set them.
            m_objMailboxId = new MailboxID(p_strReaderID, p_strMailboxID);
            m_strFolderID = p_strFolderID;
            m_strFolderPath = p_strFolderPath;
        }

        /// <summary>
        /// Overloaded constructor
        /// </summary>
        /// <param name="p_strReaderID"></param>
        /// <param name="p_strMailboxID"></param>
        /// <param name="p_strFolderID"></param>
        /// <param name="p_strFolderPath"></param>
        /// <param name="p_objFolderType"></param>
        public MessageId(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strFolderPath, FolderType p_objFolderType)
        {
            m_objMailboxId = new MailboxID(p_strReaderID, p_strMailboxID);
            m_strFolderID = p_strFolderID;
            // The enum is stored as its int value, the form that GetFolderObject compares against.
            m_FolderType = (int)p_objFolderType;
            m_strFolderPath = p_strFolderPath;
        }

        /// <summary>
        /// Get Folder object
        /// </summary>
        /// <param name="p_str"></param>
        /// <returns></returns>
        public static FolderID GetFolderObject(string p_str)
        {
            // Returns null for empty input or any part count other than four.
            FolderID objFolderID = null;
            string[] strArray = null;
            char charSeparator = '_';
            int iFolderType = 0;
            if (string.IsNullOrEmpty(p_str))
                return null;
            // Each underscore splits, so a folder id containing "_" yields five or more parts and
            // the method returns null.
            strArray = p_str.Split(new char[] { charSeparator });
            // For example, "R1_M1_F1" has three parts and gives null, while "R1_M1_F1_T" goes on
            // to the type conversion.
            if (strArray.Length == 4)
            {
                // The first three parts map in order to the three FolderID constructor arguments.
                objFolderID = new FolderID(strArray[0], strArray[1], strArray[2]);
                // A fourth part that is not a whole number makes Convert.ToInt32 throw, since
                // nothing here catches it.
                iFolderType = Convert.ToInt32(strArray[3]);
                // Only the listed folder types are assigned, and each case stores the same value
                // it matched; any other number leaves m_FolderType as the FolderID constructor set
                // it.
                switch (iFolderType)
                {
                    case (int)FolderType.ftDeclined:
                        objFolderID.m_FolderType = (int)FolderType.ftDeclined;
                        break;

                    case (int)FolderType.ftQueued:
                        objFolderID.m_FolderType = (int)FolderType.ftQueued;
                        break;

                    case (int)FolderType.ftRefused:
                        objFolderID.m_FolderType = (int)FolderType.ftRefused;
                        break;

                    case (int)FolderType.ftMarked:
                        objFolderID.m_FolderType = (int)FolderType.ftMarked;
                        break;

                    case (int)FolderType.ftAccepted:
                        objFolderID.m_FolderType = (int)FolderType.ftAccepted;
                        break;

                    case (int)FolderType.ftPrinted:
                        objFolderID.m_FolderType = (int)FolderType.ftPrinted;
                        break;

                    case (int)FolderType.ftForwarded:
                        objFolderID.m_FolderType = (int)FolderType.ftForwarded;
                        break;

                    case (int)FolderType.ftAmended:
                        objFolderID.m_FolderType = (int)FolderType.ftAmended;
                        break;
                }
            }
            return objFolderID;
        }
    }
}
