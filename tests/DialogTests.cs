using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using GalneVan;
using GalneVan.Tools;
using GalneVan.Widgets.SysBatchBrowse;
using GalneVan.Widgets.SysMessageAlert;
using Xunit;

namespace Tests
{
    /// <summary>
    /// GalneVan dialogs, run under Xvfb: each dialog is shown by its job and closed by the test through its own buttons.
    /// </summary>
    public class DialogTests
    {
        #region driver

        /// <summary>
        /// Shows a dialog through p_fnShow; once a visible form matching p_fnWhich is open, p_fnAct handles it (reads it, presses
        /// a button). A failing p_fnAct, or no such form within 20 s, closes the open forms so that the test fails instead of hanging.
        /// </summary>
        private static T Drive<T>(Func<T> p_fnShow, Func<Form, bool> p_fnWhich, Action<Form> p_fnAct)
        {
            Exception objError = null;
            DateTime dtDeadline = DateTime.Now.AddSeconds(20);
            using (Timer objTimer = new Timer { Interval = 20 })
            {
                objTimer.Tick += (s, e) =>
                {
                    Form objForm = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && p_fnWhich(f));
                    if (objForm == null && DateTime.Now < dtDeadline)
                        return;
                    objTimer.Stop();
                    try
                    {
                        if (objForm == null)
                            throw new TimeoutException("no dialog to drive");
                        p_fnAct(objForm);
                    }
                    catch (Exception ex)
                    {
                        objError = ex;
                        foreach (Form objOpen in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                            objOpen.Close();
                    }
                };
                objTimer.Start();
                T objResult = p_fnShow();
                if (objError != null)
                    throw new Exception("driving the dialog failed", objError);
                return objResult;
            }
        }

        private static T Find<T>(Control p_objParent, string p_strName) where T : Control
        {
            return (T)p_objParent.Controls.Find(p_strName, true).Single();
        }

        private static void Press(Form p_objForm, string p_strButton)
        {
            Find<Button>(p_objForm, p_strButton).PerformClick();
        }

        private static Button OkButton(Control p_objParent)
        {
            foreach (Control objChild in p_objParent.Controls)
            {
                Button objButton = objChild as Button;
                if (objButton != null && objButton.Text == "OK")
                    return objButton;
                objButton = OkButton(objChild);
                if (objButton != null)
                    return objButton;
            }
            return null;
        }

        private static Func<Form, bool> Named(string p_strName)
        {
            return f => f.Name == p_strName;
        }

        #endregion

        #region alerts

        [Theory]
        [InlineData(Choice.OK, IconType.ERROR, "sysButtonOK", DialogResult.OK, 200)]
        [InlineData(Choice.NO, IconType.INFORMATION, "sysButton_No", DialogResult.No, 40)]
        [InlineData(Choice.YES, IconType.QUESTION, "sysButtonYes", DialogResult.Yes, 40)]
        [InlineData(Choice.YESNO, IconType.WARNING, "sysButton_No", DialogResult.No, 235)]
        public void ShowAlert_ShowsTheChoicesButtonsAndIconAndReturnsThePressedOne(Choice p_enmChoice, IconType p_enmIcon, string p_strButton, DialogResult p_enmExpected, int p_iIconRed)
        {
            string[] arrVisible = null;
            string strCaption = null, strMessage = null;
            Color objIcon = Color.Empty;
            DialogResult enmResult = Drive(() => SysUtil.ShowAlert("TORTEZA", "MailExaminer", "Scan finished.", p_enmChoice, p_enmIcon), Named("AlertMessage"), f =>
            {
                arrVisible = new[] { "sysButtonOK", "sysButtonYes", "sysButton_No" }.Where(n => Find<Button>(f, n).Visible).ToArray();
                strCaption = Find<Label>(f, "sysLabel_Caption").Text;
                strMessage = Find<Label>(f, "sysLabelMessage").Text;
                objIcon = ((Bitmap)Find<PictureBox>(f, "sysInfoPicture").Image).GetPixel(0, 0);
                Press(f, p_strButton);
            });
            Assert.Equal(p_enmExpected, enmResult);
            string[] arrExpected = p_enmChoice == Choice.OK ? new[] { "sysButtonOK" } : p_enmChoice == Choice.NO ? new[] { "sysButton_No" }
                : p_enmChoice == Choice.YES ? new[] { "sysButtonYes" } : new[] { "sysButtonYes", "sysButton_No" };
            Assert.Equal(arrExpected, arrVisible);
            Assert.Equal("TORTEZA MailExaminer", strCaption);
            Assert.Equal("Scan finished.", strMessage);
            Assert.Equal(p_iIconRed, objIcon.R);
        }

        [Fact]
        public void ShowAlert_WithLink_ShowsTheLinkCarryingItsValue()
        {
            string strLink = null;
            object objLinkData = null;
            Drive(() => SysUtil.ShowAlert("TORTEZA", "MailExaminer", "See the log.", "Open log", "/tmp/scan.log", Choice.OK, IconType.INFORMATION), Named("AlertMessage"), f =>
            {
                LinkLabel objLink = Find<LinkLabel>(f, "lnklblPath");
                strLink = objLink.Visible ? objLink.Text : null;
                objLinkData = objLink.Links[0].LinkData;
                Press(f, "sysButtonOK");
            });
            Assert.Equal("Open log", strLink);
            Assert.Equal("/tmp/scan.log", objLinkData);
        }

        [Fact]
        public void ShowAlert_CaptionOnlyWithMXLayout_UsesTheMXBackgroundsAndReturnsOK()
        {
            Image objTitle = null;
            SysUtil.m_HeaderbgColor = LayoutBGColor.MX;
            try
            {
                DialogResult enmResult = Drive(() => SysUtil.ShowAlert("MailExaminer", "Done."), Named("AlertMessage"), f =>
                {
                    objTitle = Find<Panel>(f, "sysPanel_Title").BackgroundImage;
                    Press(f, "sysButtonOK");
                });
                Assert.Equal(DialogResult.OK, enmResult);
                Assert.NotNull(objTitle);
            }
            finally
            {
                SysUtil.m_HeaderbgColor = LayoutBGColor.Normal;
            }
        }

        [Theory]
        [InlineData(false, Choice.YESNO, "sysButtonYes", DialogResult.Yes)]
        [InlineData(true, Choice.NO, "sysButton_No", DialogResult.No)]
        public void ShowLongAlert_AndFlat_ReturnThePressedButton(bool p_blnFlat, Choice p_enmChoice, string p_strButton, DialogResult p_enmExpected)
        {
            string strMessage = null;
            string strLong = string.Join(Environment.NewLine, Enumerable.Range(1, 12).Select(i => "line " + i));
            DialogResult enmResult = Drive(() => p_blnFlat ? SysUtil.ShowLongAlertFlat("TORTEZA", "MailExaminer", strLong, p_enmChoice, IconType.WARNING)
                                                          : SysUtil.ShowLongAlert("TORTEZA", "MailExaminer", strLong, p_enmChoice, IconType.WARNING),
                Named(p_blnFlat ? "AlertLongMessageFlat" : "AlertLongMessage"), f =>
                {
                    strMessage = Find<Label>(f, "sysLabelMessage").Text;
                    Press(f, p_strButton);
                });
            Assert.Equal(p_enmExpected, enmResult);
            Assert.Equal(strLong, strMessage);
        }

        [Fact]
        public void ShowAboutUs_ShowsProductCompanyAndYear_ClosedByOK()
        {
            List<string> lstTexts = new List<string>();
            Action<Form> fnRead = f =>
            {
                lstTexts.Add(Find<Label>(f, "sysLabelProduct").Text + "|" + Find<Label>(f, "sysLabelCopyright").Text + "|" + Find<LinkLabel>(f, "lnklblWebSite").Text);
                Press(f, "sysButtonOK");
            };
            Drive(() => { SysUtil.ShowAboutUs("TORTEZA", "MailExaminer", "5.2", "http://vendor.example"); return 0; }, Named("AboutUs"), fnRead);
            Drive(() => { SysUtil.ShowAboutUs("MailExaminer", "5.2", "http://vendor.example", 2019); return 0; }, Named("AboutUs"), fnRead);
            Assert.Equal(new[] { "MailExaminer 5.2|Copyright © " + DateTime.Now.Year + " TORTEZA|http://vendor.example",
                                 "MailExaminer 5.2|Copyright © 2019|http://vendor.example" }, lstTexts);
        }

        [Theory]
        [InlineData(BRAND_NAME.PRINOVEX, "PrinoVex_SysMessageAlert", Choice.YESNO, "btnNo", DialogResult.No)]
        [InlineData(BRAND_NAME.QUARENOR, "QUARENOR_SysMessageAlert", Choice.OK, "btnOK", DialogResult.OK)]
        [InlineData(BRAND_NAME.SYNOMEX, "SynoMex_SysMessageAlert", Choice.YES, "btnYes", DialogResult.Yes)]
        public void SysMessageAlert_ShowsTheBrandsAlertAndReturnsThePressedButton(BRAND_NAME p_enmBrand, string p_strClass, Choice p_enmChoice, string p_strButton, DialogResult p_enmExpected)
        {
            string strText = null;
            DialogResult enmResult = Drive(() => SysMessageAlert.ShowDialog(p_enmBrand, p_enmChoice, "MailExaminer", "Stop the scan?", MessageAlertType.QUESTION),
                f => f is SysMessageAlert, f =>
                {
                    strText = f.GetType().Name + "|" + Find<Label>(f, "lblMessage").Text;
                    Press(f, p_strButton);
                });
            Assert.Equal(p_enmExpected, enmResult);
            Assert.Equal(p_strClass + "|Stop the scan?", strText);
        }

        #endregion

        #region prerequisites

        private static readonly string PrerequisiteFile = Path.Combine(Application.StartupPath, "Prerequisite.txt");

        private static List<string> CheckPrerequisite(Requisite p_objRequisite, bool p_blnOnce)
        {
            List<string> lstRows = null;
            Drive(() => { SysUtil.CheckPrerequisite(p_objRequisite, p_blnOnce); return 0; }, Named("Prerequesite"), f =>
            {
                lstRows = Find<DataGridView>(f, "PrerequisteDataGridView").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + ": " + r.Cells[2].Value).ToList();
                lstRows.Add(Find<Label>(f, "ActionLabel").Text);
                Press(f, "sysButton_Ok");
            });
            return lstRows;
        }

        [Fact]
        public void CheckPrerequisite_ListsARowPerCheck_AndWritesNoFileWhenOneFails()
        {
            File.Delete(PrerequisiteFile);
            try
            {
                List<string> lstRows = CheckPrerequisite(new Requisite { Outlook = true, Novell = true, AccessToFileSystem = true, FrameWork35 = true }, true);
                Assert.Equal(new[] { "Outlook: FALSE", "Novell Installed: FALSE", "Access To File System: TRUE", ".Net Framework 3.5: FALSE",
                                     "MS Outlook is not installed on the System, please install MS Outlook." }, lstRows);
                Assert.False(File.Exists(PrerequisiteFile));
            }
            finally
            {
                File.Delete(Path.Combine(Application.StartupPath, "test.txt"));
            }
        }

        [Fact]
        public void CheckPrerequisite_Once_WritesTheFileWhenAllPass_ThenShowsNoDialog()
        {
            File.Delete(PrerequisiteFile);
            try
            {
                Assert.Equal(new[] { "Access To File System: TRUE", "Access to File System." }, CheckPrerequisite(new Requisite { AccessToFileSystem = true }, true));
                Assert.True(File.Exists(PrerequisiteFile));
                Assert.Null(CheckPrerequisite(new Requisite { AccessToFileSystem = true }, true));
            }
            finally
            {
                File.Delete(PrerequisiteFile);
                File.Delete(Path.Combine(Application.StartupPath, "test.txt"));
            }
        }

        #endregion

        #region full version, batch browse

        [Fact]
        public void IsFullVersion_StaysFalseWithoutTheReleaseKey()
        {
            // the licence-type check stays in force: no key file is made for it, so a release text alone gives no full version
            string strRelease = Path.Combine(Path.GetDirectoryName(typeof(SysUtil).Assembly.Location), "Release.Txt");
            try
            {
                Assert.False(SysUtil.IsFullVersion());
                File.WriteAllText(strRelease, "licensed-to-torteza");
                Assert.False(SysUtil.IsFullVersion());
            }
            finally
            {
                File.Delete(strRelease);
            }
        }

        [Fact]
        public void SysBatchBrowse_AddFolderAddsANonEmptyFolder_RemoveDropsTheSelectedEntry()
        {
            string strDir = Path.Combine(Path.GetTempPath(), "DialogTests_" + Guid.NewGuid().ToString("N"));
            string strEmpty = Path.Combine(strDir, "empty");
            Directory.CreateDirectory(Path.Combine(strEmpty, "nested"));
            File.WriteAllText(Path.Combine(strDir, "mail.eml"), "Subject: x");
            SysBatchBrowse objBrowse = new SysBatchBrowse();
            FolderBrowserDialog objFolderDialog = (FolderBrowserDialog)typeof(SysBatchBrowse).GetField("folderBrowserDialog", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objBrowse);
            List<string> lstSeen = new List<string>();
            try
            {
                using (Form objHost = new Form { Name = "Host", ClientSize = objBrowse.Size })
                {
                    objHost.Controls.Add(objBrowse);
                    objHost.Shown += (s, e) =>
                    {
                        foreach (string strFolder in new[] { strEmpty, strDir })
                        {
                            objFolderDialog.SelectedPath = strFolder;
                            Drive(() => { Find<Button>(objHost, "sysButtonAddFolder").PerformClick(); return 0; }, f => f != objHost, f => OkButton(f).PerformClick());
                            lstSeen.Add(string.Join(",", objBrowse.m_arlPathLists.Cast<string>()));
                        }
                        DataGridView objGrid = Find<DataGridView>(objHost, "dataGridViewFiles");
                        objGrid.Rows[0].Selected = true;
                        Find<Button>(objHost, "sysButtonRemove").PerformClick();
                        lstSeen.Add(objGrid.Rows.Count + ":" + objBrowse.m_arlPathLists.Count);
                        objBrowse.IsFilePathColumnVisible = false;
                        lstSeen.Add(objGrid.Columns["ColumnHeader_FilePath"].Visible.ToString());
                        objHost.Close();
                    };
                    objHost.ShowDialog();
                }
                Assert.Equal(new[] { "", strDir, "0:0", "False" }, lstSeen);
            }
            finally
            {
                Directory.Delete(strDir, true);
            }
        }

        #endregion
    }
}
