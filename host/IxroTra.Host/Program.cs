using IxroTra.Host;

// Starts the app as the Android head would, without a screen: prints the page stack it reaches,
// runs until its input ends (Enter, or end of input), then sends sleep and exits.
// Usage: IxroTra.Host [data folder]   (default: $IXROTRA_DATA, else <local app data>/IxroTra)
var dataDirectory = args.Length > 0
    ? args[0]
    : Environment.GetEnvironmentVariable("IXROTRA_DATA")
      ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "IxroTra");

Console.WriteLine($"IxroTra: data in {dataDirectory}");
var app = HeadlessApp.Start(dataDirectory);
var stack = await app.WaitForStackAsync(TimeSpan.FromSeconds(30));
Console.WriteLine($"Page stack: {stack}");
Console.WriteLine("Running; press Enter (or end the input) to send sleep and exit.");
Console.ReadLine();
await app.SleepAsync();
Console.WriteLine($"Slept; page stack saved: {app.DescribeStack()}");
return 0;
