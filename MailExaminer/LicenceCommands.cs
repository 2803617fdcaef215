using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using LicenceFramwork;
using TORTEZA.MailExaminerCommon;

namespace MailExaminer
{
    /// <summary>
    /// The LicenceFramwork jobs: the licence check at start and the licence management of LicUtil (`licence &lt;operation&gt; [args]`).
    /// </summary>
    public static class LicenceCommands
    {
        #region Variables
        private const string ClassName = "LicenceCommands";
        /// <summary>
        /// Each line names the LicUtil method its operation calls. It is printed when the switch in
        /// Licence matches no case, so the two must be kept in step.
        /// </summary>
        internal const string Usage = @"  licence validate <customerID> <email>            LicUtil.ValidateClient
  licence check-user <email> <productID>           LicUtil.CheckifUserIsragisteredornot
  licence register-users <customerID> <email>...   LicUtil.Ragisternewuser
  licence replace-users <customerID> <old=new>...  LicUtil.Replaceragistereduser
  licence add-client <Field=value>...              LicUtil.AddnewClient (CloudLicenceParam fields)
  licence search-client <text> <true|false>        LicUtil.SearchClient (true: the text is an email ID)
  licence edit-client <Field=value>...             LicUtil.EditClientInfo
  licence update-count <count> <orderID>           LicUtil.UpdateLicCount
  licence register-url <productID> <url>           LicUtil.RagisterUpdateUrl
  licence products                                 LicUtil.GetProductList
  licence get-id                                   LicUtil.getID (XML/CustomerID.xml)
  licence write-id <orderID> <email>               LicUtil.WriteIDtoXML";
        #endregion

        #region Licence check at start
        /// <summary>
        /// The start's licence check: the customer ID of XML/CustomerID.xml validated by the licence service.
        /// Only a licence the service returns as valid gives the full version; true means the demo version.
        /// </summary>
        public static bool IsDemoVersion()
        {
            string strReason = null;
            LicUtil objLicUtil = new LicUtil();
            string strID = objLicUtil.getID();
            // Only the first comma splits the ID: "C1,a@b" gives "C1" and "a@b", and any later
            // comma stays in the second part.
            int iComma = strID.IndexOf(',');
            if (iComma < 0)
            {
                strReason = "no customer ID in XML/CustomerID.xml";
            }
            else
            {
                CloudLicenceParam objLicence = objLicUtil.ValidateClient(strID.Substring(0, iComma), strID.Substring(iComma + 1));
                if (objLicence == null)
                    strReason = "the licence service refused the customer ID or could not be reached";
                else if (!IsValidLicence(objLicence))
                    strReason = "the licence service returned the licence as not valid (status '" + objLicence.LicStatus + "', end date '" + objLicence.LicEndDate + "')";
            }
            if (strReason == null)
                Console.WriteLine("MailExaminer runs as the full version");
            else
                Console.WriteLine("MailExaminer runs as the demo version: " + strReason);
            // True means demo. Any reason, whether a missing ID, a refusal or an invalid licence,
            // gives the demo version.
            return strReason != null;
        }

        /// <summary>A licence counts as valid only with the status Active and an end date, read, that has not passed.</summary>
        private static bool IsValidLicence(CloudLicenceParam p_objLicence)
        {
            DateTime dtEnd;
            // The status is compared ignoring case. An end date that will not parse makes the
            // licence not valid. An end date equal to today, by the local clock, still counts as
            // valid.
            return string.Equals(p_objLicence.LicStatus, "Active", StringComparison.OrdinalIgnoreCase)
                && DateTime.TryParse(p_objLicence.LicEndDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtEnd)
                && dtEnd.Date >= DateTime.Today;
        }
        #endregion

        #region licence <operation>
        public static int Licence(string[] args)
        {
            // With no arguments the operation is empty, which reaches the usage text.
            string strOperation = args.Length > 0 ? args[0] : "";
            string[] p = args.Skip(1).ToArray();
            LicUtil objLicUtil;
            switch (strOperation)
            {
                // The `when` guards check the argument count and the numbers; any mismatch falls
                // through to the usage text with exit 1.
                case "validate" when p.Length == 2:
                    Print(new LicUtil().ValidateClient(p[0], p[1])); return 0;
                case "check-user" when p.Length == 2 && int.TryParse(p[1], out int iProduct):
                    Print(new LicUtil().CheckifUserIsragisteredornot(p[0], iProduct)); return 0;
                case "register-users" when p.Length >= 2:
                    // The command takes the customer ID first, but Ragisternewuser takes the
                    // e-mails first and the customer ID second.
                    Print(new LicUtil().Ragisternewuser(p.Skip(1).ToArray(), p[0])); return 0;
                case "replace-users" when p.Length >= 2 && p.Skip(1).All(s => s.Contains("=")):
                    // Each pair is split at its first '=', so a new value may itself contain '='.
                    // The same old value given twice makes ToDictionary throw.
                    Print(new LicUtil().Replaceragistereduser(p[0], p.Skip(1).ToDictionary(s => s.Substring(0, s.IndexOf('=')), s => s.Substring(s.IndexOf('=') + 1)))); return 0;
                // ReadClient runs twice: once in the guard to reject unknown fields, and once to
                // build the record that is sent.
                case "add-client" when p.Length >= 1 && ReadClient(p) != null:
                    Print(new LicUtil().AddnewClient(ReadClient(p))); return 0;
                case "search-client" when p.Length == 2 && bool.TryParse(p[1], out bool bIsEmail):
                    Print(new LicUtil().SearchClient(p[0], bIsEmail)); return 0;
                case "edit-client" when p.Length >= 1 && ReadClient(p) != null:
                    Print(new LicUtil().EditClientInfo(ReadClient(p))); return 0;
                case "update-count" when p.Length == 2:
                    Print(new LicUtil().UpdateLicCount(p[0], p[1])); return 0;
                case "register-url" when p.Length == 2 && int.TryParse(p[0], out int iProductID):
                    Print(new LicUtil().RagisterUpdateUrl(iProductID, p[1])); return 0;
                case "products" when p.Length == 0:
                    Print(new LicUtil().GetProductList()); return 0;
                case "get-id" when p.Length == 0:
                    Print(new LicUtil().getID()); return 0;
                case "write-id" when p.Length == 2:
                    objLicUtil = new LicUtil();
                    objLicUtil.WriteIDtoXML(p[0], p[1]);
                    // Reads the ID back through getID to show what was stored.
                    Console.WriteLine("written; getID now returns: " + objLicUtil.getID());
                    return 0;
                default:
                    Console.WriteLine("usage:" + Environment.NewLine + Usage);
                    return 1;
            }
        }

        /// <summary>A CloudLicenceParam from Field=value arguments; null when a field is not one of its fields.</summary>
        private static CloudLicenceParam ReadClient(string[] p_args)
        {
            CloudLicenceParam objParam = new CloudLicenceParam();
            foreach (string strArg in p_args)
            {
                int iEq = strArg.IndexOf('=');
                // A name is required before '=' (iEq > 0). The field lookup is case-sensitive, and
                // only public string fields are accepted. "Field=a=b" sets Field to "a=b", and a
                // later argument for the same field overwrites it.
                FieldInfo objField = iEq > 0 ? typeof(CloudLicenceParam).GetField(strArg.Substring(0, iEq)) : null;
                if (objField == null || objField.FieldType != typeof(string))
                    return null;
                objField.SetValue(objParam, strArg.Substring(iEq + 1));
            }
            return objParam;
        }

        /// <summary>Prints what LicUtil returned: null, a value, a record's fields (or that it is empty), a list's entries.</summary>
        private static void Print(object p_objValue, string p_strIndent = "")
        {
            if (p_objValue == null)
            {
                Console.WriteLine(p_strIndent + "null");
            }
            else if (p_objValue as string == "")
            {
                Console.WriteLine(p_strIndent + "\"\" (empty)");
            }
            else if (p_objValue is string || p_objValue.GetType().IsPrimitive)
            {
                // Booleans are lower-cased to match the true|false form the arguments take.
                Console.WriteLine(p_strIndent + (p_objValue is bool ? p_objValue.ToString().ToLowerInvariant() : p_objValue.ToString()));
            }
            else if (p_objValue is IDictionary objDict)
            {
                Console.WriteLine(p_strIndent + objDict.Count + " entries");
                foreach (DictionaryEntry objEntry in objDict)
                    Console.WriteLine(p_strIndent + "  " + objEntry.Key + " = " + objEntry.Value);
            }
            else if (p_objValue is IList objList)
            {
                Console.WriteLine(p_strIndent + objList.Count + " entries");
                foreach (object objItem in objList)
                    Print(objItem, p_strIndent + "  ");
            }
            else
            {
                FieldInfo[] arrFields = p_objValue.GetType().GetFields();
                // Enum fields always hold a value, so they do not count as content. A record that
                // has only enums, nulls or empty lists, or no public fields at all, prints as
                // empty.
                if (arrFields.All(f => f.FieldType.IsEnum || f.GetValue(p_objValue) == null || (f.GetValue(p_objValue) is IList objInner && objInner.Count == 0)))
                {
                    Console.WriteLine(p_strIndent + "(empty " + p_objValue.GetType().Name + ")");
                    return;
                }
                // Null fields are skipped. A list field gets its own heading with its entries
                // indented below it.
                foreach (FieldInfo objField in arrFields.Where(f => f.GetValue(p_objValue) != null))
                {
                    if (objField.GetValue(p_objValue) is IList)
                    {
                        Console.WriteLine(p_strIndent + objField.Name + ":");
                        Print(objField.GetValue(p_objValue), p_strIndent + "  ");
                    }
                    else
                        Console.WriteLine(p_strIndent + objField.Name + ": " + objField.GetValue(p_objValue));
                }
            }
        }
        #endregion
    }
}
