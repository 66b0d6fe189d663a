/*
 * Exercises the OPC UA connector end to end against a simulated server that is started fresh for
 * each test on its own endpoint. Each test builds a Platform, optionally with the real-time
 * feature, certificate trust and ignored nodes, then wraps a history or data-access provider in an
 * OpcUaConnector. It acquires one or more time-series sources and checks the samples, their
 * validity and the log lines the Platform captured. The certificate stores live in a temporary
 * folder that Dispose deletes after stopping the server.
 */
namespace FendaVia.Renrivan.Connectors.Opc.Tests
{
    using FendaVia.Renrivan.Connectors.Opc.UA;

    using Microsoft.Extensions.Logging;

    using global::Opc.Ua.Simulation;

    using Xunit;

    public sealed class OpcUaConnectorTests : IDisposable
    {
        /// <summary>
        /// Every source window is fixed at Start to End, a three-minute UTC span, so expected
        /// timestamps can be written as offsets from Start.
        /// </summary>
        private static readonly DateTime Start = new DateTime(2026, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        private static readonly DateTime End = Start.AddMinutes(3);

        /// <summary>
        /// Holds the own, issuers, trusted and rejected certificate stores that CreatePlatform
        /// points at, so certificate files from one test never reach another.
        /// </summary>
        private readonly string folder = Directory.CreateTempSubdirectory("opcua-tests").FullName;
        private readonly SimulatedServer server = SimulatedServer.Load("simulated-server.json");

        public OpcUaConnectorTests()
        {
            // All instances share port 48400, so a fresh Guid path (format N, 32 hex digits) keeps
            // each test's endpoint distinct.
            this.server.EndpointUrl = $"opc.tcp://127.0.0.1:48400/{Guid.NewGuid():N}";
            // xUnit builds a new instance for every test, so each test begins with a running
            // server that it may stop, restart or reconfigure.
            this.server.Start();
        }

        public void Dispose()
        {
            // The server is stopped before its certificate folder is removed; the recursive delete
            // clears every store under it.
            this.server.Stop();
            Directory.Delete(this.folder, true);
        }

        [Fact]
        public void HistoryReturnsEachSeriesWithoutBadValues()
        {
            var platform = this.CreatePlatform();
            var connector = new OpcUaConnector { DataProvider = this.History() };

            // One series is looked up by display name and one by node id; the assertions below
            // read result[0] and result[1] in the order the sources were passed.
            var result = platform.Acquire(connector, Source(new OpcUaConnectorDisplayNameSource(), connector, "Flow"), Source(new OpcUaConnectorNodeIdSource(), connector, "ns=2;s=Plant.Pressure"));

            // Only two Flow samples are expected inside the window; together with the IsValid
            // check below this shows that with default settings bad-status values are left out
            // rather than returned.
            Assert.Equal(new[] { (Start, 12.5), (Start.AddMinutes(1), 12.75) }, result[0].Samples.Select(s => (s.Time, s.Value)));
            Assert.Equal(new[] { 4.2, 4.1 }, result[1].Samples.Select(s => s.Value));
            Assert.All(result.SelectMany(r => r.Samples), s => Assert.True(s.IsValid));
        }

        [Fact]
        public void HistoryIsReadOnFromTheContinuationPoints()
        {
            // Capping the server at one value per history read means the second Flow value (12.75)
            // can only arrive if the provider follows the continuation point.
            this.server.MaxValuesPerHistoryRead = 1;
            var platform = this.CreatePlatform();
            var connector = new OpcUaConnector { DataProvider = this.History() };

            var result = platform.Acquire(connector, Source(new OpcUaConnectorDisplayNameSource(), connector, "Flow"));

            Assert.Equal(new[] { 12.5, 12.75 }, result.Single().Samples.Select(s => s.Value));
        }

        [Fact]
        public void RealTimeReturnsOneCurrentSamplePerSeries()
        {
            // The real-time provider is only usable when the feature flag is on, so every
            // data-access test passes realTimeFeature: true.
            var platform = this.CreatePlatform(realTimeFeature: true);
            var connector = new OpcUaConnector { DataProvider = this.RealTime() };

            var result = platform.Acquire(connector, Source(new OpcUaConnectorDisplayNameSource(), connector, "Flow"), Source(new OpcUaConnectorDisplayNameSource(), connector, "Pressure"));

            // Current values differ from the history values (13.5 against 12.5 and 12.75 for
            // Flow), which shows these come from a live read rather than history.
            Assert.Equal(new[] { 13.5, 4.2 }, result.Select(r => r.Samples.Single().Value));
            Assert.All(result, r => Assert.True(r.Samples.Single().IsValid));
        }

        [Fact]
        public void BadValuesAreDroppedOrKeptInvalidOrMissingByAcquireOnlyGoodStatusData()
        {
            var platform = this.CreatePlatform(realTimeFeature: true);
            var history = new OpcUaConnector { DataProvider = this.History() };
            var realTime = new OpcUaConnector { DataProvider = this.RealTime() };

            // With AcquireOnlyGoodStatusData left at its default, a Level value with bad status
            // yields no series at all, so the result list is empty.
            Assert.Empty(platform.Acquire(realTime, Source(new OpcUaConnectorDisplayNameSource(), realTime, "Level")));
            ((OpcUaHistoryDataProvider)history.DataProvider).AcquireOnlyGoodStatusData = false;
            ((OpcUaDataAccessDataProvider)realTime.DataProvider).AcquireOnlyGoodStatusData = false;

            // Once the flag is off, bad values are returned instead of dropped, so Flow now has
            // three samples and Level has one.
            var flow = platform.Acquire(history, Source(new OpcUaConnectorDisplayNameSource(), history, "Flow")).Single().Samples;
            var pressure = platform.Acquire(history, Source(new OpcUaConnectorDisplayNameSource(), history, "Pressure")).Single().Samples;
            var level = platform.Acquire(realTime, Source(new OpcUaConnectorDisplayNameSource(), realTime, "Level")).Single().Samples.Single();

            // The third Flow sample, at Start plus 2 minutes 1 second with value 13.1, is kept but
            // marked invalid with Unknown quality.
            Assert.Equal(new[] { true, true, false }, flow.Select(s => s.IsValid));
            Assert.Equal((Start.AddMinutes(2).AddSeconds(1), 13.1, DataSampleQuality.Unknown), (flow[2].Time, flow[2].Value, flow[2].Quality));
            // A bad Pressure value may instead come back as a missing sample, so index 1 is
            // checked with IsMissing.
            Assert.True(pressure[1].IsMissing);
            Assert.Equal((0.8, false), (level.Value, level.IsValid));
        }

        [Fact]
        public void AnUnknownTagIsWarnedAboutAndSkippedUntilTheSessionIsClosed()
        {
            var platform = this.CreatePlatform();
            var provider = this.History();
            var connector = new OpcUaConnector { DataProvider = provider };
            var source = Source(new OpcUaConnectorDisplayNameSource(), connector, "Unknown");

            // The second acquire on the same connector adds no warning, which shows the unknown
            // tag is remembered and skipped while the session stays open.
            Assert.Empty(platform.Acquire(connector, source));
            Assert.Empty(platform.Acquire(connector, source));
            Assert.Equal(1, platform.Count(LogLevel.Warning, "Unable to find 'Unknown'"));

            // A new connector that shares the same provider logs the warning again, taking the
            // count from 1 to 2, so the skip list does not carry over to it.
            Assert.Empty(platform.Acquire(new OpcUaConnector { DataProvider = provider }, source));
            Assert.Equal(2, platform.Count(LogLevel.Warning, "Unable to find 'Unknown'"));
        }

        [Theory]
        [InlineData(true, "ns=2;s=Plant.Flow", "ns=2;s=Plant.Missing")]
        [InlineData(false, "Flow", "Missing")]
        public void RealTimeTagsAreNodeIdsOrDisplayNamesByUseNodeIdAsTag(bool useNodeIdAsTag, string knownTag, string unknownTag)
        {
            var platform = this.CreatePlatform(realTimeFeature: true);
            var provider = this.RealTime();
            // Both cases use node-id sources; UseNodeIdAsTag alone decides whether the tag text is
            // resolved as a node id or as a display name.
            provider.UseNodeIdAsTag = useNodeIdAsTag;
            var connector = new OpcUaConnector { DataProvider = provider };

            var result = platform.Acquire(connector, Source(new OpcUaConnectorNodeIdSource(), connector, knownTag), Source(new OpcUaConnectorNodeIdSource(), connector, unknownTag));

            // The unknown tag produces no series, so Single confirms the known tag still returns
            // its one current value.
            Assert.Equal(13.5, result.Single().Samples.Single().Value);
            Assert.Equal(1, platform.Count(LogLevel.Warning, $"Unable To find '{unknownTag}'"));
        }

        [Fact]
        public void BatchesFollowTheWindowsAndTheMaximumNumberOfTimeSeries()
        {
            var platform = this.CreatePlatform(realTimeFeature: true);
            var history = new OpcUaConnector { DataProvider = this.History() };
            var realTime = new OpcUaConnector { DataProvider = this.RealTime() };
            ((OpcUaDataAccessDataProvider)realTime.DataProvider).MaximumNumberOfTimeSeriesInRequest = 1;

            // Flow and Pressure share the Start to End window, while the third source reads Flow
            // over the following hour.
            var windows = platform.Acquire(
                history,
                Source(new OpcUaConnectorDisplayNameSource(), history, "Flow"),
                Source(new OpcUaConnectorDisplayNameSource(), history, "Pressure"),
                Platform.Source(new OpcUaConnectorDisplayNameSource { Tag = "Flow", DataConnector = history }, End, End.AddHours(1)));
            var current = platform.Acquire(realTime, Source(new OpcUaConnectorDisplayNameSource(), realTime, "Flow"), Source(new OpcUaConnectorDisplayNameSource(), realTime, "Pressure"));

            // Sample counts per source: 2 and 2 for the shared window and 1 for the later one,
            // where the single value is 13.4.
            Assert.Equal(new[] { 2, 2, 1 }, windows.Select(r => r.Samples.Count));
            Assert.Equal(13.4, windows[2].Samples.Single().Value);
            // One log line naming both tags shows that sources with the same window go to the
            // server as one batch.
            Assert.Equal(1, platform.Count(LogLevel.Information, "with tags [Flow,Pressure]"));
            Assert.Equal(2, current.Count);
            // Four start messages in total: two history batches (one per window) plus two
            // real-time requests, because MaximumNumberOfTimeSeriesInRequest = 1 splits Flow and
            // Pressure apart.
            Assert.Equal(4, platform.Count(LogLevel.Information, "Start Acquiring data of timeSeries with tags"));
        }

        [Theory]
        [InlineData(OpcUaSecurityMode.None, "operator", "wrong", true)]
        [InlineData(OpcUaSecurityMode.Sign, null, null, false)]
        public void AWrongPasswordOrAnUntrustedServerGivesAnEmptyResult(OpcUaSecurityMode mode, string login, string password, bool autoAccept)
        {
            // In the Sign case autoAccept is false, so the server certificate is not trusted; in
            // the None case the login fails instead.
            var platform = this.CreatePlatform(autoAccept: autoAccept);
            var provider = this.History();
            (provider.SecurityMode, provider.SecurityPolicy, provider.Login, provider.Password) = (mode, OpcUaSecurityPolicy.Basic256Sha256, login, password);
            var connector = new OpcUaConnector { DataProvider = provider };

            Assert.Empty(platform.Acquire(connector, Source(new OpcUaConnectorDisplayNameSource(), connector, "Flow")));
            // Either failure must leave at least one Critical log containing "opc ua session"
            // rather than throwing out of Acquire.
            Assert.NotEqual(0, platform.Count(LogLevel.Critical, "opc ua session"));
        }

        [Fact]
        public void ASessionIsNotReusedForOtherCredentials()
        {
            var platform = this.CreatePlatform();
            var anonymous = new OpcUaConnector { DataProvider = this.History() };
            var provider = this.History();
            (provider.Login, provider.Password) = ("operator", "wrong");
            var wrongPassword = new OpcUaConnector { DataProvider = provider };

            // The failed login comes first, so the later successful anonymous session exists by
            // the time wrongPassword acquires again.
            Assert.Empty(platform.Acquire(wrongPassword, Source(new OpcUaConnectorDisplayNameSource(), wrongPassword, "Flow")));
            Assert.Single(platform.Acquire(anonymous, Source(new OpcUaConnectorDisplayNameSource(), anonymous, "Flow")));

            // Still empty, which shows the open anonymous session is not handed to a connector
            // with different credentials.
            Assert.Empty(platform.Acquire(wrongPassword, Source(new OpcUaConnectorDisplayNameSource(), wrongPassword, "Flow")));
        }

        [Fact]
        public void TheNullSessionIsNotConnectedAndIgnoresCalls()
        {
            var session = OpcUaSession.NullSession;

            Assert.False(session.Connected);
            Assert.False(session.GetNodeIdFromTag("Flow").IsDefined);
            session.Close();
        }

        [Fact]
        public void ASignedSessionWithAUserAndAnAcceptedCertificateReadsHistory()
        {
            var platform = this.CreatePlatform(autoAccept: true);
            var provider = this.History();
            (provider.SecurityMode, provider.SecurityPolicy, provider.Login, provider.Password) = (OpcUaSecurityMode.SignAndEncrypt, OpcUaSecurityPolicy.Basic256Sha256, "operator", "operator-password");
            var connector = new OpcUaConnector { DataProvider = provider };

            // SignAndEncrypt with a valid login and auto-accepted certificates reads the same two
            // Flow samples as the anonymous tests.
            Assert.Equal(2, platform.Acquire(connector, Source(new OpcUaConnectorDisplayNameSource(), connector, "Flow")).Single().Samples.Count);
            // Exactly one file in the own store shows the client created its application
            // certificate under the test folder.
            Assert.Single(Directory.GetFiles(Path.Combine(this.folder, "own")));
        }

        [Theory]
        [InlineData(new[] { "Maintenance" }, 0)]
        [InlineData(new string[0], 1)]
        public void IgnoredNodesAreSkippedWhenBrowsing(string[] ignoredNodes, int expected)
        {
            // With "Maintenance" ignored, browsing does not find Counter and the result is empty;
            // with an empty list Counter resolves and one series comes back.
            var platform = this.CreatePlatform(realTimeFeature: true, ignoredNodes: ignoredNodes);
            var connector = new OpcUaConnector { DataProvider = this.RealTime() };

            Assert.Equal(expected, platform.Acquire(connector, Source(new OpcUaConnectorDisplayNameSource(), connector, "Counter")).Count);
        }

        [Fact]
        public void ANewSessionIsOpenedAfterTheServerRestarts()
        {
            var platform = this.CreatePlatform();
            var connector = new OpcUaConnector { DataProvider = this.History() };
            var source = Source(new OpcUaConnectorDisplayNameSource(), connector, "Flow");
            // The first acquire opens a session that the connector then keeps.
            Assert.Single(platform.Acquire(connector, source));

            this.server.Stop();
            // With the server stopped, acquisition returns an empty result instead of throwing.
            Assert.Empty(platform.Acquire(connector, source));
            this.server.Start();

            // After the restart the connector opens a new session instead of keeping the broken
            // one.
            Assert.Single(platform.Acquire(connector, source));
        }

        /// <summary>
        /// Changes the passed source in place, setting its tag and connector, and wraps it in the
        /// fixed Start to End window.
        /// </summary>
        private static DataConnectorAcquisitionContextTimeSeries Source(OpcUaConnectorSourceBase source, OpcUaConnector connector, string tag)
        {
            source.Tag = tag;
            source.DataConnector = connector;
            return Platform.Source(source, Start, End);
        }

        /// <summary>
        /// Unsecured history provider aimed at this test's server; tests adjust security or
        /// credentials on the returned object.
        /// </summary>
        private OpcUaHistoryDataProvider History() => new OpcUaHistoryDataProvider { EndpointUrl = this.server.EndpointUrl, SecurityMode = OpcUaSecurityMode.None, SecurityPolicy = OpcUaSecurityPolicy.None };

        /// <summary>
        /// Unsecured data-access provider for the same endpoint, used by every real-time test.
        /// </summary>
        private OpcUaDataAccessDataProvider RealTime() => new OpcUaDataAccessDataProvider { EndpointUrl = this.server.EndpointUrl, SecurityMode = OpcUaSecurityMode.None, SecurityPolicy = OpcUaSecurityPolicy.None };

        /// <summary>
        /// Registers the OPC UA connector with certificate stores under this test's folder;
        /// autoAccept decides whether untrusted server certificates are taken.
        /// </summary>
        private Platform CreatePlatform(bool realTimeFeature = false, bool autoAccept = true, string[] ignoredNodes = null)
        {
            return new Platform(realTimeFeature, c => c.RegisterOpcUaConnector(settings =>
            {
                // A null argument falls back to ignoring "Maintenance", while an explicit empty
                // array ignores nothing.
                settings.IgnoredNodes = ignoredNodes ?? ["Maintenance"];
                settings.OpcUaCertificates = new OpcUaCertificatesSettings
                {
                    ApplicationName = "OpcUaConnectorTests",
                    ApplicationCertificatePath = Path.Combine(this.folder, "own"),
                    TrustedIssuerCertificatesPath = Path.Combine(this.folder, "issuers"),
                    TrustedPeerCertificatesPath = Path.Combine(this.folder, "trusted"),
                    RejectedCertificateStorePath = Path.Combine(this.folder, "rejected"),
                    AutoAcceptUntrustedCertificates = autoAccept,
                };
            }));
        }
    }
}
