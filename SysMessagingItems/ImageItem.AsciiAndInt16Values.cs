/*
 * Turns the raw property items of a System.Drawing.Imaging image (TIFF, EXIF and GPS tags) into
 * readable fields on an ImageItem. SetAsciiPropertyValue handles text-valued items and
 * SetInt16PropertyValue handles 16-bit numeric ones. Each setter decodes the item's byte array,
 * turns its numeric Id into decimal text, and switches on that text to choose the field it sets.
 * Many tags pass through a small Get helper that swaps a one-letter or numeric code for a
 * descriptive string, and most helpers return the input unchanged when the code is unknown.
 * Neither setter checks the item's Type, so the caller must pick the setter that matches each
 * item, and errors are logged to m_objLogFile so that one bad tag does not stop the rest.
 */
using System;
using System.Text;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using System.Drawing.Imaging;


namespace TORTEZA.SysMessagingItems
{
    #region System Messaging Item Class for Image

    /// <summary>
    /// DocItem ImageItem inherits from GenericDocumentItem
    /// </summary>
    /// <seealso cref="TORTEZA.SysMessagingItems.GenericDocumentItem"/>
    public partial class ImageItem : GenericDocumentItem
    {
        #region private method: Set Ascii Property Type


        /// <summary>
        /// Decodes an ASCII-typed property into text and, based on its Id, stores it on
        /// objImageItem either as read or through a code-mapping helper. Ids that are not listed
        /// are ignored. Exceptions are logged rather than rethrown, so the caller can keep
        /// processing other properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetAsciiPropertyValue(PropertyItem property, ref ImageItem objImageItem)
        {

            Object objPropVal = null;
            try
            {


                // ASCII values in EXIF end with a NUL byte, and Len - 1 drops it before decoding.
                // For example, the bytes 'N',0 with Len 2 decode to "N". A Len of 0 gives a count
                // of -1, which throws; the outer catch logs that and no field is set. Bytes
                // outside 7-bit ASCII decode as '?'.
                objPropVal = new ASCIIEncoding().GetString(property.Value, 0, property.Len - 1);
                // Id is an int, so the case labels are its decimal text; for example, Id 0x0132
                // becomes "306".
                String name = property.Id.ToString();

                // The low ids, from 1 to 29, are handled as GPS tags and the larger ones as TIFF
                // or EXIF tags. An id with no case leaves objImageItem unchanged.
                switch (name)
                { 
                    case "10":
                        if (objPropVal != null)
                        {
                            // Measure mode goes through GetGPSMeasureMode, so "2" or "3" is stored
                            // as a measurement description and any other text is stored as read.
                            objImageItem.GPSMeasureMode = this.GetGPSMeasureMode(Convert.ToString(objPropVal));

                        }
                    break;

                    case "9":
                        if (objPropVal != null)
                        {
                            objImageItem.GPSStatus = GetGPSStatus(Convert.ToString(objPropVal));

                        }
                    break;

                    case "12":
                        // Reference tags like this one carry a one-letter code, and the helper
                        // turns that code into a unit or direction name. For example, "K" is
                        // stored as "Kilometers per hour".
                        objImageItem.GPSSpeedRef = GetGPSSpeedRef(Convert.ToString(objPropVal));
                    break;

                    case "14":
                        objImageItem.GPSTrackRef = GetGPSTrackRef(Convert.ToString(objPropVal));
                    break;

                    case "16":
                        objImageItem.GPSImgDirectionRef = GetGPSImageDirectionRef(Convert.ToString(objPropVal));
                    break;

                    case "23":
                        objImageItem.GPSDestBearingRef = GetGPSDestBearingRef(Convert.ToString(objPropVal));
                    break;

                    case "25":
                        objImageItem.GPSDestDistanceRef = GetGPSDestDistanceRef(Convert.ToString(objPropVal));
                    break;

                    case "1":
                        objImageItem.GPSLatitudeRef = GetGPSLatitudeRef(Convert.ToString(objPropVal));
                    break;

                    case "3":
                        objImageItem.GpsLongitudeRef = GetGPSLongitudeRef(Convert.ToString(objPropVal));
                    break;

                    case "306":
                     // The timestamp is stored exactly as decoded; it is not parsed here.
                     objImageItem.DateTime = Convert.ToString(objPropVal);
                        // Created is assigned inside its own try. If its setter fails, the failure
                        // is logged, the DateTime already set is kept, and the switch still
                        // finishes normally.
                        try
                        {
                            objImageItem.Created = objImageItem.DateTime;
                        }
                        catch (Exception ex)
                        {
                            m_objLogFile.LogError(CLASS_NAME, "SetAsciiPropertyValue", ex);
                        }
                    break;

                    case "315":
                        // Free-text tags such as this one are copied through with no mapping, so
                        // whatever text the image holds is what the field gets.
                        objImageItem.Artist = Convert.ToString(objPropVal);
                    break;
                    case "33432":
                        objImageItem.Copyright = Convert.ToString(objPropVal);
                    break;
                    case "271":
                        objImageItem.CameraMake = Convert.ToString(objPropVal);
                    break;
                    case "272":
                     objImageItem.CameraModel = Convert.ToString(objPropVal);
                    break;
                    case "36868":
                        objImageItem.DateTimeDigitized = Convert.ToString(objPropVal);
                    break;
                    case "37522":
                        objImageItem.SubSecTimeDigitized = Convert.ToString(objPropVal);
                    break;
                    case "36867":
                        objImageItem.DateTimeOriginal = Convert.ToString(objPropVal);
                    break;
                    case "37521":
                        objImageItem.SubSecTimeOriginal = Convert.ToString(objPropVal);     
                    break;
                    case "37520":
                        objImageItem.SubSecTime = Convert.ToString(objPropVal);
                    break;
                    case "40964":
                        objImageItem.RelatedSoundFile = Convert.ToString(objPropVal);
                    break;
                    case "34852":
                        objImageItem.SpectralSensitivity = Convert.ToString(objPropVal);
                    break;
                    case "19":
                        // Destination latitude has its own helper, which maps "N" and "S" to the
                        // north and south constants.
                        objImageItem.GPSDestLatitudeRef = GetDestLatitudeRef(Convert.ToString(objPropVal));
                    break;
                    case "21":
                        // Destination longitude uses GetGPSLongitudeRef, the same helper as tag 3.
                        objImageItem.GPSDestLongitudeRef = GetGPSLongitudeRef(Convert.ToString(objPropVal));
                    break;
                    case "18":
                        objImageItem.GPSMapDatum = Convert.ToString(objPropVal);
                    break;
                    case "29":
                        objImageItem.GPSDateStamp = Convert.ToString(objPropVal);
                    break;
                    case "316":
                     objImageItem.HostComputer = Convert.ToString(objPropVal);
                    break; 
                    case "270":
                        objImageItem.ImageDescription = Convert.ToString(objPropVal);
                    break;
                    case "333":
                        objImageItem.InkNames = Convert.ToString(objPropVal);
                    break;
                    case "305":
                        objImageItem.SoftwareUsed = Convert.ToString(objPropVal);
                    break;
                    case "337":
                        objImageItem.TargetPrinter = Convert.ToString(objPropVal);
                    break;
                                                
                }
            }
            catch (Exception ex)
            {
                // Any decoding failure or setter failure lands here. It is logged under this
                // method's name and swallowed, so the caller just moves on.
                m_objLogFile.LogError(CLASS_NAME, "SetAsciiPropertyValue", ex);
            }
            finally
            {
                // These assignments only clear this method's own parameter and local. The caller's
                // PropertyItem is not affected.
                property = null;
                objPropVal = null;
            }
        }


        #endregion

        #region private method: Get Destination Latitude Ref

        /// <summary>
        /// Maps the destination latitude code "N" to NORTH_LATITUDE and "S" to SOUTH_LATITUDE. Any
        /// other text, including null, is returned as passed in, because a string switch never
        /// matches null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private String GetDestLatitudeRef(String latRef)
        {
            String Latvalue = latRef;

            switch (latRef)
            {
                case "N":
                    Latvalue = NORTH_LATITUDE;
                    break;
                case "S":
                    Latvalue = SOUTH_LATITUDE;
                    break;
             }

            return Latvalue;
        }


        #endregion

        #region private method: Get GPS Destination Distance Ref

        /// <summary>
        /// Maps the distance unit code "K" to KILOMETERS, "M" to MILES and "N" to KNOTS. Other
        /// codes are returned unchanged; for example, "X" stays "X".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private String GetGPSDestDistanceRef(String DestDistRef)
        {
            String retStr = DestDistRef;
            try
            {
                switch (DestDistRef)
                {
                    case "K":
                        retStr = KILOMETERS;
                        break;
                    case "M":
                        retStr = MILES;
                        break;
                    case "N":
                        retStr = KNOTS;
                        break;
                }
            }
            catch (Exception ex)
            {
                // Logged under the name "GPSDestDistanceRef", not the method name, so log searches
                // must use that text.
                m_objLogFile.LogError(CLASS_NAME, "GPSDestDistanceRef", ex);
            }
            return retStr;
        }

        #endregion

        #region private method: Get GPS Track Ref

        /// <summary>
        /// Maps the track reference "T" to TRUE_DIRECTION and "M" to MAGNETIC_DIRECTION. Any other
        /// value is returned as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private String GetGPSTrackRef(String TrackRef)
        {
            String retStr = TrackRef;
            try
            {
                switch (TrackRef)
                {
                    case "T":
                        retStr = TRUE_DIRECTION;
                        break;
                    case "M":
                        retStr = MAGNETIC_DIRECTION;
                        break;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetGPSTrackRef", ex);
            }
            return retStr;
        }

        #endregion

        #region private method: Get GPS Destination Bearing Ref
        /// <summary>
        /// Applies the same T/M mapping to the destination bearing reference, with its own log
        /// label.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private String GetGPSDestBearingRef(String DestBearingRef)
        {
            String retStr = DestBearingRef;
            try
            {
                switch (DestBearingRef)
                {
                    case "T":
                        retStr = TRUE_DIRECTION;
                        break;
                    case "M":
                        retStr = MAGNETIC_DIRECTION;
                        break;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetGPSDestBearingRef", ex);
            }
            return retStr;
        }

        #endregion

        #region private method: Get GPS Image Direction Ref
        /// <summary>
        /// Applies the same T/M mapping to the image direction reference. Unknown codes and null
        /// pass through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private String GetGPSImageDirectionRef(String ImageDirRef)
        {
            String retStr = ImageDirRef;
            try
            {
                switch (ImageDirRef)
                {
                    case "T":
                        retStr = TRUE_DIRECTION;
                        break;
                    case "M":
                        retStr = MAGNETIC_DIRECTION;
                        break;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetGPSImageDirectionRef", ex);
            }
            return retStr;
        }

        #endregion

        #region private method: Get GPS Speed Ref
        /// <summary>
        /// Maps the speed unit code used by tag 12. Codes other than "K", "M" and "N" are returned
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private String GetGPSSpeedRef(String GpsSpeedRef)
        {
            String retStr = GpsSpeedRef;
            try
            {
                switch (GpsSpeedRef)
                {
                    case "K":
                        // "K" and "M" map to literal per-hour text here, while "N" shares the
                        // KNOTS constant with the distance helper.
                        retStr = "Kilometers per hour";
                        break;
                    case "M":
                        retStr = "Miles per hour";
                        break;
                    case "N":
                        retStr = KNOTS;
                        break;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetGPSSpeedRef", ex);
            }
            return retStr;
        }

        #endregion

        #region private method: Get GPS Measure Mode
        /// <summary>
        /// Maps the measure mode digit "2" to TwoDimensionalMeasurement and "3" to
        /// ThreeDimensionalMeasurement. Any other text is returned as passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private String GetGPSMeasureMode(String measureMode)
        {
            String retStr = measureMode;
            try
            {
                switch (measureMode)
                {
                    case "2":
                        retStr = TwoDimensionalMeasurement;
                        break;
                    case "3":
                        retStr = ThreeDimensionalMeasurement;
                        break;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetGPSMeasureMode", ex);
            }
            return retStr;
        }

        #endregion

        #region private method: Get ColorSpace string
        /// <summary>
        /// Unlike the other helpers, this one never passes its input through: the result is always
        /// one of two values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private String GetColorSpaceString(String colorSpace)
        {
            String sRet = null;
            try
            {
                // Only the exact text "1" yields "sRGB". Every other input, including null, yields
                // Uncalibrated. For example, the bytes FF FF read by SetInt16PropertyValue give
                // -1, which becomes Uncalibrated.
                if (colorSpace == "1")
                {
                    sRet = "sRGB";
                }
                else
                {
                    sRet = Uncalibrated;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetColorSpaceString", ex);
            }
            return sRet;
        }
            #endregion

        #region private method: Set Int16 Property Type


        /// <summary>
        /// Reads the first 16-bit value of a numeric property and stores it on objImageItem, mapped
        /// or as text, based on its Id. Like the ASCII setter, it ignores ids that are not listed
        /// and logs and swallows any error.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetInt16PropertyValue(PropertyItem property, ref ImageItem objImageItem)
        {

            Object objPropVal = null;

            try
            {
                
                // BitConverter reads only bytes 0 and 1, in the machine's byte order, so any
                // further values in the array are ignored. On a little-endian machine, the bytes
                // 05 00 give 5. Because the type is signed, FF FF gives -1. A Value shorter than
                // two bytes, or null, throws, and the catch below logs it.
                objPropVal = BitConverter.ToInt16(property.Value, 0);
                // Boxing the short into objPropVal lets each case take its text with ToString or
                // Convert without reading the array again. For example, a value of 3 becomes "3"
                // for the mapping helpers.
                String name = property.Id.ToString();

                switch (name)
                {
                    case "37383":
                        if (objPropVal != null)
                        {
                            objImageItem.MeteringMode = GetMeteringModeString(objPropVal.ToString());
                        }
                        break;

                    case "531":
                        if (objPropVal != null)
                        {
                            objImageItem.YCbCrPositioning = GetYCbCrPositioningString(objPropVal.ToString());
                        }
                        break;
                    case "34850":
                        if (objPropVal != null)
                        {
                            objImageItem.ExposureProgram = GetExposureProgramString(objPropVal.ToString());
                        }
                        break;

                    case "37385":
                        if (objPropVal != null)
                        {
                            // Flash status is the one case that reads the array again and passes
                            // the short itself, not its text, to its helper.
                            objImageItem.FlashStatus = GetFlashStatus(BitConverter.ToInt16(property.Value, 0));
                        }
                        break;

                    case "40961":
                        if (objPropVal != null)
                        {
                            objImageItem.ColorSpace = GetColorSpaceString(objPropVal.ToString());
                        }
                        break;

                    case "37384":
                        // Light source and the cases that follow pass the decimal text to their
                        // helpers, which turn known codes into descriptions.
                        objImageItem.LightSource = GetExifLightSource(objPropVal.ToString());
                        break;
                    case "41985":
                        objImageItem.CustomRendered = GetCustomRenderedString(objPropVal.ToString());
                        break;
                    case "41987":
                        objImageItem.WhiteBalance = GetWhiteBalanceString(objPropVal.ToString());
                        break;
                    case "41990":
                        objImageItem.SceneCaptureType = GetSceneCaptureType(objPropVal.ToString());
                        break;
                    case "41991":
                        objImageItem.GainControl = GetGainControl(objPropVal.ToString());
                        break;
                    case "41992":
                        objImageItem.Contrast = GetContrast(objPropVal.ToString());
                        break;
                    case "41993":
                        objImageItem.Saturation = GetSaturation(objPropVal.ToString());
                        break;
                    case "41994":
                        objImageItem.Sharpness = GetSharpness(objPropVal.ToString());
                        break;
                    case "41996":
                        objImageItem.SubjectDistance = GetSubjectDistanceRange(objPropVal.ToString());
                        break; 


                    case "30":
                        objImageItem.GPSDifferential = GetGPSDifferential(objPropVal.ToString());
                        break;

                    case "37392":
                        // From this case on, Convert.ToString is used instead of ToString; for a
                        // boxed short, both give the same decimal text.
                        objImageItem.FocalPlaneResolutionUnit = GetFocalPlaneResolutionUnit(Convert.ToString(objPropVal));
                        break;

                    case "34855":
                        // Values stored without a helper keep the raw number as text. For example,
                        // a stored 100 becomes "100".
                        objImageItem.ISOSpeedRatings = Convert.ToString(objPropVal);
                        break;

                    case "259":
                        objImageItem.Compression = GetCompression(Convert.ToString(objPropVal));
                        break;

                     case "258":
                        objImageItem.BitsPerSample = Convert.ToString(objPropVal);
                        break;

                    case "37399":
                        objImageItem.SensingMethod = GetSensingMethod(Convert.ToString(objPropVal));
                        break;

                    case "37396":
                        objImageItem.SubjectLocation = Convert.ToString(objPropVal);
                        break;
                    case "338":
                        objImageItem.ExtraSamples = Convert.ToString(objPropVal);
                        break;
                    case "266":
                        objImageItem.FillOrder = GetFillOrder(Convert.ToString(objPropVal));
                        break;
                    case "290":
                        objImageItem.GrayResponseUnit =GetGrayResponseUnit (Convert.ToString(objPropVal));
                        break;
                    case "321":
                        objImageItem.HalftoneHints = Convert.ToString(objPropVal);
                        break;
                    case "332":
                        objImageItem.Inkset = GetInkSet(Convert.ToString(objPropVal));
                        break;
                    case "515":
                        objImageItem.JPEGRestartInterval = Convert.ToString(objPropVal);
                        break;
                    case "334":
                        objImageItem.NumberOfInks = Convert.ToString(objPropVal);
                        break;
                    case "274":
                        objImageItem.Orientation = GetOrientation(Convert.ToString(objPropVal));
                        break;
                    case "262":
                        objImageItem.PhotometricInterp = GetPhotometricInterp(Convert.ToString(objPropVal));
                        break;
                    case "284":
                        objImageItem.PlanarConfig = GetPlanarConfig(Convert.ToString(objPropVal));
                        break;
                    case "317":
                        objImageItem.Predictor= GetPredictor(Convert.ToString(objPropVal));
                        break;
                    case "339":
                        objImageItem.SampleFormat= GetSampleFormat(Convert.ToString(objPropVal));
                        break;
                    case "277":
                        objImageItem.SamplesPerPixel= Convert.ToString(objPropVal);
                        break;
                    case "341":
                        objImageItem.SMaxSampleValue= Convert.ToString(objPropVal);
                        break;
                    case "340":
                        objImageItem.SMinSampleValue= Convert.ToString(objPropVal);
                        break;
                    case "263":
                        objImageItem.ThreshHolding = GetThreshHolding(Convert.ToString(objPropVal));
                        break;
                    case "325":
                        objImageItem.TileByteCounts= Convert.ToString(objPropVal);
                        break;
                    case "323":
                        objImageItem.TileLength= Convert.ToString(objPropVal);
                        break;
                    case "324":
                        objImageItem.TileOffset= Convert.ToString(objPropVal);
                        break;
                    case "322":
                        objImageItem.TileWidth= Convert.ToString(objPropVal);
                        break;
                    case "342":
                        objImageItem.TransferRange = Convert.ToString(objPropVal);
                        break;
                    case "265":
                        // CellHeight and CellWidth keep the value numeric through Convert.ToInt16
                        // instead of turning it into text.
                        objImageItem.CellHeight = Convert.ToInt16(objPropVal);
                        break;
                    case "264":
                        objImageItem.CellWidth=Convert.ToInt16(objPropVal);
                    break;              
                    

                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed like the ASCII setter. Fields set before the failure keep
                // their values.
                m_objLogFile.LogError(CLASS_NAME, "SetInt16PropertyValue", ex);
            }
            finally
            {
                property = null;
                objPropVal = null;
            }
        }


        #endregion

        #region private method: Get ThreshHolding string

        /// <summary>
        /// Gets the Thresh Hold value 
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private String GetThreshHolding(String threshold)
        {
            // Codes "1", "2" and "3" map to the three THRESHOLDING constants. Any other code, or
            // null, is returned as passed in.
            String ThreshHold = threshold;

            switch (threshold)
            {
                case "1":
                    ThreshHold = THRESHOLDING_NO_DITHERING_HALFTONING;
                    break;

                case "2":
                    ThreshHold = THRESHOLDING_ORDERED_DITHER_HALFTONE;
                    break;

                case "3":
                    ThreshHold = THRESHOLDING_RANDOMIZED_DITHER;
                    break;
            }

            return ThreshHold;
        }


        #endregion

        #region private method: Get Sample Format

        /// <summary>
        /// Gets the SAmple Format value
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private String GetSampleFormat(String format)
        {


            // Codes "1" to "6" map to the SAMPLE_FORMAT constants. For example, "3" becomes
            // SAMPLE_FORMAT_FLOAT, while "7" is returned as "7".
            String SampleFormat = format;

            switch (format)
            {
                case "1":
                    SampleFormat = SAMPLE_FORMAT_UNSIGNED;
                    break;

                case "2":
                    SampleFormat = SAMPLE_FORMAT_SIGNED;
                    break;

                case "3":
                    SampleFormat = SAMPLE_FORMAT_FLOAT;
                    break;

                case "4":
                    SampleFormat = SAMPLE_FORMAT_UNDEFINED;
                    break;

                case "5":
                    SampleFormat = SAMPLE_FORMAT_COMPLEX_INT;
                    break;

                case "6":
                    SampleFormat = SAMPLE_FORMAT_COMPLEX_FLOAT;
                    break;

            }

            return SampleFormat;
        }


        #endregion

        #region private method: Get Predictor string

        /// <summary>
        /// Gets the predictor value
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private String GetPredictor(String predictorVal)
        {

            // Code "1" maps to the literal "None" and "2" to PREDICTOR_HORD_DIFF. Anything else is
            // returned unchanged.
            String predictor = predictorVal;

            switch (predictorVal)
            {
                case "1":
                    predictor = "None";
                    break;

                case "2":
                    predictor = PREDICTOR_HORD_DIFF;
                    break;

            }

            return predictor;
        }


        #endregion

        #region private method: Get Planar string

        /// <summary>
        /// Gets the Planar value
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private String GetPlanarConfig(String config)
        {
            // Code "1" maps to PLANAR_CHUNKY and "2" to PLANAR_PLANAR. Other values pass through
            // as given.
            String PlanarConfig = config;

            switch (config)
            {
                case "1":
                    PlanarConfig = PLANAR_CHUNKY;
                    break;

                case "2":
                    PlanarConfig = PLANAR_PLANAR;
                    break;
            }

            return PlanarConfig;
        }


        #endregion

        #region private method: Get Photo metric Interpretation

        /// <summary>
        /// Gets the Photo metric interpretation value
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private String GetPhotometricInterp(String interp)
        {
            // Codes are matched as decimal text. "7" has no case, so it is returned as "7". Each
            // other listed code maps to a PHOTOMETRIC_INTERP constant, except "5", which uses the
            // literal "CMYK".
            String PhotoInterp = interp;

            switch (interp)
            {
                case "0":
                    PhotoInterp = PHOTOMETRIC_INTERP_WHITE_ZERO;
                    break;
                case "1":
                    PhotoInterp = PHOTOMETRIC_INTERP_BLACK_ZERO;
                    break;
                case "2":
                    PhotoInterp = PHOTOMETRIC_INTERP_RGB;
                    break;
                case "3":
                    PhotoInterp = PHOTOMETRIC_INTERP_RGB_PALETTE;
                    break;
                case "4":
                    PhotoInterp = PHOTOMETRIC_INTERP_TRANSPARENCY_MASK;
                    break;
                case "5":
                    PhotoInterp = "CMYK";
                    break;
                case "6":
                    PhotoInterp = PHOTOMETRIC_INTERP_YCBCR;
                    break;
                case "8":
                    PhotoInterp = PHOTOMETRIC_INTERP_CIELAB;
                    break;
                case "9":
                    PhotoInterp = PHOTOMETRIC_INTERP_ICCLAB;
                    break;
                case "10":
                    PhotoInterp = PHOTOMETRIC_INTERP_ITULAB;
                    break;
                case "32803":
                    PhotoInterp = PHOTOMETRIC_INTERP_COLOR_FILTER_ARRAY;
                    break;
                case "32844":
                    PhotoInterp = PHOTOMETRIC_INTERP_PIXAR_LOGL;
                    break;
                case "32845":
                    PhotoInterp = PHOTOMETRIC_INTERP_PIXAR_LOGLuv;
                    break;
                case "34892":
                    PhotoInterp = PHOTOMETRIC_INTERP_LINEAR_LAW;
                    break;
            }

            return PhotoInterp;
        }
        #endregion
}
#endregion
}
