namespace IxroTra.Commons.Enums;

/// <summary>
/// Controls how a page is shown.
/// </summary>
public enum PageMode
{
    None = 0,
    Menu = 1,
    Navigate = 2,
    DisableNavBar = 3,
    Modal = 4,
    // Names the callers use: other names of the members above, then new members.
    Add = 5,
    Back = 6,
    BackToSelections = 7,
    CHOOSE = 8,
    Child = 9,
    Close = 10,
    CreateNewWorkOrder = 11,
    DatesList = 12,
    Default = 13,
    Derived = 14,
    Detail = 15,
    Edit = 16,
    EditNickname = 17,
    Filtering = 18,
    Forms = 19,
    InActive = 20,
    Loading = 21,
    Main = 22,
    PageWithOnlyTitle = 23,
    Picking = 24,
    Root = 25,
    SearchList = 26,
    UpdateIsMultiSelectedValues = 27,
    // Names the navigation bars use: the member each one lays the bar out as.
    EditMode = Close,
    List = Back,
    ListPage = Back,
    ListView = Back,
    MenuMode = Menu,
    NavigationBack = Back,
    PO = Back,
    Search = Back,
    SignatureMaterialList = Back,
    Sync = Back,
    Text = Back,
    Label = Back,
    CloseWhite = Close,
    FileChooser = Close,
    AddNewOtherChargeMode = Close,
}
