/*
 * Database tests build a DryIoc container the way the app does, with in-memory preferences, a file
 * system rooted at a temporary folder and a list logger, then have the database service create the
 * database. The tests check the created schema against the EF model and the foreign keys recorded
 * by the initial migration. They also exercise repository create, update, delete, DeltaMerge and
 * two repository queries. Results are read back through separate raw SQLite connections with
 * pooling off, so each check sees what actually reached the file. xUnit makes a new instance for
 * each test, so every test gets its own folder, container and database.
 */
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Prism.Container.DryIoc;
using Prism.Ioc;
using IxroTra.Commons.Interface;
using IxroTra.Commons.Interface.Logger;
using IxroTra.Commons.Services;
using IxroTra.Commons.Services.Logger;
using IxroTra.Entityframework.Database;
using IxroTra.Entityframework.Repositories;
using IxroTra.Entityframework.Services;
using IxroTra.Models;

namespace IxroTra.Tests.Entityframework;

/// <summary>
/// The database side of the app: registered as MauiProgram registers it (scoped context, singleton
/// database service, transient repositories), over a fresh folder that stands for the app's
/// local storage.
/// </summary>
public sealed class DatabaseTests : IDisposable
{
    /// <summary>
    /// The folder is unique for each test instance; Dispose deletes it.
    /// </summary>
    private readonly string _folder = Directory.CreateTempSubdirectory("ixrotra-ef-").FullName;
    private readonly IContainerExtension _container = new DryIocContainerExtension();

    public DatabaseTests()
    {
        _container.RegisterInstance<IPreferencesService>(new MemoryPreferences());
        _container.RegisterSingleton<IAppSettingService, AppSettingService>();
        _container.RegisterInstance<Viewpoint.Mobile.MAUI.Storage.IFileSystem>(
            new Viewpoint.Mobile.MAUI.Storage.FileSystem(new FolderFileSystem(_folder)));
        _container.RegisterInstance<ILogger>(new ListLogger());
        // Repositories are built with this resolver, so they reach services and scopes through
        // this same container.
        _container.RegisterInstance<IDependencyResolver>(new ContainerResolver(_container));
        _container.RegisterScoped<IDatabaseContext, DatabaseContext>();
        _container.RegisterSingleton<IDatabaseService, DBService>();
        _container.Register<ITechnicianRepository, TechnicianRepository>();
        // Creation must succeed here, because every test depends on the tables already existing.
        Assert.True(_container.Resolve<IDatabaseService>().EnsureDatabaseCreated());
    }

    /// <summary>
    /// The tests assume the database file sits directly in the temporary folder, under the name
    /// that the settings service gives.
    /// </summary>
    private string DatabaseFile => Path.Combine(_folder, _container.Resolve<IAppSettingService>().DatabaseName);

    [Fact]
    public void MigratingAnEmptyFileCreatesEveryTableAndColumnTheContextMaps()
    {
        // The context is registered as scoped, so it is resolved inside a scope.
        using var scope = _container.CreateScope();
        var model = ((DbContext)scope.Resolve<IDatabaseContext>()).Model;
        using var connection = Open();
        // Entity types that map to no table have a null table name and are skipped.
        foreach (var entityType in model.GetEntityTypes().Where(e => e.GetTableName() != null))
        {
            var table = StoreObjectIdentifier.Table(entityType.GetTableName()!);
            var command = connection.CreateCommand();
            command.CommandText = "SELECT name FROM pragma_table_info($table)";
            command.Parameters.AddWithValue("$table", table.Name);
            var columns = new HashSet<string>();
            using (var reader = command.ExecuteReader())
                while (reader.Read()) columns.Add(reader.GetString(0));

            foreach (var property in entityType.GetProperties())
                Assert.Contains(property.GetColumnName(table), columns);
        }

        // The model the migration records for itself keeps both links of a technician's allergy.
        var migrations = ((DbContext)scope.Resolve<IDatabaseContext>()).GetService<IMigrationsAssembly>();
        // The named migration is instantiated for the Sqlite provider to read its TargetModel, the
        // model that migration declares, rather than the current one.
        var target = migrations.CreateMigration(migrations.Migrations["20250129052205_InitialMigration"], "Microsoft.EntityFrameworkCore.Sqlite").TargetModel;
        Assert.Contains(target.FindEntityType("IxroTra.Entityframework.Entities.AlergyTechnician")!.GetForeignKeys(),
            fk => fk.PrincipalEntityType.Name == "IxroTra.Entityframework.Entities.Alergie");
        // A technician's app allergy link holds the technician's login email, so it points at the profile's email.
        Assert.Equal("Email", Assert.Single(target.FindEntityType("IxroTra.Entityframework.Entities.AlergyTechnicianApp")!.GetForeignKeys(),
            fk => fk.Properties[0].Name == "AppLoginEmail").PrincipalKey.Properties.Single().Name);
    }

    [Fact]
    public async Task RepositoryAddUpdateAndDeleteReachTheDatabase()
    {
        var repository = _container.Resolve<ITechnicianRepository>();
        var technician = new Technician { TechnicianCode = "T1", CompanyCode = "C1", TechnicianName = "Ann" };

        await repository.Create(technician, default);
        // StoredName opens a new connection for every read, so each assertion sees what the
        // repository committed.
        Assert.Equal("Ann", StoredName("T1"));

        technician.TechnicianName = "Bea";
        await repository.Update(technician, default);
        Assert.Equal("Bea", StoredName("T1"));

        await repository.Delete(technician, default);
        Assert.Null(StoredName("T1"));
    }

    [Fact]
    public async Task DeltaMergeKeepsALocalChangeNotPushedYet()
    {
        var repository = _container.Resolve<ITechnicianRepository>();
        var edited = new Technician { TechnicianCode = "T1", CompanyCode = "C1", TechnicianName = "Edited here" };
        // Marking T1 for sending makes it a pending local change. T2 has no such mark.
        edited.MarkForSending();
        var untouched = new Technician { TechnicianCode = "T2", CompanyCode = "C1", TechnicianName = "Old" };
        await repository.Create(edited, default);
        await repository.Create(untouched, default);

        var pulled = new List<Technician>
        {
            new() { TechnicianCode = "T1", CompanyCode = "C1", TechnicianName = "Server" },
            new() { TechnicianCode = "T2", CompanyCode = "C1", TechnicianName = "Server" },
            new() { TechnicianCode = "T3", CompanyCode = "C1", TechnicianName = "New" },
        };
        // DeltaMerge receives the pulled rows and the current local rows. The expected result is
        // that pending T1 is kept, T2 is overwritten and T3 is inserted.
        await repository.DeltaMerge(pulled, await repository.ReadAll(default), default);

        Assert.Equal("Edited here", StoredName("T1"));
        Assert.Equal("Server", StoredName("T2"));
        Assert.Equal("New", StoredName("T3"));
    }

    [Fact]
    public async Task AContractWithNoEndDateIsListedForItsSite()
    {
        // This repository is constructed directly with the logger and resolver instead of being
        // resolved from the container.
        var repository = new SiteServiceContractRepository(_container.Resolve<ILogger>(), _container.Resolve<IDependencyResolver>());
        // No end date is set on the contract; the test expects it to be listed for site S1 anyway.
        await repository.UpsertSiteServiceContracts([new SiteServiceContract { ServiceContractCode = "SC1", ServiceContractSiteCode = "S1", IsLookup = true }]);

        Assert.Equal("SC1", Assert.Single(await repository.GetSiteServiceContracts("S1")).ServiceContractCode);
    }

    [Fact]
    public async Task AWorkOrderPulledWithoutItsAssignmentListIsStillUpdated()
    {
        var repository = new WorkOrderRepository(_container.Resolve<ILogger>(), _container.Resolve<IDependencyResolver>());
        var id = Guid.NewGuid();
        await _container.Resolve<ITechnicianRepository>().Create(new Technician { TechnicianCode = "T1", CompanyCode = "C1" }, default);
        await repository.Create(new WorkOrder { Id = id, CompanyCode = "C1", WorkOrderCode = "W1", Description = "Old",
            Assignments = [new Assignment { Id = Guid.NewGuid(), TechnicianCode = "T1", WorkOrderId = id }] }, default);

        // The upserted work order carries no Assignments; the description must still be updated.
        await repository.Upsert(new WorkOrder { Id = id, CompanyCode = "C1", WorkOrderCode = "W1", Description = "New" }, default);

        Assert.Equal("New", (await repository.Read(id, default)).Description);
    }

    private string StoredName(string technicianCode)
    {
        using var connection = Open();
        var command = connection.CreateCommand();
        command.CommandText = "SELECT TechnicianName FROM Technician WHERE TechnicianCode = $code";
        command.Parameters.AddWithValue("$code", technicianCode);
        // ExecuteScalar returns null when no row matches, so a deleted technician reads as null.
        return command.ExecuteScalar() as string;
    }

    private SqliteConnection Open()
    {
        // With pooling off, disposing the connection releases the file, so Dispose can delete the
        // folder.
        var connection = new SqliteConnection($"Data Source={DatabaseFile};Pooling=False");
        connection.Open();
        return connection;
    }

    public void Dispose()
    {
        // Teardown order: the service deletes the database first, then all pools are cleared so no
        // pooled connection keeps the file open, and only then is the folder removed.
        _container.Resolve<IDatabaseService>().EnsureDatabaseDeleted().GetAwaiter().GetResult();
        SqliteConnection.ClearAllPools();
        Directory.Delete(_folder, true);
    }

    /// <summary>
    /// This adapter exposes the Prism container through the app's resolver interface, including the
    /// creation of scopes.
    /// </summary>
    private sealed class ContainerResolver(IContainerProvider container) : IDependencyResolver
    {
        public T GetService<T>() => container.Resolve<T>();
        public object GetService(Type type) => container.Resolve(type);
        public IScopedProvider CreateScope() => container.CreateScope();
    }

    private sealed class MemoryPreferences : IPreferencesService
    {
        private readonly Dictionary<string, object> _values = new();
        public void Clear(string sharedName = null) => _values.Clear();
        public bool ContainsKey(string key, string sharedName = null) => _values.ContainsKey(key);
        /// <summary>
        /// The stored value is cast back, so reading a key with a different type than it was
        /// written with throws. The sharedName argument is ignored, so all shared names share one
        /// store.
        /// </summary>
        public T Get<T>(string key, T defaultValue, string sharedName = null) => _values.TryGetValue(key, out var v) ? (T)v : defaultValue;
        public void Remove(string key, string sharedName = null) => _values.Remove(key);
        public void Set<T>(string key, T value, string sharedName = null) => _values[key] = value;
    }

    /// <summary>
    /// The cache and app-data directories both point to the test folder. Package files are opened
    /// by the path as given.
    /// </summary>
    private sealed class FolderFileSystem(string folder) : Microsoft.Maui.Storage.IFileSystem
    {
        public string CacheDirectory => folder;
        public string AppDataDirectory => folder;
        public Task<Stream> OpenAppPackageFileAsync(string filename) => Task.FromResult<Stream>(File.OpenRead(filename));
        public Task<bool> AppPackageFileExistsAsync(string filename) => Task.FromResult(File.Exists(filename));
    }

    private sealed class ListLogger : ILogger
    {
        public List<string> Messages { get; } = new();
        public string LogFilePath => string.Empty;
        public void Initialize() { }
        /// <summary>
        /// Log takes a lock, because the code under test may log from several threads.
        /// </summary>
        public void Log(string message) { lock (Messages) Messages.Add(message); }
        public LogTimer LogTimer(string message) => new(this, message);
        public string ReadFile() => string.Join(Environment.NewLine, Messages);
    }
}
