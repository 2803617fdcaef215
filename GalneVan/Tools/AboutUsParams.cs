using System;
using System.Windows.Forms;
using GalneVan.Properties;

namespace GalneVan.Tools
{
    /// <summary>
    /// Plain holder of public fields set by the caller; it has no behaviour of its own.
    /// </summary>
    public class AboutUsParams
    {
        //Company Name
        public string CompanyName;

        //Current Year
        public string Year;

        //Product Name
        public string ProductName;

        //Product Version
        public string ProductVersion;

        //Product Web Site
        public string ProductWebSite;

        //If Reseller then Contact PrinoVex show otherwise PrinoVex Website
        public Boolean IsReseller;

        //Contact Support Email Address
        public string Resource_ContactSupport;

        //PrinoVex Blog URL
        public string Resource_PrinoVexBlog;

        //PrinoVex FAQ URL
        public string Resource_PrinoVexFAQs;

        //PrinoVex Ticket URL
        public string Resource_PrinoVexTicket;

        //PrinoVex Warning URL
        public string Resource_PrinoVexWarning;

        public AboutUsParams()
        {
            // Every string starts empty rather than null, so callers may fill only the fields they
            // need and read the rest without null checks.
            this.CompanyName = string.Empty;
            this.Year = string.Empty;
            this.ProductName = string.Empty;
            this.ProductVersion = string.Empty;
            this.ProductWebSite = string.Empty;
            // Non-reseller is the default.
            this.IsReseller = false;
            this.Resource_ContactSupport = string.Empty;
            this.Resource_PrinoVexBlog = string.Empty;
            this.Resource_PrinoVexFAQs = string.Empty;
            this.Resource_PrinoVexTicket = string.Empty;
            this.Resource_PrinoVexWarning = string.Empty;
        }
    }
}
