/*
 * Shows a brand-specific alert form. The static ShowDialog maps the brand option to a fully
 * qualified class name, loads that type from the executing assembly by reflection, creates it with
 * its parameterless constructor and calls the virtual ShowAlertMessage on it. The base
 * ShowAlertMessage only returns the form's current DialogResult. Forms of this type are created
 * with the CP_NOCLOSE_BUTTON bit in their window class style.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace GalneVan.Widgets.SysMessageAlert
{
    public partial class SysMessageAlert : Form
    {
        #region Overrides
        internal const int MAX_CHARS_PER_LINE = 80;

        /// <summary>
        /// Windows Forms reads this when the window handle is created, so the bit applies to every
        /// instance, including those made in ShowDialog.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle = cp.ClassStyle | CP_NOCLOSE_BUTTON;
                return cp;
            }
        }

        protected virtual DialogResult ShowAlertMessage(Choice p_enmAlertType, string p_strProductName, string p_strMesageText, MessageAlertType p_enmMessageType)
        {
            return this.DialogResult;
        }

        private const string m_strAlertClassType_PrinoVex = "GalneVan.Widgets.SysMessageAlert.PrinoVex_SysMessageAlert";
        private const string m_strAlertClassType_QuareNor = "GalneVan.Widgets.SysMessageAlert.QUARENOR_SysMessageAlert";
        private const string m_strAlertClassType_SynoMex = "GalneVan.Widgets.SysMessageAlert.SynoMex_SysMessageAlert";
        private const int CP_NOCLOSE_BUTTON = 0x200;
        public static DialogResult ShowDialog(BRAND_NAME p_enmBrandOption, Choice p_enmAlertType, string p_strCaption, string p_strMesageText, MessageAlertType p_enmMessageType)
        {
            SysMessageAlert oAlert = null;
            System.Type oAlertType = null;
            DialogResult dlgResult = DialogResult.None;
            try
            {
                // An unknown brand, a type that isn't found or isn't a SysMessageAlert, or any
                // exception thrown while showing the alert leaves the result as DialogResult.None.
                switch (p_enmBrandOption)
                {
                    case BRAND_NAME.PRINOVEX:
                        oAlertType = System.Reflection.Assembly.GetExecutingAssembly().GetType(m_strAlertClassType_PrinoVex);
                        break;
                    case BRAND_NAME.QUARENOR:
                        oAlertType = System.Reflection.Assembly.GetExecutingAssembly().GetType(m_strAlertClassType_QuareNor);
                        break;
                    case BRAND_NAME.SYNOMEX:
                        oAlertType = System.Reflection.Assembly.GetExecutingAssembly().GetType(m_strAlertClassType_SynoMex);
                        break;
                    default: break;
                }
                if (oAlertType != null)
                {
                    oAlert = (SysMessageAlert)Activator.CreateInstance(oAlertType);
                    if (oAlert != null)
                    {
                        // The caption argument is passed into the p_strProductName parameter.
                        dlgResult = oAlert.ShowAlertMessage(p_enmAlertType, p_strCaption, p_strMesageText, p_enmMessageType);
                    }
                }
            }
            catch (System.Exception)
            {
            }
            return dlgResult;
        }
        #endregion
    }
}
