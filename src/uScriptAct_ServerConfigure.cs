/*
 * Builds a fresh ConnectionConfig and lets ConnectionConfigurator fill it and choose the player
 * limit. It then applies both to the Network Server and lowers network logging to warnings and
 * above.
 */
using UnityEngine;
using UnityEngine.Networking;

[NodePath("Actions/Network")]
[NodeCopyright("Copyright 2016 by Sample Games Studio")]
[FriendlyName("Server Configure", "Configures connection related properties of the Network Server using properties defined by the Connection Configurator class.")]
[NodeToolTip("Configures connection related properties of the Network Server using properties defined by the Connection Configurator class.")]
public class uScriptAct_ServerConfigure : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In([FriendlyName("Max Player Connections", "The maximum number of connectinos for players as defined by the Connection Configurator.")]
                   out int maxPlayerConnections)
    {
        ConnectionConfig configuration = new ConnectionConfig();
        maxPlayerConnections = 0;
        ConnectionConfigurator.ConfigureConnection(configuration, out maxPlayerConnections);
        // The same count the configurator chose is both applied to the server and passed out to
        // the graph.
        NetworkServer.Configure(configuration, maxPlayerConnections);

        // Only log warnings and more severe messages from the network.
        LogFilter.currentLogLevel = (int)LogFilter.FilterLevel.Warn;
    }
}
