/*
 * Provides a XAML markup extension that looks up its Text key in an embedded resource table and
 * returns the string for the platform culture. Subclasses supply only the resource base name, and
 * the type argument decides which assembly holds the resources.
 */
using System;
using System.Reflection;
using System.Resources;
using Viewpoint.Mobile.Common.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxroTra.Strings.XamlMarkupExtensions
{
    [ContentProperty("Text")]
    public abstract class BaseResourceFileExtension<TExtensionType> : IMarkupExtension
    {
        public string Text { get; set; }

        protected abstract string ResourceId { get; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            // A null key yields an empty string without reading any resources.
            if (Text == null)
            {
                return "";
            }

            var resmgr = new ResourceManager(ResourceId, typeof(TExtensionType).GetTypeInfo().Assembly);

            var translatedText = string.Empty;

            try
            {
                // For an unknown key, GetString returns null rather than an empty string.
                translatedText = resmgr.GetString(Text, PlatformCulture.CurrentCultureInfo);
            }
            catch (System.IO.FileNotFoundException)
            {
                // ignored
            }

            return translatedText;
        }
    }
}
