using System;
using Logger;

namespace TORTEZA.SysMessagingItems
{
    /// <summary>
    /// Image Submessage will reside under a Message item.
    /// A message item contains header section - single element.
    /// This has got one or more  submessages and sub message is <see cref="ImageItem"/> .
    /// </summary>
    public partial class ImageItem : GenericDocumentItem
    {
        /// <summary>
        /// Get GPS version from byte array.
        /// Sub byte array consists of majer, minor, revision no and unused byte.
        /// </summary>
        /// <param name="propValue"></param>
        /// <returns>GPS version id in form of string</returns>
        private string GetGPSVersion(byte[] propValue)
        {
            // Exactly four bytes are read, giving the form "(a, b, c, d)". A shorter array throws
            // partway through, so the logged result keeps only the parts built so far, with no
            // closing bracket. A null array gives null.
            int iByte = 0;
            string strVersion = null;
            try
            {

                // A byte's decimal text is always 0 to 255, so this parse cannot fail, and iByte
                // equals the byte.
                Int32.TryParse(propValue[0].ToString(), out iByte);
                strVersion += "(" + ConvertDecimalToHex(iByte);
                Int32.TryParse(propValue[1].ToString(), out iByte);
                strVersion += ", " + ConvertDecimalToHex(iByte);
                Int32.TryParse(propValue[2].ToString(), out iByte);
                strVersion += ", " + ConvertDecimalToHex(iByte);
                Int32.TryParse(propValue[3].ToString(), out iByte);
                strVersion += ", " + ConvertDecimalToHex(iByte) + ")";

            }
            catch(Exception ex)
            {
                // Errors are logged and not rethrown, so callers get a partial string or null
                // rather than an exception.
                m_objLogFile.LogError(CLASS_NAME, "GetGPSVersion", ex);
            }
            finally
            {
                propValue = null;
            }
            return strVersion;
        }

        /// <summary>
        /// <para> Returns no. of configurations with componentsConfig field  usually 4 bytes length</para>
        /// <para> If byte value  is 0, represent does not exist, ignore this byte and read next byte.
        ///        first byte does not tell and signify any thing. </para>
        /// <para> Index range between 0 - 6:  actual meaning of index position</para>
        /// <para> 0  - unused, reserved for future use</para>
        /// <para> 1 - Y</para>
        /// <para> 2 - Cb</para>
        /// <para> 3 - Cr</para>
        /// <para> 4 - R</para>
        /// <para> 5 - G</para>
        /// <para> 6 - B</para>
        /// <para> 7 - reserved for future use</para>
        /// </summary>
        /// <param name="componentsConfig"></param>
        /// <returns></returns>
        private string GetComponentsConfiguration(byte[] componentsConfig)
        {
            string strComponents = null;
            try
            {
                // Components are decoded only when the first byte is 1. Any other lead byte leaves
                // the result null, and so does an empty or null array, because the index throws
                // and is logged.
                if (componentsConfig[0] == 1)
                {
                    // The loop starts at index 0, so the lead byte 1 is itself listed as "Y". For
                    // example, {1,2,3,0} builds ",Y,Cb,Cr,(0)", which becomes "Y,Cb,Cr,(0)".
                    for (int i = 0; i < componentsConfig.Length; i++)
                    {
                        // Byte values above 7 match no case and are skipped without a marker.
                        switch (componentsConfig[i].ToString())
                        {
                            case "0":
                                strComponents += ",(0)";
                                break;

                            case "1":
                                strComponents += ",Y";
                                break;

                            case "2":
                                strComponents += ",Cb";
                                break;

                            case "3":
                                strComponents += ",Cr";
                                break;

                            case "4":
                                strComponents += ",R";
                                break;

                            case "5":
                                strComponents += ",G";
                                break;

                            case "6":
                                strComponents += ",B";
                                break;

                            case "7":
                                strComponents += ",reserved";
                                break;
                        }
                    }
                    if (!string.IsNullOrEmpty(strComponents))
                    {
                        //trim the left, string begins with leangth char as comma
                        strComponents = strComponents.Trim(new char[] { ',' });
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetComponentsConfiguration", ex);
            }
            return strComponents;
        }

        /// <summary>
        /// <list type="explaining the flash status bits - start">
        /// <listheader>
        /// <description>Flash status, 16 bist of data</description>
        /// </listheader>
        /// <item>
        /// <term>Bit0 </term>
        /// <description> xx0x Flash did not fire</description>
        /// </item>
        /// <item>
        /// <term>Bit0 </term>
        /// <description> xx1x Flash fired</description>
        /// </item>
        /// <item>
        /// <term> </term>
        /// <description> </description>
        /// </item>
        /// <item>
        /// <term>Bit1-2 </term>
        /// <description> xx00x Flash function present</description>
        /// </item>
        /// <item>
        /// <term>Bit1-2 </term>
        /// <description> xx10x No flash function</description>
        /// </item>
        /// <item>
        /// <term> </term>
        /// <description> </description>
        /// </item>
        /// <item>
        /// <term>Bit3-4 </term>
        /// <description> xxx01x Compulsory flash mode</description>
        /// </item>
        /// <item>
        /// <term>Bit3-4 </term>
        /// <description> xx10x Auto mode</description>
        /// </item>
        /// <item>
        /// <term></term>
        /// <description> </description>
        /// </item>
        /// <item>
        /// <term>Bit5 </term>
        /// <description>xx0xx  Red-eye reduction mode not supported</description>
        /// </item>
        /// <item>
        /// <term>Bit5 </term>
        /// <description> xx1xx Red-eye reduction mode supported</description>
        /// </item>
        /// <item>
        /// <term></term>
        /// <description> </description>
        /// </item>
        /// <item>
        /// <term>Bit56 </term>
        /// <description> xx00xx Strobe return light not detected</description>
        /// </item>
        /// <item>
        /// <term>Bit6 </term>
        /// <description> xx01xx Reserved</description>
        /// </item>
        /// <item>
        /// <term>Bit5 </term>
        /// <description> xx10xx Strobe return light detected</description>
        /// </item>
        /// <item>
        /// <term>Bit5 </term>
        /// <description> xx11xx Reserved</description>
        /// </item>
        /// </list>
        /// </summary>
        /// <param name="FlashStatus"></param>
        /// <returns></returns>
        private string GetFlashStatus(int FlashStatus)
        {
            string strFlashStatus = null;
            try
            {
                // The case keys below are four-digit uppercase hex with no prefix, so a value
                // matches only if ConvertDecimalToHex yields that form. For example, 25 becomes
                // "19", is padded to "0019", and maps to FLASH_FIRED_AUTO_MODE.
                string strhex = ConvertDecimalToHex(FlashStatus);
                if(!string.IsNullOrEmpty(strhex))
                {
                    // Padding brings short hex to the four-digit form the case keys use. A value
                    // above 0xFFFF stays longer than four digits and falls to the default.
                    strhex = strhex.PadLeft(4, '0');
                }
                #region 0000
                switch (strhex)
                {
                    case "0000":
                        strFlashStatus = "Flash did not fire";
                        break;
                    case "0000 ":
                        strFlashStatus = "Flash did not fire";
                        break;
                    case "0001":
                        strFlashStatus = ImageItem.FLASH_FIRED;
                        break;
                    case "0005":
                        strFlashStatus = ImageItem.STROBE_RET_LIGHT_UNDETECTED;
                        break;
                    case "0007":
                        strFlashStatus = ImageItem.STROBE_RET_LIGHT_DETECTED;
                        break;
                    case "0009":
                        strFlashStatus = ImageItem.FLASH_FIRED_COMPULSARY_FLASH_MODE;
                        break;
                    case "000D":
                        strFlashStatus = ImageItem.FLASH_FIRED_COMP_FLASH_MODE_RET_LIGHT_UNDETECTED;
                        break;
                    case "000F":
                        strFlashStatus = ImageItem.FLASH_FIRED_COMP_FLASH_MODE_RET_LIGHT_DETECTED;
                        break;
                    case "0010":
                        strFlashStatus = ImageItem.FLASH_NOT_FIRED_COMP_FLASH_MODE;
                        break;
                    case "0018":
                        strFlashStatus = ImageItem.FLASH_NOT_FIRED_AUTO_MODE;
                        break;
                    case "0019":
                        strFlashStatus = ImageItem.FLASH_FIRED_AUTO_MODE;
                        break;
                    case "001D":
                        strFlashStatus = ImageItem.FLASH_FIRED_AUTO_MODE_RET_LIGHT_UNDETECTED;
                        break;
                    case "001F":
                        strFlashStatus = ImageItem.FLASH_FIRED_AUTO_MODE_RET_LIGHT_DETECTED;
                        break;
                    case "0020":
                        strFlashStatus = ImageItem.NO_FLASH_FUNCTION;
                        break;
                    case "0041":
                        strFlashStatus = ImageItem.FLASH_FIRED_RED_EYE_REDUCTION_MODE;
                        break;
                    case "0045":
                        strFlashStatus = ImageItem.FLASH_FIRED_RED_EYE_REDUCTION_MODE_RET_LIGHT_UNDETECTED;
                        break;
                    case "0047":
                        strFlashStatus = ImageItem.FLASH_FIRED_RED_EYE_REDUCTION_MODE_RET_LIGHT_DETECTED;
                        break;
                    case "0049":
                        strFlashStatus = ImageItem.FLASH_FIRED_COMP_FLASH_MODE_RED_EYE_REDUCTION_MODE;
                        break;
                    case "004D":
                        strFlashStatus = ImageItem.FLASH_FIRED_COMP_FLASH_MODE_RED_EYE_REDUCTION_MODE_RET_LIGHT_UNDETECTED;
                        break;
                    case "004F":
                        strFlashStatus = ImageItem.FLASH_FIRED_COMP_FLASH_MODE_RED_EYE_REDUCTION_MODE_RET_LIGHT_DETECTED;
                        break;
                    case "0059":
                        strFlashStatus = ImageItem.FLASH_FIRED_AUTO_MODE_RED_EYE_REDUCTION_MODE;
                        break;


                    case "005D":
                        strFlashStatus = ImageItem.FLASH_FIRED_AUTO_MODE_RET_LIGHT_UNDETECTED_RED_EYE_REDUCTION_MODE;
                        break;
                    case "005F":
                        strFlashStatus = ImageItem.FLASH_FIRED_AUTO_MODE_RET_LIGHT_DETECTED_RED_EYE_REDUCTION_MODE;
                        break;
                    // Any unlisted combination, including a null hex string, is returned as its
                    // decimal number rather than text.
                    default:
                        strFlashStatus = FlashStatus.ToString();
                        break;
                }
                #endregion
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, "GetFlashStatus", ex);
            }
            return strFlashStatus;
        }

        /// <summary>
        /// Checks whether the argument is a number.
        /// </summary>
        /// <param name="tagId"></param>
        /// <returns> true if arg is a number otherwise </returns>
        private bool IsNumber(PropertyTag tagId)
        {
            bool blnIsNumber = false;
            // An enum's ToString gives the member name when the value is defined and its digits
            // otherwise. So this is true only for tag values with no named PropertyTag member.
            string strTagID = tagId.ToString();
            for (int i = 0; i < strTagID.Length; i++)
            {
                // A negative undefined value prints with a leading '-', which is not a digit, so
                // it returns false.
                if (!(Char.IsDigit(strTagID[i])))
                {
                    return false;
                }
                else
                {
                    blnIsNumber = true;
                }
            }
            // This stays false when the text is empty; it becomes true only after at least one
            // digit and no other character.
            return blnIsNumber;
        }

        /// <summary>
        /// Will convert a list of valid integers to their specific enums
        /// </summary>
        /// <typeparam name="T">ENUM Type</typeparam>
        /// <param name="number">integer value of the enum member</param>
        /// <returns></returns>
        private T NumToEnum<T>(int number)
        {
            // Enum.ToObject does not check that the number is a defined member, so undefined
            // values come back as that enum type unchanged. T must be an enum type, or this throws
            // ArgumentException.
            return (T)Enum.ToObject(typeof(T), number);
        }
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public ImageItem()
        {
            m_objLogFile = new ExceptionLogger(""); 
            // Sizes start at -1, a value no real height or width takes, so an unassigned size can
            // be told from zero.
            m_CellHeight = -1;
            m_CellWidth = -1;
            m_ImageHeight = -1;
            m_ImageWidth = -1;
        }
        #endregion
    }
}
