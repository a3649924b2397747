/*
 * Builds horizontal divider views for the site equipment list page, each a BoxView whose style and
 * color are looked up by resource key. The page's own resources are searched before the
 * application's, so a page-level entry overrides an app-wide one with the same key.
 */
namespace IxroTra.Modules.SiteEquipments.Views {
    using Microsoft.Maui.Controls;
    using Microsoft.Maui.Graphics;
    using IxroTra.MVVM.Views.Base;
    
    
    public partial class SiteEquipmentListPage : IxroTra.MVVM.Views.Base.BasePage {
        
        private sealed class HorizontalDividerTemplate {
            
            /// <summary>
            /// Page whose resources are searched first; if it is left null, only application
            /// resources are searched.
            /// </summary>
            internal SiteEquipmentListPage root;
            
            public HorizontalDividerTemplate() {
            }
            
            /// <summary>
            /// Each call creates a new BoxView, so no divider instance is shared between items.
            /// </summary>
            internal object LoadDataTemplate() {
                Microsoft.Maui.Controls.BoxView divider = new global::Microsoft.Maui.Controls.BoxView();
                divider.SetValue(Microsoft.Maui.Controls.VisualElement.StyleProperty, FindStaticResource("HorizontalDividerStyle"));
                divider.SetValue(Microsoft.Maui.Controls.BoxView.ColorProperty, FindStaticResource("BritetecAluminum"));
                return divider;
            }
            
            /// <summary>
            /// Returns null when neither dictionary holds the key, and SetValue then receives null
            /// for that property.
            /// </summary>
            private object FindStaticResource(string key) {
                object value;
                if (root != null && root.Resources != null && root.Resources.TryGetValue(key, out value)) {
                    return value;
                }
                if (Application.Current != null && Application.Current.Resources != null && Application.Current.Resources.TryGetValue(key, out value)) {
                    return value;
                }
                return null;
            }
        }
    }
}
