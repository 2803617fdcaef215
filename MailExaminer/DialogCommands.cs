using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalneVan;
using GalneVan.Tools;
using GalneVan.Tools.SysPrerequesite;
using GalneVan.Widgets.SysBatchBrowse;
using GalneVan.Widgets.SysMessageAlert;

namespace MailExaminer
{
    /// <summary>
    /// The GalneVan jobs: the GalneVan dialogs (a person presses their buttons; what came back is printed), the
    /// prerequisites check, the batch file browser, the release-version check and FindAndKillProcess.
    /// </summary>
    public static class DialogCommands
    {
        #region alerts

        /// <summary>alert &lt;caption&gt; &lt;message&gt; [choice icon] [--link text value] [--company name]: SysUtil.ShowAlert.</summary>
        public static int Alert(string[] args)
        {
            // Options are removed first, so only the positional count decides the form: 2
            // arguments or 4.
            List<string> lstArgs = new List<string>(args);
            // The ?[0] gives null when --company is absent or has no value after it.
            string strCompany = TakeOption(lstArgs, "--company", 1)?[0];
            string[] arrLink = TakeOption(lstArgs, "--link", 2);
            if (lstArgs.Count != 2 && lstArgs.Count != 4)
            {
                Console.WriteLine("usage: MailExaminer alert <caption> <message> [OK|NO|YES|YESNO ERROR|INFORMATION|QUESTION|WARNING] [--link <text> <value>] [--company <name>]");
                return 1;
            }
            DialogResult enmResult;
            if (lstArgs.Count == 2)
            {
                enmResult = SysUtil.ShowAlert(lstArgs[0], lstArgs[1]);
            }
            else
            {
                Choice enmChoice = ParseEnum<Choice>(lstArgs[2]);
                IconType enmIcon = ParseEnum<IconType>(lstArgs[3]);
                // With --link but no --company, a null company goes to the link overload as it is.
                if (arrLink != null)
                    enmResult = SysUtil.ShowAlert(strCompany, lstArgs[0], lstArgs[1], arrLink[0], arrLink[1], enmChoice, enmIcon);
                else if (strCompany != null)
                    enmResult = SysUtil.ShowAlert(strCompany, lstArgs[0], lstArgs[1], enmChoice, enmIcon);
                else
                    enmResult = SysUtil.ShowAlert(lstArgs[0], lstArgs[1], enmChoice, enmIcon);
            }
            Console.WriteLine("DialogResult: " + enmResult);
            return 0;
        }

        /// <summary>long-alert &lt;company&gt; &lt;product&gt; &lt;message&gt; &lt;choice&gt; &lt;icon&gt;: SysUtil.ShowLongAlert.</summary>
        public static int LongAlert(string[] args)
        {
            return LongAlert(args, "long-alert", SysUtil.ShowLongAlert);
        }

        /// <summary>flat-alert &lt;company&gt; &lt;product&gt; &lt;message&gt; &lt;choice&gt; &lt;icon&gt;: SysUtil.ShowLongAlertFlat.</summary>
        public static int FlatAlert(string[] args)
        {
            return LongAlert(args, "flat-alert", SysUtil.ShowLongAlertFlat);
        }

        /// <summary>
        /// Shared by long-alert and flat-alert, and both need exactly five positional arguments.
        /// </summary>
        private static int LongAlert(string[] args, string p_strCommand, Func<string, string, string, Choice, IconType, DialogResult> p_fnShow)
        {
            if (args.Length != 5)
            {
                Console.WriteLine("usage: MailExaminer " + p_strCommand + " <company> <product> <message> <OK|NO|YES|YESNO> <ERROR|INFORMATION|QUESTION|WARNING>");
                return 1;
            }
            DialogResult enmResult = p_fnShow(args[0], args[1], args[2], ParseEnum<Choice>(args[3]), ParseEnum<IconType>(args[4]));
            Console.WriteLine("DialogResult: " + enmResult);
            return 0;
        }

        /// <summary>message-alert &lt;brand&gt; &lt;choice&gt; &lt;caption&gt; &lt;text&gt; &lt;type&gt;: SysMessageAlert.ShowDialog.</summary>
        public static int MessageAlert(string[] args)
        {
            if (args.Length != 5)
            {
                Console.WriteLine("usage: MailExaminer message-alert <PRINOVEX|QUARENOR|SYNOMEX> <OK|NO|YES|YESNO> <caption> <text> <ERROR|INFORMATION|QUESTION|WARNING>");
                return 1;
            }
            // An unknown brand name makes ParseEnum throw. A known brand whose alert cannot be
            // created prints None.
            DialogResult enmResult = SysMessageAlert.ShowDialog(ParseEnum<BRAND_NAME>(args[0]), ParseEnum<Choice>(args[1]), args[2], args[3], ParseEnum<MessageAlertType>(args[4]));
            Console.WriteLine("DialogResult: " + enmResult);
            return 0;
        }

        /// <summary>about &lt;product&gt; &lt;version&gt; &lt;website&gt; [company|year]: SysUtil.ShowAboutUs.</summary>
        public static int About(string[] args)
        {
            int iYear;
            if (args.Length != 3 && args.Length != 4)
            {
                Console.WriteLine("usage: MailExaminer about <product> <version> <website> [<company>|<year>]");
                return 1;
            }
            // A fourth argument made only of digits is taken as the year. Anything else is the
            // company, which goes first in that overload.
            if (args.Length == 3)
                SysUtil.ShowAboutUs(args[0], args[1], args[2]);
            else if (int.TryParse(args[3], out iYear))
                SysUtil.ShowAboutUs(args[0], args[1], args[2], iYear);
            else
                SysUtil.ShowAboutUs(args[3], args[0], args[1], args[2]);
            Console.WriteLine("About closed");
            return 0;
        }

        #endregion

        #region prerequisites

        /// <summary>
        /// prerequisites &lt;check,check,...&gt; [once|always] [32bit]: SysUtil.CheckPrerequisite (or CheckPrerequisite32BitProcess);
        /// prints the dialog's rows when it closes and, for once, whether Prerequisite.txt was written.
        /// </summary>
        public static int Prerequisites(string[] args)
        {
            if (args.Length < 1 || args.Length > 3)
            {
                Console.WriteLine("usage: MailExaminer prerequisites <check,...> [once|always] [32bit]\n  checks: " + string.Join(",", typeof(Requisite).GetFields().Where(f => f.FieldType == typeof(bool)).Select(f => f.Name)));
                return 1;
            }
            Requisite objRequisite = new Requisite { CompanyName = "TORTEZA", ProductName = "MailExaminer" };
            // Each name is matched case-insensitively against Requisite's public bool fields and
            // set true. An unknown name returns 1 before any dialog opens.
            foreach (string strCheck in args[0].Split(','))
            {
                System.Reflection.FieldInfo objField = typeof(Requisite).GetField(strCheck.Trim(), System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.IgnoreCase);
                if (objField == null || objField.FieldType != typeof(bool))
                {
                    Console.WriteLine("no such check: " + strCheck);
                    return 1;
                }
                objField.SetValue(objRequisite, true);
            }
            // Only the exact lowercase "once" counts; "always" or anything else means false.
            bool blnOnce = args.Length > 1 && args[1] == "once";
            // This is hooked before the check opens the Prerequesite dialog. The rows are printed
            // on FormClosing, while the grid still holds them.
            WhenShown<Prerequesite>(objForm => objForm.FormClosing += (s, e) => PrintRows(objForm));
            // The 32-bit check ignores once/always.
            if (args.Length > 2 && args[2] == "32bit")
                SysUtil.CheckPrerequisite32BitProcess(objRequisite);
            else
                SysUtil.CheckPrerequisite(objRequisite, blnOnce);
            if (blnOnce)
                Console.WriteLine("Prerequisite.txt: " + (File.Exists(Path.Combine(Application.StartupPath, "Prerequisite.txt")) ? "present" : "absent"));
            return 0;
        }

        private static void PrintRows(Form p_objForm)
        {
            // This relies on the dialog's grid being named PrerequisteDataGridView, spelled as it
            // stands. If the grid is absent, indexing the empty Find result throws.
            DataGridView objGrid = (DataGridView)p_objForm.Controls.Find("PrerequisteDataGridView", true)[0];
            foreach (DataGridViewRow objRow in objGrid.Rows)
                Console.WriteLine(objRow.Cells[0].Value + ": " + objRow.Cells[2].Value);
        }

        #endregion

        #region batch-browse, full-version, kill

        /// <summary>batch-browse: the SysBatchBrowse control in a window; prints the chosen paths when the window closes.</summary>
        public static int BatchBrowse(string[] args)
        {
            SysBatchBrowse objBrowse = new SysBatchBrowse { Dock = DockStyle.Fill };
            // The window's client area takes the control's default size, which the docked control
            // then fills.
            using (Form objForm = new Form { Text = "Batch Browse", ClientSize = objBrowse.Size })
            {
                objForm.Controls.Add(objBrowse);
                objForm.ShowDialog();
            }
            // m_arlPathLists is a plain list field, so it can still be read after the form and
            // control are disposed.
            Console.WriteLine(objBrowse.m_arlPathLists.Count + " path(s)");
            foreach (string strPath in objBrowse.m_arlPathLists)
                Console.WriteLine(strPath);
            return 0;
        }

        /// <summary>full-version: SysUtil.IsFullVersion, the release-files check beside GalneVan.dll.</summary>
        public static int FullVersion(string[] args)
        {
            Console.WriteLine("IsFullVersion: " + SysUtil.IsFullVersion());
            return 0;
        }

        /// <summary>kill &lt;process name prefix&gt;: SysUtil.FindAndKillProcess.</summary>
        public static int Kill(string[] args)
        {
            if (args.Length != 1)
            {
                Console.WriteLine("usage: MailExaminer kill <process name prefix>");
                return 1;
            }
            Console.WriteLine("killed: " + SysUtil.FindAndKillProcess(args[0]));
            return 0;
        }

        #endregion

        #region helpers

        /// <summary>
        /// Names match case-insensitively. An unknown name throws ArgumentException, and the
        /// commands do not catch it.
        /// </summary>
        private static T ParseEnum<T>(string p_strValue)
        {
            return (T)Enum.Parse(typeof(T), p_strValue, true);
        }

        /// <summary>Removes "name v1 .. vN" from the list and returns the values (null when absent).</summary>
        private static string[] TakeOption(List<string> p_lstArgs, string p_strName, int p_iCount)
        {
            // Only the first occurrence is taken. If the option lacks its values, e.g. [a, b,
            // --link, t] needing 2, it returns null and leaves the option in the list. The
            // positional count check then prints usage.
            int iIndex = p_lstArgs.IndexOf(p_strName);
            if (iIndex < 0 || iIndex + p_iCount >= p_lstArgs.Count)
                return null;
            string[] arrValues = p_lstArgs.GetRange(iIndex + 1, p_iCount).ToArray();
            p_lstArgs.RemoveRange(iIndex, p_iCount + 1);
            return arrValues;
        }

        /// <summary>Runs the action once on the first open form of type T, as soon as a dialog's message loop idles.</summary>
        private static void WhenShown<T>(Action<T> p_fnAction) where T : Form
        {
            // The handler unhooks itself before running the action, so it runs once. If no form of
            // type T ever opens, it stays attached.
            EventHandler fnIdle = null;
            fnIdle = (s, e) =>
            {
                foreach (Form objForm in Application.OpenForms)
                {
                    if (objForm is T)
                    {
                        Application.Idle -= fnIdle;
                        p_fnAction((T)objForm);
                        return;
                    }
                }
            };
            Application.Idle += fnIdle;
        }

        #endregion
    }
}
