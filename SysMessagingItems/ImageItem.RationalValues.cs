/*
 * Turns rational-valued image metadata items into display strings stored on an ImageItem.
 * SetSRationalPropertyValue compares a PropertyItem's numeric Id against a fixed set of tags and
 * hands its raw Value bytes to one reader per tag. Each reader decodes one or more 8-byte pairs, a
 * 32-bit numerator followed by a 32-bit denominator, through BitConverter in the machine's byte
 * order. Depending on the tag, the reader divides the pair to a double, keeps it as "numerator /
 * denominator", or adds a unit or prefix. Most readers catch their own exceptions, log them
 * through m_objLogFile under CLASS_NAME and return null. The string helpers at the end map coded
 * values to label constants and pass any other code through unchanged.
 */
using System;
using System.Drawing.Imaging;
using Logger; 

namespace TORTEZA.SysMessagingItems
{
    public partial class ImageItem : GenericDocumentItem
    {
        #region Private Methods
        /// <summary>
        /// Writes the decoded value onto objImageItem, which need not be this, while the readers
        /// run on this. Only Id is compared, and each Id appears in exactly one branch, so at most
        /// one property is set per call. An Id not listed leaves objImageItem unchanged. GPS
        /// Destination Latitude and Longitude reuse the same readers as the image's own latitude
        /// and longitude, so both pairs share one output format.
        /// </summary>
        private void SetSRationalPropertyValue(PropertyItem property, ref ImageItem objImageItem)
        {
            // Exceptions from a reader end up here only when that reader does not catch them
            // itself, as with GetGPSTimeStamp; the property being set then keeps its previous
            // value.
            try
            {
                // Exposure time.
                if (property.Id == 0x829a)
                {
                    objImageItem.ExposureTime = this.GetExposureTime(property.Value);
                }
                    // F Number.
                else if (property.Id == 0x829d)
                {
                    objImageItem.FNumber = this.GetFNumber(property.Value);
                }
                    // Compressed bits per pixel.
                else if (property.Id == 0x9102)
                {
                    objImageItem.CompressedBitsPerPixel = this.GetCompressedBitsPerPixel(property.Value);
                }
                    // Aperture value.
                else if (property.Id == 0x9202)
                {
                    objImageItem.Aperture = this.GetApertureValue(property.Value);
                }
                    // Brightness value.
                else if (property.Id == 0x9203)
                {
                    objImageItem.Brightness = this.GetBrightnessValue(property.Value);
                }
                    // Exposure Bias value.
                else if (property.Id == 0x9204)
                {
                    objImageItem.ExposureBiasValue = this.GetExposureBiasValue(property.Value);
                }
                    // Max Aperture value.
                else if (property.Id == 0x9205)
                {
                    objImageItem.MaxApertureValue = this.GetMaxApertureVal(property.Value);
                }

                    // Focal length value.
                else if (property.Id == 0x920a)
                {
                    objImageItem.FocalLength = this.GetFocalLength(property.Value);
                }

                    // GPS Latitude.
                else if (property.Id == 0x0002)
                {
                    // GetGPSLatitude and GetGPSLongitude expect three rationals, which is 24
                    // bytes: degrees, minutes and seconds.
                    objImageItem.GpsLatitude = this.GetGPSLatitude(property.Value);
                }

                    // GPS Longitude.
                else if (property.Id == 0x0004)
                {
                    objImageItem.GPSLongitude = this.GetGPSLongitude(property.Value);
                }

                    // GPS Altitude.
                else if (property.Id == 0x0006)
                {
                    objImageItem.GPSAltitude = this.GetGPSAltitude(property.Value);
                }

                    // GPS Time Stamp.
                else if (property.Id == 0x7)
                {
                    // GetGPSTimeStamp has no try block, so a short or null Value throws straight
                    // into the catch below instead of returning null.
                    objImageItem.GPSTimeStamp = this.GetGPSTimeStamp(property.Value);
                }

                    // GPS Dilution Of Precision.
                else if (property.Id == 0x000b)
                {
                    objImageItem.GPSDOP = this.GetGPSDOP(property.Value);
                }

                    // GPS Speed.
                else if (property.Id == 0x000d)
                {
                    objImageItem.GPSSpeed = this.GetGPSSpeed(property.Value);
                }

                    // GPS Track.
                else if (property.Id == 0x000f)
                {
                    objImageItem.GPSTrack = this.GetGPSTrack(property.Value);
                }

                    // GPS Img Direction.
                else if (property.Id == 0x0011)
                {
                    objImageItem.GPSImgDirection = this.GetGPSImgDirection(property.Value);
                }

                    // GPS Destination Bearing.
                else if (property.Id == 0x0018)
                {
                    objImageItem.GPSDestBearing = this.GetGPSDestBearing(property.Value);
                }

                    // GPS Destination Distance.
                else if (property.Id == 0x001A)
                {
                    // The GPS distance, bearing, direction, track, speed, DOP and altitude readers
                    // do no division and return the raw fraction text.
                    objImageItem.GPSDestDistance = this.GetGPSDestinationDistance(property.Value);
                }

                    // Focal Plane XResolution.
                else if (property.Id == 0xA20E)
                {
                    objImageItem.FocalPlaneXResolution = this.GetFocalPlaneXResolution(property.Value);
                }

                    // Focal Plane YResolution.
                else if (property.Id == 0xA20F)
                {
                    objImageItem.FocalPlaneYResolution = this.GetFocalPlaneYResolution(property.Value);
                }

                    // Flash Energy
                else if (property.Id == 0xA20B)
                {
                    // Flash Energy is decoded by GetBeamCandlePowerSeconds, which returns the
                    // quotient as a plain number with no unit text.
                    objImageItem.FlashEnergy = this.GetBeamCandlePowerSeconds(property.Value);
                }

                    // Shutter Speed Value
                else if (property.Id == 0x9201)
                {
                    objImageItem.ShutterSpeedValue = this.GetShutterSpeed(property.Value);
                }

                    // Subject Distance Value
                else if (property.Id == 0x9206)
                {
                    objImageItem.SubjectDistance = this.GetSubjectDistance(property.Value);
                }

                    // GPS Destination Latitude.
                else if (property.Id == 0x0014)
                {
                    objImageItem.GPSDestLatitude = this.GetGPSLatitude(property.Value);
                }

                    // GPS Destination Longitude.
                else if (property.Id == 0x0016)
                {
                    objImageItem.GPSDestLongitude = this.GetGPSLongitude(property.Value);
                }

                    // Exposure Index.
                else if (property.Id == 0x9215)
                {
                    objImageItem.ExposureIndex = this.GetExposureIndex(property.Value);
                }
            }
            catch (Exception expErr)
            {
                // Logs and swallows the exception, so the caller carries on with its next property
                // either way.
                m_objLogFile.LogError(CLASS_NAME, "GetSRationalPropertyValue", expErr);
            }
            finally
            {
                // Clears only this method's copy of the reference; the caller's PropertyItem and
                // its Value array are untouched.
                property = null;
            }
        }

        /// <summary>
        /// Walks Value in 8-byte steps, divides each numerator by its denominator and appends the
        /// quotient text with no separator between entries. For example, one pair 200/1 gives
        /// "200". Two pairs 1/2 and 3/4 give "0.50.75", or "0,50,75" under a culture that uses a
        /// decimal comma.
        /// </summary>
        private string GetExposureIndex(byte[] bytes)
        {
            // Starting from null works because C# string concatenation treats null as empty, so
            // the first iteration yields just the quotient's text.
            string strExposureIndex = null;
            try
            {
                if (bytes != null && bytes.Length > 0)
                {
                    // When the length is not a multiple of 8, the last ToUInt32 reaches past the
                    // end and throws ArgumentException. The catch then logs it and returns
                    // whatever text had been built before that point.
                    for (int iIterator = 0; iIterator < bytes.Length; iIterator += 8)
                    {
                        // The cast to double makes this a floating-point division, so a zero
                        // denominator gives Infinity, or NaN for 0/0, instead of throwing.
                        strExposureIndex = strExposureIndex + (BitConverter.ToUInt32(bytes, iIterator) / (double)BitConverter.ToUInt32(bytes, iIterator + 4));
                    }
                }
            }
            catch (Exception expErr)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetExposureIndex", expErr);
            }
            return strExposureIndex;
        }

        /// <summary>
        /// Builds the same degrees, minutes and seconds text as GetGPSLatitude from the first 24
        /// bytes.
        /// </summary>
        private string GetGPSDestinationLatitude(byte[] bytes)
        {
            string sLat = null;
            try
            {
                uint unLatDegrees = BitConverter.ToUInt32(bytes, 0);
                uint unLatDenominator = BitConverter.ToUInt32(bytes, 4);
                uint unLatMinutes = BitConverter.ToUInt32(bytes, 8);
                uint unLatDenomMinutes = BitConverter.ToUInt32(bytes, 12);
                uint unLatSeconds = BitConverter.ToUInt32(bytes, 16);
                uint unLatDenomSeconds = BitConverter.ToUInt32(bytes, 20);

                // With degrees 40/1, minutes 26/1 and seconds 4614/100, the steps below build "40°
                // 26' 46.14". The decimal separator follows the current culture.
                sLat = (unLatDegrees / (double)unLatDenominator).ToString();
                sLat = string.Format("{0}°", sLat);

                sLat = sLat + " " + ((double)unLatMinutes / (double)unLatDenomMinutes).ToString() + "' " + ((double)unLatSeconds / (double)unLatDenomSeconds).ToString();

                // Compares the whole formatted string, degree sign and minutes text included,
                // against the NAN constant. On a match the result is replaced with "0".
                if (sLat == NAN)
                    sLat = "0";
            }
            catch (Exception expErr)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetGPSDestinationLatitude", expErr);
            }
            return sLat;
        }
        /// <summary>
        /// Reads one unsigned rational from the first 8 bytes and returns the quotient's text, so
        /// 35/10 gives "3.5". Any bytes after the first 8 are ignored. Fewer than 8 bytes, or a
        /// null array, throw inside the try, and the method then logs and returns null.
        /// </summary>
        private string GetSubjectDistance(byte[] subjectDistBytes)
        {
            string strSubjectDistance = null;
            try
            {
                uint unSubjDistance = BitConverter.ToUInt32(subjectDistBytes, 0);
                uint unSubjDistDivisor = BitConverter.ToUInt32(subjectDistBytes, 4);

                strSubjectDistance = (unSubjDistance / (double)unSubjDistDivisor).ToString();
            }
            catch (Exception expErr)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetSubjectDistance", expErr);
            }
            finally
            {
                // Resets only the local parameter, not the caller's array; the same holds for
                // every finally block below that nulls its parameter.
                subjectDistBytes = null;
            }
            return strSubjectDistance;
        }

        /// <summary>
        /// Reads the pair as signed Int32 values, so negative numerators are kept.
        /// </summary>
        private string GetShutterSpeed(byte[] ShutterBytes)
        {
            string strShutterSpeed = null;
            try
            {
                int iShutter = BitConverter.ToInt32(ShutterBytes, 0);
                int iShutterSpeedDivisor = BitConverter.ToInt32(ShutterBytes, 4);

                // For example, 7/1 and then the next line give "AV = 7 APEX", and -3/2 gives "AV =
                // -1.5 APEX". A zero divisor yields Infinity or NaN text rather than an exception.
                strShutterSpeed = (iShutter / (double)iShutterSpeedDivisor).ToString();
                strShutterSpeed = "AV = " + strShutterSpeed + " APEX";
            }
            catch (Exception expErr)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetShutterSpeed", expErr);
            }
            finally
            {
                ShutterBytes = null;
            }
            return strShutterSpeed;
        }

        /// <summary>
        /// Divides the first unsigned rational and returns the bare quotient, so 25/2 gives "12.5".
        /// </summary>
        private string GetBeamCandlePowerSeconds(byte[] bytes)
        {
            string strBeamCandlePowSec = null;
            try
            {
                uint unBeamCandlePowSecConst = BitConverter.ToUInt32(bytes, 0);
                uint unBeamCandlePowSecConstDivisor = BitConverter.ToUInt32(bytes, 4);

                strBeamCandlePowSec = (unBeamCandlePowSecConst / (double)unBeamCandlePowSecConstDivisor).ToString();
            }
            catch (Exception expErr)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetBeamCandlePowerSeconds", expErr);
            }
            return strBeamCandlePowSec;
        }

        /// <summary>
        /// Same loop as GetExposureIndex: each 8-byte pair's quotient is appended with no
        /// separator. A null or empty array skips the loop and returns null without logging.
        /// </summary>
        private string GetFocalPlaneXResolution(byte[] bytes)
        {
            string strFocalPlaneX = null;
            try
            {
                if (bytes != null && bytes.Length > 0)
                {
                    for (int iIterator = 0; iIterator < bytes.Length; iIterator += 8)
                    {
                        strFocalPlaneX = strFocalPlaneX + (BitConverter.ToUInt32(bytes, iIterator) / (double)BitConverter.ToUInt32(bytes, iIterator + 4));
                    }
                }
            }
            catch (Exception expErr)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetFocalPlaneXResolution", expErr);
            }
            finally
            {
                bytes = null;
            }
            return strFocalPlaneX;
        }

        /// <summary>
        /// Mirrors GetFocalPlaneXResolution for the Y axis, with the same concatenation and the
        /// same null result for a null or empty array.
        /// </summary>
        private string GetFocalPlaneYResolution(byte[] bytes)
        {
            string strFocalPlaneY = null;
            try
            {
                if (bytes != null && bytes.Length > 0)
                {
                    for (int iIterator = 0; iIterator < bytes.Length; iIterator += 8)
                    {
                        strFocalPlaneY = strFocalPlaneY + (BitConverter.ToUInt32(bytes, iIterator) / (double)BitConverter.ToUInt32(bytes, iIterator + 4));
                    }
                }
            }
            catch (Exception expErr)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetFocalPlaneYResolution", expErr);
            }
            finally
            {
                bytes = null;
            }
            return strFocalPlaneY;
        }

        /// <summary>
        /// Returns the unsigned pair as text without dividing, so 1500/100 gives "1500 / 100", and
        /// a zero denominator causes no error.
        /// </summary>
        private string GetGPSDestinationDistance(byte[] bytes)
        {
            string strGPSDestinationDistance = null;
            try
            {
                uint unGPSDestinationDistance = BitConverter.ToUInt32(bytes, 0);
                uint unGPSDestinationDistanceDivisor = BitConverter.ToUInt32(bytes, 4);

                strGPSDestinationDistance = unGPSDestinationDistance + " / " + unGPSDestinationDistanceDivisor;
            }
            catch (Exception expErr)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetGPSDestinationDistance", expErr);
            }
            finally
            {
                bytes = null;
            }
            return strGPSDestinationDistance;
        }

        /// <summary>
        /// Formats the first pair as "numerator / denominator" without dividing. A failure is
        /// logged and null is returned.
        /// </summary>
        private string GetGPSDestBearing(byte[] bytes)
        {
            string strGpsDestBearing = null;
            try
            {
                uint unGpsDestBearing = BitConverter.ToUInt32(bytes, 0);
                uint unGpsDenom = BitConverter.ToUInt32(bytes, 4);

                strGpsDestBearing = unGpsDestBearing + " / " + unGpsDenom;
            }
            catch (Exception expErr)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetGPSTrack", expErr);
            }
            finally
            {
                bytes = null;
            }
            return strGpsDestBearing;
        }

        /// <summary>
        /// Formats the first pair as "numerator / denominator" without dividing, so 18000/100 gives
        /// "18000 / 100".
        /// </summary>
        private string GetGPSImgDirection(byte[] bytes)
        {
            string strGpsImgDirection = null;
            try
            {
                uint unGpsImgDirection = BitConverter.ToUInt32(bytes, 0);
                uint unGpsDenom = BitConverter.ToUInt32(bytes, 4);

                strGpsImgDirection = unGpsImgDirection + " / " + unGpsDenom;
            }
            catch (Exception expErr)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetGPSTrack", expErr);
            }
            finally
            {
                bytes = null;
            }
            return strGpsImgDirection;
        }
        /// <summary>
        /// Formats the first pair as "numerator / denominator" without dividing. Fewer than 8 bytes
        /// lead to a logged exception and a null result.
        /// </summary>
        private string GetGPSTrack(byte[] bytes)
        {
            string strGpsTrack = null;
            try
            {
                uint unGpsTrack = BitConverter.ToUInt32(bytes, 0);
                uint unGpsDenom = BitConverter.ToUInt32(bytes, 4);

                strGpsTrack = unGpsTrack + " / " + unGpsDenom;
            }
            catch (Exception expErr)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetGPSTrack", expErr);
            }
            finally
            {
                bytes = null;
            }
            return strGpsTrack;
        }

        /// <summary>
        /// Formats the first pair as "numerator / denominator"; unlike most readers here, it has no
        /// finally block.
        /// </summary>
        private string GetGPSSpeed(byte[] bytes)
        {
            string strGPSSpeed = null;
            try
            {
                uint unGPSSpeed = BitConverter.ToUInt32(bytes, 0);
                uint unGPSSpeedDenominator = BitConverter.ToUInt32(bytes, 4);

                strGPSSpeed = unGPSSpeed + " / " + unGPSSpeedDenominator;
            }
            catch (Exception expErr)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetGPSSpeed", expErr);
            }
            return strGPSSpeed;
        }

        /// <summary>
        /// Formats the first pair as "numerator / denominator", so 25/10 gives "25 / 10".
        /// </summary>
        private string GetGPSDOP(byte[] bytes)
        {
            string strGpsDOP = null;
            try
            {
                uint unGpsDOP = BitConverter.ToUInt32(bytes, 0);
                uint unGpsDenom = BitConverter.ToUInt32(bytes, 4);

                strGpsDOP = unGpsDOP + " / " + unGpsDenom;
            }
            catch (Exception expErr)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetGPSDOP", expErr);
            }
            finally
            {
                bytes = null;
            }
            return strGpsDOP;
        }

        /// <summary>
        /// Divides three consecutive pairs and joins the quotients with colons, so 14/1, 30/1 and
        /// 1500/100 give "14:30:15". It needs at least 24 bytes; anything shorter throws to the
        /// caller.
        /// </summary>
        private string GetGPSTimeStamp(byte[] bytes)
        {
            return (BitConverter.ToUInt32(bytes, 0) / (double)BitConverter.ToUInt32(bytes, 4)) + ":" + (BitConverter.ToUInt32(bytes, 8) / (double)BitConverter.ToUInt32(bytes, 12)) + ":" + (BitConverter.ToUInt32(bytes, 16) / (double)BitConverter.ToUInt32(bytes, 20));
        }

        /// <summary>
        /// Formats the first pair as "numerator / denominator", so 12345/10 gives "12345 / 10".
        /// </summary>
        private string GetGPSAltitude(byte[] bytes)
        {
            string strGpsAlt = null;
            try
            {
                uint unGpsAlt = BitConverter.ToUInt32(bytes, 0);
                uint unGpsDenom = BitConverter.ToUInt32(bytes, 4);

                strGpsAlt = unGpsAlt + " / " + unGpsDenom;
            }
            catch (Exception expErr)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetGPSAltitude", expErr);
            }
            finally
            {
                bytes = null;
            }
            return strGpsAlt;
        }
        /// <summary>
        /// Reads three unsigned pairs at byte offsets 0, 8 and 16. With degrees 122/1, minutes 25/1
        /// and seconds 900/100, it returns "122° 25' 9".
        /// </summary>
        private string GetGPSLongitude(byte[] bytes)
        {
            string sLong = null;
            try
            {
                uint unLongDegrees = BitConverter.ToUInt32(bytes, 0);
                uint unLongDenominator = BitConverter.ToUInt32(bytes, 4);
                uint unLongMinutes = BitConverter.ToUInt32(bytes, 8);
                uint unLongDenomMinutes = BitConverter.ToUInt32(bytes, 12);
                uint unLongSeconds = BitConverter.ToUInt32(bytes, 16);
                uint unLongDenomSeconds = BitConverter.ToUInt32(bytes, 20);

                sLong = (unLongDegrees / (double)unLongDenominator).ToString();
                sLong = string.Format("{0}°", sLong);

                // Minutes and seconds are each divided separately and keep any fraction. A zero
                // denominator turns that part into Infinity or NaN text.
                sLong = sLong + " " + ((double)unLongMinutes / (double)unLongDenomMinutes).ToString() + "' " + ((double)unLongSeconds / (double)unLongDenomSeconds).ToString();

                if (sLong == NAN)
                    sLong = "0";
            }
            catch (Exception expErr)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetGPSLongitude", expErr);
            }
            finally
            {
                bytes = null;
            }
            return sLong;
        }

        /// <summary>
        /// Reads three unsigned pairs at byte offsets 0, 8 and 16 and returns degrees with a degree
        /// sign, then minutes and a quote, then seconds. It serves both the image's latitude and
        /// the destination latitude.
        /// </summary>
        private string GetGPSLatitude(byte[] bytes)
        {
            string sLat = null;
            try
            {
                uint unLatDegrees = BitConverter.ToUInt32(bytes, 0);
                uint unLatDenominator = BitConverter.ToUInt32(bytes, 4);
                uint unLatMinutes = BitConverter.ToUInt32(bytes, 8);
                uint unLatDenomMinutes = BitConverter.ToUInt32(bytes, 12);
                uint unLatSeconds = BitConverter.ToUInt32(bytes, 16);
                uint unLatDenomSeconds = BitConverter.ToUInt32(bytes, 20);

                sLat = (unLatDegrees / (double)unLatDenominator).ToString();
                sLat = string.Format("{0}°", sLat);

                sLat = sLat + " " + ((double)unLatMinutes / (double)unLatDenomMinutes).ToString() + "' " + ((double)unLatSeconds / (double)unLatDenomSeconds).ToString();

                if (sLat == NAN)
                    sLat = "0";
            }
            catch (Exception expErr)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetGPSLatitude", expErr);
            }
            finally
            {
                bytes = null;
            }
            return sLat;
        }
        /// <summary>
        /// Gives the quotient followed by the raw fraction, so 50/1 gives "50 mm (50 / 1)", and
        /// 185/10 gives "18.5 mm (185 / 10)".
        /// </summary>
        private string GetFocalLength(byte[] bytes)
        {
            string strFocalLength = null;
            try
            {
                uint unFocalLen = BitConverter.ToUInt32(bytes, 0);
                uint unFocalLenDivisor = BitConverter.ToUInt32(bytes, 4);
                strFocalLength = ((double)unFocalLen / (double)unFocalLenDivisor).ToString();
                strFocalLength = strFocalLength + " mm (" + unFocalLen + " / " + unFocalLenDivisor + ")";
            }
            catch (Exception expErr)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetFocalLength", expErr);
            }
            finally
            {
                bytes = null;
            }
            return strFocalLength;
        }
        /// <summary>
        /// Divides the first unsigned pair and wraps the result in "AV = … APEX", so 3/1 gives "AV
        /// = 3 APEX".
        /// </summary>
        private string GetMaxApertureVal(byte[] bytes)
        {
            string strMaxAperture = null;
            try
            {
                uint unMaxApertureVal = BitConverter.ToUInt32(bytes, 0);
                uint unMaxApertureValDivisor = BitConverter.ToUInt32(bytes, 4);
                strMaxAperture = (unMaxApertureVal / (double)unMaxApertureValDivisor).ToString();
                strMaxAperture = "AV = " + strMaxAperture + " APEX";
            }
            catch (Exception expErr)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetMaxApertureVal", expErr);
            }
            finally
            {
                bytes = null;
            }
            return strMaxAperture;
        }
        /// <summary>
        /// Reads signed values and formats them without dividing, so -2/3 gives "-2 / 3". There is
        /// no finally block here.
        /// </summary>
        private string GetExposureBiasValue(byte[] exposureBias)
        {
            string strExposureBias = null;
            try
            {
                int iExposureBiasValue = BitConverter.ToInt32(exposureBias, 0);
                int iExposureBiasValueDivisor = BitConverter.ToInt32(exposureBias, 4);
                strExposureBias = iExposureBiasValue + " / " + iExposureBiasValueDivisor;
            }
            catch (Exception expErr)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetApertureValue", expErr);
            }
            return strExposureBias;
        }
        /// <summary>
        /// Reads signed values and formats them without dividing, so -5/10 gives "-5 / 10".
        /// </summary>
        private string GetBrightnessValue(byte[] brightnessBytes)
        {
            string strBrightness = null;
            try
            {
                int iBrightnessValue = BitConverter.ToInt32(brightnessBytes, 0);
                int iBrightnessValueDivisor = BitConverter.ToInt32(brightnessBytes, 4);
                strBrightness = iBrightnessValue + " / " + iBrightnessValueDivisor;
            }
            catch (Exception expErr)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetApertureValue", expErr);
            }
            finally
            {
                brightnessBytes = null;
            }
            return strBrightness;
        }
        /// <summary>
        /// Divides the first unsigned pair and wraps the result in "AV = … APEX", so 53/10 gives
        /// "AV = 5.3 APEX".
        /// </summary>
        private string GetApertureValue(byte[] apertureBytes)
        {
            string strAperture = null;
            try
            {
                uint unapertureValue = BitConverter.ToUInt32(apertureBytes, 0);
                uint unapertureValueDivisor = BitConverter.ToUInt32(apertureBytes, 4);
                strAperture = (unapertureValue / (double)unapertureValueDivisor).ToString();
                strAperture = "AV = " + strAperture + " APEX";
            }
            catch (Exception expErr)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetApertureValue", expErr);
            }
            finally
            {
                apertureBytes = null;
            }
            return strAperture;
        }
        /// <summary>
        /// Formats the first unsigned pair without dividing, so 4/1 gives "4 / 1".
        /// </summary>
        private string GetCompressedBitsPerPixel(byte[] compressedBits)
        {
            string strCompressedBitsPixel = null;
            try
            {
                uint uncompressedBits = BitConverter.ToUInt32(compressedBits, 0);
                uint uncompressedBitsDivisor = BitConverter.ToUInt32(compressedBits, 4);
                strCompressedBitsPixel = uncompressedBits + " / " + uncompressedBitsDivisor;
            }
            catch (Exception expErr)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetCompressedBitsPerPixel", expErr);
            }
            finally
            {
                compressedBits = null;
            }
            return strCompressedBitsPixel;

        }
        /// <summary>
        /// Shows both the quotient and the raw pair, so 28/10 gives "f / 2.8 (28 / 10)". A zero
        /// denominator gives Infinity or NaN as the quotient.
        /// </summary>
        private string GetFNumber(byte[] exposureBytes)
        {
            string strFNumber = null;
            try
            {
                uint unFNum = BitConverter.ToUInt32(exposureBytes, 0);
                uint unFNumDenom = BitConverter.ToUInt32(exposureBytes, 4);
                strFNumber = ((double)unFNum / (double)unFNumDenom).ToString();
                strFNumber = "f / " + strFNumber + " (" + unFNum + " / " + unFNumDenom + ")";
            }
            catch (Exception expErr)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetFNumber", expErr);
            }
            finally
            {
                exposureBytes = null;
            }
            return strFNumber;
        }

        /// <summary>
        /// Keeps the raw fraction without dividing, so 1/250 gives "1 / 250".
        /// </summary>
        private string GetExposureTime(byte[] exposureBytes)
        {
            string strExposureTime = null;
            try
            {
                uint unExposureTime = BitConverter.ToUInt32(exposureBytes, 0);
                uint unExposureTimeDenom = BitConverter.ToUInt32(exposureBytes, 4);

                strExposureTime = unExposureTime + " / " + unExposureTimeDenom;
            }
            catch (Exception expErr)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetExposureTime", expErr);
            }
            finally
            {
                exposureBytes = null;
            }
            return strExposureTime;
        }

        /// <summary>
        /// Custom rendered property.
        /// This property indicates the use of special processing on image data, such as rendering geared for output. 
        /// When special processing is performed, the reader is expected to disable or minimize any further processing.
        /// </summary>
        private string GetCustomRenderedString(string RenderedString)
        {
            // Starting from the input means any code other than "0" or "1" is returned as given; a
            // null input matches no case and returns null.
            string strRenderString = RenderedString;
            try
            {
                switch (RenderedString)
                {
                    case "0": { strRenderString = NORMAL_PROCESS; } break;
                    case "1": { strRenderString = CUSTOM_PROCESS; } break;
                }
            }
            catch (Exception expErr)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetCustomRenderedString", expErr);
            }
            return strRenderString;

        }

        /// <summary>
        /// Light source property.
        /// The kind of light source.
        /// </summary>
        private string GetExifLightSource(string LightSource)
        {
            // Codes not listed, such as "5" to "8", "16" or "25" to "254", are returned as given.
            // Null matches no case and returns null.
            string strLightSource = LightSource;
            try
            {
                switch (LightSource)
                {
                    // Code "0" maps to a literal string, while every other listed code maps to a
                    // label constant.
                    case "0": { strLightSource = "Unknown"; } break;
                    case "1": { strLightSource = DAYLIGHT; } break;
                    case "2": { strLightSource = FLUORESCENT; } break;
                    case "3": { strLightSource = TUNGSTEN; } break;
                    case "4": { strLightSource = FLASH; } break;
                    case "9": { strLightSource = FINE_WEATHER; } break;
                    case "10": { strLightSource = CLOUDY_WEATHER; } break;
                    case "11": { strLightSource = SHADE; } break;
                    case "12": { strLightSource = DAYLIGHT_FLORESCENT_D5700_7100K; } break;
                    case "13": { strLightSource = DAY_WHITE_FLUORESCENT_N4600_5400K; } break;
                    case "14": { strLightSource = COOL_WHITE_FLUORESCENT_W3900_4500K; } break;
                    case "15": { strLightSource = WHITE_FLUORESCENT_WW3200_3700K; } break;
                    case "17": { strLightSource = STANDARD_LIGHT_A; } break;
                    case "18": { strLightSource = STANDARD_LIGHT_B; } break;
                    case "19": { strLightSource = STANDARD_LIGHT_C; } break;
                    case "20": { strLightSource = D55; } break;
                    case "21": { strLightSource = D65; } break;
                    case "22": { strLightSource = D75; } break;
                    case "23": { strLightSource = D50; } break;
                    case "24": { strLightSource = ISO_STUDIO_TUNGSTEN; } break;
                    case "255": { strLightSource = OTHER_LIGHT_SOURCE; } break;
                }
            }
            catch (Exception expErr)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetExifLightSource", expErr);
            }
            return strLightSource;
        }

        /// <summary>
        /// Indicates whether the latitude is north or south latitude.
        /// </summary>
        private string GetGPSLatitudeRef(string LatitudeRef)
        {
            // Only the exact strings "N" and "S" are mapped; any other value, including lowercase
            // or padded text, is returned unchanged.
            string strLatitude = LatitudeRef;
            try
            {
                switch (LatitudeRef)
                {
                    case "N": { strLatitude = NORTH_LATITUDE; } break;
                    case "S": { strLatitude = SOUTH_LATITUDE; } break;
                }
            }
            catch (Exception expErr)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetGPSLatitudeRef", expErr);
            }
            return strLatitude;
        }

        /// <summary>
        /// Indicates whether the longitude is east or west longitude. 
        /// </summary>
        private string GetGPSLongitudeRef(string LongitudeRef)
        {
            // Only the exact strings "E" and "W" are mapped; anything else, null included, is
            // returned unchanged.
            string strLongitude = LongitudeRef;
            try
            {
                switch (LongitudeRef)
                {
                    case "E": { strLongitude = EAST_LONGITUDE; } break;
                    case "W": { strLongitude = WEST_LONGITUDE; }
                        break;
                }
            }
            catch (Exception expErr)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetGPSLongitudeRef", expErr);
            }
            return strLongitude;
        } 
        #endregion
    }
}
