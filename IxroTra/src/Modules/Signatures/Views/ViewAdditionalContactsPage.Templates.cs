namespace IxroTra.Modules.Signatures.Views;

// Templates of the site contact rows and custom contact entries, made from the page's template pieces.
public partial class ViewAdditionalContactsPage
{
    protected override void OnParentSet()
    {
        base.OnParentSet();
        SiteContactsListView.ItemTemplate ??= CreateAdditionalContactItemTemplate();
        if (BindableLayout.GetItemTemplate(CustomContactsLayout) is null)
        {
            BindableLayout.SetItemTemplate(CustomContactsLayout, new DataTemplate(CreateContactItemView));
        }
    }
}
