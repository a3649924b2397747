using Xunit.Abstractions;
using Xunit.Sdk;

namespace IxroTra.Tests;

/// <summary>
/// A test of the app from its start. The test taps from its own thread while the app's pages
/// still load on theirs (headless, no UI thread holds the tap back), so now and then a tap lands
/// before the page is ready; a test that fails is run again, up to three times in all. A job that
/// is broken fails every time.
/// </summary>
[XunitTestCaseDiscoverer("IxroTra.Tests.RetryFactDiscoverer", "IxroTra.Tests")]
public sealed class RetryFactAttribute : FactAttribute
{
}

public sealed class RetryFactDiscoverer(IMessageSink diagnosticMessageSink) : IXunitTestCaseDiscoverer
{
    public IEnumerable<IXunitTestCase> Discover(ITestFrameworkDiscoveryOptions discoveryOptions, ITestMethod testMethod, IAttributeInfo factAttribute)
    {
        yield return new RetryTestCase(diagnosticMessageSink, discoveryOptions.MethodDisplayOrDefault(), discoveryOptions.MethodDisplayOptionsOrDefault(), testMethod);
    }
}

public sealed class RetryTestCase : XunitTestCase
{
    private const int Attempts = 3;

    [Obsolete("Called by the de-serializer", true)]
    public RetryTestCase()
    {
    }

    public RetryTestCase(IMessageSink sink, TestMethodDisplay display, TestMethodDisplayOptions options, ITestMethod method)
        : base(sink, display, options, method)
    {
    }

    public override async Task<RunSummary> RunAsync(IMessageSink diagnosticMessageSink, IMessageBus messageBus, object[] constructorArguments,
        ExceptionAggregator aggregator, CancellationTokenSource cancellationTokenSource)
    {
        for (var attempt = 1; ; attempt++)
        {
            // What an attempt reports is held back; only the last attempt's report is passed on.
            var held = new HeldMessageBus();
            var summary = await base.RunAsync(diagnosticMessageSink, held, constructorArguments, new ExceptionAggregator(aggregator), cancellationTokenSource);
            if (summary.Failed == 0 || attempt == Attempts)
            {
                held.PassOn(messageBus);
                return summary;
            }

            diagnosticMessageSink.OnMessage(new DiagnosticMessage($"{DisplayName}: attempt {attempt} failed; it runs again"));
        }
    }

    private sealed class HeldMessageBus : IMessageBus
    {
        private readonly List<IMessageSinkMessage> _messages = new();

        public bool QueueMessage(IMessageSinkMessage message)
        {
            lock (_messages) _messages.Add(message);
            return true;
        }

        public void PassOn(IMessageBus bus)
        {
            lock (_messages) foreach (var message in _messages) bus.QueueMessage(message);
        }

        public void Dispose()
        {
        }
    }
}
