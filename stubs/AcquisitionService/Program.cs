// Stand-in for the Renrivan acquisition service: dotnet run --project stubs/AcquisitionService -- ADDRESS PORT CSV
using System.Net;

using AcquisitionService;

if (args.Length != 3)
{
    Console.Error.WriteLine("usage: AcquisitionService ADDRESS PORT HISTORY.csv");
    return 2;
}

using var server = new AcquisitionServiceStandIn(IPAddress.Parse(args[0]), int.Parse(args[1]), args[2], Console.Out);
server.Start();
Console.WriteLine($"Acquisition service stand-in listening on net.tcp://{args[0]}:{server.Port}/");
await Task.Delay(Timeout.Infinite);
return 0;
