using System;
using System.ComponentModel;
namespace TORTEZA.MailExaminerCommon
{
    public class AllEnums
    {
        /// <summary>
        /// Returns the [Description] text if there is one, otherwise the member name. The value
        /// must be a named member, because GetField finds no field for an undefined number.
        /// </summary>
        public static string GetEnumDescription(Enum value)
        {
            DescriptionAttribute[] attributes = (DescriptionAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (attributes != null && attributes.Length > 0) return attributes[0].Description;
            else return value.ToString();
        }
    }
    /// <summary>How a reader scans: the full tree, one item, only what is displayed...</summary>
    public enum ScanType
    {
        /// <summary>
        /// No explicit values are given, so the order fixes the numbers, from NNTP_POP3 = 0 to
        /// Normal = 7. Inserting a member shifts every stored value after it.
        /// </summary>
        NNTP_POP3,
        Full,
        Adhoc,
        Contact,
        Item,
        Scanning,
        ItemDisplay,
        Normal
    }

    /// <summary>Where a reader keeps what it reads: on disk (fast scan), in memory, or protected.</summary>
    public enum Mode
    {
        /// <summary>
        /// FastScanMode = 0 is what an unset ScanMode field holds, and InMemory = 2.
        /// </summary>
        FastScanMode,
        Protection,
        InMemory
    }

    /// <summary>Exchange server version of a cloud source.</summary>
    public enum ExchangeVersion
    {
        Exchange2007_SP1,
        Exchange2010,
        Exchange2010_SP1,
        Exchange2010_SP2,
        Exchange2013,
        Exchange2013_SP1
    }

    /// <summary>State of a user registered under a licence.</summary>
    public enum UserStatus
    {
        Active,
        Inactive,
        Replaced
    }
}
