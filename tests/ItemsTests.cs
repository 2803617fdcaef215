using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using MailExaminer;
using TORTEZA.SysMessagingItems;
using Xunit;
using static Tests.CommandOutput;

namespace Tests
{
    /// <summary>The SysMessagingItems jobs (image, id) and the rules they rest on: EXIF decoding, ID parsing, Clone.</summary>
    public class ItemsTests
    {
        #region a JPEG with EXIF and GPS tags, built by hand

        private static byte[] Tag(ushort p_id, ushort p_type, int p_count, byte[] p_data)
        {
            // id, type, count, then the data (an IFD writer below turns it into an entry)
            return BitConverter.GetBytes(p_id).Concat(BitConverter.GetBytes(p_type)).Concat(BitConverter.GetBytes(p_count)).Concat(p_data).ToArray();
        }
        private static byte[] Ascii(ushort id, string s) { return Tag(id, 2, s.Length + 1, Encoding.ASCII.GetBytes(s + "\0")); }
        private static byte[] Short(ushort id, short v) { return Tag(id, 3, 1, BitConverter.GetBytes(v)); }
        private static byte[] Long(ushort id, int v) { return Tag(id, 4, 1, BitConverter.GetBytes(v)); }
        private static byte[] Rational(ushort id, ushort type, params int[] nd) { return Tag(id, type, nd.Length / 2, nd.SelectMany(BitConverter.GetBytes).ToArray()); }

        /// <summary>One little-endian IFD at p_start: entries, next-IFD 0, then the values longer than 4 bytes.</summary>
        private static byte[] Ifd(List<byte[]> p_tags, int p_start)
        {
            var head = new List<byte>(BitConverter.GetBytes((short)p_tags.Count));
            var data = new List<byte>();
            int dataStart = p_start + 2 + 12 * p_tags.Count + 4;
            foreach (byte[] t in p_tags.OrderBy(t => BitConverter.ToUInt16(t, 0)))
            {
                head.AddRange(t.Take(8));
                byte[] value = t.Skip(8).ToArray();
                if (value.Length <= 4)
                    head.AddRange(value.Concat(new byte[4 - value.Length]));
                else
                {
                    head.AddRange(BitConverter.GetBytes(dataStart + data.Count));
                    data.AddRange(value);
                    if (data.Count % 2 == 1) data.Add(0);
                }
            }
            head.AddRange(new byte[4]);
            return head.Concat(data).ToArray();
        }

        /// <summary>A small JPEG (System.Drawing) with an APP1 Exif segment: IFD0, Exif IFD and GPS IFD.</summary>
        internal static byte[] JpegWithExif()
        {
            var exif = new List<byte[]>
            {
                Rational(0x829a, 5, 1, 125), Rational(0x829d, 5, 28, 10), Short(0x8827, 200), Ascii(0x9003, "2024:05:01 10:20:30"),
                Rational(0x9204, 10, -1, 3), Short(0x9209, 1), Tag(0x9000, 7, 4, Encoding.ASCII.GetBytes("0230")),
                Tag(0x9101, 7, 4, new byte[] { 1, 2, 3, 0 }), Rational(0xa20e, 5, 4000, 1),
            };
            var gps = new List<byte[]>
            {
                Tag(0, 1, 4, new byte[] { 2, 2, 0, 0 }), Ascii(1, "N"), Rational(2, 5, 48, 1, 51, 1, 30, 1), Ascii(3, "W"),
                Rational(4, 5, 2, 1, 17, 1, 40, 1), Tag(5, 1, 1, new byte[] { 0 }), Rational(6, 5, 35, 1), Rational(7, 5, 14, 1, 5, 1, 9, 1),
            };
            var ifd0 = new List<byte[]> { Ascii(271, "Canon"), Ascii(272, "EOS 5D"), Ascii(306, "2024:05:01 10:20:30"), Long(0xfe, 2), Long(0x8769, 0), Long(0x8825, 0) };
            int exifStart = 8 + Ifd(ifd0, 8).Length;
            int gpsStart = exifStart + Ifd(exif, exifStart).Length;
            ifd0[4] = Long(0x8769, exifStart);
            ifd0[5] = Long(0x8825, gpsStart);
            byte[] tiff = new byte[] { 0x49, 0x49, 42, 0, 8, 0, 0, 0 }.Concat(Ifd(ifd0, 8)).Concat(Ifd(exif, exifStart)).Concat(Ifd(gps, gpsStart)).ToArray();

            byte[] jpeg;
            using (var bmp = new Bitmap(8, 8))
            using (var ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Jpeg);
                jpeg = ms.ToArray();
            }
            int len = 2 + 6 + tiff.Length;
            byte[] app1 = new byte[] { 0xff, 0xe1, (byte)(len >> 8), (byte)len }.Concat(Encoding.ASCII.GetBytes("Exif\0\0")).Concat(tiff).ToArray();
            return jpeg.Take(2).Concat(app1).Concat(jpeg.Skip(2)).ToArray();
        }

        private static string WriteTemp(string p_name, byte[] p_data)
        {
            string path = Path.Combine(Path.GetTempPath(), "items-" + Guid.NewGuid().ToString("N") + "-" + p_name);
            File.WriteAllBytes(path, p_data);
            return path;
        }

        private static readonly Lazy<string> JpegPath = new Lazy<string>(() => WriteTemp("photo.jpg", JpegWithExif()));
        private static readonly Lazy<ImageItem> Decoded = new Lazy<ImageItem>(() => new ImageItem().GetImageItem(JpegPath.Value));

        #endregion

        #region jobs

        [Fact]
        public void Image_job_prints_camera_dates_exposure_gps_and_file()
        {
            string output;
            int exit = Run(ItemCommands.Image, out output, JpegPath.Value);
            Assert.Equal(0, exit);
            foreach (string expected in new[] { "Canon", "EOS 5D", "2024:05:01 10:20:30", "1 / 125", "f / 2.8", "48° 51' 30",
                                               "2° 17' 40", "35 / 1", Path.GetFileName(JpegPath.Value), new FileInfo(JpegPath.Value).Length.ToString() })
                Assert.Contains(expected, output);
        }

        [Fact]
        public void Image_job_on_a_file_that_is_no_picture_reports_null_and_ends_normally()
        {
            string output;
            int exit = Run(ItemCommands.Image, out output, WriteTemp("note.txt", Encoding.ASCII.GetBytes("not a picture")));
            Assert.Equal(0, exit);
            Assert.Contains("gave back null", output);
        }

        [Fact]
        public void Id_job_round_trips_a_mail_id()
        {
            string output;
            int exit = Run(ItemCommands.Id, out output, "R1_mbx_inbox_1_m42");
            Assert.Equal(0, exit);
            Assert.Contains("MailID", output);
            Assert.Contains("rebuilt       R1_mbx_inbox_1_m42", output);
        }

        #endregion

        #region ID parsing

        [Theory]
        [InlineData(FolderType.Mail, IPMClassType.NOTE)]
        [InlineData(FolderType.Calender, IPMClassType.APPOINTMENT)]
        [InlineData(FolderType.Contact, IPMClassType.CONTACT)]
        [InlineData(FolderType.Tasks, IPMClassType.TASK)]
        [InlineData(FolderType.Journal, IPMClassType.JOURNAL)]
        [InlineData(FolderType.Notes, IPMClassType.STICKYNOTE)]
        [InlineData(FolderType.DistributionList, IPMClassType.DISTRIBUTIONLIST)]
        public void Item_id_gives_the_item_class_of_its_folder_and_round_trips(FolderType p_folder, IPMClassType p_expected)
        {
            string id = "R1_mbx_f9_" + (int)p_folder + "_item7";
            IPMClassType type;
            GenericItemID item = FolderID.GetObjectIdAndTheType(id, out type);
            Assert.Equal(p_expected, type);
            Assert.Equal(id, item.GetUniqueID());
        }

        [Fact]
        public void Folder_and_mailbox_ids_round_trip()
        {
            FolderID folder = FolderID.GetFolderObject("R1_mbx_f9_5");
            Assert.Equal((int)FolderType.Journal, folder.m_FolderType);
            Assert.Equal("R1_mbx_f9_5", folder.GetUniqueFolderID());
            Assert.Equal("R1_mbx", MailboxID.GetMailboxObject("R1_mbx").GetUniqueID());
        }

        [Theory]
        [InlineData(IPMClassType.NOTE)]
        [InlineData(IPMClassType.MEETING)]
        public void Attachment_id_round_trips(IPMClassType p_type)
        {
            string id = new AttachmentID("R1", "mbx", "f9", "item7", "att3", p_type).GetUniqueID();
            AttachmentID parsed = AttachmentID.GetAttachmentIDObject(id);
            Assert.Equal(p_type, parsed.m_objItemType);
            Assert.Equal("att3", parsed.m_strAttachmentID);
            Assert.Equal(id, parsed.GetUniqueID());
        }

        [Theory]
        [InlineData("R1_mbx_f9")]          // 3 parts: no kind
        [InlineData("R1_mbx_f9_10_doc")]   // item in a folder type GetObjectIdAndTheType does not know
        [InlineData("R1_mbx_f9_x")]        // folder type not a number: GetFolderObject throws
        [InlineData("R1_mbx_f9_1_m_9_a")]  // attachment of an unknown item class
        public void Malformed_id_is_reported_as_not_parsed(string p_id)
        {
            string output;
            int exit = Run(ItemCommands.Id, out output, p_id);
            Assert.Equal(1, exit);
            Assert.StartsWith("could not be parsed", output);
        }

        #endregion

        #region EXIF values of each tag type

        [Theory]
        [InlineData("CameraMake", "Canon")]                          // ASCII
        [InlineData("GPSLatitudeRef", "North latitude")]             // ASCII, GPS tag 1
        [InlineData("Created", "2024:05:01 10:20:30")]               // ASCII DateTime, onto the returned item
        [InlineData("ISOSpeedRatings", "200")]                       // Int16
        [InlineData("FlashStatus", "Flash fired")]                   // Int16, one-digit flash code
        [InlineData("NewSubfileType", "Single page of multi-page image")] // Int32
        [InlineData("ExposureTime", "1 / 125")]                      // Rational
        [InlineData("GpsLatitude", "48° 51' 30")]                    // Rational x3
        [InlineData("GPSTimeStamp", "14:5:9")]                       // Rational x3
        [InlineData("FocalPlaneXResolution", "4000")]                // Rational
        [InlineData("ExposureBiasValue", "-1 / 3")]                  // SRational
        [InlineData("ExifVersion", "0230")]                          // Undefined
        [InlineData("ComponentsConfiguration", "Y,Cb,Cr,(0)")]       // Undefined
        [InlineData("GPSAltitudeRef", "Above sea level")]            // Byte, GPS tag 5
        [InlineData("GPSVersion", "(2, 2, 0, 0)")]                   // Byte, GPS tag 0
        public void Exif_value_of_each_tag_type(string p_property, string p_expected)
        {
            Assert.Equal(p_expected, Convert.ToString(typeof(ImageItem).GetProperty(p_property).GetValue(Decoded.Value, null)));
        }

        [Fact]
        public void Exposure_index_rational_is_decoded_from_the_image_property_items()
        {
            // libexif drops tag 0x9215 from a JPEG file, so it is set on the loaded picture itself
            using (var bmp = System.Drawing.Image.FromStream(new MemoryStream(JpegWithExif())))
            {
                var prop = (PropertyItem)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(PropertyItem));
                prop.Id = 0x9215; prop.Type = 5; prop.Len = 8; prop.Value = Rational(0, 5, 400, 1).Skip(8).ToArray();
                bmp.SetPropertyItem(prop);
                Assert.Equal("400", new ImageItem().GetImageItem(bmp).ExposureIndex);
            }
        }

        [Fact]
        public void Image_item_from_a_file_carries_its_file_properties()
        {
            ImageItem item = Decoded.Value;
            Assert.Equal(Path.GetFileName(JpegPath.Value), item.Name);
            Assert.Equal(Path.GetDirectoryName(JpegPath.Value), item.FolderPath);
            Assert.Equal(new FileInfo(JpegPath.Value).Length, item.Size);
            Assert.Equal(DocumentType.Image, item.Type);
        }

        [Fact]
        public void Clone_copies_every_property()
        {
            var copy = new ImageItem();
            Assert.True(copy.Clone(Decoded.Value));
            foreach (var prop in typeof(ImageItem).GetProperties())
                Assert.True(Equals(prop.GetValue(Decoded.Value, null), prop.GetValue(copy, null)), prop.Name);
        }

        [Fact]
        public void Clone_of_an_appointment_keeps_its_recurrence_and_attachments_when_the_source_is_disposed()
        {
            var source = new AppointmentItem();
            source.RecurrenceObject = new Recurrence { RepeatDates = "2024-02-10", WeeklyRecurrence = new Weekly { WeekDays = "Mon" } };
            source.Attachments = new System.Collections.ArrayList { new Attachment { FileName = "plan.txt" } };
            var copy = new AppointmentItem();
            Assert.True(copy.Clone(source));
            source.Dispose();
            Assert.Equal("2024-02-10", copy.RecurrenceObject.RepeatDates);
            Assert.Equal("Mon", copy.RecurrenceObject.WeeklyRecurrence.WeekDays);
            Assert.Equal("plan.txt", ((Attachment)copy.Attachments[0]).FileName);
        }

        #endregion
    }
}
