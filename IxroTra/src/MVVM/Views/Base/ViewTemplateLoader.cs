namespace IxroTra.MVVM.Views.Base;

/// <summary>
/// Builds the content of a DataTemplate for the pages whose layout is written in C# (the form the
/// XAML compiler gives a template: a loader object with the template's root and parents, whose
/// LoadDataTemplate is the template's LoadTemplate).
/// </summary>
public abstract class ViewTemplateLoader
{
    /// <summary>The page the template belongs to.</summary>
    public object root;

    /// <summary>The template and the elements around it, nearest first.</summary>
    public object[] parentValues;

    /// <summary>A new view (or cell) for one item.</summary>
    public abstract object LoadDataTemplate();
}

/// <summary>
/// A loader whose items are shown by a new <typeparamref name="TView"/> each.
/// </summary>
public class ViewTemplateLoader<TView> : ViewTemplateLoader where TView : new()
{
    public override object LoadDataTemplate() => new TView();
}
