// Stand-in for Prism.Maui's XAML namespace: maps xmlns "http://prismlibrary.com" to the stand-in's
// namespaces that XAML can name (behaviours, controls).
using Microsoft.Maui.Controls;

[assembly: XmlnsDefinition("http://prismlibrary.com", "Prism.Behaviors")]
[assembly: XmlnsDefinition("http://prismlibrary.com", "Prism.Controls")]
