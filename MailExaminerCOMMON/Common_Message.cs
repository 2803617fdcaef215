using System;
using System.ComponentModel;
namespace TORTEZA.MailExaminerCommon
{
    public class Common_Message
    {
        /// <summary>
        /// Returns the enum member's Description attribute text, or the member name when it has no
        /// Description attribute.
        /// </summary>
        public static string GetEnumDescription(Enum value)
        {
            DescriptionAttribute[] attributes = (DescriptionAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
            if (attributes != null && attributes.Length > 0) return attributes[0].Description;
            else return value.ToString();
        }
    }
}
