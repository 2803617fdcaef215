using TORTEZA.Logger;
using System;
using System.Linq;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Holds information that allows the system to work with the ingest system
    /// </summary>
    public partial class ImageItem : GenericDocumentItem
    {
        /// <summary>
        /// Sub second Time Stamp value extracted at the same time as the original data and time of image. 
        /// </summary>
        public string SubSecTimeOriginal
        {
            // NoInlining stops the JIT from folding this accessor into its caller, so every read
            // stays a real method call with its own frame in stack traces and profilers. Removing
            // the attribute lets the JIT inline it. The same attribute sits on every accessor in
            // this file, and the reasoning holds for each.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_SubSecTimeOriginal; }
            // The setter is internal, so only code in the same assembly can assign it, and callers
            // outside see a read-only value. Nothing is checked on the way in: null, empty or
            // malformed text is stored as given, and the getter returns it unchanged.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_SubSecTimeOriginal = value; }
        }

        /// <summary>
        /// Sub second Time Stamp value extracted at the same time as the modification data and time value.
        /// </summary>
        public string SubSecTime
        {
            // SubSecTime is kept apart from SubSecTimeOriginal. Nothing here joins either one to a
            // date or checks that both come from the same image.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_SubSecTime; }
            // These are plain field writes with no lock. A single string reference or int write is
            // atomic, but a reader running while an item is being filled may see some properties
            // already set and others not.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_SubSecTime = value; }

        }

        /// <summary>
        /// Refers to the composite effect of variables in the imaging process that benefit the visual and exposure index.
        /// </summary>
        public string ExposureBiasValue
        {
            // The bias stays text, and any arithmetic on it needs the caller to parse it first.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_ExposureBiasValue; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_ExposureBiasValue = value; }
        }

        /// <summary>
        /// The current sensitivity that a cameras sensor is set to.
        /// </summary>
        public string ExposureIndex
        {
            // The exposure index is stored as text with no unit attached.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_ExposureIndex; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_ExposureIndex = value; }
        }

        /// <summary>
        /// An EXIF attribute that refers to the exposure program well suited to the environment being photographed.
        /// </summary>
        public string ExposureProgram
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_ExposureProgram; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_ExposureProgram = value; }
        }

        /// <summary>
        /// The duration the camera sensor is exposed to light.
        /// </summary>
        public string ExposureTime
        {
            // The exposure time is stored as given, whether a fraction or a decimal. Comparisons
            // between images are textual unless the caller parses it.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_ExposureTime; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_ExposureTime = value; }
        }

        /// <summary>
        /// The image's source. Value 3 signifies a digital camera.
        /// </summary>
        public string FileSource
        {
            // The value is a string, so a test for the digital camera source compares the text
            // "3", not the number 3.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_FileSource; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_FileSource = value; }
        }

        /// <summary>
        /// The amount of gain control that has been applied the image.
        /// </summary>
        public string GainControl
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_GainControl; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_GainControl = value; }
        }

        /// <summary>
        /// The behavior signifying the use of a light source when taking the picture.
        /// </summary>
        public string FlashStatus
        {
            // The public name FlashStatus reads the field m_Flash, so searching for the property
            // name will not turn up its backing field.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_Flash; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_Flash = value; }
        }

        /// <summary>
        /// The amount of flash energy used when taking the image.
        /// </summary>
        public string FlashEnergy
        {
            // FlashEnergy is backed by m_FlashEngery, spelled as it stands. Renaming the field
            // means renaming every use of it across the partial class.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_FlashEngery; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_FlashEngery = value; }
        }

        /// <summary>
        /// The actual focal length of the lens, in mm
        /// </summary>
        public string FocalLength
        {
            // The focal length is stored as text, and no conversion to a number happens here.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_FocalLength; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_FocalLength = value; }
        }

        /// <summary>
        /// The unit of measurement for the X and Y resolution tags.
        /// </summary>
        public string FocalPlaneResolutionUnit
        {
            // Changing this unit does not rescale the stored X and Y resolutions.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_FocalPlaneResolutionUnit; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_FocalPlaneResolutionUnit = value; }
        }

        /// <summary>
        /// Focal plane X resolution
        /// </summary>
        public string FocalPlaneXResolution
        {
            // The X and Y resolutions only mean something together with FocalPlaneResolutionUnit,
            // which is set separately and never checked against them.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_FocalPlaneXResolution; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_FocalPlaneXResolution = value; }
        }

        /// <summary>
        /// Focal plane Y resolution
        /// </summary>
        public string FocalPlaneYResolution 
        {
            // Setting the Y resolution does not update or require the X resolution.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_FocalPlaneYResolution; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_FocalPlaneYResolution = value; }
        
        }

        /// <summary>
        /// The Flashpix format version supported by a FPXR file
        /// </summary>
        public string FlashpixVersion
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_FlashpixVersion; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_FlashpixVersion = value; }
        }

        /// <summary>
        /// A pointer to Exif-specific attribute information.
        /// </summary>
        public string IFD
        {
            // The pointer is held as text, and nothing here follows it or reads the data it points
            // to.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_IFD; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_IFD = value; }
        }

        /// <summary>
        /// A Pointer to the interoperability index.
        /// </summary>
        public string Interop
        {
            // Like IFD, this stays an unresolved textual value.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_Interop; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_Interop = value; }
        }

        /// <summary>
        /// The ISO Film speed of the digital image at the time it was taken.
        /// </summary>
        public string ISOSpeedRatings
        {
            // The ISO rating is held as text, so the caller must parse it before any numeric
            // comparison.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_ISOSpeedRatings; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_ISOSpeedRatings = value; }
        }

        /// <summary>
        /// The kind of light during image capture
        /// </summary>
        public String LightSource
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_LightSource; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_LightSource = value; }
        }

        /// <summary>
        /// Manufacturer notes included for digital imaging - contains variable information
        /// </summary>
        public string MakerNote
        {
            // The maker note is kept as a single string, with no structure imposed here.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_MakerNote; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_MakerNote = value; }
        }

        /// <summary>
        /// The smallest F number of the lens
        /// </summary>
        public string MaxApertureValue
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_MaxApertureValue; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_MaxApertureValue = value; }
        }

        /// <summary>
        /// The metering mode
        /// </summary>
        public string MeteringMode
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_MeteringMode; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_MeteringMode = value; }
        }

        /// <summary>
        /// The width the image data is in pixels. 
        /// </summary>
        /// <remarks>
        /// For embedded thumbnails and data that isn't uniform in width and height, this tag is needed.
        /// </remarks>
        public string PixelXDimension
        {
            // Unlike ImageWidth, the pixel width here is a string. Nothing keeps the two in
            // agreement.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_PixelXDimension; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_PixelXDimension = value; }
        }

        /// <summary>
        /// The height the image data is in pixels. For embedded thumbnails and data that isn't uniform in width and height, 
        /// this tag is needed. Please refer to: http://www.awaresystems.be/imaging/tiff/tifftags/docs/exif.html
        /// </summary>
        public string PixelYDimension
        {
            // Likewise, this pixel height is independent of the int ImageHeight.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_PixelYDimension; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_PixelYDimension = value; }
        }

        /// <summary>
        /// An audio file related to the image.
        /// </summary>
        public string RelatedSoundFile
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_RelatedSoundFile; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_RelatedSoundFile = value; }
        }

        /// <summary>
        /// The type of photographed scene.
        /// </summary>
        public string SceneType
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_SceneType; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_SceneType = value; }
        }

        /// <summary>
        /// The image sensor type on the camera this image was taken with.
        /// </summary>
        public string SensingMethod
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_SensingMethod; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_SensingMethod = value; }
        }

        /// <summary>
        /// The camera's shutter speed in APEX.
        /// </summary>
        public string ShutterSpeedValue
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_ShutterSpeedValue; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_ShutterSpeedValue = value; }
        }

        /// <summary>
        /// The spectral sensitivity of each channel of the camera used.
        /// </summary>
        public string SpectralSensitivity
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_SpectralSensitivity; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_SpectralSensitivity = value; }
        }

        /// <summary>
        /// The approximate distance between the camera lense and the subject.
        /// </summary>
        public string SubjectDistance
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_SubjectDistance; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_SubjectDistance = value; }
        }

        /// <summary>
        /// The location of the main subject.
        /// </summary>
        public string SubjectLocation
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_SubjectLocation; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_SubjectLocation = value; }
        }

        /// <summary>
        /// Any comment from the camera operator
        /// </summary>
        public string UserComment
        {
            // The comment is stored exactly as provided, including empty or whitespace-only text.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_UserComment; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_UserComment = value; }
        }

        /// <summary>
        /// Version of EXIF data
        /// </summary> 
        public string ExifVersion
        {
            // The version text is not consulted by any accessor in this file.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_ExifVersion; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_ExifVersion = value; }
        }

        /// <summary>
        /// Extra samples embedded with in the image.
        /// </summary>
        /// <remarks>
        ///Specifying the use of extra components. Please refer to reference: 
        ///http://www.awaresystems.be/imaging/tiff/tifftags/extrasamples.html
        /// </remarks>
        public string ExtraSamples
        {
            // The string is stored as given, whatever number of values it lists.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_ExtraSamples; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_ExtraSamples = value; }
        }

        /// <summary>
        /// The logical order of bits within an byte.
        /// </summary>
        public string FillOrder
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_FillOrder; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_FillOrder = value; }
        }

        /// <summary>
        /// GPS altitude in meters.
        /// </summary>
        public string GPSAltitude
        {
            // The altitude is only meaningful with GPSAltitudeRef, which is assigned on its own.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_GPSAltitude; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_GPSAltitude = value; }
        }

        /// <summary>
        /// The reference or surface device used to collect the altitude tag.
        /// </summary>
        public string GPSAltitudeRef
        {
            // This reference is set independently of GPSAltitude. Nothing here keeps a value and
            // its reference in step, so code that fills one must also fill the other.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_GPSAltitudeRef; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_GPSAltitudeRef = value; }
        }

        /// <summary>
        /// The bearing on the destination device.
        /// </summary>
        public string GPSDestBearing
        {
            // The bearing needs GPSDestBearingRef to say which north it is measured from.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_GPSDestBearing; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_GPSDestBearing = value; }
        }

        /// <summary>
        /// Reference or surface of the device that calculates the bearing.
        /// </summary>
        public string GPSDestBearingRef
        {
            // This is set on its own, and changing it leaves GPSDestBearing untouched.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_GPSDestBearingRef; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_GPSDestBearingRef = value; }
        }

        /// <summary>
        /// GPS destination distance in reference to the GPS altitude ref. and measured in reference to the GPS destination distance ref.
        /// </summary>
        public string GPSDestDistance
        {
            // The distance has no unit without GPSDestDistanceRef.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_GPSDestDistance; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_GPSDestDistance = value; }
        }

        /// <summary>
        /// the reference or surface device used to collect the destination distance.
        /// </summary>
        public string GPSDestDistanceRef
        {
            // Changing this unit does not convert the stored GPSDestDistance.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_GPSDestDistanceRef; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_GPSDestDistanceRef = value; }
        }

        /// <summary>
        /// The source latitude in degrees from the referenced GPS latitude destination reference.
        /// </summary>
        public string GPSDestLatitude
        {
            // Without GPSDestLatitudeRef the hemisphere is unknown, and no sign is folded into
            // this text.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_GPSDestLatitude; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_GPSDestLatitude = value; }
        }

        /// <summary>
        /// GPS latitude destination reference
        /// </summary>
        public string GPSDestLatitudeRef
        {
            // This is assigned separately from GPSDestLatitude, and no pairing check is made.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_GPSDestLatitudeRef; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_GPSDestLatitudeRef = value; }
        }

        /// <summary>
        /// The source longitude in degrees from the referenced GPS longitude destination reference.
        /// </summary>
        public string GPSDestLongitude
        {
            // The hemisphere comes from GPSDestLongitudeRef, not from this value.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_GPSDestLongitude; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_GPSDestLongitude = value; }
        }

        /// <summary>
        /// The reference of the GPS longitude destination
        /// </summary>
        public string GPSDestLongitudeRef
        {
            // This is assigned independently of GPSDestLongitude.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_GPSDestLongitudeRef; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_GPSDestLongitudeRef = value; }
        }

        /// <summary>
        /// set of nineteen bits where each set bit signifies the use of the GPS satellite, refer to EXIF standard sheet.
        /// </summary>
        public string GPSDOP
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_GPSDOP; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_GPSDOP = value; }
        }

        /// <summary>
        ///  2D or 3D measurement
        /// </summary>
        public string GPSMeasureMode
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_GPSMeasureMode; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_GPSMeasureMode = value; }
        }

        /// <summary>
        /// Value indicating the status of the GPS receiver-ready to measure or active measurement in progress. 
        /// </summary>
        public string GPSStatus
        {
            // This status is kept apart from GPSDifferential and never consulted by any setter in
            // this file.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_GPSStatus; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_GPSStatus = value; }
        }

        /// <summary>
        /// GPS time stamp
        /// </summary>
        public string GPSTimeStamp
        {
            // The time and GPSDateStamp are separate strings, so combining them into one instant
            // is left to the caller.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_GPSTimeStamp; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_GPSTimeStamp = value; }
        }

        /// <summary>
        /// An IFD for GPS that contains signficant GPS information 
        /// </summary>
        public string GpsIFD
        {
            // This is stored as text, and the GPS properties in this file are filled independently
            // of it.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_GpsIFD; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_GpsIFD = value; }
        }

        /// <summary>
        /// The direction the image was facing when it was captured.
        /// </summary>
        public string GPSImgDirection
        {
            // The direction is read against GPSImgDirectionRef, which is set separately.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_GPSImgDirection; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_GPSImgDirection = value; }
        }

        /// <summary>
        /// Reference used for the image direction.
        /// </summary>
        public string GPSImgDirectionRef
        {
            // Changing the reference does not adjust the stored GPSImgDirection.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_GPSImgDirectionRef; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_GPSImgDirectionRef = value; }
        }

        /// <summary>
        /// The latitude count embedded in the GPS image data. Most likely in the degree-minute lastlutde format
        /// </summary>
        public string GpsLatitude
        {
            // The latitude is stored as text, and its hemisphere lives in GPSLatitudeRef.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_GpsLatitude; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_GpsLatitude = value; }
        }

        /// <summary>
        /// Reference of the GPS latitude embedded in the GPS latitude information
        /// </summary>
        public string GPSLatitudeRef
        {
            // This is set on its own, so a latitude can exist here with no reference and vice
            // versa.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_GPSLatitudeRef; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_GPSLatitudeRef = value; }
        }

        /// <summary>
        /// The longitude count embedded in the GPS image data.
        /// </summary>
        public string GPSLongitude
        {
            // The longitude's hemisphere lives in GpsLongitudeRef.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_GPSLongitude; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_GPSLongitude = value; }
        }

        /// <summary>
        /// Reference of GPS longitude embedded in the GPS image longitude data.
        /// </summary>
        public string GpsLongitudeRef
        {
            // This is assigned separately from GPSLongitude.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_GpsLongitudeRef; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_GpsLongitudeRef = value; }
        }

        /// <summary>
        /// GPS geodetic survey data used by GPS receiver.
        /// </summary>
        public string GPSMapDatum
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_GPSMapDatum; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_GPSMapDatum = value; }
        }

        /// <summary>
        /// Speed of the GPS receiver.
        /// </summary>
        public string GPSSpeed
        {
            // The speed has no unit without GPSSpeedRef.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_GPSSpeed; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_GPSSpeed = value; }
        }

        /// <summary>
        /// Reference of the speed unit used to calcualte the speed of the GPS receiver.
        /// speed units include: K = Kilometeres, M = Miles and N = Knots
        /// </summary>
        public string GPSSpeedRef
        {
            // Changing the unit letter does not convert the stored GPSSpeed.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_GPSSpeedRef; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_GPSSpeedRef = value; }
        }

        /// <summary>
        /// Directional tracking of the GPS Receiver.
        /// </summary>
        public string GPSTrack
        {
            // The track is read against GPSTrackRef, which is set separately.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_GPSTrack; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_GPSTrack = value; }
        }

        /// <summary>
        /// GPS reference of direction tracking. 
        /// T = True direction, M = Magnetic Direction
        /// </summary>
        public string GPSTrackRef
        {
            // The reference letter is stored as given, and values other than T or M are not
            // rejected.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_GPSTrackRef; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_GPSTrackRef = value; }
        }

        /// <summary>
        /// Version of the GPS data embedded in the image
        /// </summary>
        public string GPSVersion
        {
            // The version text is not used to interpret any other GPS property here.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_GPSVersion; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_GPSVersion = value; }
        }

        /// <summary>
        /// The units used to measure gray values. Standard in multi-bi-level dictionaries.
        /// </summary>
        public string GrayResponseUnit
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_GrayResponseUnit; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_GrayResponseUnit = value; }
        }

        /// <summary>
        /// Status of the GPS differential makeup, 0 signifies no correction and 1 signifies the application of crrections. 
        /// Reserved if GPS status is 'V'.
        /// </summary>
        public string GPSDifferential
        {
            // The value is stored whatever GPSStatus holds. Nothing here enforces the reserved
            // case when the status is 'V'.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_GPSDifferential; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_GPSDifferential = value; }
        }

        /// <summary>
        /// A date stamp based upon a common UTC calender or alternative date time
        /// </summary>
        public string GPSDateStamp
        {
            // The date is held as text, and no calendar parsing or validation happens here.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_GPSDateStamp; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_GPSDateStamp = value; }
        }


        /// <summary>
        /// Does the image contain screening information
        /// </summary>
        /// <remarks>
        /// Please refer to: http://www.awaresystems.be/imaging/tiff/tifftags/halftonehints.html
        /// </remarks> 
        public string HalftoneHints
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_HalftoneHints; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_HalftoneHints = value; }
        }

        /// <summary>
        /// The computer that generated the digital image.
        /// </summary>
        /// <example>
        /// Samsung GX-10, with corresponding camera make and model metadata.
        /// </example>
        /// <remarks>
        /// If there is no host computer metadata in the digital image, it defaults to
        /// the make and model of the camera used to generate it.
        /// </remarks>
        public string HostComputer
        {
            // Any fallback to camera make and model has to happen in whatever code calls this
            // internal setter. This accessor only returns what was stored.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_HostComputer; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_HostComputer = value; }
        }

        /// <summary>
        /// Short caption of the image
        /// </summary>
        /// <example>
        /// Two friends hanging out on the couch at 1am. 
        /// </example>
        public string ImageDescription
        {
            // The caption is stored as given, with no trimming or length limit.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_ImageDescription; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_ImageDescription = value; }
        }

        /// <summary>
        /// Height of the image in pixels per inch
        /// </summary>
        public int ImageHeight
        {
            // ImageHeight is an int, unlike the string-typed metadata around it. It cannot hold
            // null to mark an absent tag, and no sign or range check is made here.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_ImageHeight; }
            // Any int is accepted, including zero and negative values, so callers that size
            // buffers from this must check it themselves.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_ImageHeight = value; }
        }

        /// <summary>
        /// Width of the image in picels per inch
        /// </summary>
        public int ImageWidth
        {
            // Like ImageHeight, this is a plain int with no check that it is positive.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_ImageWidth; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_ImageWidth = value; }
        }

        /// <summary>
        /// Names of the inks used to display an image.
        /// </summary>
        /// <remarks>
        /// <para>
        /// ink names are separated by "\n" since ink names may contain commas
        /// </para>
        /// <para>
        /// Standard in images containing seperated colored pixels.
        /// Please refer to: http://www.awaresystems.be/imaging/tiff/tifftags/inknames.html
        /// </para>
        /// </remarks> 
        public string InkNames
        {
            // Splitting on "\n" recovers the individual names. An empty string still yields one
            // empty name from String.Split.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_InkNames; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_InkNames = value; }
        }

        /// <summary>
        /// The CMYK shade used to display an image. Standard in images composed of seperately coloured pixels.
        /// 1 = CMYK.
        /// </summary>
        public string Inkset
        {
            // The property is Inkset while its field is m_InkSet, so the two names differ in case
            // and a case-sensitive search for one misses the other.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_InkSet; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_InkSet = value; }
        }

        /// <summary>
        /// Specifying the lossless or lossy process used when compressing the image.
        /// </summary>
        public string JPEGProc
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_JPEGProc; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_JPEGProc = value; }
        }

        /// <summary>
        /// Restart interval of the image.
        /// </summary>
        /// <remarks>
        /// The restart interval is quantified by how many minute coded units there are in an interval.
        /// </remarks>
        public string JPEGRestartInterval
        {
            // The interval is text, and no numeric range is enforced.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_JPEGRestartInterval; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_JPEGRestartInterval = value; }
        }

        /// <summary>
        /// Flag used to determine whether an image is a subfile or not
        /// If value = 0, subfile != contain image, if 1, subfile == contains iamge
        /// </summary>
        public string NewSubfileType
        {
            // The flag stays text, so a test compares "0" or "1" as strings.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_NewSubfileType; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_NewSubfileType = value; }
        }

        /// <summary>
        /// Number of inks used to create the image
        /// </summary>
        public string NumberOfInks
        {
            // The count is text and is not compared with the number of names in InkNames.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_NumberOfInks; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_NumberOfInks = value; }
        }

        /// <summary>
        /// The orientation of the image in respect to rows and columns.
        /// </summary>
        public string Orientation
        {
            // The orientation code is stored as text, and no rotation is applied to the image
            // because of it.
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_Orientation; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_Orientation = value; }
        }

        /// <summary>
        /// The color space of the image data.
        /// </summary>
        /// <remarks>
        /// Please refer to: http://www.awaresystems.be/imaging/tiff/tifftags/photometricinterpretation.html
        /// </remarks>
        public string PhotometricInterp
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_PhotometricInterp; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_PhotometricInterp = value; }
        }

        /// <summary>
        /// How the components of each pixel are stored. 
        /// </summary>
        /// <remarks>
        /// Please refer to: http://www.awaresystems.be/imaging/tiff/tifftags/planarconfiguration.html
        /// </remarks>
        public string PlanarConfig
        {
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            get { return m_PlanarConfig; }
            [MethodImplAttribute(MethodImplOptions.NoInlining)]
            internal set { m_PlanarConfig = value; }
        }
    }

}
