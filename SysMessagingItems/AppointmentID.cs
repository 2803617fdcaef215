/*
 * Identifies a calendar item by pairing a FolderID with a calendar ID string, which is mirrored
 * into the inherited m_strGenericID. Constructors build the folder part from reader, mailbox and
 * folder strings or copy it from another instance. GetUniqueID flattens the pair into one
 * underscore-joined string, and GetAppointmentIDObject parses that string back. Equals compares
 * both the folder and the calendar ID.
 */
using System;

namespace TORTEZA.SysMessagingItems
{
    [Serializable]
    public class AppointmentID : GenericItemID
    {
        /// <summary>
        /// The non-default constructors and the parser keep this equal to m_strGenericID, so
        /// setting only one of them lets the two drift apart.
        /// </summary>
        public string strCalendarID;
        public AppointmentID()
            : base()
        {
        }
        /// <summary>
        /// Builds a new FolderID from the source's, then assigns the folder type again from the
        /// source.
        /// </summary>
        public AppointmentID(AppointmentID p_objAppointmentID)
            : base()
        {
            this.m_objFolderID = new FolderID(p_objAppointmentID.m_objFolderID);
            this.m_objFolderID.m_FolderType = p_objAppointmentID.m_objFolderID.m_FolderType;
            this.m_strGenericID = strCalendarID = p_objAppointmentID.strCalendarID;
        }

        public AppointmentID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strCalendarID)
            : base()
        {
            this.m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
            // The folder type is fixed to appointment here, and the five-argument overload lets
            // the caller choose another type.
            this.m_objFolderID.m_FolderType = (int) FolderType.IPF_APPOINTMENT;
            this.m_strGenericID = strCalendarID = p_strCalendarID;
        }

        public AppointmentID(string p_strReaderID, string p_strMailboxID, string p_strFolderID, string p_strCalendarID, FolderType p_objFolderType)
            : base()
        {
            this.m_objFolderID = new FolderID(p_strReaderID, p_strMailboxID, p_strFolderID);
            this.m_objFolderID.m_FolderType = (int) p_objFolderType;
            this.m_strGenericID = strCalendarID = p_strCalendarID;
        }

        public string GetUniqueID()
        {
            return this.m_objFolderID.GetUniqueFolderID() + "_" + this.strCalendarID;
        }

        public static AppointmentID GetAppointmentIDObject(string p_strUniqueID)
        {
            AppointmentID objAppointmentID = null;
            char chrSplit = '_';
            string strFolderID = string.Empty;
            var seperators = new Char[] { chrSplit };
            if (p_strUniqueID.Contains(chrSplit.ToString()))
            {
                var arrTemp = p_strUniqueID.Split(seperators);
                // Only exactly five parts are accepted. For example, "a_b_c_d_e" gives the folder
                // string "a_b_c_d" and the calendar ID "e". Any other count, or a string with no
                // underscore, returns null.
                if (arrTemp.Length == 5)
                {
                    objAppointmentID = new AppointmentID();
                    strFolderID = p_strUniqueID.Substring(0, p_strUniqueID.LastIndexOf(chrSplit));
                    objAppointmentID.m_objFolderID = FolderID.GetFolderObject(strFolderID);
                    objAppointmentID.m_strGenericID = objAppointmentID.strCalendarID = arrTemp[arrTemp.Length - 1];
                }
            }
            return objAppointmentID;
        }

        public override bool Equals(object obj)
        {
            // This is an exact type match, so an instance of a subclass never equals an
            // AppointmentID.
            if (obj == null || obj.GetType() != typeof(AppointmentID))
            {
                return false;
            }
            else
            {
                AppointmentID objAppointmentID = (AppointmentID) obj;
                if (m_objFolderID.Equals(objAppointmentID.m_objFolderID) && objAppointmentID.strCalendarID.Equals(this.strCalendarID)) {
                    return true;
                }
                else {
                    return false;
                }
            }
        }
    }
}
