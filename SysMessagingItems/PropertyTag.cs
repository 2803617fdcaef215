namespace TORTEZA.SysMessagingItems
{
    /// <summary>GDI+ PropertyItem.Type codes of an image's tags.</summary>
    public enum PropertyTagType
    {
        /// <summary>
        /// Codes 6 and 8 have no member, so casting those codes gives an unnamed value.
        /// </summary>
        Byte = 1,
        ASCII = 2,
        Int16 = 3,
        Int32 = 4,
        Rational = 5,
        Undefined = 7,
        SLONG = 9,
        SRational = 10
    }

    /// <summary>EXIF and TIFF tag ids (PropertyItem.Id) that the image reader looks for by name.</summary>
    public enum PropertyTag
    {
        /// <summary>
        /// Each number is the tag id as stored in PropertyItem.Id. Casting an id that is not listed
        /// gives an unnamed value.
        /// </summary>
        NewSubfileType = 0xFE,
        ImageWidth = 0x100,
        ImageHeight = 0x101,
        StripOffsets = 0x111,
        StripByteCounts = 0x117,
        T4Option = 0x124,
        T6Option = 0x125,
        JPEGProc = 0x200,
        /// <summary>
        /// EXIFIFD, GpsIFD and InteroperabilityIFD point to sub-directories of tags, not to image
        /// data.
        /// </summary>
        EXIFIFD = 0x8769,
        GpsIFD = 0x8825,
        ColorSpace = 0xA001,
        ExifPixXDim = 0xA002,
        ExifPixYDim = 0xA003,
        InteroperabilityIFD = 0xA005
    }
}
