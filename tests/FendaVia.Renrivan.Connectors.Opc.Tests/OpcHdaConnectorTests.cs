/*
 * Tests for acquiring OPC HDA history through the platform. Each test builds an OpcHdaConnector
 * whose data provider targets a loopback port, runs Platform.Acquire over sources for the Start to
 * End window, and asserts on the returned series. The shared AcquisitionServiceStandIn is started
 * in the constructor and disposed in Dispose, and its log is written to serviceLog so that tests
 * can assert on what the service saw. xUnit creates a new instance for each test, so every test
 * gets its own service and its own log.
 */
namespace FendaVia.Renrivan.Connectors.Opc.Tests
{
    using System.Net;
    using System.Net.Sockets;

    using AcquisitionService;

    using FendaVia.Renrivan.Connectors.Opc.HDA;
    using FendaVia.Renrivan.Connectors.Opc.HDA.Renrivan;

    using Xunit;

    public sealed class OpcHdaConnectorTests : IDisposable
    {
        private static readonly DateTime Start = new DateTime(2026, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        /// <summary>
        /// The window is 2.5 minutes long, 00:00:00 to 00:02:30, so the expected samples at 0, 1
        /// and 2 minutes 1 second all fall inside it.
        /// </summary>
        private static readonly DateTime End = Start.AddMinutes(2.5);

        private readonly StringWriter serviceLog = new StringWriter();
        private readonly AcquisitionServiceStandIn service;
        private readonly Platform platform = new Platform(register: c => c.RegisterOpcHdaConnector());

        public OpcHdaConnectorTests()
        {
            // Port 0 lets the operating system choose a free port, so tests read the bound port
            // from service.Port.
            this.service = new AcquisitionServiceStandIn(IPAddress.Loopback, 0, "history.csv", this.serviceLog);
            this.service.Start();
        }

        public void Dispose() => this.service.Dispose();

        [Fact]
        public void AcquireReturnsOneSeriesPerSourceWithBadQualityInvalid()
        {
            var connector = this.CreateConnector(treatBadQualityTagsAsInvalid: true, this.service.Port);

            // There are two sources, one per tag, and the result must hold exactly one series for
            // each of them.
            var result = this.platform.Acquire(connector, Platform.Source(Tag(connector, "Plant.Flow"), Start, End), Platform.Source(Tag(connector, "plant.PRESSURE"), Start, End));

            Assert.Equal(2, result.Count);
            // The flow series is found by casting each result's source back to
            // OpcHdaConnectorSource and matching its Tag.
            var flow = result.Single(r => ((OpcHdaConnectorSource)r.TimeSeries.Source).Tag == "Plant.Flow");
            Assert.Equal(new[] { Start, Start.AddMinutes(1), Start.AddMinutes(2).AddSeconds(1) }, flow.Samples.Select(s => DateTime.SpecifyKind(s.Time, DateTimeKind.Utc)));
            Assert.Equal(new[] { 12.5, 12.75, 13.1 }, flow.Samples.Select(s => s.Value));
            // With the flag on, the third flow sample (13.1 at 00:02:01) comes back invalid;
            // WithTheFlagOffEverySampleIsValid checks the same tag with the flag off.
            Assert.Equal(new[] { true, true, false }, flow.Samples.Select(s => s.IsValid));
            var pressure = result.Single(r => r != flow);
            Assert.Equal(new[] { true, false, true }, pressure.Samples.Select(s => s.IsValid));
            Assert.Contains("Channel closed", this.serviceLog.ToString());
        }

        [Fact]
        public void WithTheFlagOffEverySampleIsValid()
        {
            var connector = this.CreateConnector(treatBadQualityTagsAsInvalid: false, this.service.Port);

            var result = this.platform.Acquire(connector, Platform.Source(Tag(connector, "Plant.Flow"), Start, End));

            Assert.All(result.Single().Samples, s => Assert.True(s.IsValid));
        }

        [Fact]
        public void WithNoServiceListeningAcquireReturnsEmpty()
        {
            // The service is disposed before acquiring, so its port is read but nothing listens on
            // it; Acquire must return an empty list rather than throw.
            this.service.Dispose();
            var connector = this.CreateConnector(treatBadQualityTagsAsInvalid: true, this.service.Port);

            Assert.Empty(this.platform.Acquire(connector, Platform.Source(Tag(connector, "Plant.Flow"), Start, End)));
        }

        [Fact]
        public void AServiceFaultIsRetriedMaxAttemptTimesThenGivesEmpty()
        {
            // A second service, reading another file, serves this test; the using statement
            // disposes it when the test ends.
            using var broken = new AcquisitionServiceStandIn(IPAddress.Loopback, 0, "missing.csv", this.serviceLog);
            broken.Start();
            var connector = this.CreateConnector(treatBadQualityTagsAsInvalid: true, broken.Port);
            ((OpcHdaRenrivanServiceDataProvider)connector.DataProvider).MaxAttempt = 2;

            Assert.Empty(this.platform.Acquire(connector, Platform.Source(Tag(connector, "Plant.Flow"), Start, End)));
            // Splitting on the call marker gives one more part than there are calls, hence Length
            // - 1. With MaxAttempt = 2, three FetchData calls mean the first try plus two retries.
            Assert.Equal(3, this.serviceLog.ToString().Split("IAcquisitionService/FetchData\n").Length - 1);
        }

        [Fact]
        public void AFailedOpenIsRetriedMaxAttemptTimes()
        {
            var refusing = new TcpListener(IPAddress.Loopback, 0);
            refusing.Start();
            var opens = 0;
            // Each accepted client is disposed at once and counted. Interlocked is used because
            // the loop runs on a pool thread while the test thread reads opens. The loop has no
            // exit; once refusing.Stop is called, the pending accept fails and the discarded task
            // ends.
            _ = Task.Run(async () =>
            {
                while (true)
                {
                    using var client = await refusing.AcceptTcpClientAsync();
                    Interlocked.Increment(ref opens);
                }
            });
            var connector = this.CreateConnector(treatBadQualityTagsAsInvalid: true, ((IPEndPoint)refusing.LocalEndpoint).Port);
            ((OpcHdaRenrivanServiceDataProvider)connector.DataProvider).MaxAttempt = 2;

            Assert.Empty(this.platform.Acquire(connector, Platform.Source(Tag(connector, "Plant.Flow"), Start, End)));
            refusing.Stop();
            // Three accepted connections mean one first open plus two retries for MaxAttempt = 2.
            Assert.Equal(3, opens);
        }

        private static OpcHdaConnectorSource Tag(OpcHdaConnector connector, string tag) => new OpcHdaConnectorSource { Tag = tag, DataConnector = connector };

        /// <summary>
        /// Both the connector and its provider are built anew on each call, so setting MaxAttempt
        /// in one test does not reach any other connector.
        /// </summary>
        private OpcHdaConnector CreateConnector(bool treatBadQualityTagsAsInvalid, int port) => new OpcHdaConnector
        {
            TreatBadQualityTagsAsInvalid = treatBadQualityTagsAsInvalid,
            DataProvider = new OpcHdaRenrivanServiceDataProvider { ServiceAddress = IPAddress.Loopback.ToString(), ServicePort = port },
        };
    }
}
