namespace IxroTra.Tests;

/// <summary>
/// An app's data folder goes when the test process ends: the app's background syncs outlive the
/// test that started it, and a database deleted under them fails them.
/// </summary>
internal static class DataFolders
{
    public static void DeleteAtExit(string folder) =>
        AppDomain.CurrentDomain.ProcessExit += (_, _) =>
        {
            try { Directory.Delete(folder, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        };
}
