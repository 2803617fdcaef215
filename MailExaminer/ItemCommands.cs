using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using TORTEZA.SysMessagingItems;

namespace MailExaminer
{
    /// <summary>
    /// The SysMessagingItems jobs: the metadata ImageItem.GetImageItem reads from a picture, and the parts of a unique ID.
    /// </summary>
    public static class ItemCommands
    {
        #region image

        /// <summary>
        /// Each inner array starts with its heading and then lists ImageItem property names. The
        /// names are looked up by reflection and compared case-sensitively, so each must match a
        /// public property exactly. A name that matches none makes GetProperty return null, and the
        /// GetValue call then throws.
        /// </summary>
        private static readonly string[][] ImageGroups =
        {
            new[] { "File", "Name", "FolderPath", "Size", "SizeOnDisk", "Type", "Created", "Modified", "LastOpened" },
            new[] { "Camera", "CameraMake", "CameraModel", "SoftwareUsed", "Artist", "Copyright", "ImageDescription" },
            new[] { "Dates", "DateTime", "DateTimeOriginal", "DateTimeDigitized" },
            new[] { "Exposure", "ExposureTime", "FNumber", "ExposureProgram", "ISOSpeedRatings", "ShutterSpeedValue", "Aperture",
                    "ExposureBiasValue", "MaxApertureValue", "MeteringMode", "FlashStatus", "FocalLength", "LightSource", "WhiteBalance" },
            new[] { "GPS", "GPSVersion", "GpsLatitude", "GPSLatitudeRef", "GPSLongitude", "GpsLongitudeRef", "GPSAltitude",
                    "GPSAltitudeRef", "GPSTimeStamp", "GPSDateStamp", "GPSMapDatum" },
        };

        /// <summary>image &lt;file&gt;: prints what ImageItem.GetImageItem reads from the file.</summary>
        public static int Image(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("usage: MailExaminer image <file>");
                return 1;
            }
            if (!File.Exists(args[0]))
            {
                Console.WriteLine("no such file: " + args[0]);
                return 1;
            }

            ImageItem objItem = new ImageItem().GetImageItem(Path.GetFullPath(args[0]));
            // Exits 0 here, unlike the usage and missing-file checks, so a file that is no picture
            // is reported as a result and not as an error.
            if (objItem == null)
            {
                Console.WriteLine("GetImageItem gave back null: " + args[0] + " is no picture it can read (the reason is logged in ErrorWarning.log beside the program).");
                return 0;
            }

            // Every grouped name goes in this set, so the "Other tags" pass prints each property
            // only once.
            var printed = new HashSet<string>();
            foreach (string[] group in ImageGroups)
            {
                Console.WriteLine(group[0]);
                for (int i = 1; i < group.Length; i++)
                {
                    printed.Add(group[i]);
                    // Grouped tags are printed even without a value, so each group always shows
                    // the same rows.
                    Print(group[i], typeof(ImageItem).GetProperty(group[i]).GetValue(objItem, null), true);
                }
            }
            Console.WriteLine("Other tags");
            // Every remaining public instance property is printed only when it has a value.
            foreach (PropertyInfo prop in typeof(ImageItem).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!printed.Contains(prop.Name))
                    Print(prop.Name, prop.GetValue(objItem, null), false);
            }
            return 0;
        }

        private static void Print(string p_strName, object p_objValue, bool p_blnAlways)
        {
            // Convert.ToString gives an empty string for null. Both an empty string and "-1" count
            // as no value, so a -1 property shows "(none)" in a group and is left out under "Other
            // tags".
            string strValue = Convert.ToString(p_objValue);
            if (string.IsNullOrEmpty(strValue) || strValue == "-1")
            {
                if (!p_blnAlways)
                    return;
                strValue = "(none)";
            }
            // The name is left-aligned in 26 columns. Trailing NUL characters are cut so that
            // fixed-length strings print cleanly.
            Console.WriteLine("  {0,-26}{1}", p_strName, strValue.TrimEnd('\0'));
        }

        #endregion

        #region id

        /// <summary>id &lt;unique-id&gt;: parses a mailbox, folder, item or attachment ID and prints its parts and the ID they rebuild.</summary>
        public static int Id(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("usage: MailExaminer id <unique-id>");
                return 1;
            }
            string strID = args[0];
            string strRebuilt = null;
            try
            {
                // The number of '_'-separated parts selects the parser: 2 mailbox, 4 folder, 5
                // item, 7 attachment; for example "a_b" has 2 parts. Any other count matches no
                // case, leaves strRebuilt null and ends in the "no ID" message. An underscore
                // inside one part changes the count.
                switch (strID.Split('_').Length)
                {
                    case 2:
                        MailboxID objMailbox = MailboxID.GetMailboxObject(strID);
                        if (objMailbox != null)
                        {
                            Console.WriteLine("kind          mailbox");
                            PrintMailbox(objMailbox);
                            strRebuilt = objMailbox.GetUniqueID();
                        }
                        break;
                    case 4:
                        FolderID objFolder = FolderID.GetFolderObject(strID);
                        if (objFolder != null)
                        {
                            Console.WriteLine("kind          folder");
                            PrintFolder(objFolder);
                            strRebuilt = objFolder.GetUniqueFolderID();
                        }
                        break;
                    case 5:
                        IPMClassType itemType;
                        // Gives back the item ID and, through the out argument, its IPMClassType.
                        GenericItemID objItemID = FolderID.GetObjectIdAndTheType(strID, out itemType);
                        if (objItemID != null)
                        {
                            Console.WriteLine("kind          item ({0}, {1})", objItemID.GetType().Name, itemType);
                            strRebuilt = PrintItem(objItemID);
                        }
                        break;
                    case 7:
                        AttachmentID objAttachment = AttachmentID.GetAttachmentIDObject(strID);
                        // The item ID must be present, because its type name is printed.
                        if (objAttachment != null && objAttachment.m_objItemID != null)
                        {
                            Console.WriteLine("kind          attachment of a {0} item ({1})", objAttachment.m_objItemType, objAttachment.m_objItemID.GetType().Name);
                            // The item's rebuilt ID is dropped; the round trip compares the
                            // attachment's own ID.
                            PrintItem(objAttachment.m_objItemID);
                            Console.WriteLine("item type     {0} ({1})", (int)objAttachment.m_objItemType, objAttachment.m_objItemType);
                            Console.WriteLine("attachment    {0}", objAttachment.m_strAttachmentID);
                            strRebuilt = objAttachment.GetUniqueID();
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("could not be parsed: {0} ({1}: {2})", strID, ex.GetType().Name, ex.Message);
                return 1;
            }
            // Null means either that no case matched or that the parser gave back null.
            if (strRebuilt == null)
            {
                Console.WriteLine("could not be parsed: {0} (the parsing code gave back no ID)", strID);
                return 1;
            }
            Console.WriteLine("rebuilt       {0}", strRebuilt);
            // This is an ordinal comparison, so any difference in case or formatting counts as a
            // difference.
            Console.WriteLine("round trip    {0}", strRebuilt == strID ? "same ID" : "DIFFERS from the input");
            return 0;
        }

        private static void PrintMailbox(MailboxID p_objMailbox)
        {
            Console.WriteLine("reader        {0}", p_objMailbox.m_strReaderID);
            Console.WriteLine("mailbox       {0}", p_objMailbox.m_strMailboxID);
        }

        private static void PrintFolder(FolderID p_objFolder)
        {
            PrintMailbox(p_objFolder.m_objMailboxId);
            Console.WriteLine("folder        {0}", p_objFolder.m_strFolderID);
            // Printed both as the raw value and as a FolderType; a value the enum does not define
            // prints as a number.
            Console.WriteLine("folder type   {0} ({1})", p_objFolder.m_FolderType, (FolderType)p_objFolder.m_FolderType);
        }

        /// <summary>Prints the folder and item parts of an item ID and gives back the ID they rebuild.</summary>
        private static string PrintItem(GenericItemID p_objItemID)
        {
            PrintFolder(p_objItemID.m_objFolderID);
            Console.WriteLine("item          {0}", p_objItemID.m_strGenericID);
            return p_objItemID.GetUniqueID();
        }

        #endregion
    }
}
