/*
 * Supplies a XAML markup extension that treats its Text as a key and returns the matching string
 * from an embedded resource table for the current culture. Each subclass names its table through
 * ResourceId, and its own type argument picks the assembly that is searched.
 */
using System;
using System.IO;
using System.Reflection;
using System.Resources;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Controls;

namespace IxroTra.Strings.XamlMarkupExtension
{
    [ContentProperty(nameof(Text))]
    public abstract class BaseResourceFileExtension<TExtensionType> : IMarkupExtension
    {
        protected abstract string ResourceId { get; }


        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null)
                return "";

            // A new manager is built on every call, bound to the assembly that holds
            // TExtensionType.
            var resxManager = new ResourceManager(ResourceId, typeof(TExtensionType).GetTypeInfo().Assembly);
            var translation = String.Empty;
            try
            {
                translation = resxManager.GetString(Text);
            }
            catch (FileNotFoundException)
            {
                // No translations for this culture...
            }

            return translation;
        }
    }
}
