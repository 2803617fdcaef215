namespace GalneVan
{
    /// <summary>The buttons an alert shows.</summary>
    public enum Choice
    {
        /// <summary>
        /// A single button is shown at the right-hand slot of the alert.
        /// </summary>
        OK,
        NO,
        YES,
        /// <summary>
        /// Shows Yes and No side by side, with Yes on the left.
        /// </summary>
        YESNO
    }

    /// <summary>The picture an alert shows.</summary>
    public enum IconType
    {
        ERROR,
        INFORMATION,
        QUESTION,
        WARNING
    }

    /// <summary>The title and bottom backgrounds of the dialogs.</summary>
    public enum LayoutBGColor
    {
        Normal,
        MX
    }

    /// <summary>The kind of message a brand's message alert shows.</summary>
    public enum MessageAlertType
    {
        ERROR,
        INFORMATION,
        QUESTION,
        WARNING
    }

    /// <summary>The brands whose message alert SysMessageAlert.ShowDialog shows.</summary>
    public enum BRAND_NAME
    {
        PRINOVEX,
        QUARENOR,
        SYNOMEX
    }
}
