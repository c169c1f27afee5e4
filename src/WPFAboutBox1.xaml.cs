using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Navigation;
using System.Xml;
using System.IO;

namespace PresetGUI
{
    /// <summary>
    /// Summary description for WPFAboutBox1.
    /// </summary>
    public partial class WPFAboutBox1 : Window
    {
        /// <summary>
        /// Constructor without parameters for the use with XAML.
        /// </summary>
        protected WPFAboutBox1()
        {
            // Builds the window from its XAML; the parameterless form exists for XAML use only.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor with specialized parameter set
        /// for programmatic invocation.
        /// </summary>
        /// <param name="parent"></param>
        public WPFAboutBox1(Window parent) : this()
        {
            // Owner lets the window center on its parent and stay above it.
            Owner = parent;
        }

        #region Hyperlink Invocation
        /// <summary>
        /// Handles link clicking 
        /// </summary>
        private void hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // Checks that navigation URI is not null or empty
            // and if the URI has been specified, then invokes Process class
            // to open default browser and navigate to URI

            if (e.Uri != null && !String.IsNullOrEmpty(e.Uri.OriginalString))
            {
                // Opens the absolute URI with the shell's default handler, usually the browser; an
                // empty or missing URI is ignored and the event stays unhandled.
                var uri = e.Uri.AbsoluteUri;
                Process.Start(new ProcessStartInfo(uri));

                // Marks event as handled if the URI has been invoked
                e.Handled = true;
            }
        }
        #endregion

        #region Properties

        private const string propertyNameTitle = "Title";
        private const string propertyNameDescription = "Description";
        private const string propertyNameProduct = "Product";
        private const string propertyNameCopyright = "Copyright";
        private const string propertyNameCompany = "Company";

        private const string xPathRoot = "ApplicationInfo/";
        private const string xPathTitle = "ApplicationInfo/Title";
        private const string xPathVersion = "ApplicationInfo/Version";
        private const string xPathDescription = "ApplicationInfo/Description";
        private const string xPathProduct = "ApplicationInfo/Product";
        private const string xPathCopyright = "ApplicationInfo/Copyright";
        private const string xPathCompany = "ApplicationInfo/Company";
        private const string xPathLink = "ApplicationInfo/Link";
        private const string xPathLinkUri = "ApplicationInfo/Link/@Uri";

        /// <summary>
        /// Gets the application title.
        /// Invokes CalculatePropertyValue using Type of AssemblyTitleAttribute.
        /// If there is no AssemblyTitleAttribute, or if its Title property
        /// is empty, extracts the name portion of the AssemblyName.
        /// </summary>
        public string ProductTitle
        {
            get
            {
                // Falls back to the assembly file name when neither the attribute nor the XML
                // gives a title.
                string title = this.CalculatePropertyValue<AssemblyTitleAttribute>(propertyNameTitle, xPathTitle);
                if (string.IsNullOrEmpty(title))
                {
                    title = System.IO.Path.GetFileNameWithoutExtension(
                        Assembly.GetExecutingAssembly().CodeBase);
                }
                return title;
            }
        }

        /// <summary>
        /// Gets the assembly version
        /// </summary>
        public string Version
        {
            get
            {
                string version = string.Empty;

                // The assembly version wins; the XML version is read only when the version is
                // null.
                var ver = Assembly.GetExecutingAssembly().GetName().Version;
                if (ver != null)
                {
                    version = ver.ToString();
                }
                else
                {
                    version = GetLogicalResourceString(xPathVersion);
                }
                return version;
            }
        }

        /// <summary>
        /// Gets the description about the application.
        /// </summary>
        public string Description
        {
            get
            {
                return this.CalculatePropertyValue<AssemblyDescriptionAttribute>
                    (propertyNameDescription, xPathDescription);
            }
        }

        /// <summary>
        /// Gets the product's full name.
        /// </summary>
        public string Product
        {
            get
            {
                return this.CalculatePropertyValue<AssemblyProductAttribute>
                    (propertyNameProduct, xPathProduct);
            }
        }

        /// <summary>
        /// Gets the copyright information for the product.
        /// </summary>
        public string Copyright
        {
            get
            {
                return this.CalculatePropertyValue<AssemblyCopyrightAttribute>
                    (propertyNameCopyright, xPathCopyright);
            }
        }

        /// <summary>
        /// Gets the company information for the product.
        /// </summary>
        public string Company
        {
            get
            {
                return this.CalculatePropertyValue<AssemblyCompanyAttribute>
                    (propertyNameCompany, xPathCompany);
            }
        }

        /// <summary>
        /// Gets the text displayed in the dialog for link.
        /// </summary>
        public string LinkText
        {
            get
            {
                return GetLogicalResourceString(xPathLink);
            }
        }

        /// <summary>
        /// Gets the URI to use for the hyperlink.
        /// </summary>
        public string LinkUri
        {
            get
            {
                return GetLogicalResourceString(xPathLinkUri);
            }
        }

        #endregion

        #region Utility methods

        /// <summary>
        /// Calculates a property value by looking first into the 
        /// Assembly and if it does not exists then search in
        /// the resources.
        /// </summary>
        /// <typeparam name="T">Generic type to search for.</typeparam>
        /// <param name="propertyName"></param>
        /// <param name="xpathQuery"></param>
        /// <returns></returns>
        private string CalculatePropertyValue<T>(string propertyName
            , string xpathQuery)
        {
            // Reads the named property from the first assembly attribute of type T; when that
            // yields an empty string, the matching node in the about XML resource is used instead.
            string propertyValue = string.Empty;

            // Get value of first attribute of type T
            object[] asmAttributes
                = Assembly.GetExecutingAssembly().
                    GetCustomAttributes(typeof(T), false);
            if (asmAttributes.Length > 0)
            {
                T asmAttribute = (T)asmAttributes[0];
                // Get the named property via reflection
                var property = asmAttribute.GetType().GetProperty(propertyName,
                    BindingFlags.Instance | BindingFlags.Public);
                if (property != null)
                {
                    propertyValue = property.GetValue(asmAttributes[0], null) as string;
                }
            }

            // A null from the attribute is not equal to an empty string, so null skips the XML
            // fallback and is returned as is.
            if (propertyValue == string.Empty)
            {
                propertyValue = GetLogicalResourceString(xpathQuery);
            }

            return propertyValue;
        }

        #region XML Resource Methods
        /// <summary>
        /// Cached after the first lookup; a missing provider leaves it null, and the lookup is
        /// tried again next time.
        /// </summary>
        private XmlDocument xmlDoc = null;
        protected virtual XmlDocument ResourceXmlDocument
        {
            get
            {
                if (xmlDoc == null)
                {
                    XmlDataProvider provider
                        = this.TryFindResource("aboutProvider") as XmlDataProvider;
                    if (provider != null)
                    {
                        xmlDoc = provider.Document;
                    }
                }

                return xmlDoc;
            }
        }

        /// <summary>
        /// Returns an empty string when the resource, the node or its text is missing, so callers
        /// never get null from here.
        /// </summary>
        protected virtual string GetLogicalResourceString(string xpathQuery)
        {
            string result = string.Empty;

            XmlDocument doc = this.ResourceXmlDocument;
            if (doc != null)
            {
                var node = doc.SelectSingleNode(xpathQuery);
                if (node != null)
                {
                    // Attributes (such as @Uri of Link) yield their Value,
                    // all other nodes yield their inner text
                    if (node is XmlAttribute)
                    {
                        result = node.Value;
                    }
                    else
                    {
                        result = node.InnerText;
                    }
                }
            }

            return result;
        }

        #endregion

        #endregion

    }
}
