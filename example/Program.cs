// The start: does the platform's part for the OPC connectors (registration, acquisition contexts, Acquire)
// against the stand-ins in stubs/, and prints one line per acquired sample.
using System.Globalization;

using FendaVia.Renrivan.Connectors;
using FendaVia.Renrivan.Connectors.Opc;
using FendaVia.Renrivan.Connectors.Opc.HDA;
using FendaVia.Renrivan.Connectors.Opc.HDA.Renrivan;
using FendaVia.Renrivan.Connectors.Opc.UA;
using FendaVia.Renrivan.Runtime;
using FendaVia.Renrivan.TimeSeries;

using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

using Opc.Ua.Simulation;

// A relative path given as the first argument, or the default example/settings.json, is resolved
// against the working directory; the full path is kept so the server's data file can be found in
// the same folder.
var settingsPath = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine("example", "settings.json"));
var settings = new ConfigurationBuilder().AddJsonFile(settingsPath).Build();
// Returns the values of a section's children in the order the settings give them; a missing
// section gives an empty array, so a tag list left out of the settings just means no sources for
// that connector.
string[] List(string key) => settings.GetSection(key).GetChildren().Select(c => c.Value).ToArray();
// Parses with the invariant culture, and a time that carries an offset is converted to UTC; a
// missing key hands null to DateTime.Parse, which throws.
DateTime Time(string key) => DateTime.Parse(settings[key], CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);

// The device: the simulated OPC UA server, from its data file.
var server = SimulatedServer.Load(Path.Combine(Path.GetDirectoryName(settingsPath), settings["OpcUa:ServerDataFile"]));
// The connectors below read the endpoint back from server.EndpointUrl, so they connect to the
// address set here.
server.EndpointUrl = settings["OpcUa:EndpointUrl"];
server.Start();

// Registration, as the platform does it when it loads the plug-in.
var certificates = Path.Combine(Path.GetTempPath(), settings["OpcUa:CertificatesFolder"]);
var runtime = new RuntimeInitializationContext(settings);
// Only warnings and above reach the console, so the sample lines printed by Print are not mixed
// with lower-level log output.
runtime.Services.AddLogging(builder => builder.AddSimpleConsole().SetMinimumLevel(LogLevel.Warning));
runtime.RegisterOpcHdaConnector();
runtime.RegisterOpcUaConnector(options =>
{
    options.IgnoredNodes = List("OpcUa:IgnoredNodes");
    // The four certificate stores are subfolders of one folder under the temporary directory;
    // bool.Parse throws unless the setting reads true or false, in any case.
    options.OpcUaCertificates = new OpcUaCertificatesSettings
    {
        ApplicationName = "RenrivanOpcExample",
        ApplicationCertificatePath = Path.Combine(certificates, "own"),
        TrustedIssuerCertificatesPath = Path.Combine(certificates, "issuers"),
        TrustedPeerCertificatesPath = Path.Combine(certificates, "trusted"),
        RejectedCertificateStorePath = Path.Combine(certificates, "rejected"),
        AutoAcceptUntrustedCertificates = bool.Parse(settings["OpcUa:AutoAcceptUntrustedCertificates"]),
    };
});
// The application is created after both registrations and serves as the application of every
// acquisition context built in Print.
var application = runtime.CreateApplication();
// Every source of every connector gets this same window.
var (start, end) = (Time("Window:Start"), Time("Window:End"));
// Enum.Parse is case-sensitive here and throws on a name that is not a member.
var securityMode = Enum.Parse<OpcUaSecurityMode>(settings["OpcUa:SecurityMode"]);
var securityPolicy = Enum.Parse<OpcUaSecurityPolicy>(settings["OpcUa:SecurityPolicy"]);

var hda = new OpcHdaConnector
{
    TreatBadQualityTagsAsInvalid = true,
    DataProvider = new OpcHdaRenrivanServiceDataProvider { ServiceAddress = settings["AcquisitionService:Address"], ServicePort = int.Parse(settings["AcquisitionService:Port"], CultureInfo.InvariantCulture) },
};
// One HDA source per tag, each pointing back to the connector that acquires it.
Print(hda, hda.DataProvider, List("Tags:Hda").Select(tag => new OpcHdaConnectorSource { Tag = tag, DataConnector = hda }));

var history = new OpcUaConnector
{
    DataProvider = new OpcUaHistoryDataProvider { EndpointUrl = server.EndpointUrl, SecurityMode = securityMode, SecurityPolicy = securityPolicy, Login = settings["OpcUa:Login"], Password = settings["OpcUa:Password"] },
};
// The type argument widens both sequences to their common base type, since the display-name and
// node-id sources are different types; both kinds are then acquired in one call.
Print(history, history.DataProvider, List("Tags:OpcUaDisplayName").Select(tag => new OpcUaConnectorDisplayNameSource { Tag = tag, DataConnector = history })
    .Concat<OpcConnectorSourceBase>(List("Tags:OpcUaNodeId").Select(tag => new OpcUaConnectorNodeIdSource { Tag = tag, DataConnector = history })));

// The real-time provider exists only where its feature registered it.
if (runtime.ObjectTypes.Contains(typeof(OpcUaDataAccessDataProvider)))
{
    var realTime = new OpcUaConnector
    {
        DataProvider = new OpcUaDataAccessDataProvider { EndpointUrl = server.EndpointUrl, SecurityMode = securityMode, SecurityPolicy = securityPolicy, Login = settings["OpcUa:Login"], Password = settings["OpcUa:Password"] },
    };
    Print(realTime, realTime.DataProvider, List("Tags:RealTime").Select(tag => new OpcUaConnectorDisplayNameSource { Tag = tag, DataConnector = realTime }));
}

// Print has already enumerated every acquisition by this point, so the server can stop.
server.Stop();

void Print(DataConnector connector, object provider, IEnumerable<OpcConnectorSourceBase> sources)
{
    // The sources are materialized once into a list of double series that all cover the start to
    // end window.
    var context = new DataConnectorAcquisitionContext(application, sources.Select(s => new DataConnectorAcquisitionContextTimeSeries(new TimeSeriesBase<double> { Source = s }, start, end)).ToList());
    // The foreach casts each result explicitly, so a result of another type throws
    // InvalidCastException.
    foreach (DataConnectorAcquiredDataSamples<double> series in connector.Acquire(context))
    {
        foreach (var sample in series.Samples)
        {
            var tag = ((OpcConnectorSourceBase)series.TimeSeries.Source).Tag;
            // The time format drops fractional seconds, so two samples within the same second
            // print with the same time; the value uses the invariant culture, giving 12.5 rather
            // than 12,5.
            Console.WriteLine($"{provider.GetType().Name} {tag} {sample.Time:yyyy-MM-dd HH:mm:ss} {sample.Value.ToString(CultureInfo.InvariantCulture)} {(sample.IsValid ? "valid" : "invalid")}");
        }
    }
}
