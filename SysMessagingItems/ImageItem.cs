namespace TORTEZA.SysMessagingItems
{
    using Logger;
    using System;
    using System.Runtime.CompilerServices;
    
    
    public partial class ImageItem : GenericDocumentItem
    {
        
        /// <summary>
        /// Holds the class name as a literal, so renaming the class leaves this text unchanged; a
        /// nameof expression would follow a rename, this constant will not.
        /// </summary>
        private const string CLASS_NAME = "ImageItem";
        
        /// <summary>
        /// Every tag value in this class is kept as a string, not a parsed number or date. A string
        /// field stays null until its setter runs, so null means the value was never assigned,
        /// while an empty string means something assigned it. Any units, rounding or formatting in
        /// these values come from whoever set them; nothing in this class converts or checks them.
        /// </summary>
        private string m_FocalPlaneYResolution;
        
        private string m_ISOSpeedRatings;
        
        private string m_FocalPlaneXResolution;
        
        private string m_FocalPlaneResolutionUnit;
        
        private string m_DateTime;
        
        private string m_Compression;
        
        private string m_ExposureProgram;
        
        private string m_FileSource;
        
        private string m_Flash;
        
        private string m_Artist;
        
        private string m_BitsPerSample;
        
        private string m_Copyright;
        
        private string m_CameraMake;
        
        private string m_CameraModel;
        
        private string m_Aperture;
        
        private string m_Brightness;
        
        private string m_ColorSpace;
        
        private string m_CompressedBitsPerPixel;
        
        /// <summary>
        /// This field is separate from m_ComponentsConfiguration further down. The
        /// ComponentsConfiguration property reads and writes only that other field, so a value
        /// stored here is not exposed by that property.
        /// </summary>
        private string m_ComponentConfiguration;
        
        private string m_DateTimeDigitized;
        
        private string m_SubSecTimeDigitized;
        
        private string m_DateTimeOriginal;
        
        private string m_SubSecTimeOriginal;
        
        private string m_SubSecTime;
        
        private string m_ExposureBiasValue;
        
        private string m_ExposureTime;
        
        private string m_FlashEngery;
        
        private string m_FocalLength;
        
        private string m_FlashpixVersion;
        
        private string m_LightSource;
        
        private string m_MakerNote;
        
        private string m_MaxApertureValue;
        
        private string m_MeteringMode;
        
        private string m_RelatedSoundFile;
        
        private string m_SceneType;
        
        private string m_SensingMethod;
        
        private string m_ShutterSpeedValue;
        
        private string m_SpectralSensitivity;
        
        private string m_SubjectDistance;
        
        private string m_SubjectLocation;
        
        private string m_UserComment;
        
        private string m_ExifVersion;
        
        private string m_ExtraSamples;
        
        private string m_FillOrder;
        
        private string m_GPSAltitude;
        
        private string m_GPSAltitudeRef;
        
        private string m_GPSDestBearing;
        
        private string m_GPSDestBearingRef;
        
        private string m_GPSDestDistance;
        
        private string m_GPSDestDistanceRef;
        
        private string m_GPSDestLatitude;
        
        private string m_GPSDestLatitudeRef;
        
        private string m_GPSDestLongitude;
        
        private string m_GPSDestLongitudeRef;
        
        private string m_GPSDOP;
        
        private string m_GPSMeasureMode;
        
        private string m_GPSStatus;
        
        private string m_GPSTimeStamp;
        
        private string m_GPSImgDirection;
        
        private string m_GPSImgDirectionRef;
        
        /// <summary>
        /// The casing of these GPS field names is not uniform (m_GpsLatitude next to
        /// m_GPSLatitudeRef, m_GPSLongitude next to m_GpsLongitudeRef). A search for a field by
        /// exact name has to match this casing or ignore case.
        /// </summary>
        private string m_GpsLatitude;
        
        private string m_GPSLatitudeRef;
        
        private string m_GPSLongitude;
        
        private string m_GpsLongitudeRef;
        
        private string m_GPSMapDatum;
        
        private string m_GPSSpeed;
        
        private string m_GPSSpeedRef;
        
        private string m_GPSTrack;
        
        private string m_GPSTrackRef;
        
        private string m_GPSVersion;
        
        private string m_GrayResponseUnit;
        
        private string m_GPSDifferential;
        
        private string m_GPSDateStamp;
        
        private string m_HalftoneHints;
        
        private string m_HostComputer;
        
        private string m_ImageDescription;
        
        private string m_InkNames;
        
        private string m_InkSet;
        
        private string m_JPEGProc;
        
        private string m_JPEGRestartInterval;
        
        private string m_NewSubfileType;
        
        private string m_NumberOfInks;
        
        private string m_Orientation;
        
        private string m_PhotometricInterp;
        
        private string m_PlanarConfig;
        
        private string m_Predictor;
        
        private string m_ResolutionUnit;
        
        private string m_RowsPerStrip;
        
        private string m_SampleFormat;
        
        private string m_SamplesPerPixel;
        
        private string m_SMaxSampleValue;
        
        private string m_SMinSampleValue;
        
        private string m_SoftwareUsed;
        
        private string m_StripBytesCount;
        
        private string m_StripOffsets;
        
        private string m_SceneCaptureType;
        
        private string m_Sharpness;
        
        private string m_T4Option;
        
        private string m_T6Option;
        
        private string m_TargetPrinter;
        
        private string m_ThreshHolding;
        
        private string m_TileByteCounts;
        
        private string m_TileLength;
        
        private string m_TileOffset;
        
        private string m_TileWidth;
        
        private string m_TransferRange;
        
        private string m_YCbCrPositioning;
        
        /// <summary>
        /// This is the field behind the ComponentsConfiguration property. It is distinct from
        /// m_ComponentConfiguration, and writing one never changes the other.
        /// </summary>
        private string m_ComponentsConfiguration;
        
        private string m_CustomRendered;
        
        private string m_WhiteBalance;
        
        private string m_GainControl;
        
        private string m_Contrast;
        
        private string m_Saturation;
        
        /// <summary>
        /// FNumber and Aperture have their own fields, and nothing here derives one from the other.
        /// Setting one leaves the other as it was, so the two can disagree or one can be null while
        /// the other is set.
        /// </summary>
        private string m_FNumber;
        
        private string m_Interop;
        
        /// <summary>
        /// m_IFD, m_GpsIFD and m_Interop are plain strings like the other tag fields; this class
        /// holds no parsed structure for them.
        /// </summary>
        private string m_IFD;
        
        private string m_PixelXDimension;
        
        private string m_ExposureIndex;
        
        private string m_PixelYDimension;
        
        private string m_GpsIFD;
        
        /// <summary>
        /// The cell and image sizes are ints and start at 0. A reader cannot tell "never assigned"
        /// from a real value of 0; unlike the string fields, there is no null state.
        /// </summary>
        private int m_CellHeight;
        
        private int m_CellWidth;
        
        private int m_ImageHeight;
        
        private int m_ImageWidth;
        
        /// <summary>
        /// Holds the exception logger reference; like any reference field it is null until
        /// something assigns it.
        /// </summary>
        private Logger.ExceptionLogger m_objLogFile;
        
        /// <summary>
        /// Specifies the altitude is above sea level 
        /// </summary>
        internal const string ABOVE_SEA_LEVEL = "Above sea level";
        
        /// <summary>
        /// Specifies the altitude is below sea level
        /// </summary>
        internal const string BELOW_SEA_LEVEL = "Below sea level";
        
        /// <summary>
        /// Specifies that the value is undefined.
        /// </summary>
        internal const string NAN = "NaN";
        
        /// <summary>
        /// Specifies that the value is in millimeters 
        /// </summary>
        internal const string MM = "mm";
        
        /// <summary>
        /// Specifies the aperture value abbreviation
        /// </summary>
        internal const string AV = "AV";
        
        /// <summary>
        /// Specifies the equals sign
        /// </summary>
        internal const string EQUAL_TO = "=";
        
        /// <summary>
        /// Specifies that the value is in APEX units
        /// </summary>
        internal const string APEX = "APEX";
        
        /// <summary>
        /// Specifies that this value indicates normal process.
        /// </summary>
        internal const string NORMAL_PROCESS = "Normal process";
        
        /// <summary>
        /// Specifies that this file has customized image data process.
        /// </summary>
        internal const string CUSTOM_PROCESS = "Custom process";
        
        /// <summary>
        /// This specifies that the lightsource is unknown
        /// </summary>
        internal const string UNKNOWN = "Unknown";
        
        /// <summary>
        /// This specifies that the lightsource is daylight
        /// </summary>
        internal const string DAYLIGHT = "Daylight";
        
        /// <summary>
        /// This specifies that the lighting is fluorescent
        /// </summary>
        internal const string FLUORESCENT = "Fluorescent";
        
        /// <summary>
        /// This specifies that the lighting is tungsten
        /// </summary>
        internal const string TUNGSTEN = "Tungsten (incandescent light)";
        
        /// <summary>
        /// This specifies that the lighting is flash
        /// </summary>
        internal const string FLASH = "Flash";
        
        /// <summary>
        /// This specifies that the weather is fine
        /// </summary>
        internal const string FINE_WEATHER = "Fine weather";
        
        /// <summary>
        /// This specifies that the weather is cloudy
        /// </summary>
        internal const string CLOUDY_WEATHER = "Cloudy weather";
        
        /// <summary>
        /// This specifies that the lighting is in the shade
        /// </summary>
        internal const string SHADE = "Shade";
        
        /// <summary>
        /// This specifies that the ligting is daylight fluorescence
        /// </summary>
        internal const string DAYLIGHT_FLORESCENT_D5700_7100K = "Daylight fluorescent (D 5700 - 7100K)";
        
        /// <summary>
        /// This specifies that the lighting is day white fluorescent
        /// </summary>
        internal const string DAY_WHITE_FLUORESCENT_N4600_5400K = "Day white fluorescent (N 4600 - 5400K)";
        
        /// <summary>
        /// This specifies that the lighting is cool white fluorescent
        /// </summary>
        internal const string COOL_WHITE_FLUORESCENT_W3900_4500K = "Cool white fluorescent (W 3900 - 4500K)";
        
        /// <summary>
        /// This specifies that the lighting is white fluorescence
        /// </summary>
        internal const string WHITE_FLUORESCENT_WW3200_3700K = "White fluorescent (WW 3200 - 3700K)";
        
        /// <summary>
        /// This specifies that the lighting is standard light A
        /// </summary>
        internal const string STANDARD_LIGHT_A = "Standard light A";
        
        /// <summary>
        /// This specifies that the lighting is standard light B
        /// </summary>
        internal const string STANDARD_LIGHT_B = "Standard light B";
        
        /// <summary>
        /// This specifies that the lighting is standard light C
        /// </summary>
        internal const string STANDARD_LIGHT_C = "Standard light C";
        
        /// <summary>
        /// This specifies that the lighting is D55
        /// </summary>
        internal const string D55 = "D55";
        
        /// <summary>
        /// This specifies that the lighting is D65
        /// </summary>
        internal const string D65 = "D65";
        
        /// <summary>
        /// This specifies that the lighting is D75
        /// </summary>
        internal const string D75 = "D75";
        
        /// <summary>
        /// This specifies that the lighting is D50
        /// </summary>
        internal const string D50 = "D50";
        
        /// <summary>
        /// This specifies that the lighting is ISO studio tungsten
        /// </summary>
        internal const string ISO_STUDIO_TUNGSTEN = "ISO studio tungsten";
        
        /// <summary>
        /// This specifies that the lighting is from other source
        /// </summary>
        internal const string OTHER_LIGHT_SOURCE = "Other light source";
        
        /// <summary>
        /// This specifies that the reference orientation is north latitude
        /// </summary>
        internal const string NORTH_LATITUDE = "North latitude";
        
        /// <summary>
        /// This specifies that the reference orientation is south latitude
        /// </summary>
        internal const string SOUTH_LATITUDE = "South latitude";
        
        /// <summary>
        /// This specifies that the reference orientation is east longitude
        /// </summary>
        internal const string EAST_LONGITUDE = "East longitude";
        
        /// <summary>
        /// This specifies that the reference orientation is west longitude
        /// </summary>
        internal const string WEST_LONGITUDE = "West longitude";
        
        /// <summary>
        /// This specifies that the uniit of measurement for destination distance is kilometers
        /// </summary>
        internal const string KILOMETERS = "Kilometers";
        
        /// <summary>
        /// This specifies that the uniit of measurement for destination distance is miles
        /// </summary>
        internal const string MILES = "Miles";
        
        /// <summary>
        /// This specifies that the uniit of measurement for destination distance is knots
        /// </summary>
        internal const string KNOTS = "Knots";
        
        /// <summary>
        /// This specifies that the destination bearing is true
        /// </summary>
        internal const string TRUE_DIRECTION = "True direction";
        
        /// <summary>
        /// This specifies that the destination bearing is magnetic
        /// </summary>
        internal const string MAGNETIC_DIRECTION = "Magnetic direction";
        
        /// <summary>
        /// This specifies that the unit of measurement for the speed is per hour
        /// </summary>
        internal const string PER_HOUR = "per hour";
        
        /// <summary>
        /// This specifies that the measurement type is 2-dimension
        /// </summary>
        internal const string TwoDimensionalMeasurement = "2-dimensional measurement";
        
        /// <summary>
        /// This specifies that the measurement type is 3-dimension
        /// </summary>
        internal const string ThreeDimensionalMeasurement = "3-dimensional measurement";
        
        /// <summary>
        /// This specifies that the image has undergone sRGB color space
        /// </summary>
        internal const string sRGB = "sRGB";
        
        /// <summary>
        /// This specifies that the image has undergone uncalibrated color space
        /// </summary>
        internal const string Uncalibrated = "Uncalibrated";
        
        /// <summary>
        /// This specifies that the measurement is in-progress without differential correction
        /// </summary>
        internal const string MEASUREMENT_WITHOUT_DIFFERENTIAL = "Measurement without differential correction";
        
        /// <summary>
        /// This specifies that the measurement is in-progress that is having differential correction
        /// </summary>
        internal const string DIFFERENTIAL_CORRECTION_APPLIED = "Differential correction applied";
        
        /// <summary>
        /// This specifies that the subject distance range is macro
        /// </summary>
        internal const string MACRO = "Macro";
        
        /// <summary>
        /// This specifies that the image has close view
        /// </summary>
        internal const string CLOSE_VIEW = "Close view";
        
        /// <summary>
        /// This specifies that the image has distant view
        /// </summary>
        internal const string DISTANT_VIEW = "Distant view";
        
        /// <summary>
        /// This specifies that the image has normal processing
        /// </summary>
        internal const string NORMAL = "Normal";
        
        /// <summary>
        /// This specifies that the image has soft processing
        /// </summary>
        internal const string SOFT = "Soft";
        
        /// <summary>
        /// This specifies that the image has hard processing
        /// </summary>
        internal const string HARD = "Hard";
        
        /// <summary>
        /// This specifies that the image has low saturation
        /// </summary>
        internal const string LOW_SATURATION = "Low saturation";
        
        /// <summary>
        /// This specifies that the image has high saturation
        /// </summary>
        internal const string HIGH_SATURATION = "High saturation";
        
        /// <summary>
        /// This specifies that the image has standard scene capture type
        /// </summary>
        internal const string STANDARD = "Standard";
        
        /// <summary>
        /// This specifies that the image has landscape scene capture type
        /// </summary>
        internal const string LANDSCAPE = "Landscape";
        
        /// <summary>
        /// This specifies that the image has portrait scene capture type
        /// </summary>
        internal const string PORTRAIT = "Portrait";
        
        /// <summary>
        /// This specifies that the image has night scene capture type
        /// </summary>
        internal const string NIGHT_SCENE = "Night scene";
        
        /// <summary>
        /// This specifies that the value is none
        /// </summary>
        internal const string NONE = "None";
        
        /// <summary>
        /// This specifies that the image has low gain up control
        /// </summary>
        internal const string LOW_GAIN_UP = "Low gain up";
        
        /// <summary>
        /// This specifies that the image has high gain up control
        /// </summary>
        internal const string HIGH_GAIN_UP = "High gain up";
        
        /// <summary>
        /// This specifies that the image has low gain down control
        /// </summary>
        internal const string LOW_GAIN_DOWN = "Low gain down";
        
        /// <summary>
        /// This specifies that the image has high gain down control
        /// </summary>
        internal const string HIGH_GAIN_DOWN = "High gain down";
        
        /// <summary>
        /// This specifies that the image has Auto white balancing
        /// </summary>
        internal const string AUTO_WHITE_BALANCE = "Auto white balance";
        
        /// <summary>
        /// This specifies that the image has Manual white balancing
        /// </summary>
        internal const string MANUAL_WHITE_BALANCE = "Manual white balance";
        
        /// <summary>
        /// This specifies that the measurement is in-progress
        /// </summary>
        internal const string MEASUREMENT_IN_PROGRESS = "Measurement is in progress";
        
        /// <summary>
        /// This specifies that the measurement has interoperability compliance
        /// </summary>
        internal const string MEASUREMENT_INTEROPERABILITY = "Measurement is Interoperability";
        
        /// <summary>
        /// This specifies that the exposure mode is not defined
        /// </summary>
        internal const string NOT_DEFINED = "Not defined";
        
        /// <summary>
        /// This specifies that the exposure mode is in manual
        /// </summary>
        internal const string MANUAL = "Manual";
        
        /// <summary>
        /// This specifies that the exposure mode is automatic
        /// </summary>
        internal const string NORMAL_PROGRAM = "Normal program";
        
        /// <summary>
        /// This specifies that the exposure mode is in aperture priority
        /// </summary>
        internal const string APERTURE_PRIORITY = "Aperture Priority";
        
        /// <summary>
        /// This specifies that the exposure mode is in shutter priority
        /// </summary>
        internal const string SHUTTER_PRIORITY = "Shutter Priority";
        
        /// <summary>
        /// This specifies that the exposure mode is in creative program
        /// </summary>
        internal const string CREATIVE_PROGRAM = "Creative program";
        
        /// <summary>
        /// This specifies that the exposure mode is in action program
        /// </summary>
        internal const string ACTION_PROGRAM = "Action program";
        
        /// <summary>
        /// This specifies that the exposure mode is in portrait mode
        /// </summary>
        internal const string PORTRAIT_MODE = "Portrait mode";
        
        /// <summary>
        /// This specifies that the exposure mode is in landscape mode
        /// </summary>
        internal const string LANDSCAPE_MODE = "Landscape mode";
        
        /// <summary>
        /// This specifies that the exposure mode is in bulb
        /// </summary>
        internal const string BULB = "Blub";
        
        /// <summary>
        /// Specifies that the chroma samples are centered.
        /// </summary>
        internal const string CENTERED = "Centered";
        
        /// <summary>
        /// Specifies that the chroma samples are co-sited.
        /// </summary>
        internal const string COSITED = "CoSited";
        
        /// <summary>
        /// Specifies the average type of metering mode
        /// </summary>
        internal const string AVERAGE = "Average";
        
        /// <summary>
        /// Specifies the center-weighted average type of metering mode
        /// </summary>
        internal const string CENTER_WEIGHTED_AVERAGE = "CenterWeightedAverage";
        
        /// <summary>
        /// Specifies the spot type of metering mode
        /// </summary>
        internal const string SPOT = "Spot";
        
        /// <summary>
        ///  Specifies the multi-spot type of metering mode
        /// </summary>
        internal const string MULTISPOT = "MultiSpot";
        
        /// <summary>
        /// Specifies the pattern type of metering mode
        /// </summary>
        internal const string PATTERN = "Pattern";
        
        /// <summary>
        /// Specifies the partial type of metering mode
        /// </summary>
        internal const string PARTIAL = "Partial";
        
        /// <summary>
        /// Specifies the other type of metering mode
        /// </summary>
        internal const string OTHER = "Other";
        
        /// <summary>
        /// Specifies the flash was not fired
        /// </summary>
        internal const string FLASH_DID_NOT_FIRE = "Flash did not fire";
        
        /// <summary>
        /// Specifies the flash was fired
        /// </summary>
        internal const string FLASH_FIRED = "Flash fired";
        
        /// <summary>
        /// Specifies the flash did not be detected
        /// </summary>
        internal const string STROBE_RET_LIGHT_UNDETECTED = "Strobe return light not detected";
        
        /// <summary>
        /// Specifies the flash reflected by the object, then can be detected
        /// </summary>
        internal const string STROBE_RET_LIGHT_DETECTED = "Strobe return light detected";
        
        /// <summary>
        /// Specifies the flash fired in compulsory mode
        /// </summary>
        internal const string FLASH_FIRED_COMPULSARY_FLASH_MODE = "Flash fired, compulsory flash mode";
        
        /// <summary>
        /// Specifies the flash fired in compulsory mode and the flash did not be detected
        /// </summary>
        internal const string FLASH_FIRED_COMP_FLASH_MODE_RET_LIGHT_UNDETECTED = "Flash fired, compulsory flash mode, return light not detected";
        
        /// <summary>
        /// Specifies the flash fired in compulsory mode and the flash did be detected 
        /// </summary>
        internal const string FLASH_FIRED_COMP_FLASH_MODE_RET_LIGHT_DETECTED = "Flash fired, compulsory flash mode, return light detected";
        
        /// <summary>
        /// Specifies the flash was not fired in compulsory mode
        /// </summary>
        internal const string FLASH_NOT_FIRED_COMP_FLASH_MODE = "Flash did not fire, compulsory flash mode";
        
        /// <summary>
        /// Specifies the flash was not fired in auto mode
        /// </summary>
        internal const string FLASH_NOT_FIRED_AUTO_MODE = "Flash did not fire, auto mode";
        
        /// <summary>
        /// Specifies the flash fired in auto mode
        /// </summary>
        internal const string FLASH_FIRED_AUTO_MODE = "Flash fired, auto mode";
        
        /// <summary>
        /// Specifies the flash fired in auto mode and the flash did not be detection 
        /// </summary>
        internal const string FLASH_FIRED_AUTO_MODE_RET_LIGHT_UNDETECTED = "Flash fired, auto mode, return light not detected";
        
        /// <summary>
        /// Specifies the flash fired in auto mode and the flash did be detected
        /// </summary>
        internal const string FLASH_FIRED_AUTO_MODE_RET_LIGHT_DETECTED = "Flash fired, auto mode, return light detected";
        
        /// <summary>
        /// Specifies the function is not supported
        /// </summary>
        internal const string NO_FLASH_FUNCTION = "No flash function";
        
        /// <summary>
        /// Specifies the flash fired in red-eye reduction mode
        /// </summary>
        internal const string FLASH_FIRED_RED_EYE_REDUCTION_MODE = "Flash fired, red-eye reduction mode";
        
        /// <summary>
        /// Specifies that the flash fired in red-eye reduction mode and the flash did not be detected
        /// </summary>
        internal const string FLASH_FIRED_RED_EYE_REDUCTION_MODE_RET_LIGHT_UNDETECTED = "Flash fired, red-eye reduction mode, return light not detected";
        
        /// <summary>
        /// Specifies that the flash fired in red-eye reduction mode and the flash did be detected
        /// </summary>
        internal const string FLASH_FIRED_RED_EYE_REDUCTION_MODE_RET_LIGHT_DETECTED = "Flash fired, red-eye reduction mode, return light detected";
        
        /// <summary>
        /// Specifies that the flash fired in compulsory mode and red-eye reduction mode
        /// </summary>
        internal const string FLASH_FIRED_COMP_FLASH_MODE_RED_EYE_REDUCTION_MODE = "Flash fired, compulsory flash mode, red-eye reduction mode";
        
        /// <summary>
        /// Specifies that the flash fired in compulsory mode and red-eye reduction mode and the flash did not be detected
        /// </summary>
        internal const string FLASH_FIRED_COMP_FLASH_MODE_RED_EYE_REDUCTION_MODE_RET_LIGHT_UNDETECTED = "Flash fired, compulsory flash mode, red-eye reduction mode, return light not detected";
        
        /// <summary>
        /// Specifies that the flash did not fire
        /// </summary>
        internal const string FLASH_NOT_FIRED = "Flash did not fire";
        
        /// <summary>
        /// Specifies that the flash fired in compulsory mode and red-eye reduction mode and the flash did be detected
        /// </summary>
        internal const string FLASH_FIRED_COMP_FLASH_MODE_RED_EYE_REDUCTION_MODE_RET_LIGHT_DETECTED = "Flash fired, compulsory flash mode, red-eye reduction mode, return light detected";
        
        /// <summary>
        /// Specifies that the flash fired in auto mode and red-eye reduction mode 
        /// </summary>
        internal const string FLASH_FIRED_AUTO_MODE_RED_EYE_REDUCTION_MODE = "Flash fired, auto mode, red-eye reduction mode";
        
        /// <summary>
        /// Specifies that the flash fired in auto mode and red-eye reduction mode and the return light was not detected
        /// </summary>
        internal const string FLASH_FIRED_AUTO_MODE_RET_LIGHT_UNDETECTED_RED_EYE_REDUCTION_MODE = "Flash fired, auto mode, return light not detected, red-eye reduction mode";
        
        /// <summary>
        /// Specifies that the flash fired in auto mode and red-eye reduction mode and the return light was detected
        /// </summary>
        internal const string FLASH_FIRED_AUTO_MODE_RET_LIGHT_DETECTED_RED_EYE_REDUCTION_MODE = "Flash fired, auto mode, return light detected, red-eye reduction mode";
        
        /// <summary>
        /// Specifies the focal plane does not units
        /// </summary>
        internal const string FOCAL_PLANE_RES_UNIT_NONE = "None";
        
        /// <summary>
        /// Specifies that the unit of the focal plane is measured in inch
        /// </summary>
        internal const string FOCAL_PLANE_RES_INCHES = "inches";
        
        /// <summary>
        /// Specifies that the unit of the focal plane is measured in centimeter
        /// </summary>
        internal const string FOCAL_PLANE_RES_CM = "cm";
        
        /// <summary>
        /// Specifies that the unit of the focal plane is measured in millimeter
        /// </summary>
        internal const string FOCAL_PLANE_RES_MM = "mm";
        
        /// <summary>
        /// Specifies that the unit of the focal plane is measured in micrometer
        /// </summary>
        internal const string FOCAL_PLANE_RES_UM = "um";
        
        /// <summary>
        /// Specifies that the file type has uncompressed
        /// </summary>
        internal const string COMPRESSION_UNCOMPRESSED = "Uncompressed";
        
        /// <summary>
        /// Specifies that the file type has CCITT 1D compression 
        /// </summary>
        internal const string COMPRESSION_CCITT1D = "CCITT 1D";
        
        /// <summary>
        /// Specifies that the file type has T4/Group 3 Fax compression 
        /// </summary>
        internal const string COMPRESSION_T4GROUP3_FAX = "T4/Group 3 Fax";
        
        /// <summary>
        /// Specifies that the file type has T6/Group 4 Fax compression 
        /// </summary>
        internal const string COMPRESSION_T6GROUP4_FAX = "T6/Group 4 Fax";
        
        /// <summary>
        /// Specifies that the file type has LZW compression 
        /// </summary>
        internal const string COMPRESSION_LZW = "LZW";
        
        /// <summary>
        /// Specifies that the file type has JPEG(Old-style) compression 
        /// </summary>
        internal const string COMPRESSION_JPEG_OLD_STYLE = "JPEG (old-style)";
        
        /// <summary>
        /// Specifies that the file type has JPEG compression 
        /// </summary>
        internal const string COMPRESSION_JPEG = "JPEG";
        
        /// <summary>
        /// Specifies that the file type has JBIG(Color) compression 
        /// </summary>
        internal const string COMPRESSION_JBIGCOLOR = "JBIG Color";
        
        /// <summary>
        /// Specifies that the file type has Adobe-Deflate compression 
        /// </summary>
        internal const string COMPRESSION_ADOBE_DEFLATE = "Adobe Deflate";
        
        /// <summary>
        /// Specifies that the file type has JBIG (B&W) compression 
        /// </summary>
        internal const string COMPRESSION_JBIGBW = "JBIG B&W";
        
        /// <summary>
        /// Specifies that the file type has Kodak-262 compression 
        /// </summary>
        internal const string COMPRESSION_KODAK262 = "Kodak 262";
        
        /// <summary>
        /// Specifies that the file type has Next compression 
        /// </summary>
        internal const string COMPRESSION_NEXT = "Next";
        
        /// <summary>
        /// Specifies that the file type has Sony ARW Compressed compression 
        /// </summary>
        internal const string COMPRESSION_SONY_ARW = "Sony ARW Compressed";
        
        /// <summary>
        /// Specifies that the file type has Packed-RAW compression 
        /// </summary>
        internal const string COMPRESSION_PACKED_RAW = "Packed RAW";
        
        /// <summary>
        /// Specifies that the file type has Samsung SRW compression 
        /// </summary>
        internal const string COMPRESSION_SAMGSUNG_SRW = "Samsung SRW Compressed";
        
        /// <summary>
        /// Specifies that the file type has CCIRLEW compression 
        /// </summary>
        internal const string COMPRESSION_CCIRLEW = "CCIRLEW";
        
        /// <summary>
        /// Specifies that the file type has PackBits compression 
        /// </summary>
        internal const string COMPRESSION_PACKBITS = "PackBits";
        
        /// <summary>
        /// Specifies that the file type has Thunderscan compression 
        /// </summary>
        internal const string COMPRESSION_THUNDERSCAN = "Thunderscan";
        
        /// <summary>
        /// Specifies that the file type has Kodak KDC Compressed compression 
        /// </summary>
        internal const string COMPRESSION_KODAK_KDC = "Kodak KDC Compressed";
        
        /// <summary>
        /// Specifies that the file type has IT8CTPAD compression 
        /// </summary>
        internal const string COMPRESSION_IT8CTPAD = "IT8CTPAD";
        
        /// <summary>
        /// Specifies that the file type has IT8LW compression 
        /// </summary>
        internal const string COMPRESSION_IT8LW = "IT8LW";
        
        /// <summary>
        /// Specifies that the file type has IT8MP compression 
        /// </summary>
        internal const string COMPRESSION_IT8MP = "IT8MP";
        
        /// <summary>
        /// Specifies that the file type has IT8BL compression 
        /// </summary>
        internal const string COMPRESSION_IT8BL = "IT8BL";
        
        /// <summary>
        /// Specifies that the file type has PixarFilm compression 
        /// </summary>
        internal const string COMPRESSION_PIXAR_FILM = "PixarFilm";
        
        /// <summary>
        /// Specifies that the file type has PixarLog compression 
        /// </summary>
        internal const string COMPRESSION_PIXAR_LOG = "PixarLog";
        
        /// <summary>
        /// Specifies that the file type has Deflate compression 
        /// </summary>
        internal const string COMPRESSION_DEFLATE = "Deflate";
        
        /// <summary>
        /// Specifies that the file type has DCS compression 
        /// </summary>
        internal const string COMPRESSION_DCS = "DCS";
        
        /// <summary>
        /// Specifies that the file type has JBIG compression 
        /// </summary>
        internal const string COMPRESSION_JBIG = "JBIG";
        
        /// <summary>
        /// Specifies that the file type has SGILog compression 
        /// </summary>
        internal const string COMPRESSION_SGILOG = "SGILog";
        
        /// <summary>
        /// Specifies that the file type has SGILog24 compression 
        /// </summary>
        internal const string COMPRESSION_SGILOG24 = "SGILog24";
        
        /// <summary>
        /// Specifies that the file type has JPEG2000 compression 
        /// </summary>
        internal const string COMPRESSION_JPEG2000 = "JPEG 2000";
        
        /// <summary>
        /// Specifies that the file type has Nikon NEF Compressed compression 
        /// </summary>
        internal const string COMPRESSION_NIKON_NEF = "Nikon NEF Compressed";
        
        /// <summary>
        /// Specifies that the file type has JBIG2-TIFF FX compression 
        /// </summary>
        internal const string COMPRESSION_JBIG2_TIFF_FX = "JBIG2 TIFF FX";
        
        /// <summary>
        /// Specifies that the file type has Microsoft Document Imaging Binary Level Codec compression 
        /// </summary>
        internal const string COMPRESSION_MDI_BINARY = "Microsoft Document Imaging (MDI) Binary Level Codec";
        
        /// <summary>
        /// Specifies that the file type has Microsoft Document Imaging Progressive Transform Codec compression 
        /// </summary>
        internal const string COMPRESSION_MDI_PROGRESSIVE = "Microsoft Document Imaging (MDI) Progressive Transform Codec";
        
        /// <summary>
        /// Specifies that the file type has Microsoft Document Imaging Vector compression 
        /// </summary>
        internal const string COMPRESSION_MDI_VECTOR = "Microsoft Document Imaging (MDI) Vector";
        
        /// <summary>
        /// Specifies that the file type has Lossy JPEG compression 
        /// </summary>
        internal const string COMPRESSION_LOSSY_JPEG = "Lossy JPEG";
        
        /// <summary>
        /// Specifies that the file type has Kodak DCR Compressed compression 
        /// </summary>
        internal const string COMPRESSION_KODAK_DCR = "Kodak DCR Compressed";
        
        /// <summary>
        /// Specifies that the file type has Pentax PEF Compressed compression 
        /// </summary>
        internal const string COMPRESSION_PENTAX_PEF = "Pentax PEF Compressed";
        
        /// <summary>
        /// This constant specifies that the file source is Film Scanner
        /// </summary>
        internal const string FILE_SOURCE_FILM_SCANNER = "Film Scanner";
        
        /// <summary>
        /// This constant specifies that the file source is Reflection Pring Scanner
        /// </summary>
        internal const string FILE_SOURCE_REFLECTION_PRINT_SCANNER = "Reflection Print Scanner";
        
        /// <summary>
        /// This constant specifies that the file source is Digital Camera
        /// </summary>
        internal const string FILE_SOURCE_DIGITAL_CAMERA = "Digital Camera";
        
        /// <summary>
        /// This constant specifies that the colo space is unknown
        /// </summary>
        internal const string COLOR_SPACE_UNKNOWN = "Unknown";
        
        /// <summary>
        /// This constant specifies that the colo space is Gray Gamma
        /// </summary>
        internal const string COLOR_SPACE_GRAY_GAMMA = "Gray Gamma 2.2";
        
        /// <summary>
        /// This constant specifies that the colo space is sRGB
        /// </summary>
        internal const string COLOR_SPACE_SRGB = "sRGB";
        
        /// <summary>
        /// This constant specifies that the colo space is Adobe RGB
        /// </summary>
        internal const string COLOR_SPACE_ADOBE_RGB = "Adobe RGB";
        
        /// <summary>
        /// This constant specifies that the color space is ProPhoto RGB
        /// </summary>
        internal const string COLOR_SPACE_PRO_PHOTO_RGB = "ProPhoto RGB";
        
        /// <summary>
        /// This constant specifies that the scene has type directly photographed
        /// </summary>
        internal const string SCENE_TYPE_DIRECTLY_PHOTOGRAPHED = "Directly photographed.";
        
        /// <summary>
        /// This constant specifies that the sensing method is monochrome area
        /// </summary>
        internal const string SENSING_METHOD_MONOCHROME = "Monochrome area";
        
        /// <summary>
        /// This constant specifies that the sensing method is one-chip Color area
        /// </summary>
        internal const string SENSING_METHOD_ONE_CHIP = "One-chip color area";
        
        /// <summary>
        /// This constant specifies that the sensing method is two-chip Color area
        /// </summary>
        internal const string SENSING_METHOD_TWO_CHIP = "Two-chip color area";
        
        /// <summary>
        /// This constant specifies that the sensing method is three-chip Color area
        /// </summary>
        internal const string SENSING_METHOD_THREE_CHIP = "Three-chip color area";
        
        /// <summary>
        /// This constant specifies that the sensing method is Colo sequential area
        /// </summary>
        internal const string SENSING_METHOD_COLOR_SEQUENTIAL = "Color sequential area";
        
        /// <summary>
        /// This constant specifies that the sensing method is monochrome linear
        /// </summary>
        internal const string SENSING_METHOD_MONOCHROME_LINEAR = "Monochrome linear";
        
        /// <summary>
        /// This constant specifies that the sensing method is trilinear
        /// </summary>
        internal const string SENSING_METHOD_TRILINEAR = "Trilinear";
        
        /// <summary>
        /// This constant specifies that the sensing method is color sequential linear
        /// </summary>
        internal const string SENSING_METHOD_COLOR_SEQUENTIAL_LINEAR = "Color sequential linear";
        
        /// <summary>
        /// This constant specifies the fill order is normal
        /// </summary>
        internal const string FILL_ORDER_NORMAL = "Normal";
        
        /// <summary>
        /// This constant specifies the fill order is reserved
        /// </summary>
        internal const string FILL_ORDER_RESERVED = "Reserved";
        
        /// <summary>
        /// This constant specifies the gray response unit 0.1
        /// </summary>
        internal const string GRAY_RESPONSE_UNIT_01 = "0.1";
        
        /// <summary>
        /// This constant specifies the gray response unit 0.01
        /// </summary>
        internal const string GRAY_RESPONSE_UNIT_001 = "0.00";
        
        /// <summary>
        /// This constant specifies the gray response unit 0.0001
        /// </summary>
        internal const string GRAY_RESPONSE_UNIT_0001 = "0.0001";
        
        /// <summary>
        /// This constant specifies the gray response unit 1e-05
        /// </summary>
        internal const string GRAY_RESPONSE_UNIT_1E05 = "1e-05";
        
        /// <summary>
        /// This constant specifies the gray response unit 1e-06
        /// </summary>
        internal const string GRAY_RESPONSE_UNIT_1E06 = "1e-06";
        
        /// <summary>
        /// This constant specifies the inkset is CMYK
        /// </summary>
        internal const string INKSET_CMYK = "CMYK";
        
        /// <summary>
        /// This constant specifies the inkset is not CMYK
        /// </summary>
        internal const string INKSET_NOT_CMYK = "Not CMYK";
        
        /// <summary>
        /// This constant specifies the processing is baseline
        /// </summary>
        internal const string JPEG_PROC_BASELINE = "Baseline";
        
        /// <summary>
        /// This constant specifies the processing is Loss-less
        /// </summary>
        internal const string JPEG_PROC_LOSSLESS = "Lossless";
        
        /// <summary>
        /// This constant specifies the full resolution
        /// </summary>
        internal const string NEW_SUBFILE_TYPE_FULL_RES = "Full-resolution Image";
        
        /// <summary>
        /// This constant specifies the reduced resolution
        /// </summary>
        internal const string NEW_SUBFILE_TYPE_REDUCED_RES = "Reduced-resolution image";
        
        /// <summary>
        /// This constant specifies the single paged multi page
        /// </summary>
        internal const string NEW_SUBFILE_TYPE_SINGLE_PAGE_MULTIPAGE = "Single page of multi-page image";
        
        /// <summary>
        /// This constant specifies the single multi page resolution
        /// </summary>
        internal const string NEW_SUBFILE_TYPE_SINGLE_PAGE_MULTI_PAGE_REDUCED_RES = "Single page of multi-page reduced-resolution image";
        
        /// <summary>
        /// This constant specifies the transparency mask
        /// </summary>
        internal const string NEW_SUBFILE_TYPE_TRANSPARANCY_MASK = "Transparency mask";
        
        /// <summary>
        /// This constant specifies the reduced resolution transparency mask
        /// </summary>
        internal const string NEW_SUBFILE_TYPE_TRANSPARANCY_MASK_REDUCED_RES = "Transparency mask of reduced-resolution image";
        
        /// <summary>
        /// This constant specifies the transparency with multi page mask
        /// </summary>
        internal const string NEW_SUBFILE_TYPE_TRANSPARANCY_MASK_MULTI_PAGE = "Transparency mask of multi-page image";
        
        /// <summary>
        /// This constant specifies the reduced resolution transparency mask with multi page
        /// </summary>
        internal const string NEW_SUBFILE_TYPE_TRANSPARANCY_MASK_REDUCED_RES_MULTI_PAGE = "Transparency mask of reduced-resolution multi-page image";
        
        /// <summary>
        /// This constant specifies the alternate reduced resolution
        /// </summary>
        internal const string NEW_SUBFILE_TYPE_ALTERNATE_REDUCED_RES = "Alternate reduced-resolution image";
        
        /// <summary>
        ///  This constant specifies invalid
        /// </summary>
        internal const string NEW_SUBFILE_TYPE_INVALID = "Invalid";
        
        /// <summary>
        /// This constant specifies the orientation is horizontal
        /// </summary>
        internal const string ORIENTATION_HORZ = "Horizontal (normal)";
        
        /// <summary>
        /// This constant specifies the orientation is horizontal mirrored
        /// </summary>
        internal const string ORIENTATION_MIRROR_HORZ = "Mirror horizontal";
        
        /// <summary>
        /// This constant specifies the orientation is rotate 180
        /// </summary>
        internal const string ORIENTATION_ROTATE_180 = "Rotate 180";
        
        /// <summary>
        /// This constant specifies the orientation is mirror vertical
        /// </summary>
        internal const string ORIENTATION_MIRROR_VERT = "Mirror vertical";
        
        /// <summary>
        /// This constant specifies the orientation is mirror horizontal rotate 270 Cw
        /// </summary>
        internal const string ORIENTATION_MIRROR_HORZ_ROTATE_270 = "Mirror horizontal and rotate 270 CW";
        
        /// <summary>
        /// This constant specifies the orientation is rotate 90 cw
        /// </summary>
        internal const string ORIENTATION_ROTATE_90 = "Rotate 90 CW";
        
        /// <summary>
        /// This constant specifies the orientation is mirror horizontal rotate 90 Cw
        /// </summary>
        internal const string ORIENTATION_MIRROR_HORZ_ROTATE_90 = "Mirror horizontal and rotate 90 CW";
        
        /// <summary>
        /// This constant specifies the orientation is rotate 270 cw
        /// </summary>
        internal const string ORIENTATION_ROTATE_270 = "Rotate 270 CW";
        
        /// <summary>
        /// This constant specifies the photometric value having white is zero
        /// </summary>
        internal const string PHOTOMETRIC_INTERP_WHITE_ZERO = "WhiteIsZero";
        
        /// <summary>
        /// This constant specifies the photometric value having black is zero
        /// </summary>
        internal const string PHOTOMETRIC_INTERP_BLACK_ZERO = "BlackIsZero";
        
        /// <summary>
        /// This constant specifies the photometric value having RGB
        /// </summary>
        internal const string PHOTOMETRIC_INTERP_RGB = "RGB";
        
        /// <summary>
        /// This constant specifies the photometric value having RGB Palette
        /// </summary>
        internal const string PHOTOMETRIC_INTERP_RGB_PALETTE = "RGB Palette";
        
        /// <summary>
        /// This constant specifies the photometric value having Transparency
        /// </summary>
        internal const string PHOTOMETRIC_INTERP_TRANSPARENCY_MASK = "Transparency Mask";
        
        /// <summary>
        /// This constant specifies the photometric value having CMYK
        /// </summary>
        internal const string PHOTOMETRIC_INTERP_CMYK = "CMYK";
        
        /// <summary>
        /// This constant specifies the photometric value having YCbcr
        /// </summary>
        internal const string PHOTOMETRIC_INTERP_YCBCR = "YCbCr";
        
        /// <summary>
        /// This constant specifies the photometric value having CIE Lab
        /// </summary>
        internal const string PHOTOMETRIC_INTERP_CIELAB = "CIELab";
        
        /// <summary>
        /// This constant specifies the photometric value having ICCLab
        /// </summary>
        internal const string PHOTOMETRIC_INTERP_ICCLAB = "ICCLab";
        
        /// <summary>
        /// This constant specifies the photometric value having ITU Lab
        /// </summary>
        internal const string PHOTOMETRIC_INTERP_ITULAB = "ITULab";
        
        /// <summary>
        /// This constant specifies the photometric value having Color Filter Array
        /// </summary>
        internal const string PHOTOMETRIC_INTERP_COLOR_FILTER_ARRAY = "Color Filter Array";
        
        /// <summary>
        /// This constant specifies the photometric value having Pixar LogL
        /// </summary>
        internal const string PHOTOMETRIC_INTERP_PIXAR_LOGL = "Pixar LogL";
        
        /// <summary>
        /// This constant specifies the photometric value having Pixar LogLuv
        /// </summary>
        internal const string PHOTOMETRIC_INTERP_PIXAR_LOGLuv = "Pixar LogLuv";
        
        /// <summary>
        /// This constant specifies the photometric value having Linear Raw
        /// </summary>
        internal const string PHOTOMETRIC_INTERP_LINEAR_LAW = "Linear Raw";
        
        /// <summary>
        /// This constant specifies the planar chunky
        /// </summary>
        internal const string PLANAR_CHUNKY = "Chunky";
        
        /// <summary>
        /// This constant specifies the planar planar
        /// </summary>
        internal const string PLANAR_PLANAR = "Planar";
        
        /// <summary>
        /// This constant specifies the predictor as none
        /// </summary>
        internal const string PREDICTOR_NONE = "None";
        
        /// <summary>
        /// This constant specifies the predictor as horizontal difference
        /// </summary>
        internal const string PREDICTOR_HORD_DIFF = "Horizontal differencing";
        
        /// <summary>
        /// This constant specifies the sample format unsigned
        /// </summary>
        internal const string SAMPLE_FORMAT_UNSIGNED = "Unsigned";
        
        /// <summary>
        /// This constant specifies the sample format as signed
        /// </summary>
        internal const string SAMPLE_FORMAT_SIGNED = "Signed ";
        
        /// <summary>
        /// This constant specifies the sample format as float
        /// </summary>
        internal const string SAMPLE_FORMAT_FLOAT = "Float";
        
        /// <summary>
        /// This constant specifies the sample format as undefined
        /// </summary>
        internal const string SAMPLE_FORMAT_UNDEFINED = "Undefined ";
        
        /// <summary>
        /// This constant specifies the sample format as Complex int
        /// </summary>
        internal const string SAMPLE_FORMAT_COMPLEX_INT = "Complex int";
        
        /// <summary>
        /// This constant specifies the sample format as Complex float
        /// </summary>
        internal const string SAMPLE_FORMAT_COMPLEX_FLOAT = "Complex float";
        
        /// <summary>
        /// This constant specifies t4 option as 2-dimension encoding
        /// </summary>
        internal const string T4OPTION_2DIMENSIONAL = "2-Dimensional encoding";
        
        /// <summary>
        /// This constant specifies the t4 option as uncompressed
        /// </summary>
        internal const string T4OPTION_UNCOMPRESSED = "Uncompressed";
        
        /// <summary>
        /// This constant specifies that the fill bits has been added
        /// </summary>
        internal const string T4OPTION_FILL_BITS_ADDED = "Fill bits added";
        
        /// <summary>
        /// This constant specifies that the file format uncompressed
        /// </summary>
        internal const string T6OPTION_UNCOMPRESSED = "Uncompressed";
        
        /// <summary>
        /// This constant specifies that the thresholding value as no dithering or halftoning
        /// </summary>
        internal const string THRESHOLDING_NO_DITHERING_HALFTONING = "No dithering or halftoning";
        
        /// <summary>
        /// This constant specifies that the thresholding value as ordered dither or halftone
        /// </summary>
        internal const string THRESHOLDING_ORDERED_DITHER_HALFTONE = "Ordered dither or halftone";
        
        /// <summary>
        /// This constant specifies that the thresholding value as randomized dither
        /// </summary>
        internal const string THRESHOLDING_RANDOMIZED_DITHER = "Randomized dither";
        
        /// <summary>
        /// Public read access, internal write access. Code outside this assembly sees the value as
        /// read-only, and only code inside it can set it. The value is 0 if nothing has set it.
        /// </summary>
        public int CellHeight
        {
            // NoInlining keeps each accessor a real method call, so the JIT does not fold it into
            // the caller and it shows up as its own frame in stack traces and profilers. Removing
            // the attribute changes no value returned or stored; it only changes how the call is
            // compiled. The same attribute sits on every accessor in this class.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_CellHeight;
            }
            // An internal setter keeps assignment inside this assembly. Widening it to public
            // would let any caller overwrite the value after it has been filled in.
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
            {
                // No range check is made, so negative values are stored as given.
                this.m_CellHeight = value;
            }
        }
        
        /// <summary>
        /// Same rules as CellHeight: it starts at 0, is read-only outside the assembly, and any int
        /// is accepted unchecked.
        /// </summary>
        public int CellWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_CellWidth;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
            {
                this.m_CellWidth = value;
            }
        }
        
        /// <summary>
        /// The value is text, so a multi-sample value is kept in whatever form the setter wrote it;
        /// this class does not split it per sample.
        /// </summary>
        public string BitsPerSample
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the stored reference itself. Strings are immutable, so a caller cannot
                // change this item through the returned value.
                return this.m_BitsPerSample;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
            {
                this.m_BitsPerSample = value;
            }
        }
        
        /// <summary>
        /// The value is null when never set. Free text is stored exactly as given, with no trimming
        /// or length limit.
        /// </summary>
        public string Copyright
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Copyright;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
            {
                this.m_Copyright = value;
            }
        }
        
        /// <summary>
        /// The value is stored as given. Nothing here checks it against the COMPRESSION_ constants
        /// declared in this class.
        /// </summary>
        public string Compression
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Compression;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
            {
                this.m_Compression = value;
            }
        }
        
        /// <summary>
        /// The value is null until set. It is free text stored unchanged.
        /// </summary>
        public string Artist
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Artist;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
            {
                this.m_Artist = value;
            }
        }
        
        /// <summary>
        /// The value is text, and nothing here ties it to the COLOR_SPACE_ constants or to sRGB /
        /// Uncalibrated; any string is accepted.
        /// </summary>
        public string ColorSpace
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ColorSpace;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
            {
                this.m_ColorSpace = value;
            }
        }
        
        /// <summary>
        /// Any string is accepted. Nothing restricts it to AUTO_WHITE_BALANCE or
        /// MANUAL_WHITE_BALANCE.
        /// </summary>
        public string WhiteBalance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_WhiteBalance;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
            {
                this.m_WhiteBalance = value;
            }
        }
        
        /// <summary>
        /// Independent of FNumber: setting Aperture does not fill in or update FNumber.
        /// </summary>
        public string Aperture
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Aperture;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
            {
                this.m_Aperture = value;
            }
        }
        
        /// <summary>
        /// The value is kept as text, so a sign or unit suffix survives exactly as the setter wrote
        /// it.
        /// </summary>
        public string Brightness
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Brightness;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
            {
                this.m_Brightness = value;
            }
        }
        
        /// <summary>
        /// CameraMake and CameraModel are separate values. This class never joins them into one
        /// string.
        /// </summary>
        public string CameraMake
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_CameraMake;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
            {
                this.m_CameraMake = value;
            }
        }
        
        /// <summary>
        /// Independent of Aperture, with its own backing field. The two are not kept in step here.
        /// </summary>
        public string FNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_FNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
            {
                this.m_FNumber = value;
            }
        }
        
        /// <summary>
        /// The value is null until set. It is stored unchanged and not combined with CameraMake.
        /// </summary>
        public string CameraModel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_CameraModel;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
            {
                this.m_CameraModel = value;
            }
        }
        
        /// <summary>
        /// Inside this class the name DateTime now refers to this string property, not to
        /// System.DateTime. Because the property type is string, the rule that lets a same-named
        /// type and member share a name does not apply, so DateTime.Now written here would bind to
        /// the property and fail to compile. Code in this class that needs the system type must
        /// write System.DateTime.
        /// </summary>
        public string DateTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the raw text. No parsing happens, so a malformed date is returned as it
                // was stored.
                return this.m_DateTime;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
            {
                this.m_DateTime = value;
            }
        }
        
        /// <summary>
        /// Reads and writes m_ComponentsConfiguration only; the similarly named
        /// m_ComponentConfiguration is not touched by this property.
        /// </summary>
        public string ComponentsConfiguration
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_ComponentsConfiguration;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
            {
                this.m_ComponentsConfiguration = value;
            }
        }
        
        /// <summary>
        /// The value is text, so any ratio or decimal form is kept as the setter wrote it; it is
        /// not reduced or rounded here.
        /// </summary>
        public string CompressedBitsPerPixel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_CompressedBitsPerPixel;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
            {
                this.m_CompressedBitsPerPixel = value;
            }
        }
        
        /// <summary>
        /// Any string is accepted. Nothing restricts it to NORMAL_PROCESS or CUSTOM_PROCESS.
        /// </summary>
        public string CustomRendered
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_CustomRendered;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
            {
                this.m_CustomRendered = value;
            }
        }
        
        /// <summary>
        /// The sub-second part is held separately in SubSecTimeDigitized. This property does not
        /// include it, and nothing here joins the two.
        /// </summary>
        public string DateTimeDigitized
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_DateTimeDigitized;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
            {
                this.m_DateTimeDigitized = value;
            }
        }
        
        /// <summary>
        /// This is kept apart from DateTimeDigitized. Setting one leaves the other unchanged, so
        /// either can be null while the other is set.
        /// </summary>
        public string SubSecTimeDigitized
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_SubSecTimeDigitized;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
            {
                this.m_SubSecTimeDigitized = value;
            }
        }
        
        /// <summary>
        /// DateTime, DateTimeOriginal and DateTimeDigitized each have their own field. Setting one
        /// never copies into the others.
        /// </summary>
        public string DateTimeOriginal
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_DateTimeOriginal;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
            {
                this.m_DateTimeOriginal = value;
            }
        }
        
        /// <summary>
        /// Any string is accepted. Nothing restricts it to NORMAL, SOFT or HARD.
        /// </summary>
        public string Contrast
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Contrast;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
            {
                this.m_Contrast = value;
            }
        }
        
        /// <summary>
        /// Any string is accepted. Nothing restricts it to NORMAL, LOW_SATURATION or
        /// HIGH_SATURATION.
        /// </summary>
        public string Saturation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.m_Saturation;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal set
            {
                this.m_Saturation = value;
            }
        }
    }
}
