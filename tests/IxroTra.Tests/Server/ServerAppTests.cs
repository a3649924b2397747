namespace IxroTra.Tests.Server;

/// <summary>
/// A test class of the app on the server stand-in: the "Mobile localhost/Team develop" data
/// centre points at the stand-in (its default is http://localhost:9190), each test signs in with
/// its own data folder, and signs out at its end.
/// </summary>
public abstract class ServerAppTests : IClassFixture<StandInServer>, IAsyncLifetime
{
    protected readonly StandInServer _server;
    protected readonly string _dataDirectory = Path.Combine(Path.GetTempPath(), "ixrotra-server-" + Guid.NewGuid().ToString("N"));
    protected ServerApp _session;

    protected ServerAppTests(StandInServer server)
    {
        _server = server;
        Environment.SetEnvironmentVariable("IXROTRA_LOCALHOST", server.BaseUrl);
    }

    public virtual Task InitializeAsync() => Task.CompletedTask;

    public Task DisposeAsync() => _session?.SignOutAsync() ?? Task.CompletedTask;
}
