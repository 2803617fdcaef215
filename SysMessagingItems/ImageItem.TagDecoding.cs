using System;
using System.Linq;
using System.Text;
using System.Drawing.Imaging;

namespace TORTEZA.SysMessagingItems
{
    public partial class ImageItem:GenericDocumentItem
    {

        #region GETTING_TAG_DECODE_METHODS
        /// <summary>
        /// Convert Hard Coded Decimal To HexCode String
        /// </summary>
        /// <param name="DecimalNum">decimal To convert To Hexcode</param>
        /// <returns>Hexcode</returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string ConvertDecimalToHex(int DecimalNum)
        {
            string HexCode = null;
            string Hexrev = null;
            try
            {
                // The loop never runs for zero, so zero needs this separate case. A negative input
                // matches neither this branch nor the loop, so the method returns null.
                if (DecimalNum == 0) Hexrev = "0";
                while (DecimalNum > 0)
                {
                    // For a positive DecimalNum the remainder is always 0 to 15. Remainders 10 to
                    // 15 become the letters A to F, and the default branch writes 0 to 9 as their
                    // decimal text.
                    switch ((DecimalNum % 16).ToString())
                    {
                        case "10":
                            HexCode = "A";
                            break;
                        case "11":
                            HexCode = "B";
                            break;
                        case "12":
                            HexCode = "C";
                            break;
                        case "13":
                            HexCode = "D";
                            break;
                        case "14":
                            HexCode = "E";
                            break;
                        case "15":
                            HexCode = "F";
                            break;
                        default:
                            HexCode = (DecimalNum % 16).ToString();
                            break;
                    }
                    // Digits come out least significant first, so each new digit is prepended. For
                    // 255 the first pass gives "F" and the second gives "FF". For 4096 the result
                    // is "1000".
                    Hexrev = HexCode + Hexrev;
                    // Integer division drops the digit just written. The loop ends once the
                    // quotient reaches zero.
                    DecimalNum = DecimalNum / 16;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "ConvertDecimalToHex", ex);

            }
            // The result is uppercase, with no "0x" prefix and no zero padding, so 10 returns "A"
            // rather than "0A".
            return Hexrev;

        }


        /// <summary>
        /// Get Orientation string from Orientation Code
        /// This is an optional property but the code will work if this data does not exist on the image
        /// </summary>
        /// <param name="orientation">Orientation Code</param>
        /// <returns>Orientation</returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetOrientation(string orientation)
        {
            // Starting from the input means any unrecognised code is returned unchanged, including
            // null. Callers get the raw code back instead of an error when a value falls outside
            // the table.
            string Orientation = orientation;
            // Codes are compared as exact decimal text, so "06" or " 6" will not match and will
            // pass through as given.
            switch (orientation)
            {
                case "1":
                    Orientation = ORIENTATION_HORZ;
                    break;
                case "2":
                    Orientation = ORIENTATION_MIRROR_HORZ;
                    break;
                case "3":
                    Orientation = ORIENTATION_ROTATE_180;
                    break;
                case "4":
                    Orientation = ORIENTATION_MIRROR_VERT;
                    break;
                case "5":
                    Orientation = ORIENTATION_MIRROR_HORZ_ROTATE_270;
                    break;
                case "6":
                    Orientation = ORIENTATION_ROTATE_90;
                    break;
                case "7":
                    Orientation = ORIENTATION_MIRROR_HORZ_ROTATE_90;
                    break;
                case "8":
                    Orientation = ORIENTATION_ROTATE_270;
                    break;
            }
            return Orientation;
        }


        /// <summary>
        /// Get string representation of Ink Set
        /// This is an optional property but the code will work if this data does not exist on the image
        /// </summary>
        /// <param name="inkSet">Ink Set</param>
        /// <returns>Ink Set</returns>

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetInkSet(string inkSet)
        {
            // Unknown codes and null are returned as given.
            string InkSet = inkSet;
            switch (inkSet)
            {
                case "1":
                    // Code 1 yields the literal "CMYK", while code 2 comes from a constant. Both
                    // strings have to be changed if the wording is revised.
                    InkSet = "CMYK";
                    break;
                case "2":
                    InkSet = INKSET_NOT_CMYK;
                    break;
            }
            return InkSet;

        }

        /// <summary>
        /// Get Gray Response
        /// This is an optional property but the code will work if this data does not exist on the image
        /// </summary>
        /// <param name="responceUnit">Grey Response Unit</param>
        /// <returns>Grey Response</returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetGrayResponseUnit(string responceUnit)
        {
            // Only codes 1 to 5 are mapped. Anything else is returned unchanged.
            string GrayResponseUnit = responceUnit;
            switch (responceUnit)
            {
                case "1":
                    GrayResponseUnit = GRAY_RESPONSE_UNIT_01;
                    break;
                case "2":
                    GrayResponseUnit = GRAY_RESPONSE_UNIT_001;
                    break;
                case "3":
                    GrayResponseUnit = GRAY_RESPONSE_UNIT_0001;
                    break;
                case "4":
                    GrayResponseUnit = GRAY_RESPONSE_UNIT_1E05;
                    break;
                case "5":
                    GrayResponseUnit = GRAY_RESPONSE_UNIT_1E06;
                    break;
            }
            return GrayResponseUnit;
        }

        /// <summary>
        /// Get Fill Order
        /// This is an optional property but the code will work if this data does not exist on the image
        /// </summary>
        /// <param name="order">Fill Order</param>
        /// <returns>Fill Order</returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetFillOrder(string order)
        {
            // Codes other than 1 and 2 are returned as given.
            String strFillOrder = order;
            try
            {
                switch (order)
                {
                    case "1":
                        strFillOrder = "Normal";
                        break;
                    case "2":
                        strFillOrder = FILL_ORDER_RESERVED;
                        break;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetFillOrder", ex);
            }
            finally
            {
                order = null;
            }
            return strFillOrder;
        }

        /// <summary>
        /// Get Sensing Method
        /// This is an optional property but the code will work if this data does not exist on the image
        /// </summary>
        /// <param name="sensing">Sensing Method Code</param>
        /// <returns>Sensing Method</returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetSensingMethod(string sensing)
        {
            // The switch tests this copy rather than the parameter. The two hold the same value at
            // that point, so the outcome is the same.
            String strSensingMethod = sensing;
            try
            {
                switch (strSensingMethod)
                {
                    case "1":
                        strSensingMethod = SENSING_METHOD_MONOCHROME;
                        break;
                    case "2":
                        strSensingMethod = SENSING_METHOD_ONE_CHIP;
                        break;
                    case "3":
                        strSensingMethod = SENSING_METHOD_TWO_CHIP;
                        break;
                    case "4":
                        strSensingMethod = SENSING_METHOD_THREE_CHIP;
                        break;
                    case "5":
                        strSensingMethod = SENSING_METHOD_COLOR_SEQUENTIAL;
                        break;
                    case "6":
                        strSensingMethod = SENSING_METHOD_MONOCHROME_LINEAR;
                        break;
                    case "7":
                        strSensingMethod = SENSING_METHOD_TRILINEAR;
                        break;
                    case "8":
                        strSensingMethod = SENSING_METHOD_COLOR_SEQUENTIAL_LINEAR;
                        break;

                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetSensingMethod", ex);
            }
            return strSensingMethod;
        }

        /// <summary>
        /// Get Compression Type
        /// This is an optional property but the code will work if this data does not exist on the image
        /// </summary>
        /// <param name="compression">Compression Type  Code</param>
        /// <returns>Compression Type</returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetCompression(string compression)
        {
            // Codes not in the table, and null, are returned unchanged.
            String strCompression = compression;
            try
            {
                // Each case key is the exact decimal text of the code, without padding. Keys run
                // up to 65535, so callers must supply plain decimal text with no leading zeros for
                // a match.
                switch (compression)
                {
                    case "1":
                        strCompression = "Uncompressed";
                        break;
                    case "2":
                        strCompression = COMPRESSION_CCITT1D;
                        break;
                    case "3":
                        strCompression = COMPRESSION_T4GROUP3_FAX;
                        break;
                    case "4":
                        strCompression = COMPRESSION_T6GROUP4_FAX;
                        break;
                    case "5":
                        strCompression = COMPRESSION_LZW;
                        break;
                    case "6":
                        strCompression = COMPRESSION_JPEG_OLD_STYLE;
                        break;
                    case "7":
                        strCompression = COMPRESSION_JPEG;
                        break;
                    case "8":
                        strCompression = COMPRESSION_ADOBE_DEFLATE;
                        break;
                    case "9":
                        strCompression = COMPRESSION_JBIGBW;
                        break;
                    case "10":
                        strCompression = COMPRESSION_JBIGCOLOR;
                        break;
                    // Code 99 yields the same text as code 7. The displayed text therefore cannot
                    // be mapped back to a single code.
                    case "99":
                        strCompression = COMPRESSION_JPEG;
                        break;
                    case "262":
                        strCompression = COMPRESSION_KODAK262;
                        break;
                    case "32766":
                        strCompression = COMPRESSION_NEXT;
                        break;
                    case "32767":
                        strCompression = COMPRESSION_SONY_ARW;
                        break;
                    case "32769":
                        strCompression = COMPRESSION_PACKED_RAW;
                        break;
                    case "32770":
                        strCompression = COMPRESSION_SAMGSUNG_SRW;
                        break;
                    case "32771":
                        strCompression = COMPRESSION_CCIRLEW;
                        break;
                    case "32773":
                        strCompression = COMPRESSION_PACKBITS;
                        break;
                    case "32809":
                        strCompression = COMPRESSION_THUNDERSCAN;
                        break;
                    case "32867":
                        strCompression = COMPRESSION_KODAK_KDC;
                        break;
                    case "32895":
                        strCompression = COMPRESSION_IT8CTPAD;
                        break;
                    case "32896":
                        strCompression = COMPRESSION_IT8LW;
                        break;
                    case "32897":
                        strCompression = COMPRESSION_IT8MP;
                        break;
                    case "32898":
                        strCompression = COMPRESSION_IT8BL;
                        break;
                    case "32908":
                        strCompression = COMPRESSION_PIXAR_FILM;
                        break;
                    case "32909":
                        strCompression = COMPRESSION_PIXAR_LOG;
                        break;
                    case "32946":
                        strCompression = COMPRESSION_DEFLATE;
                        break;
                    case "32947":
                        strCompression = COMPRESSION_DCS;
                        break;
                    case "34661":
                        strCompression = COMPRESSION_JBIG;
                        break;
                    case "34676":
                        strCompression = COMPRESSION_SGILOG;
                        break;
                    case "34677":
                        strCompression = COMPRESSION_SGILOG24;
                        break;
                    case "34712":
                        strCompression = COMPRESSION_JPEG2000;
                        break;
                    case "34713":
                        strCompression = COMPRESSION_NIKON_NEF;
                        break;
                    case "34715":
                        strCompression = COMPRESSION_JBIG2_TIFF_FX;
                        break;
                    case "34718":
                        strCompression = COMPRESSION_MDI_BINARY;
                        break;
                    case "34719":
                        strCompression = COMPRESSION_MDI_PROGRESSIVE;
                        break;
                    case "34720":
                        strCompression = COMPRESSION_MDI_VECTOR;
                        break;
                    case "34892":
                        strCompression = COMPRESSION_LOSSY_JPEG;
                        break;
                    case "65000":
                        strCompression = COMPRESSION_KODAK_DCR;
                        break;
                    case "65535":
                        strCompression = COMPRESSION_PENTAX_PEF;
                        break;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetCompression", ex);
            }
            return strCompression;
        }

        /// <summary>
        /// Get Focal Plan Resolution Unit
        /// This is an optional property but the code will work if this data does not exist on the image
        /// </summary>
        /// <param name="ResoultionUnit">Focal Plan Resolution Unit Code</param>
        /// <returns>Focal Plan Resolution Unit</returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetFocalPlaneResolutionUnit(string ResoultionUnit)
        {
            String strFocalPlaneResolutionUnit = ResoultionUnit;
            try
            {
                // Codes outside 1 to 5 are returned as given.
                switch (ResoultionUnit)
                {
                    case "1":
                        strFocalPlaneResolutionUnit = "None";
                        break;
                    case "2":
                        strFocalPlaneResolutionUnit = FOCAL_PLANE_RES_INCHES;
                        break;
                    case "3":
                        strFocalPlaneResolutionUnit = FOCAL_PLANE_RES_CM;
                        break;
                    case "4":
                        // Code 4 yields the literal "mm", while the other units come from
                        // constants.
                        strFocalPlaneResolutionUnit = "mm";
                        break;
                    case "5":
                        strFocalPlaneResolutionUnit = FOCAL_PLANE_RES_UM;
                        break;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetFocalPlaneResolutionUnit", ex);
            }
            finally 
            {
                ResoultionUnit = null;
            }
            return strFocalPlaneResolutionUnit;
        }

        /// <summary>
        /// Get GPS Measurement Mode
        /// This is an optional property but the code will work if this data does not exist on the image
        /// </summary>
        /// <param name="differentialType">GPS Measurement Mode</param>
        /// <returns>GPS Measurement Mode</returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetGPSDifferential(string differentialType)
        {
            String strDifferentialType = differentialType;
            try
            {
                // Unlike most of the tables above, these codes start at 0.
                switch (differentialType)
                {
                    case "0":
                        strDifferentialType = MEASUREMENT_WITHOUT_DIFFERENTIAL;
                        break;
                    case "1":
                        strDifferentialType = DIFFERENTIAL_CORRECTION_APPLIED;
                        break;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetGPSDifferential", ex);
            }
            return strDifferentialType;
        }

        /// <summary>
        /// Get Subject Distance Range
        /// This is an optional property but the code will work if this data does not exist on the image
        /// </summary>
        /// <param name="rangeType">Subject Distance Range</param>
        /// <returns>Subject Distance Range</returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetSubjectDistanceRange(string rangeType)
        {
            String strRangeType = rangeType;
            try
            {
                // Codes outside 0 to 3 pass through unchanged.
                switch (rangeType)
                {
                    case "0":
                        strRangeType = "Unknown";
                        break;
                    case "1":
                        strRangeType = MACRO;
                        break;
                    case "2":
                        strRangeType = CLOSE_VIEW;
                        break;
                    case "3":
                        strRangeType = DISTANT_VIEW;
                        break;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetSubjectDistanceRange", ex);
            }
            return strRangeType;
        }

        /// <summary>
        /// Get Sharoness
        /// This is an optional property but the code will work if this data does not exist on the image
        /// </summary>
        /// <param name="SharpnessType">Sharoness</param>
        /// <returns>Sharpness</returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetSharpness(string SharpnessType)
        {
            String strSharpnessType = SharpnessType;
            try
            {
                // SOFT and HARD are shared with GetContrast. Changing either constant changes both
                // outputs.
                switch (SharpnessType)
                {
                    case "0":
                        strSharpnessType = "Normal";
                        break;
                    case "1":
                        strSharpnessType = SOFT;
                        break;
                    case "2":
                        strSharpnessType = HARD;
                        break;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetSharpness", ex);
            }
            return strSharpnessType;
        }

        /// <summary>
        /// Get Saturation
        /// This is an optional property but the code will work if this data does not exist on the image
        /// </summary>
        /// <param name="SaturationType">Saturation</param>
        /// <returns>Saturation</returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetSaturation(string SaturationType)
        {
            String strSaturation = SaturationType;
            try
            {
                // Codes outside 0 to 2 pass through unchanged.
                switch (SaturationType)
                {
                    case "0":
                        strSaturation = "Normal";
                        break;
                    case "1":
                        strSaturation = LOW_SATURATION;
                        break;
                    case "2":
                        strSaturation = HIGH_SATURATION;
                        break;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetSaturation", ex);
            }
            return strSaturation;
        }

        /// <summary>
        /// Get Contrast
        /// This is an optional property but the code will work if this data does not exist on the image
        /// </summary>
        /// <param name="ContrastType">Contrast</param>
        /// <returns>Contrast</returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetContrast(string ContrastType)
        {
            String strContrast = ContrastType;
            try
            {
                // Uses the same SOFT and HARD constants as GetSharpness.
                switch (ContrastType)
                {
                    case "0":
                        strContrast = "Normal";
                        break;
                    case "1":
                        strContrast = SOFT;
                        break;
                    case "2":
                        strContrast = HARD;
                        break;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetContrast", ex);
            }
            return strContrast;
        }

        /// <summary>
        /// Get Scene Capture Type
        /// This is an optional property but the code will work if this data does not exist on the image
        /// </summary>
        /// <param name="type">Scene Capture Type</param>
        /// <returns>Scene Capture Type</returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetSceneCaptureType(string type)
        {
            String strSceneCaptureType = type;
            try
            {
                // Codes outside 0 to 3 pass through unchanged.
                switch (type)
                {
                    case "0":
                        strSceneCaptureType = STANDARD;
                        break;
                    case "1":
                        strSceneCaptureType = LANDSCAPE;
                        break;
                    case "2":
                        strSceneCaptureType = PORTRAIT;
                        break;
                    case "3":
                        strSceneCaptureType = NIGHT_SCENE;
                        break;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetSceneCaptureType", ex);
            }
            return strSceneCaptureType;
        }

        /// <summary>
        /// Get Gain Control
        /// This is an optional property but the code will work if this data does not exist on the image
        /// </summary>
        /// <param name="controlType">Gain Control</param>
        /// <returns>Gain Control</returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetGainControl(string controlType)
        {
            String strControlType = controlType;
            try
            {
                // Codes outside 0 to 4 pass through unchanged.
                switch (controlType)
                {
                    case "0":
                        strControlType = "None";
                        break;
                    case "1":
                        strControlType = LOW_GAIN_UP;
                        break;
                    case "2":
                        strControlType = HIGH_GAIN_UP;
                        break;
                    case "3":
                        strControlType = LOW_GAIN_DOWN;
                        break;
                    case "4":
                        strControlType = HIGH_GAIN_DOWN;
                        break;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetGainControl", ex);
            }
            return strControlType;
        }

        /// <summary>
        /// Get White Balance
        /// This is an optional property but the code will work if this data does not exist on the image
        /// </summary>
        /// <param name="WhiteBalance">White Balance</param>
        /// <returns>White Balance</returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetWhiteBalanceString(string WhiteBalance)
        {
            String String_Res = WhiteBalance;
            try
            {
                // Only 0 and 1 are mapped. Any other value is returned unchanged.
                switch (WhiteBalance)
                {
                    case "0":
                        String_Res = AUTO_WHITE_BALANCE;
                        break;
                    case "1":
                        String_Res = MANUAL_WHITE_BALANCE;
                        break;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetWhiteBalanceString", ex);
            }
            return String_Res;
        }

        /// <summary>
        /// Get GPS Status
        /// This is an optional property but the code will work if this data does not exist on the image
        /// </summary>
        /// <param name="Status">GPS Status</param>
        /// <returns>GPS Status</returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetGPSStatus(string Status)
        {
            String String_Res = Status;
            try
            {
                // The keys are single letters and the comparison is case sensitive, so "a" or "v"
                // is returned as given.
                switch (Status)
                {
                    case "A":
                        String_Res = MEASUREMENT_IN_PROGRESS;
                        break;
                    case "V":
                        String_Res = MEASUREMENT_INTEROPERABILITY;
                        break;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetGPSStatus", ex);
            }
            return String_Res;
        }

        /// <summary>
        /// Get Exposure Program
        /// This is an optional property but the code will work if this data does not exist on the image
        /// </summary>
        /// <param name="exposureProgram">Exposure Program</param>
        /// <returns>Exposure Program</returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetExposureProgramString(string exposureProgram)
        {
            String String_Res = exposureProgram;
            try
            {
                // Codes outside 0 to 9 pass through unchanged.
                switch (exposureProgram)
                {
                    case "0":
                        String_Res = NOT_DEFINED;
                        break;
                    case "1":
                        String_Res = MANUAL;
                        break;
                    case "2":
                        String_Res = NORMAL_PROGRAM;
                        break;
                    case "3":
                        String_Res = APERTURE_PRIORITY;
                        break;
                    case "4":
                        String_Res = SHUTTER_PRIORITY;
                        break;
                    case "5":
                        String_Res = CREATIVE_PROGRAM;
                        break;
                    case "6":
                        String_Res = ACTION_PROGRAM;
                        break;
                    case "7":
                        String_Res = PORTRAIT_MODE;
                        break;
                    case "8":
                        String_Res = LANDSCAPE_MODE;
                        break;
                    case "9":
                        String_Res = BULB;
                        break;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetExposureProgramString", ex);
            }
            return String_Res;
        }

        /// <summary>
        /// Get YCbCrPositioning 
        /// This is an optional property but the code will work if this data does not exist on the image
        /// </summary>
        /// <param name="YCbCrPositioning">Positioning</param>
        /// <returns>Positioning</returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetYCbCrPositioningString(string YCbCrPositioning)
        {
            String String_Res = YCbCrPositioning;
            try
            {
                // Codes other than 1 and 2 pass through unchanged.
                switch (YCbCrPositioning)
                {
                    case "1":
                        String_Res = CENTERED;
                        break;
                    case "2":
                        String_Res = COSITED;
                        break;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetYCbCrPositioningString", ex);
            }
            return String_Res;
        }

        /// <summary>
        /// Get Metering Mode
        /// This is an optional property but the code will work if this data does not exist on the image
        /// </summary>
        /// <param name="MeteringNum">Metering Code String</param>
        /// <returns>Metering Mode</returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetMeteringModeString(string MeteringNum)
        {
            String String_Res = MeteringNum;
            try
            {
                switch (MeteringNum)
                {
                    case "0":
                        String_Res = "Unknown";
                        break;
                    case "1":
                        String_Res = AVERAGE;
                        break;
                    case "2":
                        String_Res = CENTER_WEIGHTED_AVERAGE;
                        break;
                    case "3":
                        String_Res = SPOT;
                        break;
                    case "4":
                        String_Res = MULTISPOT;
                        break;
                    case "5":
                        String_Res = PATTERN;
                        break;
                    case "6":
                        String_Res = PARTIAL;
                        break;
                    // 255 is the only key above 6. Codes 7 to 254 are returned unchanged.
                    case "255":
                        String_Res = OTHER;
                        break;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetMeteringModeString", ex);
            }
            return String_Res;
        }

        /// <summary>
        /// Get Scene Type
        /// This is an optional property but the code will work if this data does not exist on the image
        /// </summary>
        /// <param name="sceneType">Scene Code</param>
        /// <returns>Scene Type</returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetSceneType(string sceneType)
        {
            String strSceneType = sceneType;
            try
            {
                // Only "1" is recognised. Any other value, including an empty string, is returned
                // as given.
                if (sceneType == "1")
                {
                    strSceneType = SCENE_TYPE_DIRECTLY_PHOTOGRAPHED;
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetSceneType", ex);
            }
            return strSceneType;
        }

        /// <summary>
        /// Get File Source
        /// This is an optional property but the code will work if this data does not exist on the image
        /// </summary>
        /// <param name="Source">File Source Code</param>
        /// <returns>File Source</returns>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetFileSource(string Source)
        {
            String strFileSource = Source;
            // Codes outside 1 to 3 pass through unchanged. An empty string passed by
            // SetUndefinedProperValue comes back as an empty string.
            switch (Source)
            {
                case "1":
                    strFileSource = FILE_SOURCE_FILM_SCANNER;
                    break;
                case "2":
                    strFileSource = FILE_SOURCE_REFLECTION_PRINT_SCANNER;
                    break;
                case "3":
                    strFileSource = FILE_SOURCE_DIGITAL_CAMERA;
                    break;
            }
            Source = null;
            return strFileSource;
        }


        /// <summary>
        /// Set Propertyitem Value
        /// Values for the following tags are normally of type "UNDEFINED" /// 
        /// UserComment, ExifVersion, ComponentsConfiguration, MakerNote, FlashpixVersion, GpsVersion, Sceneype 
        ///  these need to be bytes cast not string
        /// </summary>
        /// <param name="PropertyItem">property to set</param>
        /// <param name="objImageItem">image item to set value to</param>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetUndefinedProperValue(PropertyItem PropertyItem, ref ImageItem objImageItem)
        {
            // This read happens before the try block. A null PropertyItem therefore throws
            // NullReferenceException to the caller instead of being logged.
            byte[] arrByte = PropertyItem.Value;

            try
            {
                // Id is rendered as decimal text, so each case key must be the decimal spelling of
                // the tag id. Ids not listed leave objImageItem untouched.
                switch (PropertyItem.Id.ToString())
                {
                    case "36864":           //ExifVersion
                        // Encoding.Default depends on the runtime and the system code page, so the
                        // same bytes can decode to different text on different machines. A null
                        // array makes GetString throw; the catch logs it and the property keeps
                        // its previous value.
                        objImageItem.ExifVersion = System.Text.Encoding.Default.GetString(arrByte);
                        break;
                    case "37121":           //ComponentsConfiguration
                        // The whole array is passed on as is, so its length and layout are handled
                        // by GetComponentsConfiguration.
                        objImageItem.ComponentsConfiguration = GetComponentsConfiguration(arrByte);
                        break;
                    case "37500":           //MakerNote
                        // Only the byte count is stored, never the contents. A 1024-byte maker
                        // note gives "EXIF UNDEFINED (1024)". A null array throws on Length, and
                        // the catch below logs it.
                        objImageItem.MakerNote = "EXIF UNDEFINED (" + arrByte.Length + ")";
                        break;
                    case "37510":           //UserComment
                        // All bytes are decoded as one string. Any header bytes at the start of
                        // the value, and any trailing zero bytes, end up in the text.
                        objImageItem.UserComment = System.Text.Encoding.Default.GetString(arrByte);
                        break;
                    case "40960":           //FlashpixVersion
                        objImageItem.FlashpixVersion = System.Text.Encoding.Default.GetString(arrByte);
                        break;
                    // Any property whose Id is 0 is routed here as the GPS version.
                    case "0":               //GpsVersion
                        objImageItem.GPSVersion = GetGPSVersion(arrByte);
                        break;
                    case "41728":            //FileSource
                        // Only the first byte is used. A null or empty array passes string.Empty,
                        // which matches no code, so FileSource is set to an empty string.
                        objImageItem.FileSource = GetFileSource(arrByte != null && arrByte.Length > 0 ? arrByte[0].ToString() : string.Empty);
                        break;
                    case "41729":            //SceneType
                        // Same first-byte rule as FileSource. A null or empty array sets SceneType
                        // to an empty string, and any value other than 1 is stored as its decimal
                        // text.
                        objImageItem.SceneType = GetSceneType(arrByte != null && arrByte.Length > 0 ? arrByte[0].ToString() : string.Empty);
                        break;

                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetProperValue", ex);
            }
            finally
            {
                PropertyItem = null;
            }
        }



        #endregion

    }
}
