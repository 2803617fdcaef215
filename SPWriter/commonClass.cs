/*
 * Holds process-wide static state shared by the writer classes: the error logger, the last error
 * code, credentials, option flags, and user and permission mappings. It also holds
 * regular-expression pattern strings and fixed key strings. NameEncode percent-encodes each
 * character listed in the reservedCharactersList app setting and passes every other character
 * through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Runtime.CompilerServices;
using System.Security;
using System.Text;
using Logger;

namespace SPWriter
{
    internal static class CommonClass
    {
        /// <summary>
        /// One logger instance writes to this log file for every class that logs through
        /// CommonClass.ExLogger.
        /// </summary>
        internal static ExceptionLogger ExLogger = new ExceptionLogger("ErrorWarning.log");
        internal static string LinkTitleKey = "82642ec8-ef9b-478f-acf9-31f7d45fbc31";
        internal static string TitleKey = "fa564e0f-0c70-4ab9-b863-0177e6ddd247";
        internal static string LinkTitleNoMenuKey = "bc91a437-52e7-49e1-8c4e-4698904b2b6d";
        internal static string ServeErrorMSG = "the specified title already exists in this Web site.  Please choose another title.";
        internal static string ImgSrc = "src\\s*=\\s*\"(.*?)\"";
        internal static string ImgRegx = "<[img|IMG].+?[\"'](.+?)[\"'].*?>";
        internal static string SipRegx = "sip\\s*=\\s*'(.*?)'";
        internal static string UrlRegx = "^http(s)?";
        internal static string UrlRegx2 =
            @"^(http:\/\/www\.|https:\/\/www\.|http:\/\/|https:\/\/)?[a-z0-9]+([\-\.]{1}[a-z0-9]+)*\.[a-z]{2,5}(:[0-9]{1,5})?(\/.*)?$";
        internal static string UrlRegx3 = "< a\\s + (?:[^>] *?\\s +)?href=([\"'])(.*?)\\1";
        internal static string UserID = null;
        internal static string Password = null;
        internal static bool IsPermissions = false;
        internal static bool IsVersions = false;
        internal static bool IsIncremental = false;
        internal static bool IsOverWrite = false;
        internal static bool IsStopProcess = false;
        internal static bool IsOverwirte = false;
        internal static bool IsAddAsVersion = false;
        internal static bool IsResume = false;
        internal static SecureString SecurePassword = null;
        internal static Dictionary<string, string> UserMappings = null;
        internal static Dictionary<string, string> PermissionMapping = null;
        /// <summary>
        /// WriterCheckConnection sets this to NetworkNotAvaliable after failed retries and resets
        /// it to Other after a successful lookup.
        /// </summary>
        internal static LastErrorCode m_LastErrorCode;
        public static int Max = 4;
        /// <summary>
        /// Read once when the class is first used; the setting must exist, because a null list
        /// makes IndexOf in NameEncode throw for any non-empty input.
        /// </summary>
        private static readonly string reservedCharacters = ConfigurationManager.AppSettings["reservedCharactersList"];

        /// <summary>
        ///     Returns a string with special characters encoded as specified in RFC 2396.
        /// </summary>
        /// <param name="value">The string that will be encoded.</param>
        /// <returns>The encoded string.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string NameEncode(string value)
        {
            // Null and empty input both give an empty string, so callers never receive null.
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            var builder = new StringBuilder();

            foreach (var symbol in value)
            {
                // Membership is a per-character search of the configured list, so the list's order
                // and any separators in it do not matter.
                if (reservedCharacters.IndexOf(symbol) == -1)
                {
                    builder.Append(symbol);
                }
                else
                {
                    // Writes % and the UTF-16 code unit in at least two uppercase hex digits, e.g.
                    // '#' (35) gives "%23" and a space gives "%20". A character above 0xFF gives
                    // more digits, e.g. U+263A gives "%263A".
                    builder.AppendFormat("%{0:X2}", (int)symbol);
                }
            }

            return builder.ToString();
        }
    }
}
