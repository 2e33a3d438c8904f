/*
 * Builds a WPF DataTemplate whose visual tree is a single ContentPresenter, for use as a markup
 * extension. The presenter's ContentTemplate is looked up by key in a resource dictionary, and its
 * Content is the supplied binding. The dictionary is loaded once, on the first constructor call,
 * from a relative URI given by the subclass. If that load fails, an absolute file URI is built
 * from a path relative to this source file and tried instead.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;

using NORSANEX;
using System.IO;

namespace Externals.Helpers
{
    public abstract class CellTemplate : MarkupExtension
    {
        /// <summary>
        /// Both fields are static on the base class, so every subclass shares them: whichever
        /// subclass is constructed first decides which dictionary all instances use.
        /// </summary>
        static ResourceDictionary _CellTemplatesResource;
        static Boolean _Initialized = false;

        //NOTE: abstract methods allows us to store the Uri in our class depending of what type our project is (Externals, Internals, DbExplorer...)
        protected abstract String CellTemplateStringUri { get; }

        //Note: virtual methods allows us to overriden in our class if we need to. Default method is used if we do nothing!
        protected virtual String DefaultTemplateName
        {
            get { return "CellTemplateDefault"; }
        }

        void _Initialize()
        {
            Uri _Uri;
                
            try
            {
                // Setting Source loads the dictionary at once, so a bad relative URI throws here
                // and the file fallback runs.
                _Uri = new Uri(this.CellTemplateStringUri, UriKind.Relative); 
                CellTemplate._CellTemplatesResource = new ResourceDictionary();
                CellTemplate._CellTemplatesResource.Source = _Uri;
            }
            catch
            {
                String templatePath = this.CellTemplateStringUri.Replace("/", "\\");

                // For example, "/Themes/Cells.xaml" becomes "Themes\Cells.xaml", so Path.Combine
                // appends it to the folder rather than treating it as rooted.
                if (templatePath.StartsWith("\\")) { templatePath = templatePath.Substring(1); }

                _Uri = new Uri(@"file:///" + Path.Combine(NORSANEX.Development.DesignPaths.CreatePathRelativeToThisFile(@"\..\..\..\..\..\"), templatePath).Replace("\\", "/"), UriKind.Absolute);
                CellTemplate._CellTemplatesResource = new ResourceDictionary();

                try
                {
                    CellTemplate._CellTemplatesResource.Source = _Uri;
                }
                catch (Exception ex)
                {
                    // Only the inner message is kept, not the inner exception or its stack trace.
                    throw new Exception("Exception while setting 'ResourceDictionary.Source' to: " + _Uri + "\nInner exception:\n" + ex.Message);
                }
            }

            // This is reached only after a successful load, so a failed load leaves the flag false
            // and the next constructor tries again.
            CellTemplate._Initialized = true;
        }

        #region General Properties

        public Binding DataBinding { get; set; }
        
        public String TemplateKey { get; set; }

        #endregion

        #region Constructor

        public CellTemplate(Binding dataBinding, String templateKey)
        {
            if(CellTemplate._Initialized == false) { this._Initialize(); }

            this.DataBinding = dataBinding;
            // Only null falls back to the default key; an empty string is kept as it is.
            this.TemplateKey = templateKey == null ? this.DefaultTemplateName : templateKey;
        }

        #endregion

        public override Object ProvideValue(IServiceProvider serviceProvider)
        {
            DataTemplate _DataTemplate = new DataTemplate();

            FrameworkElementFactory _DataPresenter_FEF = new FrameworkElementFactory(typeof(ContentPresenter));

            try
            {
                // If the lookup throws, the error is reported and the template is still built,
                // without a ContentTemplate.
                _DataPresenter_FEF.SetValue(ContentPresenter.ContentTemplateProperty, CellTemplate._CellTemplatesResource[this.TemplateKey]);
            }
            catch (Exception ex)
            {
                NORSANEX.Debugging.Obbevik.Error("Could not found the templateKey: '" + this.TemplateKey + "'\n\nInner exception:\n" + ex.ToString());
            }

            if (this.DataBinding != null)
            {
                // FrameworkElementFactory treats a Binding value as a binding to set up on each
                // generated presenter, not as literal content.
                _DataPresenter_FEF.SetValue(ContentPresenter.ContentProperty, this.DataBinding);
            }
            else
            {
                _DataPresenter_FEF.SetValue(ContentPresenter.ContentProperty, "Missing DataBinding");
            }

            _DataTemplate.VisualTree = _DataPresenter_FEF;

            return _DataTemplate;
        }

    }

}
