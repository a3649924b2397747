// The tests look at the pages the viewer laid out and rendered (internal views).
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("IxroTra.Tests")]
