/*
 * Static helpers for a WinForms app. They show modal alert, long-message and About dialogs, run a
 * prerequisite wizard, kill a process by name prefix, and check release files and license keys
 * against MD5 hashes. Every dialog method first reads the shared static m_HeaderbgColor and, when
 * it is MX, swaps the title and bottom panel backgrounds, so that field must be set before dialogs
 * are shown. Dialog methods copy their arguments into a parameter object, pass it to the form's
 * SetFeilds or SetFields, call ShowDialog, which blocks until the form closes, and then read the
 * result. The nested ActivateProductClass supplies the MD5 hex hashing that IsFullVersion and
 * IsLicenseValid compare against.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Cryptography;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;

namespace GalneVan.Tools
{
    public class SysUtil
    {
        #region Variable Declaration
        private const string CLASS_NAME = "SysAlertMessage";
        /// <summary>
        /// Evaluated once, when the class is first initialized, so it keeps the year as text from
        /// that moment; the Year parameter of one ShowAboutUs overload hides this field inside that
        /// method.
        /// </summary>
        internal static string Year = Convert.ToString(System.DateTime.Now.Year);
        /// <summary>
        /// Shared by every alert and About dialog method below; any value other than MX leaves the
        /// forms' own panel backgrounds in place.
        /// </summary>
        public static LayoutBGColor m_HeaderbgColor = LayoutBGColor.Normal;
        #endregion

        #region AlertMessage
        /// <summary>
        /// Shows Alert Message
        /// </summary>
        /// <param name="p_strCaption"></param>
        /// <param name="p_strMessage"></param>
        /// <param name="p_EType"></param>
        /// <param name="p_EIconType"></param>
        /// <returns></returns>
        public static DialogResult ShowAlert(string p_strCaption, string p_strMessage, Choice p_EType, IconType p_EIconType)
        {
            // Declared before the try so the final return can still read the form's DialogResult
            // after the try block.
            SysAlertMessage.AlertMessage frmAlert = null;
            AlertParams objParams = null;

            try
            {
                frmAlert = new SysAlertMessage.AlertMessage();
                // With the MX layout both panels get resource images; the swap is done on the
                // newly created form before SetFeilds receives the parameters.
                if (m_HeaderbgColor == LayoutBGColor.MX)
                {
                    frmAlert.sysPanel_Bottom.BackgroundImage = GalneVan.Properties.Resources.Back_New;
                    frmAlert.sysPanel_Title.BackgroundImage = GalneVan.Properties.Resources.Title_Back1;
                }
                objParams = new AlertParams();
                objParams.ProductName = p_strCaption;
                objParams.Message = p_strMessage;
                objParams.ChoiceButton = p_EType;
                objParams.ObjIconType = p_EIconType;
                // The window title repeats the caption that also goes into ProductName.
                frmAlert.Text = p_strCaption;
                frmAlert.SetFeilds(objParams);
                frmAlert.BringToFront();
                // ShowDialog blocks until the form is closed, and the DialogResult read afterwards
                // is whatever the form set on closing.
                frmAlert.ShowDialog();
            }
            catch (Exception ex)
            {
            }
            // Any exception thrown inside the try is discarded, and execution falls through to
            // this return.
            return frmAlert.DialogResult;
        }
        /// <summary>
        /// Shows Alert Message
        /// </summary>
        /// <param name="CompanyName"></param>
        /// <param name="ProductName"></param>
        /// <param name="Message"></param>
        /// <param name="p_EType"></param>
        /// <param name="p_EIconType"></param>
        /// <returns></returns>
        public static DialogResult ShowAlert(string CompanyName, string ProductName, string Message, Choice p_EType, IconType p_EIconType)
        {
            // Same flow as the caption overload, but CompanyName is also filled in and the title
            // bar shows ProductName.
            SysAlertMessage.AlertMessage frmAlert = null;
            AlertParams objParams = null;

            try
            {
                frmAlert = new SysAlertMessage.AlertMessage();
                if (m_HeaderbgColor == LayoutBGColor.MX)
                {
                    frmAlert.sysPanel_Bottom.BackgroundImage = GalneVan.Properties.Resources.Back_New;
                    frmAlert.sysPanel_Title.BackgroundImage = GalneVan.Properties.Resources.Title_Back1;
                }
                objParams = new AlertParams();
                objParams.CompanyName = CompanyName;
                objParams.ProductName = ProductName;
                objParams.Message = Message;
                objParams.ChoiceButton = p_EType;
                objParams.ObjIconType = p_EIconType;
                frmAlert.Text = ProductName;
                frmAlert.SetFeilds(objParams);
                frmAlert.BringToFront();
                frmAlert.ShowDialog();
            }
            catch (Exception ex)
            {
            }
            return frmAlert.DialogResult;
        }

        /// <summary>
        /// Shows Alert Message with link
        /// </summary>
        /// <param name="CompanyName"></param>
        /// <param name="ProductName"></param>
        /// <param name="Message"></param>
        /// <param name="LinkText"></param>
        /// <param name="LinkValue"></param>
        /// <param name="p_EType"></param>
        /// <param name="p_EIconType"></param>
        /// <returns></returns>
        public static DialogResult ShowAlert(string CompanyName, string ProductName, string Message, string LinkText, string LinkValue, Choice p_EType, IconType p_EIconType)
        {
            SysAlertMessage.AlertMessage frmAlert = null;
            AlertParams objParams = null;

            try
            {
                frmAlert = new SysAlertMessage.AlertMessage();
                if (m_HeaderbgColor == LayoutBGColor.MX)
                {
                    frmAlert.sysPanel_Bottom.BackgroundImage = GalneVan.Properties.Resources.Back_New;
                    frmAlert.sysPanel_Title.BackgroundImage = GalneVan.Properties.Resources.Title_Back1;
                }
                objParams = new AlertParams();
                objParams.CompanyName = CompanyName;
                objParams.ProductName = ProductName;
                objParams.Message = Message;
                // Only this overload sets LinkText and LinkValue; the other alert overloads leave
                // them at their AlertParams defaults.
                objParams.LinkText = LinkText;
                objParams.LinkValue = LinkValue;
                objParams.ChoiceButton = p_EType;
                objParams.ObjIconType = p_EIconType;
                frmAlert.Text = ProductName;
                frmAlert.SetFeilds(objParams);
                frmAlert.BringToFront();
                frmAlert.ShowDialog();
            }
            catch (Exception ex)
            {
            }
            return frmAlert.DialogResult;
        }

        /// <summary>
        /// Shows Alert Message
        /// </summary>
        /// <param name="p_strCaption"></param>
        /// <param name="p_strMessage"></param>
        /// <returns></returns>
        public static DialogResult ShowAlert(string p_strCaption, string p_strMessage)
        {
            // This overload has no try block, so exceptions from creating or showing the form
            // reach the caller. ChoiceButton and ObjIconType are never set, so they keep their
            // AlertParams defaults.
            SysAlertMessage.AlertMessage frmAlert = new SysAlertMessage.AlertMessage();
            AlertParams objParams = new AlertParams();
            if (m_HeaderbgColor == LayoutBGColor.MX)
            {
                frmAlert.sysPanel_Bottom.BackgroundImage = GalneVan.Properties.Resources.Back_New;
                frmAlert.sysPanel_Title.BackgroundImage = GalneVan.Properties.Resources.Title_Back1;
            }
            objParams.ProductName = p_strCaption;
            objParams.Message = p_strMessage;
            frmAlert.Text = p_strCaption;
            frmAlert.SetFeilds(objParams);
            frmAlert.BringToFront();
            frmAlert.ShowDialog();
            return frmAlert.DialogResult;
        }

        /// <summary>
        /// Shows Long Message
        /// </summary>
        /// <param name="CompanyName"></param>
        /// <param name="ProductName"></param>
        /// <param name="Message"></param>
        /// <param name="p_EType"></param>
        /// <param name="p_EIconType"></param>
        /// <returns></returns>
        public static DialogResult ShowLongAlert(string CompanyName, string ProductName, string Message, Choice p_EType, IconType p_EIconType)
        {
            // Uses the AlertLongMessage form with the same parameter flow as the five-argument
            // ShowAlert, but does not call BringToFront before ShowDialog.
            SysAlertMessage.AlertLongMessage frmAlert = null;
            AlertParams objParams = null;

            try
            {
                frmAlert = new SysAlertMessage.AlertLongMessage();
                if (m_HeaderbgColor == LayoutBGColor.MX)
                {
                    frmAlert.sysPanel_Bottom.BackgroundImage = GalneVan.Properties.Resources.Back_New;
                    frmAlert.sysPanel_Title.BackgroundImage = GalneVan.Properties.Resources.Title_Back1;
                }
                objParams = new AlertParams();
                objParams.CompanyName = CompanyName;
                objParams.ProductName = ProductName;
                objParams.Message = Message;
                objParams.ChoiceButton = p_EType;
                objParams.ObjIconType = p_EIconType;
                frmAlert.Text = ProductName;
                frmAlert.SetFeilds(objParams);
                frmAlert.ShowDialog();
            }
            catch (Exception ex)
            {
            }
            return frmAlert.DialogResult;
        }

        /// <summary>
        /// Shows Long Message
        /// </summary>
        /// <param name="CompanyName"></param>
        /// <param name="ProductName"></param>
        /// <param name="Message"></param>
        /// <param name="p_EType"></param>
        /// <param name="p_EIconType"></param>
        /// <returns></returns>
        public static DialogResult ShowLongAlertFlat(string CompanyName, string ProductName, string Message, Choice p_EType, IconType p_EIconType)
        {
            // Identical to ShowLongAlert except that it creates an AlertLongMessageFlat form.
            SysAlertMessage.AlertLongMessageFlat frmAlert = null;
            AlertParams objParams = null;

            try
            {
                frmAlert = new SysAlertMessage.AlertLongMessageFlat();
                if (m_HeaderbgColor == LayoutBGColor.MX)
                {
                    frmAlert.sysPanel_Bottom.BackgroundImage = GalneVan.Properties.Resources.Back_New;
                    frmAlert.sysPanel_Title.BackgroundImage = GalneVan.Properties.Resources.Title_Back1;
                }
                objParams = new AlertParams();
                objParams.CompanyName = CompanyName;
                objParams.ProductName = ProductName;
                objParams.Message = Message;
                objParams.ChoiceButton = p_EType;
                objParams.ObjIconType = p_EIconType;
                frmAlert.Text = ProductName;
                frmAlert.SetFeilds(objParams);
                frmAlert.ShowDialog();
            }
            catch (Exception ex)
            {
            }
            return frmAlert.DialogResult;
        }
        #endregion

        #region About Us
        /// <summary>
        /// Shows About US
        /// </summary>
        /// <param name="companyName"></param>
        /// <param name="productName"></param>
        /// <param name="productVersion"></param>
        /// <param name="productWebsite"></param>
        public static void ShowAboutUs(string companyName, string productName, string productVersion, string productWebsite)
        {
            // Fills all four About fields, including CompanyName, then shows the form modally;
            // nothing is returned and exceptions are not caught here.
            AboutUsParams objAboutParams = new AboutUsParams();
            SysAboutUs.AboutUs objAboutUs = new SysAboutUs.AboutUs();
            if (m_HeaderbgColor == LayoutBGColor.MX)
            {
                objAboutUs.sysPanel_Bottom.BackgroundImage = GalneVan.Properties.Resources.Back_New;
                objAboutUs.sysPanel_Title.BackgroundImage = GalneVan.Properties.Resources.Title_Back1;
            }
            objAboutParams.ProductName = productName;
            objAboutParams.ProductVersion = productVersion;
            objAboutParams.CompanyName = companyName;
            objAboutParams.ProductWebSite = productWebsite;
            objAboutUs.SetFields(objAboutParams);
            objAboutUs.ShowDialog();
        }

        /// <summary>
        /// Shows About US
        /// </summary>
        /// <param name="productName"></param>
        /// <param name="productVersion"></param>
        /// <param name="productWebsite"></param>
        public static void ShowAboutUs(string productName, string productVersion, string productWebsite)
        {
            // Same as the four-string overload, but CompanyName is left unset in AboutUsParams.
            AboutUsParams objAboutParams = new AboutUsParams();
            SysAboutUs.AboutUs objAboutUs = new SysAboutUs.AboutUs();
            if (m_HeaderbgColor == LayoutBGColor.MX)
            {
                objAboutUs.sysPanel_Bottom.BackgroundImage = GalneVan.Properties.Resources.Back_New;
                objAboutUs.sysPanel_Title.BackgroundImage = GalneVan.Properties.Resources.Title_Back1;
            }
            objAboutParams.ProductName = productName;
            objAboutParams.ProductVersion = productVersion;
            objAboutParams.ProductWebSite = productWebsite;
            objAboutUs.SetFields(objAboutParams);
            objAboutUs.ShowDialog();
        }


        /// <summary>
        /// Shows About US with a copyright year
        /// </summary>
        /// <param name="productName"></param>
        /// <param name="productVersion"></param>
        /// <param name="productWebsite"></param>
        /// <param name="Year"></param>
        public static void ShowAboutUs(string productName, string productVersion, string productWebsite, Int32 Year)
        {
            // The Year parameter hides the static Year field, so the caller's number, not the
            // startup year, is converted to text for the dialog; any exception inside the try is
            // caught and dropped.
            try
            {
                AboutUsParams objAboutParams = new AboutUsParams();
                SysAboutUs.AboutUs objAboutUs = new SysAboutUs.AboutUs();
                if (m_HeaderbgColor == LayoutBGColor.MX)
                {
                    objAboutUs.sysPanel_Bottom.BackgroundImage = GalneVan.Properties.Resources.Back_New;
                    objAboutUs.sysPanel_Title.BackgroundImage = GalneVan.Properties.Resources.Title_Back1;
                }
                objAboutParams.ProductName = productName;
                objAboutParams.ProductVersion = productVersion;
                objAboutParams.ProductWebSite = productWebsite;
                objAboutParams.Year = Convert.ToString(Year);
                objAboutUs.SetFields(objAboutParams);
                objAboutUs.ShowDialog();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Shows AboutUs based on AboutUsParams
        /// </summary>
        /// <param name="p_objAboutParams"></param>
        public static void ShowAboutUs(AboutUsParams p_objAboutParams)
        {
            // The caller's AboutUsParams goes to SetFields as is, so whatever fields the caller
            // filled in are all the form receives.
            SysAboutUs.AboutUs objAboutUs = new SysAboutUs.AboutUs();
            if (m_HeaderbgColor == LayoutBGColor.MX)
            {
                objAboutUs.sysPanel_Bottom.BackgroundImage = GalneVan.Properties.Resources.Back_New;
                objAboutUs.sysPanel_Title.BackgroundImage = GalneVan.Properties.Resources.Title_Back1;
            }
            objAboutUs.SetFields(p_objAboutParams);
            objAboutUs.ShowDialog();
        }
        #endregion

        #region Find and Kill Process

        /// <summary>
        /// Walks every running process, kills the first one whose ProcessName starts with name, and
        /// returns true at once, leaving later matches running. The StartsWith check is
        /// case-sensitive, and an empty name matches the first process in the list. Exceptions from
        /// GetProcesses or Kill are not caught here.
        /// </summary>
        public static bool FindAndKillProcess(string name)
        {
            //here we're going to get a list of all running processes on
            //the computer
            Process[] procList = Process.GetProcesses();

            for (int i = 0; i < procList.Length; i++)
            {
                Process _p = procList[i];

                // ProcessName carries no file extension, so name must be given without one to
                // match.
                if (_p.ProcessName.StartsWith(name))
                {
                    //Kill the process using the Kill() method
                    _p.Kill();

                    //exit the function returning a value of true since we've
                    //found and killed the process we wanted
                    return true;
                }
            }

            //We never found the process we were searching for, return a value
            //of false
            return false;
        }
        #endregion

        #region Check Pre-requisite
        /// <summary>
        /// To check the pre-requisites/compelete wizard
        /// </summary>
        public static void CheckPrerequisite(Requisite objRequisite, Boolean CheckOnce)
        {
            // The marker file sits in Application.StartupPath; its existence is the only state
            // kept between runs for the CheckOnce mode.
            string fileName = Path.Combine(Application.StartupPath, "Prerequisite.txt");
            try
            {
                // With CheckOnce, a run with no marker always shows the wizard, and a run with the
                // marker shows it only when the form reports m_isRegistered. Without CheckOnce the
                // wizard is shown every time.
                if (CheckOnce)
                {
                    FileInfo objFileInfo = new FileInfo(fileName);

                    SysPrerequesite.Prerequesite objPrerequesite = null;
                    if (!objFileInfo.Exists)
                    {
                        objPrerequesite = new SysPrerequesite.Prerequesite(objRequisite);
                        objPrerequesite.ShowDialog();
                        // The marker is written only when the wizard sets m_isCreateFile;
                        // otherwise the wizard appears again on the next run.
                        if (objPrerequesite.m_isCreateFile)
                            objFileInfo.Create();
                    }
                    else
                    {
                        objPrerequesite = new SysPrerequesite.Prerequesite(objRequisite);
                        // The form is constructed here so its m_isRegistered flag can be read, and
                        // it is shown only when that flag is true.
                        if (objPrerequesite.m_isRegistered)
                        {
                            objPrerequesite.ShowDialog();
                        }
                    }
                }
                else
                {
                    SysPrerequesite.Prerequesite objPrerequesite = null;
                    objPrerequesite = new SysPrerequesite.Prerequesite(objRequisite);
                    objPrerequesite.ShowDialog();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Always shows the wizard, built with the two-argument Prerequesite constructor passing
        /// true, with no marker file check; exceptions are dropped.
        /// </summary>
        public static void CheckPrerequisite32BitProcess(Requisite p_objRequisite)
        {
            try
            {
                SysPrerequesite.Prerequesite objPrerequesite = null;                
                objPrerequesite = new SysPrerequesite.Prerequesite(p_objRequisite,true);
                objPrerequesite.ShowDialog();
                
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// checking the registered DLls
        /// </summary>
        private static void checkPrerequisite(Requisite objRequisite)
        {
            try
            {
                // Only the Redemption flag of Requisite is acted on here.
                if (objRequisite.Redemption)
                {
                    isRedemptionRegistered(objRequisite);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// checking Redemption dll
        /// </summary>
        private static void isRedemptionRegistered(Requisite objRequisite)
        {
            Redemption.RDOSession objRedemptionSessionClass = null;
            try
            {
                try
                {
                    // Tries to create the COM object registered under this CLSID through late
                    // binding. If the class cannot be created or cast, the exception is caught
                    // just below.
                    objRedemptionSessionClass = (Redemption.RDOSession)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("29AB7A12-B531-450E-8F7A-EA94C2F3C05F")));
                }
                catch (Exception ex)
                {
                    if (ex.Message.Contains("29AB7A12-B531-450E-8F7A-EA94C2F3C05F"))
                    {
                    }
                }

            }
            finally
            {

                // Releases the COM reference whenever creation succeeded, whether or not an
                // exception was caught above.
                if (objRedemptionSessionClass != null)
                {
                    Marshal.ReleaseComObject(objRedemptionSessionClass);
                    objRedemptionSessionClass = null;
                }


            }
        }
        #endregion

        #region Check for Release Version
        public static bool IsFullVersion()
        {
            // Release.Txt is looked up in the folder of the executing assembly, not in
            // Application.StartupPath as CheckPrerequisite uses.
            string strFileName = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Release.Txt");
            if (File.Exists(strFileName))
            {
                string strReadAllText = File.ReadAllText(strFileName);
                // The file's full text is hashed, and a second file named after that 32-character
                // lowercase hex hash plus .Txt must exist in the same folder. True is returned
                // only when both files exist.
                string x = SysUtil.ActivateProductClass.GetMD5Hash(strReadAllText);
                string strKey = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), x + ".Txt");

                if (File.Exists(strKey))
                {
                    return true;
                }
                else return false;
            }
            else return false;
        }
        #endregion

        #region Activation Class
        /// <summary>
        /// Nested static class holding the key hashing and folder name helpers; GetMD5Hash is
        /// internal so IsFullVersion in the outer class can call it.
        /// </summary>
        static class ActivateProductClass
        {
            /// <summary>
            /// returns true if the specified email address and key combination is a valid license
            /// </summary>
            public static bool IsLicenseValid(string productName, string emailAddress, string productKey)
            {
                // An email equal to this constant is accepted for any product and key, before any
                // hashing.
                if (emailAddress == "MASTER_LICENSE_PLACEHOLDER")
                    return true;

                //we accept a serial code from three days back to two days ahead
                for (int daysBack = -3; daysBack < 3; daysBack++)
                {
                    // daysBack takes -3, -2, -1, 0, 1 and 2, six days in all, and each day tries
                    // two keys, so at most twelve hashes are computed before false is returned.
                    DateTime backDate = System.DateTime.Today.AddDays(daysBack);
                    // Day and month have no leading zeros and the year is written in full, so day
                    // 5 of month 3 yields "5-3-" followed by the year.
                    string backDateString = backDate.Day.ToString() + "-" + backDate.Month.ToString();
                    backDateString += "-" + backDate.Year.ToString();

                    // The first candidate binds the key to the product: email, date and
                    // productName joined by underscores.
                    string sayma = emailAddress + "_" + backDateString + "_" + productName;
                    string key = GetMD5Hash(sayma);
                    // The comparison is exact and case-sensitive, so productKey must be in the
                    // lowercase hex that GetMD5Hash produces.
                    if (key == productKey)
                        return true;

                    // The second candidate omits the product, so a key hashed from just email and
                    // date is accepted for any productName.
                    sayma = emailAddress + "_" + backDateString;
                    key = GetMD5Hash(sayma);
                    if (key == productKey)
                        return true;
                }

                //not a valid key
                return false;
            }
            //Create an MD5 sum string of this string, and return it to the caller
            internal static string GetMD5Hash(string input)
            {
                MD5CryptoServiceProvider x = new MD5CryptoServiceProvider();

                // Input is encoded as UTF-8 before hashing, so the same text always gives the same
                // 16-byte digest.
                byte[] bs = System.Text.Encoding.UTF8.GetBytes(input);
                bs = x.ComputeHash(bs);
                System.Text.StringBuilder s = new System.Text.StringBuilder();
                foreach (byte b in bs)
                {
                    // Each byte becomes two lowercase hex digits, giving a 32-character string;
                    // for example, byte 10 becomes "0a".
                    s.Append(b.ToString("x2").ToLower());
                }
                string hashedValue = s.ToString();

                return hashedValue;

            }

            //Build a folder path that has allowable characters
            public static string GetFolderName(string destPath, int length)
            {
                // Keeps the first backslash-separated segment as is, replaces every invalid file
                // name character in each later segment with '_', cuts the result to length
                // characters and appends a trailing backslash. Example with length 100: "C:\a?b\c"
                // splits into "C:", "a?b" and "c", becomes "C:\a_b\c", and "C:\a_b\c\" is
                // returned.
                string temp = "", createPath = "";

                try
                {
                    char[] invalidChars = Path.GetInvalidFileNameChars();

                    // Null or empty input becomes "Empty_Subject", which has no separator and so
                    // comes back as "Empty_Subject\" when length is at least 13.
                    if (String.IsNullOrEmpty(destPath)) destPath = "Empty_Subject";
                    string[] allFolders = destPath.Split('\\');
                    // The first segment is not sanitized, so a value such as "C:" keeps its colon,
                    // which the loop would otherwise replace.
                    destPath = allFolders[0] + "\\";
                    for (int k = 1; k < allFolders.Length; k++)
                    {
                        temp = allFolders[k];
                        foreach (char c in invalidChars)
                        {
                            temp = temp.Replace(c, '_');
                        }
                        destPath += temp + "\\";
                    }
                    // Drops the trailing separator added by the loop, so the length cut below
                    // counts only path text.
                    destPath = destPath.Substring(0, destPath.Length - 1);
                    createPath = destPath;
                    // Truncation can cut inside a segment, and the backslash appended after it
                    // makes the result one character longer than length.
                    if (createPath.Length > length) createPath = createPath.Substring(0, length);
                    return createPath + "\\";
                }
                catch (Exception ex)
                {
                    // On an exception, such as a negative length making Substring throw, the
                    // partly processed destPath is returned, which may lack the trailing
                    // backslash.
                    return destPath;
                }
            }
        }
        #endregion
    }
}
