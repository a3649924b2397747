using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using IxroTra.MVVM.Views.Base;
using IxroTra.Commons.Extensions;
using IxroTra.Modules.Signatures;
using IxroTra.Modules.Signatures.ViewModels;
using IxroTra.CustomControls;
using IxroTra.Modules.Signatures.Views.CustomControl;
using IxroTra.Strings;
using IxroTra.Strings.XamlMarkupExtension;

namespace IxroTra.Modules.Signatures.Views;
