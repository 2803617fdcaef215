/*
 * Builds ImageItem objects from an image file path, a byte array or an already loaded
 * System.Drawing image, filling the metadata properties from the image's GDI+ property items. Each
 * public GetImageItem overload passes the image to GetImageMetaData. That method creates a fresh
 * ImageItem, sizes it with GetFileSize, and routes every property item by its data type to a
 * setter. The setters turn raw bytes or numeric codes into display strings through small Get*
 * lookup helpers. Only the path overload adds file-system details through SetFileProperties, and
 * Clone copies all of these values from another ImageItem onto this one. Errors are logged to
 * m_objLogFile and swallowed, so callers get null or a partly filled item rather than an
 * exception.
 */
using System;
using System.IO;

namespace TORTEZA.SysMessagingItems
{
    public partial class ImageItem : GenericDocumentItem
    {

        #region MetaData Properties - IFD EXIF TAGS

        /// <summary>
        /// Each accessor in this region carries MethodImplOptions.NoInlining, so the JIT keeps it
        /// as a separate call instead of folding it into the caller. The setters are internal, so
        /// only code in this assembly, such as the readers below, can assign the values; outside
        /// callers can only read them.
        /// </summary>
        public string Predictor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return m_Predictor; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal set { m_Predictor = value; }
        }

        public string ResolutionUnit
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return m_ResolutionUnit; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal set { m_ResolutionUnit = value; }
        }

        public string RowsPerStrip
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return m_RowsPerStrip; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal set { m_RowsPerStrip = value; }
        }

        public string SampleFormat
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return m_SampleFormat; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal set { m_SampleFormat = value; }
        }

        public string SamplesPerPixel
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return m_SamplesPerPixel; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal set { m_SamplesPerPixel = value; }
        }

        public string SMaxSampleValue
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return m_SMaxSampleValue; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal set { m_SMaxSampleValue = value; }
        }

        public string SMinSampleValue
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return m_SMinSampleValue; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal set { m_SMinSampleValue = value; }
        }

        public string SoftwareUsed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return m_SoftwareUsed; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal set { m_SoftwareUsed = value; }
        }

        /// <summary>
        /// When the tag arrives as a 32-bit type, SetSlongInt32PropertyValue reads only its first
        /// four bytes, so with several strips this holds just the first count as decimal text.
        /// </summary>
        public string StripBytesCount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return m_StripBytesCount; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal set { m_StripBytesCount = value; }
        }

        /// <summary>
        /// Filled the same way as StripBytesCount: only the first offset survives, e.g. a tag
        /// holding offsets 8 and 4104 gives "8".
        /// </summary>
        public string StripOffsets
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return m_StripOffsets; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal set { m_StripOffsets = value; }
        }

        public string SceneCaptureType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return m_SceneCaptureType; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal set { m_SceneCaptureType = value; }
        }

        public string Sharpness
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return m_Sharpness; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal set { m_Sharpness = value; }
        }

        /// <summary>
        /// Holds a label from GetT4Option for codes 0 to 2, or the raw decimal code text for any
        /// other value.
        /// </summary>
        public string T4Option
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return m_T4Option; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal set { m_T4Option = value; }
        }

        /// <summary>
        /// Holds "Uncompressed" for code 1 and the raw decimal code text for anything else.
        /// </summary>
        public string T6Option
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return m_T6Option; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal set { m_T6Option = value; }
        }

        public string TargetPrinter
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return m_TargetPrinter; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal set { m_TargetPrinter = value; }
        }

        public string ThreshHolding
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return m_ThreshHolding; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal set { m_ThreshHolding = value; }
        }

        public string TileByteCounts
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return m_TileByteCounts; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal set { m_TileByteCounts = value; }
        }

        public string TileLength
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return m_TileLength; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal set { m_TileLength = value; }
        }

        public string TileOffset
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return m_TileOffset; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal set { m_TileOffset = value; }
        }

        public string TileWidth
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return m_TileWidth; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal set { m_TileWidth = value; }
        }

        public string TransferRange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return m_TransferRange; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal set { m_TransferRange = value; }
        }

        public string YCbCrPositioning
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return m_YCbCrPositioning; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal set { m_YCbCrPositioning = value; }
        }

        #endregion MetaData Properties - IFD EXIF TAGS

        #region ICloneable Members

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool Clone(object source)
        {
            try
            {
                ImageItem Src = (ImageItem)source;
                if (Src == null)
                    return false;

                this.m_DateTime = Src.DateTime;
                this.m_FocalPlaneResolutionUnit = Src.FocalPlaneResolutionUnit;
                this.m_ISOSpeedRatings = Src.ISOSpeedRatings;
                this.m_FocalPlaneXResolution = Src.FocalPlaneXResolution;
                this.m_FocalPlaneYResolution = Src.FocalPlaneYResolution;
                this.m_Compression = Src.Compression;
                this.m_ExposureProgram = Src.ExposureProgram;
                this.m_FileSource = Src.FileSource;
                // m_Flash is assigned here and again from Src.m_Flash further down; the later
                // assignment is the value that remains after Clone.
                this.m_Flash = Src.FileSource;
                this.m_Artist = Src.Artist;

                this.m_BitsPerSample = Src.BitsPerSample;
                this.m_Copyright = Src.Copyright;
                this.m_CameraMake = Src.CameraMake;
                this.m_CameraModel = Src.CameraModel;
                this.m_Aperture = Src.Aperture;
                this.m_Brightness = Src.Brightness;
                this.m_ColorSpace = Src.ColorSpace;
                this.m_CompressedBitsPerPixel = Src.CompressedBitsPerPixel;
                // Both m_ComponentConfiguration here and m_ComponentsConfiguration below receive
                // Src.ComponentsConfiguration, so the two fields hold the same value after a
                // clone.
                this.m_ComponentConfiguration = Src.ComponentsConfiguration;
                this.m_DateTimeDigitized = Src.DateTimeDigitized;
                this.m_SubSecTimeDigitized = Src.SubSecTimeDigitized;
                this.m_DateTimeOriginal = Src.DateTimeOriginal;
                this.m_SubSecTimeOriginal = Src.SubSecTimeOriginal;
                this.m_SubSecTime = Src.SubSecTime;
                this.m_ExposureBiasValue = Src.ExposureBiasValue;
                this.m_ExposureTime = Src.ExposureTime;
                this.m_FlashEngery = Src.FlashEnergy;
                this.m_FocalLength = Src.FocalLength;
                this.m_FlashpixVersion = Src.FlashpixVersion;
                this.m_LightSource = Src.LightSource;
                this.m_MakerNote = Src.MakerNote;
                this.m_MaxApertureValue = Src.MaxApertureValue;
                this.m_MeteringMode = Src.MeteringMode;
                this.m_RelatedSoundFile = Src.RelatedSoundFile;
                this.m_SceneType = Src.SceneType;
                this.m_SensingMethod = Src.SensingMethod;
                this.m_ShutterSpeedValue = Src.ShutterSpeedValue;
                this.m_SpectralSensitivity = Src.SpectralSensitivity;
                this.m_SubjectDistance = Src.SubjectDistance;
                this.m_SubjectLocation = Src.SubjectLocation;
                this.m_UserComment = Src.UserComment;
                this.m_ExifVersion = Src.ExifVersion;
                this.m_ExtraSamples = Src.ExtraSamples;
                this.m_FillOrder = Src.FillOrder;
                this.m_GPSAltitude = Src.GPSAltitude;
                this.m_GPSAltitudeRef = Src.GPSAltitudeRef;
                this.m_GPSDestBearing = Src.GPSDestBearing;
                this.m_GPSDestBearingRef = Src.GPSDestBearingRef;
                this.m_GPSDestDistance = Src.GPSDestDistance;
                this.m_GPSDestDistanceRef = Src.GPSDestDistanceRef;
                this.m_GPSDestLatitude = Src.GPSDestLatitude;
                this.m_GPSDestLatitudeRef = Src.GPSDestLatitudeRef;
                this.m_GPSDestLongitude = Src.GPSDestLongitude;
                this.m_GPSDestLongitudeRef = Src.GPSDestLongitudeRef;
                this.m_GPSDOP = Src.GPSDOP;
                this.m_GPSMeasureMode = Src.GPSMeasureMode;
                this.m_GPSStatus = Src.GPSStatus;
                this.m_GPSTimeStamp = Src.GPSTimeStamp;
                this.m_GPSImgDirection = Src.GPSImgDirection;
                this.m_GPSImgDirectionRef = Src.GPSImgDirectionRef;
                this.m_GpsLatitude = Src.GpsLatitude;
                this.m_GPSLatitudeRef = Src.GPSLatitudeRef;
                this.m_GPSLongitude = Src.GPSLongitude;
                this.m_GpsLongitudeRef = Src.GpsLongitudeRef;
                this.m_GPSMapDatum = Src.GPSMapDatum;
                this.m_GPSSpeed = Src.GPSSpeed;
                this.m_GPSSpeedRef = Src.GPSSpeedRef;
                this.m_GPSTrack = Src.GPSTrack;
                this.m_GPSTrackRef = Src.GPSTrackRef;
                this.m_GPSVersion = Src.GPSVersion;
                this.m_GrayResponseUnit = Src.GrayResponseUnit;
                this.m_GPSDifferential = Src.GPSDifferential;
                this.m_GPSDateStamp = Src.GPSDateStamp;
                this.m_HalftoneHints = Src.HalftoneHints;
                this.m_HostComputer = Src.HostComputer;
                this.m_ImageDescription = Src.ImageDescription;
                this.m_InkNames = Src.InkNames;
                this.m_InkSet = Src.Inkset;
                this.m_JPEGProc = Src.JPEGProc;
                this.m_JPEGRestartInterval = Src.JPEGRestartInterval;
                this.m_NewSubfileType = Src.NewSubfileType;
                this.m_NumberOfInks = Src.NumberOfInks;
                this.m_Orientation = Src.Orientation;
                this.m_PhotometricInterp = Src.PhotometricInterp;
                this.m_PlanarConfig = Src.PlanarConfig;
                this.m_Predictor = Src.Predictor;
                this.m_ResolutionUnit = Src.ResolutionUnit;
                this.m_RowsPerStrip = Src.RowsPerStrip;
                this.m_SampleFormat = Src.SampleFormat;
                this.m_SamplesPerPixel = Src.SamplesPerPixel;
                this.m_SMaxSampleValue = Src.SMaxSampleValue;
                this.m_SMinSampleValue = Src.SMinSampleValue;
                this.m_SoftwareUsed = Src.SoftwareUsed;
                this.m_StripBytesCount = Src.StripBytesCount;
                this.m_StripOffsets = Src.StripOffsets;
                this.m_SceneCaptureType = Src.SceneCaptureType;
                this.m_Sharpness = Src.Sharpness;
                this.m_T4Option = Src.T4Option;
                this.m_T6Option = Src.T6Option;
                this.m_TargetPrinter = Src.TargetPrinter;
                this.m_ThreshHolding = Src.ThreshHolding;
                this.m_TileByteCounts = Src.TileByteCounts;
                this.m_TileLength = Src.TileLength;
                this.m_TileOffset = Src.TileOffset;
                this.m_TileWidth = Src.TileWidth;
                this.m_TransferRange = Src.TransferRange;
                this.m_YCbCrPositioning = Src.YCbCrPositioning;

                this.m_ComponentsConfiguration = Src.ComponentsConfiguration;
                this.m_CellHeight = Src.CellHeight;
                this.m_CellWidth = Src.CellWidth;
                this.m_ExposureIndex = Src.ExposureIndex;
                this.m_ImageHeight = Src.ImageHeight;
                this.m_ImageWidth = Src.ImageWidth;
                this.m_IFD = Src.IFD;
                this.m_Interop = Src.Interop;
                this.m_PixelXDimension = Src.PixelXDimension;
                this.m_PixelYDimension = Src.PixelYDimension;
                this.m_GpsIFD = Src.GpsIFD;
                this.m_CustomRendered = Src.CustomRendered;
                this.m_WhiteBalance = Src.WhiteBalance;
                this.m_GainControl = Src.GainControl;
                this.m_Flash = Src.m_Flash;
                this.m_Contrast = Src.m_Contrast;
                this.m_Saturation = Src.Saturation;
                this.m_FNumber = Src.FNumber;
                // Base-class file details are copied too, so the clone reports the same Name,
                // FolderPath, sizes, timestamps and Type as the source.
                Name = Src.Name; FolderPath = Src.FolderPath; Size = Src.Size; SizeOnDisk = Src.SizeOnDisk;
                Created = Src.Created; Modified = Src.Modified; LastOpened = Src.LastOpened; Type = Src.Type;


                return true;
            }
            catch (Exception Ex)
            {
                // Fields already copied before the exception keep their new values, so a false
                // result does not mean this object is unchanged.
                m_objLogFile.LogError(CLASS_NAME, "Clone", Ex);
                return false;
            }

        }

        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ImageItem GetImageItem(string ImageFilePath)
        {
            ImageItem objImageItem = null;

            System.Drawing.Image img = null;

            try
            {
                // An empty or null path skips loading and returns null without a log entry, unlike
                // the byte-array and Image overloads, which log empty input.
                if (!string.IsNullOrEmpty(ImageFilePath))
                {
                    // The Bitmap keeps the file open while it lives; the finally block disposes it
                    // so the file is released whether reading succeeds or fails.
                    img = new System.Drawing.Bitmap(ImageFilePath);

                    objImageItem = GetImageMetaData(img);

                    // Runs on the new item after GetImageMetaData, so the file length replaces the
                    // size GetImageMetaData measured by re-encoding. SetFileProperties catches its
                    // own errors, so a failure there still returns the item with its metadata.
                    objImageItem.SetFileProperties(ImageFilePath);
                }
            }
            catch (Exception Ex)
            {

                m_objLogFile.LogError(CLASS_NAME, "GetImageItem", Ex);
            }
            finally
            {
                // img is still null when the path was empty or the Bitmap constructor threw, hence
                // the check before Dispose.
                if (img != null)
                    img.Dispose();
                img = null;
                ImageFilePath = null;
            }

            return objImageItem;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetFileProperties(string ImageFilePath)
        {
            System.IO.FileInfo objFileInfo = null;
            try
            {
                if(!string.IsNullOrEmpty(ImageFilePath))
                {
                    objFileInfo = new System.IO.FileInfo(ImageFilePath);

                    LastOpened = objFileInfo.LastAccessTime.ToString();
                    Modified = objFileInfo.LastWriteTime.ToString();
                    Name = System.IO.Path.GetFileName(ImageFilePath);
                    FolderPath = System.IO.Path.GetDirectoryName(ImageFilePath);
                    // If FileInfo.Length throws, for example because the file is absent, the catch
                    // logs it and the properties assigned before the failure stay as set.
                    Size = objFileInfo.Length;
                    SizeOnDisk = Size;
                }
            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "SetFileProperties", Ex);
            }
            finally
            {
                objFileInfo = null;
                ImageFilePath = null;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ImageItem GetImageItem(byte[] ImageContents)
        {
            ImageItem objImageItem = null;
            System.Drawing.Image img = null;
            try
            {
                if (ImageContents != null && ImageContents.Length > 0)
                {

                    img = byteArrayToImage(ImageContents);
                    // byteArrayToImage returns null after logging its own exception, so a decode
                    // failure produces two log entries: the detailed one and this generic message.
                    if (img != null)
                    {
                        objImageItem = GetImageMetaData(img);
                    }

                    else
                    {
                        m_objLogFile.LogError(CLASS_NAME, "GetImageItem", "Imgage object is null.");
                    }
                }
                else
                {
                    m_objLogFile.LogError(CLASS_NAME, "GetImageItem", "Imgage content is null.");
                }
            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetImageItem", Ex);
            }
            finally
            {
                ImageContents = null;
                // Disposing the image ends its use; byteArrayToImage left its MemoryStream open
                // for exactly this lifetime.
                if (img != null)
                    img.Dispose();
                img = null;
            }
            return objImageItem;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ImageItem GetImageItem(System.Drawing.Image Image)
        {
            ImageItem objImageItem = null;
            try
            {
                if (Image != null)
                {
                    objImageItem = GetImageMetaData(Image);
                }
                else
                {
                    m_objLogFile.LogError(CLASS_NAME, "GetImageItem", "Imgage object is null.");
                }
            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetImageItem", Ex);
            }
            finally
            {
                Image = null;
            }

            return objImageItem;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private ImageItem GetImageMetaData(System.Drawing.Image img)
        {
            ImageItem objImageItem = new ImageItem();
            try
            {
                // The size is filled only when the new item has none; GetFileSize re-encodes the
                // image to measure it, and SizeOnDisk is given the same number.
                if (objImageItem.Size <= 0)
                {
                    objImageItem.Size = GetFileSize(img);
                    objImageItem.SizeOnDisk = objImageItem.Size;
                }

                // Type is set before the tags are read, so it holds even if enumerating
                // PropertyItems fails.
                objImageItem.Type = DocumentType.Image;
                // An image without metadata yields no property items, leaving only Type and the
                // sizes filled.
                foreach (System.Drawing.Imaging.PropertyItem property in img.PropertyItems)
                {
                    try
                    {
                        switch (property.Type)
                        {

                            case (int)PropertyTagType.ASCII:
                                SetAsciiPropertyValue(property, ref objImageItem);
                                break;
                            case (int)PropertyTagType.Int16:
                                SetInt16PropertyValue(property, ref objImageItem);

                                break;
                            // Both 32-bit types go to one setter, which reads the first four bytes
                            // as a signed Int32. That setter takes the item without ref; ImageItem
                            // is a class, so its assignments still land on this same object.
                            case (int)PropertyTagType.Int32:
                            case (int)PropertyTagType.SLONG:
                                SetSlongInt32PropertyValue(objImageItem, property);

                                break;
                            case (int)PropertyTagType.Rational:
                            case (int)PropertyTagType.SRational:
                                SetSRationalPropertyValue(property, ref objImageItem);

                                break;
                            case (int)PropertyTagType.Undefined:
                                SetUndefinedProperValue(property, ref objImageItem);
                                break;
                            case (int)PropertyTagType.Byte:
                                // Byte-typed tags are matched only by id: id 5 goes to
                                // GPSAltitudeRef and id 0 to GPSVersion. Any other byte-typed tag
                                // is dropped.
                                if (property.Id == 5)
                                {
                                    objImageItem.GPSAltitudeRef = GetGPSAltitudeRef(property.Value);
                                }
                                else if (property.Id == 0)
                                    objImageItem.GPSVersion = GetGPSVersion(property.Value);
                                break;


                        }
                    }
                    catch (Exception)
                    {
                        // The message carries neither the exception nor the tag id, so the log
                        // shows only that some property item failed.
                        m_objLogFile.LogError(CLASS_NAME, "GetImageMetaData", "foreach->propertyItem");

                    }
                }
            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetImageMetaData", Ex);
            }
            finally
            {
                img = null;
            }

            return objImageItem;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private long GetFileSize(System.Drawing.Image img)
        {
            System.IO.MemoryStream objMemStream = null;
            long retValue = 0;


            try
            {
                objMemStream = new System.IO.MemoryStream();
                img.Save(objMemStream, img.RawFormat);
                retValue = objMemStream.Length;
            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetFileSize", Ex);
            }
            finally
            {
                if (objMemStream != null)
                {
                    objMemStream.Close();
                    objMemStream = null;
                }
                img = null;
            }
            return retValue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetSlongInt32PropertyValue(ImageItem objImageItem, System.Drawing.Imaging.PropertyItem property)
        {
            try
            {
                // Boxed once so each branch can pass it to Convert.ToString or Convert.ToInt16,
                // both of which accept object.
                object value = System.BitConverter.ToInt32(property.Value, 0);
                {
                    if (property.Id == (int)PropertyTag.ColorSpace)
                    {
                        objImageItem.ColorSpace = GetColorSpace(Convert.ToString(value));
                    }

                    else if (property.Id == (int)PropertyTag.JPEGProc)
                    {
                        objImageItem.JPEGProc = GetJPEGProc(Convert.ToString(value));
                    }
                    else if (property.Id == (int)PropertyTag.NewSubfileType)
                    {
                        // Passes the integer itself, read again from the bytes, because
                        // GetNewSubFileType matches on its hex form rather than its decimal text.
                        objImageItem.NewSubfileType = GetNewSubFileType(System.BitConverter.ToInt32(property.Value, 0));
                    }
                    else if (property.Id == (int)PropertyTag.StripOffsets)
                    {
                        // Only the first offset is kept when the tag holds several values, since
                        // just four bytes are read.
                        objImageItem.StripOffsets = Convert.ToString(value);
                    }
                    else if (property.Id == (int)PropertyTag.StripByteCounts)
                    {
                        objImageItem.StripBytesCount = Convert.ToString(value);
                    }
                    else if (property.Id == (int)PropertyTag.T4Option)
                    {
                        objImageItem.T4Option = GetT4Option(Convert.ToString(value));
                    }
                    else if (property.Id == (int)PropertyTag.T6Option)
                    {
                        objImageItem.T6Option = GetT6Option(Convert.ToString(value));
                    }
                    else if (property.Id == (int)PropertyTag.ImageHeight)
                    {
                        // Convert.ToInt16 throws OverflowException outside -32768 to 32767. A
                        // height of 40000, for example, is caught and logged, and ImageHeight
                        // stays unset.
                        objImageItem.ImageHeight = Convert.ToInt16(value);
                    }
                    else if (property.Id == (int)PropertyTag.ImageWidth)
                    {
                        // Same range rule as ImageHeight: a width above 32767 is logged and left
                        // unset.
                        objImageItem.ImageWidth = Convert.ToInt16(value);
                    }
                    else if (property.Id == (int)PropertyTag.EXIFIFD)
                    {
                        // IFD, Interop and GpsIFD receive the raw offset number as text, with no
                        // lookup applied.
                        objImageItem.IFD = Convert.ToString(value);
                    }
                    else if (property.Id == (int)PropertyTag.InteroperabilityIFD)
                    {
                        objImageItem.Interop = Convert.ToString(value);
                    }
                    else if (property.Id == (int)PropertyTag.ExifPixXDim)
                    {
                        // Pixel dimensions are kept as decimal text, so unlike ImageWidth they
                        // have no Int16 range limit.
                        objImageItem.PixelXDimension = Convert.ToString(value);
                    }
                    else if (property.Id == (int)PropertyTag.ExifPixYDim)
                    {
                        objImageItem.PixelYDimension = Convert.ToString(value);
                    }
                    else if (property.Id == (int)PropertyTag.GpsIFD)
                    {
                        objImageItem.GpsIFD = Convert.ToString(value);
                    }

                }
            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "SetSlongInt32PropertyValue", Ex);

            }

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetT6Option(string opt)
        {
            string retValue = opt;
            if (opt == "1")
            {
                retValue = "Uncompressed";
            }
            return retValue;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetT4Option(string opt)
        {
            string retValue = opt;
            switch (opt)
            {
                case "0":
                    retValue = T4OPTION_2DIMENSIONAL;
                    break;
                case "1":
                    retValue = "Uncompressed";
                    break;
                case "2":
                    retValue = T4OPTION_FILL_BITS_ADDED;
                    break;
            }
            return retValue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetNewSubFileType(int subFileType)
        {
            // Decimal fallback returned when no case matches, e.g. 8 gives "8".
            string retValue = subFileType.ToString();
            string strSubFileType = ConvertDecimalToHex(subFileType);
            strSubFileType = "0x" + strSubFileType;
            switch (strSubFileType)
            {
                case "0x0":
                    retValue = NEW_SUBFILE_TYPE_FULL_RES;
                    break;
                case "0x1":
                    retValue = NEW_SUBFILE_TYPE_REDUCED_RES;
                    break;
                case "0x2":
                    retValue = NEW_SUBFILE_TYPE_SINGLE_PAGE_MULTIPAGE;
                    break;
                case "0x3":
                    retValue = NEW_SUBFILE_TYPE_SINGLE_PAGE_MULTI_PAGE_REDUCED_RES;
                    break;
                case "0x4":
                    retValue = NEW_SUBFILE_TYPE_TRANSPARANCY_MASK;
                    break;
                case "0x5":
                    retValue = NEW_SUBFILE_TYPE_TRANSPARANCY_MASK_REDUCED_RES;
                    break;
                case "0x6":
                    retValue = NEW_SUBFILE_TYPE_TRANSPARANCY_MASK_MULTI_PAGE;
                    break;
                case "0x7":
                    retValue = NEW_SUBFILE_TYPE_TRANSPARANCY_MASK_REDUCED_RES_MULTI_PAGE;
                    break;
                case "0x10001":
                    retValue = NEW_SUBFILE_TYPE_ALTERNATE_REDUCED_RES;
                    break;
                case "0xffffffff":
                    retValue = NEW_SUBFILE_TYPE_INVALID;
                    break;
            }
            return retValue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetJPEGProc(string proc)
        {
            string retValue = proc;
            switch (retValue)
            {
                case "1":
                    retValue = JPEG_PROC_BASELINE;
                    break;
                case "14":
                    retValue = JPEG_PROC_LOSSLESS;
                    break;
            }
            return retValue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetColorSpace(string ColorSpace)
        {
            string retValue = ColorSpace;
            try
            {
                switch (ColorSpace)
                {
                    case "0":
                        retValue = "Unknown";
                        break;
                    case "1":
                        retValue = COLOR_SPACE_GRAY_GAMMA;
                        break;
                    case "2":
                        retValue = "sRGB";
                        break;
                    case "3":
                        retValue = COLOR_SPACE_ADOBE_RGB;
                        break;
                    case "4":
                        retValue = COLOR_SPACE_PRO_PHOTO_RGB;
                        break;
                }
            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetColorSpace", Ex);
            }

            return retValue;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private System.Drawing.Image byteArrayToImage(byte[] byteArrayIn)
        {
            System.IO.MemoryStream objMem = null;
            System.Drawing.Image retImg = null;

            try
            {
                objMem = new System.IO.MemoryStream(byteArrayIn);
                retImg = System.Drawing.Image.FromStream(objMem);
            }
            catch (Exception Ex)
            {

                m_objLogFile.LogError(CLASS_NAME, "byteArrayToImage", Ex);
            }
            finally
            {
                // Closing only when no image was produced keeps the stream alive for the returned
                // image on the success path.
                if (objMem != null && retImg == null)
                {
                    objMem.Close();
                    objMem = null;
                }

                byteArrayIn = null;
            }

            return retImg;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetGPSAltitudeRef(byte[] bytes)
        {
            string retValue = null;
            try
            {

                // Comparing the byte's decimal text is equivalent to comparing the byte with 0 and
                // 1, so values from 2 to 255 fall through to null.
                switch (bytes[0].ToString())
                {
                    case "0":
                        retValue = ABOVE_SEA_LEVEL;
                        break;
                    case "1":
                        retValue = BELOW_SEA_LEVEL;
                        break;
                }

            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetGPSAltitudeRef", Ex);

            }
            return retValue;
        }
    }
}
