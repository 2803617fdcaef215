/*
 * Holds one JPEG image's metadata as a flat set of named slots and can copy one such set onto
 * another. Each value sits in a private field behind a plain get/set property. Most values are
 * kept as text; DateTimeOriginal and DateTime are DateTime values and FlashUsed is a bool. Clone
 * is the only method with logic. Given another JpegImageProperties, it writes every property
 * declared here, plus the inherited members it names, onto the current instance and returns true;
 * any other argument, null included, ends in an exception. No accessor converts, checks or links
 * values, so related slots such as Make and CameraMake stay independent.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using TORTEZA.Logger;
using TORTEZA.SysMessagingItems;
namespace TORTEZA.SysMessagingItems
{
	/// <summary>
	/// Class contains jpeg file properties.
	/// </summary>
    [Serializable]
    public class JpegImageProperties : ImageProperties
    {
        /// <summary>
        /// Backing stores for the public properties below, one field per property, most named as
        /// the property plus a trailing 1. The class is marked Serializable, and formatters that
        /// serialize by field record these private names and types. Renaming, retyping or removing
        /// a field therefore changes the stored form and can stop earlier saved data from loading.
        /// String fields start as null until a setter or Clone assigns them.
        /// </summary>
        private string Title1;
        private string Subject1;
        private string Rating1;
        private string ISOSpeedRatings1;
        private string MeteringMode1;
        private string BrightnessValue1;
        private string Tags1;
        private string Comments1;
        private string Authors1;
        private string Copyright1;
        private string ImageID1;
        private string Compression1;
        private string ColorRepresentation1;
        /// <summary>
        /// SujectArea1 and SubjectArea1 further down are two separate slots with separate
        /// properties. Clone copies each in its own assignment, and setting one never updates the
        /// other.
        /// </summary>
        private string SujectArea1;
        private string ProgeamNote1;
        /// <summary>
        /// Make1 and CameraMake1 are independent, as are Model1 and CameraModel1. Nothing here
        /// copies a value from one to its partner, so a reader must know which of the two the
        /// producer filled.
        /// </summary>
        private string Make1;
        private string Orientation1;
        private string XResolution1;
        private string YResolution1;
        private string ResolutionUnit1;
        private string Software1;
        private string YCbCrPositioning1;
        private string GPSAltitude1;
        private string ExposureTime1;
        private string FNumber1;
        private string ExposureProgram1;
        private string Person1;
        private string ExifVersion1;
        /// <summary>
        /// One of only two DateTime fields. Until assigned it holds default(DateTime), which is
        /// DateTime.MinValue, and Clone carries that value across unchanged. Callers therefore
        /// cannot tell an unset value from one explicitly set to MinValue.
        /// </summary>
        private DateTime DateTimeOriginal1;
        /// <summary>
        /// DateTimeDigitized1 is a string while DateTimeOriginal1 and DateTime1 are DateTime. The
        /// three timestamps cannot be compared directly without first parsing this one, and nothing
        /// here parses it.
        /// </summary>
        private string DateTimeDigitized1;
        private string ComponentsConfiguration1;
        private string CompressedBitsPerPixel1;
        private string ImageDescription1;
        private string ShutterSpeedValue1;
        private string ApertureValue1;
        private string ExposureBiasValue1;
        private string MaxApertureValue1;
        private string LightSource1;
        private string Flash1;
        private string FocalLength1;
        private string MakerNote1;
        /// <summary>
        /// The three SubSecTime fields are strings kept apart from the DateTime fields. Nothing in
        /// this class merges them into DateTimeOriginal1 or DateTime1.
        /// </summary>
        private string SubSecTime1;
        private string SubSecTimeOriginal1;
        private string SubSecTimeDigitized1;
        private string FlashpixVersion1;
        private string ColorSpace1;
        private string PixelXDimension1;
        private string PixelYDimension1;
        private string SensingMethod1;
        private string FileSource1;
        private string SceneType1;
        private string CFAPattern1;
        private string CustomRendered1;
        private string ExposureMode1;
        private string WhiteBalance1;
        private string DigitalZoomRatio1;
        private string FocalLengthIn35mmFilm1;
        private string SceneCaptureType1;
        private string UserComment1;
        private DateTime DateTime1;
        private string GainControl1;
        /// <summary>
        /// JPEGInterchangeFormat1 and its Length partner are stored as text, so any offset or
        /// length arithmetic on them needs parsing first.
        /// </summary>
        private string JPEGInterchangeFormat1;
        private string JPEGInterchangeFormatLength1;
        private string Contrast1;
        private string Saturation1;
        private string Sharpness1;
        private string SubjectDistanceRange1;
        /// <summary>
        /// The GPS fields come in value and Ref pairs: latitude, longitude, altitude, speed, image
        /// direction and destination bearing. Each half is its own string. The halves are stored
        /// and copied independently, with no check that both are present or agree.
        /// </summary>
        private string GPSVersionID1;
        private string GPSLatitudeRef1;
        private string GPSLatitude1;
        private string GPSLongitudeRef1;
        private string GPSLongitude1;
        private string GPSAltitudeRef1;
        private string GPSTimeStamp1;
        private string GPSSpeed1;
        private string Model1;
        private string Artist1;
        private string GPSSpeedRef1;
        private string GPSImgDirectionRef1;
        private string GPSImgDirection1;
        private string GPSDestBearingRef1;
        private string GPSDestBearing1;
        private string GPSDateStamp1;
        private string SubjectArea1;
        private string CameraMake1;
        private string CameraModel1;
        /// <summary>
        /// The only bool field. It defaults to false, so an instance never given a value reports
        /// false. It lives apart from the string Flash1, and no code here derives one from the
        /// other.
        /// </summary>
        private bool flashUsed;
        private string lens;
        /// <summary>
        /// lens and rotation follow the lowercase naming of flashUsed but are strings like the
        /// rest. They are copied by Clone through the Lens and Rotation properties.
        /// </summary>
        private string rotation;

        //method to clone metadata
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Clone(Object p_MetaDataProperties)
        {
            // Clone copies from the argument into this instance, so the caller supplies the target
            // and passes the source in. The assignments run top to bottom with no rollback. If any
            // setter throws partway, the target keeps the values already written and the exception
            // reaches the caller.
            try
            {
                // The is test is false for null as well as for any object that is not a
                // JpegImageProperties, so both cases go to the else branch. An instance of a
                // subclass passes the test, but only the members named in this method are copied
                // from it.
                if (p_MetaDataProperties is JpegImageProperties)
                {
                    // Cannot be null here, because the is test above has already succeeded. The as
                    // only provides the typed reference.
                    JpegImageProperties l_ImageProperties = p_MetaDataProperties as JpegImageProperties;

                    // Inherited file-level members are copied first through their own setters, so
                    // whatever those setters do applies during the copy.
                    this.Extension = l_ImageProperties.Extension;
                    this.FileName = l_ImageProperties.FileName;
                    this.IsHidden = l_ImageProperties.IsHidden;
                    this.IsReadOnly = l_ImageProperties.IsReadOnly;
                    this.LastAccessTimeDate = l_ImageProperties.LastAccessTimeDate;
                    this.LastModifiedDate = l_ImageProperties.LastModifiedDate;

                    // Only a non-null source dictionary is copied. The Dictionary copy constructor
                    // builds a new dictionary with the same pairs, so later edits to either
                    // instance's extra properties do not show in the other. For example, a source
                    // holding one pair and a target holding two leaves the target with only the
                    // source's one pair. A null source instead leaves the target's two pairs in
                    // place.
                    if (l_ImageProperties.m_ExtraProperty != null)
                        this.m_ExtraProperty = new Dictionary<string, string>(l_ImageProperties.m_ExtraProperty);

                    // Attributes here and FileAttributes near the end are two separate inherited
                    // members, each copied in its own assignment.
                    this.Size = l_ImageProperties.Size;
                    this.Attributes = l_ImageProperties.Attributes;
                    this.AttchmentType = l_ImageProperties.AttchmentType;
                    this.CreationDate = l_ImageProperties.CreationDate;
                    this.Width = l_ImageProperties.Width;
                    this.Height = l_ImageProperties.Height;
                    this.BitDepth = l_ImageProperties.BitDepth;
                    // The inherited DateTaken and the DateTimeOriginal property declared here are
                    // copied separately, and neither is derived from the other.
                    this.DateTaken = l_ImageProperties.DateTaken;
                    this.HorizontalResolution = l_ImageProperties.HorizontalResolution;
                    this.VerticalResolution = l_ImageProperties.VerticalResolution;
                    this.Resolution = l_ImageProperties.Resolution;
                    // From here on the copies go through properties declared in this class, each a
                    // plain field assignment. Strings are immutable, so after the copy a later set
                    // on either instance replaces only that instance's own field.
                    this.Title = l_ImageProperties.Title;
                    this.CameraMake = l_ImageProperties.CameraMake;
                    this.CameraModel = l_ImageProperties.CameraModel;
                    this.Lens = l_ImageProperties.Lens;
                    this.Rotation = l_ImageProperties.Rotation;
                    // FlashUsed is a bool and copies by value, as do the two DateTime properties
                    // further down.
                    this.FlashUsed = l_ImageProperties.FlashUsed;
                    this.Subject = l_ImageProperties.Subject;
                    this.Rating = l_ImageProperties.Rating;
                    this.ISOSpeedRatings = l_ImageProperties.ISOSpeedRatings;
                    this.MeteringMode = l_ImageProperties.MeteringMode;
                    this.BrightnessValue = l_ImageProperties.BrightnessValue;
                    this.Tags = l_ImageProperties.Tags;
                    this.Comments = l_ImageProperties.Comments;
                    this.Authors = l_ImageProperties.Authors;
                    this.Copyright = l_ImageProperties.Copyright;
                    this.ImageID = l_ImageProperties.ImageID;
                    this.Compression = l_ImageProperties.Compression;
                    this.ColorRepresentation = l_ImageProperties.ColorRepresentation;
                    // SujectArea here and SubjectArea near the end are both copied because they
                    // are distinct properties. Dropping either line would leave that slot holding
                    // the target's previous value.
                    this.SujectArea = l_ImageProperties.SujectArea;
                    this.ProgeamNote = l_ImageProperties.ProgeamNote;
                    this.Make = l_ImageProperties.Make;
                    this.Orientation = l_ImageProperties.Orientation;
                    this.XResolution = l_ImageProperties.XResolution;
                    this.YResolution = l_ImageProperties.YResolution;
                    this.ResolutionUnit = l_ImageProperties.ResolutionUnit;
                    this.Software = l_ImageProperties.Software;
                    this.YCbCrPositioning = l_ImageProperties.YCbCrPositioning;
                    this.GPSAltitude = l_ImageProperties.GPSAltitude;
                    this.ExposureTime = l_ImageProperties.ExposureTime;
                    this.FNumber = l_ImageProperties.FNumber;
                    this.ExposureProgram = l_ImageProperties.ExposureProgram;
                    this.Person = l_ImageProperties.Person;
                    this.ExifVersion = l_ImageProperties.ExifVersion;
                    // An unset DateTimeOriginal on the source passes DateTime.MinValue to the
                    // target.
                    this.DateTimeOriginal = l_ImageProperties.DateTimeOriginal;
                    this.DateTimeDigitized = l_ImageProperties.DateTimeDigitized;
                    this.ComponentsConfiguration = l_ImageProperties.ComponentsConfiguration;
                    this.CompressedBitsPerPixel = l_ImageProperties.CompressedBitsPerPixel;
                    this.ImageDescription = l_ImageProperties.ImageDescription;
                    this.ShutterSpeedValue = l_ImageProperties.ShutterSpeedValue;
                    this.ApertureValue = l_ImageProperties.ApertureValue;
                    this.ExposureBiasValue = l_ImageProperties.ExposureBiasValue;
                    this.MaxApertureValue = l_ImageProperties.MaxApertureValue;
                    this.LightSource = l_ImageProperties.LightSource;
                    this.Flash = l_ImageProperties.Flash;
                    this.FocalLength = l_ImageProperties.FocalLength;
                    this.MakerNote = l_ImageProperties.MakerNote;
                    this.SubSecTime = l_ImageProperties.SubSecTime;
                    this.SubSecTimeOriginal = l_ImageProperties.SubSecTimeOriginal;
                    this.SubSecTimeDigitized = l_ImageProperties.SubSecTimeDigitized;
                    this.FlashpixVersion = l_ImageProperties.FlashpixVersion;
                    this.ColorSpace = l_ImageProperties.ColorSpace;
                    this.PixelXDimension = l_ImageProperties.PixelXDimension;
                    this.PixelYDimension = l_ImageProperties.PixelYDimension;
                    this.SensingMethod = l_ImageProperties.SensingMethod;
                    this.FileSource = l_ImageProperties.FileSource;
                    this.SceneType = l_ImageProperties.SceneType;
                    this.CFAPattern = l_ImageProperties.CFAPattern;
                    this.CustomRendered = l_ImageProperties.CustomRendered;
                    this.ExposureMode = l_ImageProperties.ExposureMode;
                    this.WhiteBalance = l_ImageProperties.WhiteBalance;
                    this.DigitalZoomRatio = l_ImageProperties.DigitalZoomRatio;
                    this.FocalLengthIn35mmFilm = l_ImageProperties.FocalLengthIn35mmFilm;
                    this.SceneCaptureType = l_ImageProperties.SceneCaptureType;
                    this.UserComment = l_ImageProperties.UserComment;
                    // Refers to the property named DateTime, which shares its name with its own
                    // type. C# allows this, and the this. prefix makes clear that the member is
                    // meant.
                    this.DateTime = l_ImageProperties.DateTime;
                    this.GainControl = l_ImageProperties.GainControl;
                    this.JPEGInterchangeFormat = l_ImageProperties.JPEGInterchangeFormat;
                    this.JPEGInterchangeFormatLength = l_ImageProperties.JPEGInterchangeFormatLength;
                    this.Contrast = l_ImageProperties.Contrast;
                    this.Saturation = l_ImageProperties.Saturation;
                    this.Sharpness = l_ImageProperties.Sharpness;
                    this.SubjectDistanceRange = l_ImageProperties.SubjectDistanceRange;
                    this.GPSVersionID = l_ImageProperties.GPSVersionID;
                    this.GPSLatitudeRef = l_ImageProperties.GPSLatitudeRef;
                    this.GPSLatitude = l_ImageProperties.GPSLatitude;
                    this.GPSLongitudeRef = l_ImageProperties.GPSLongitudeRef;
                    this.GPSLongitude = l_ImageProperties.GPSLongitude;
                    this.GPSAltitudeRef = l_ImageProperties.GPSAltitudeRef;
                    this.GPSTimeStamp = l_ImageProperties.GPSTimeStamp;
                    this.GPSSpeed = l_ImageProperties.GPSSpeed;
                    this.Model = l_ImageProperties.Model;
                    this.Artist = l_ImageProperties.Artist;
                    this.GPSSpeedRef = l_ImageProperties.GPSSpeedRef;
                    this.GPSImgDirectionRef = l_ImageProperties.GPSImgDirectionRef;
                    this.GPSImgDirection = l_ImageProperties.GPSImgDirection;
                    this.GPSDestBearingRef = l_ImageProperties.GPSDestBearingRef;
                    this.GPSDestBearing = l_ImageProperties.GPSDestBearing;
                    this.GPSDateStamp = l_ImageProperties.GPSDateStamp;
                    // Last of the properties declared in this class. Any property added to the
                    // class needs its own line in this list; otherwise Clone leaves the target's
                    // existing value in that slot.
                    this.SubjectArea = l_ImageProperties.SubjectArea;
                    // FileAttributes, Type and IsArchive are inherited members. Any inherited
                    // member not assigned somewhere in this method keeps the target's own value
                    // after Clone.
                    this.FileAttributes = l_ImageProperties.FileAttributes;
                    this.Type = l_ImageProperties.Type;
                    this.IsArchive = l_ImageProperties.IsArchive;
                } else
                {
                    // Reached for null or for any object that is not a JpegImageProperties. A
                    // plain Exception carries only this message, so callers can distinguish it
                    // from other failures only by its text.
                    throw new Exception("metaDataProperties type is not matching.");
                }

            } catch (Exception er)
            {
                // Catches both the type-mismatch exception above and anything a setter throws, and
                // passes the same exception object on. Clone never swallows a failure.
                throw er;
            }
            // Reached only after every assignment has succeeded. No path returns false, so a
            // caller testing the result always sees true, and failure shows up only as an
            // exception.
            return true;
        }

        //All properties related to this file format.
        public string Title
        {
            // NoInlining asks the JIT to keep this get and set as real calls instead of folding
            // the field access into the caller. Each accessor then stays visible by name in stack
            // traces and profilers, at the cost of a call. Every accessor below follows the same
            // pattern and performs no validation.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Title1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Title1 = value; }
        }
        /// <summary>
        /// Accepts any string, null and empty included, and the getter returns it unchanged.
        /// </summary>
        public string Subject
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Subject1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Subject1 = value; }
        }
        /// <summary>
        /// Rating is held as text, so no range is enforced. A value of "5" and one of "five" are
        /// both stored exactly as given.
        /// </summary>
        public string Rating
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Rating1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Rating1 = value; }
        }
        /// <summary>
        /// ISOSpeedRatings is text. An ordinal string comparison orders "100" before "64" because
        /// '1' sorts before '6', so numeric sorting or comparison needs parsing first.
        /// </summary>
        public string ISOSpeedRatings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ISOSpeedRatings1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ISOSpeedRatings1 = value; }
        }
        public string MeteringMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return MeteringMode1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { MeteringMode1 = value; }
        }
        public string BrightnessValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return BrightnessValue1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { BrightnessValue1 = value; }
        }
        /// <summary>
        /// Tags is a single string, not a list. Any splitting into separate tags is left to the
        /// caller.
        /// </summary>
        public string Tags
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Tags1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Tags1 = value; }
        }
        public string Comments
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Comments1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Comments1 = value; }
        }
        /// <summary>
        /// Authors is also a single string, so several names share one value in whatever form the
        /// setter received.
        /// </summary>
        public string Authors
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Authors1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Authors1 = value; }
        }
        public string Copyright
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Copyright1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Copyright1 = value; }
        }
        public string ImageID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ImageID1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ImageID1 = value; }
        }
        public string Compression
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Compression1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Compression1 = value; }
        }
        public string ColorRepresentation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ColorRepresentation1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ColorRepresentation1 = value; }
        }
        public string SujectArea
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return SujectArea1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SujectArea1 = value; }
        }
        public string ProgeamNote
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ProgeamNote1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ProgeamNote1 = value; }
        }
        public string Make
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Make1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Make1 = value; }
        }
        /// <summary>
        /// Orientation is stored as given and is independent of Rotation. Setting it changes
        /// neither Width nor Height.
        /// </summary>
        public string Orientation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Orientation1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Orientation1 = value; }
        }
        /// <summary>
        /// XResolution and YResolution are strings kept beside the inherited HorizontalResolution,
        /// VerticalResolution and Resolution members. Clone copies all of them, but nothing keeps
        /// them in step, and comparing one set with the other needs conversion.
        /// </summary>
        public string XResolution
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return XResolution1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { XResolution1 = value; }
        }
        public string YResolution
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return YResolution1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { YResolution1 = value; }
        }
        public string ResolutionUnit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ResolutionUnit1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ResolutionUnit1 = value; }
        }
        public string Software
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Software1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Software1 = value; }
        }
        public string YCbCrPositioning
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return YCbCrPositioning1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { YCbCrPositioning1 = value; }
        }
        public string GPSAltitude
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GPSAltitude1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { GPSAltitude1 = value; }
        }
        /// <summary>
        /// ExposureTime, FNumber and the other exposure values are kept as text in whatever form
        /// the setter received. A fraction such as "1/250" and a decimal such as "0.004" are both
        /// stored as given, with no normalising.
        /// </summary>
        public string ExposureTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ExposureTime1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ExposureTime1 = value; }
        }
        public string FNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FNumber1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { FNumber1 = value; }
        }
        public string ExposureProgram
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ExposureProgram1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ExposureProgram1 = value; }
        }
        public string Person
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Person1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Person1 = value; }
        }
        public string ExifVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ExifVersion1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ExifVersion1 = value; }
        }
        /// <summary>
        /// Unlike most properties here this is a DateTime, a value type. It can never be null, and
        /// on an unset instance it returns DateTime.MinValue.
        /// </summary>
        public DateTime DateTimeOriginal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DateTimeOriginal1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { DateTimeOriginal1 = value; }
        }
        /// <summary>
        /// DateTimeDigitized is a string, unlike DateTimeOriginal and DateTime, so it is neither
        /// parsed nor checked when set.
        /// </summary>
        public string DateTimeDigitized
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DateTimeDigitized1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { DateTimeDigitized1 = value; }
        }
        public string ComponentsConfiguration
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ComponentsConfiguration1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ComponentsConfiguration1 = value; }
        }
        public string CompressedBitsPerPixel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return CompressedBitsPerPixel1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { CompressedBitsPerPixel1 = value; }
        }
        public string ImageDescription
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ImageDescription1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ImageDescription1 = value; }
        }
        public string ShutterSpeedValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ShutterSpeedValue1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ShutterSpeedValue1 = value; }
        }
        public string ApertureValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ApertureValue1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ApertureValue1 = value; }
        }
        public string ExposureBiasValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ExposureBiasValue1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ExposureBiasValue1 = value; }
        }
        public string MaxApertureValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return MaxApertureValue1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { MaxApertureValue1 = value; }
        }
        public string LightSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return LightSource1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { LightSource1 = value; }
        }
        public string Flash
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Flash1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Flash1 = value; }
        }
        public string FocalLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FocalLength1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { FocalLength1 = value; }
        }
        /// <summary>
        /// MakerNote is kept only in the text form the setter supplied. Nothing in this class
        /// interprets its content.
        /// </summary>
        public string MakerNote
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return MakerNote1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { MakerNote1 = value; }
        }
        public string SubSecTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return SubSecTime1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SubSecTime1 = value; }
        }
        public string SubSecTimeOriginal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return SubSecTimeOriginal1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SubSecTimeOriginal1 = value; }
        }
        public string SubSecTimeDigitized
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return SubSecTimeDigitized1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SubSecTimeDigitized1 = value; }
        }
        public string FlashpixVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FlashpixVersion1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { FlashpixVersion1 = value; }
        }
        public string ColorSpace
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ColorSpace1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ColorSpace1 = value; }
        }
        /// <summary>
        /// PixelXDimension and PixelYDimension are text and independent of the inherited Width and
        /// Height. Clone copies both sets, but a setter here never updates the other pair.
        /// </summary>
        public string PixelXDimension
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return PixelXDimension1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { PixelXDimension1 = value; }
        }
        public string PixelYDimension
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return PixelYDimension1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { PixelYDimension1 = value; }
        }
        public string SensingMethod
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return SensingMethod1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SensingMethod1 = value; }
        }
        public string FileSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FileSource1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { FileSource1 = value; }
        }
        public string SceneType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return SceneType1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SceneType1 = value; }
        }
        public string CFAPattern
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return CFAPattern1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { CFAPattern1 = value; }
        }
        public string CustomRendered
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return CustomRendered1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { CustomRendered1 = value; }
        }
        public string ExposureMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ExposureMode1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ExposureMode1 = value; }
        }
        public string WhiteBalance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return WhiteBalance1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { WhiteBalance1 = value; }
        }
        /// <summary>
        /// DigitalZoomRatio is text, so "2" and "2.0" count as different values. Equality checks on
        /// it compare characters, not numbers.
        /// </summary>
        public string DigitalZoomRatio
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DigitalZoomRatio1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { DigitalZoomRatio1 = value; }
        }
        public string FocalLengthIn35mmFilm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FocalLengthIn35mmFilm1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { FocalLengthIn35mmFilm1 = value; }
        }
        public string SceneCaptureType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return SceneCaptureType1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SceneCaptureType1 = value; }
        }
        public string UserComment
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return UserComment1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { UserComment1 = value; }
        }
        /// <summary>
        /// This DateTime property shares its name with its type. Like DateTimeOriginal, it defaults
        /// to DateTime.MinValue and is copied by value.
        /// </summary>
        public DateTime DateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DateTime1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { DateTime1 = value; }
        }
        public string GainControl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GainControl1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { GainControl1 = value; }
        }
        public string JPEGInterchangeFormat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return JPEGInterchangeFormat1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { JPEGInterchangeFormat1 = value; }
        }
        public string JPEGInterchangeFormatLength
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return JPEGInterchangeFormatLength1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { JPEGInterchangeFormatLength1 = value; }
        }
        public string Contrast
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Contrast1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Contrast1 = value; }
        }
        public string Saturation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Saturation1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Saturation1 = value; }
        }
        public string Sharpness
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Sharpness1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Sharpness1 = value; }
        }
        public string SubjectDistanceRange
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return SubjectDistanceRange1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SubjectDistanceRange1 = value; }
        }
        /// <summary>
        /// GPSVersionID is kept as a single string in whatever form it was supplied. Nothing here
        /// splits or validates it.
        /// </summary>
        public string GPSVersionID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GPSVersionID1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { GPSVersionID1 = value; }
        }
        /// <summary>
        /// GPSLatitudeRef and GPSLatitude are two independent strings. Setting one neither checks
        /// nor alters the other, and the same holds for the other GPS pairs below.
        /// </summary>
        public string GPSLatitudeRef
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GPSLatitudeRef1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { GPSLatitudeRef1 = value; }
        }
        public string GPSLatitude
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GPSLatitude1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { GPSLatitude1 = value; }
        }
        public string GPSLongitudeRef
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GPSLongitudeRef1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { GPSLongitudeRef1 = value; }
        }
        public string GPSLongitude
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GPSLongitude1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { GPSLongitude1 = value; }
        }
        public string GPSAltitudeRef
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GPSAltitudeRef1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { GPSAltitudeRef1 = value; }
        }
        public string GPSTimeStamp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GPSTimeStamp1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { GPSTimeStamp1 = value; }
        }
        public string GPSSpeed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GPSSpeed1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { GPSSpeed1 = value; }
        }
        /// <summary>
        /// Model has its own field, separate from CameraModel, so a consumer that reads only one of
        /// them sees nothing written to the other.
        /// </summary>
        public string Model
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Model1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Model1 = value; }
        }
        public string Artist
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Artist1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Artist1 = value; }
        }
        public string GPSSpeedRef
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GPSSpeedRef1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { GPSSpeedRef1 = value; }
        }
        public string GPSImgDirectionRef
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GPSImgDirectionRef1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { GPSImgDirectionRef1 = value; }
        }
        public string GPSImgDirection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GPSImgDirection1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { GPSImgDirection1 = value; }
        }
        public string GPSDestBearingRef
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GPSDestBearingRef1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { GPSDestBearingRef1 = value; }
        }
        public string GPSDestBearing
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GPSDestBearing1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { GPSDestBearing1 = value; }
        }
        public string GPSDateStamp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GPSDateStamp1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { GPSDateStamp1 = value; }
        }
        /// <summary>
        /// SubjectArea and the earlier SujectArea are two separate properties, so a value written
        /// to one is not visible through the other.
        /// </summary>
        public string SubjectArea
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return SubjectArea1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SubjectArea1 = value; }
        }
        public string CameraMake
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return CameraMake1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { CameraMake1 = value; }
        }
        public string CameraModel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return CameraModel1; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { CameraModel1 = value; }
        }
        /// <summary>
        /// FlashUsed reads false until it is set, and it is separate from the string Flash, so the
        /// two can disagree.
        /// </summary>
        public bool FlashUsed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return flashUsed; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { flashUsed = value; }
        }
        /// <summary>
        /// Lens accepts any string, null included, with no relation to the camera make or model
        /// slots.
        /// </summary>
        public string Lens
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return lens; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { lens = value; }
        }
        /// <summary>
        /// Rotation only stores text. Setting it does not rotate pixel data and does not affect
        /// Orientation.
        /// </summary>
        public string Rotation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return rotation; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { rotation = value; }
        }
    }
}
