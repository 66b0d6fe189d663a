/*
 * Declares how a client for the acquisition service is obtained from an address, a port and open,
 * receive and send timeouts.
 */
using System;
using Lordetro.Renrivan.DataConnectors.RenrivanAcquisitionService;

namespace FendaVia.Renrivan.Connectors.Opc.HDA.Renrivan
{
    public interface IAcquisitionServiceProvider
    {
        IAcquisitionService CreateAndOpenChannel(string address, int port, TimeSpan openTimeout, TimeSpan receiveTimeout, TimeSpan sendTimeout);
    }
}
