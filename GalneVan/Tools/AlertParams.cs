using System;

namespace GalneVan.Tools
{
    public class AlertParams
    {
        //Company Name
        public string CompanyName;

        //Product Name
        public string ProductName;

        //Message to displayed
        public string Message;

        //If Link has to be added
        public string LinkText;

        //Link Value
        public string LinkValue;

        //Select type of button (OK, NO, YES, YESNO)
        public Choice ChoiceButton;

        //Icon Type according to the situation
        public IconType ObjIconType;

        public AlertParams()
        {
            // Strings start empty, never null.
            this.CompanyName = string.Empty;
            this.ProductName = string.Empty;
            this.Message = string.Empty;
            this.LinkText = string.Empty;
            this.LinkValue = string.Empty;
            // Defaults give a single OK button with an information icon, so a caller setting only
            // Message gets a plain notice.
            this.ChoiceButton = Choice.OK;
            this.ObjIconType = IconType.INFORMATION;
        }
    }
}
