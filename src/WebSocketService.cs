/*
 * Runs a SuperSocket bootstrap as a Windows service; on stop or system shutdown, each of its app
 * servers is stopped before the bootstrap itself.
 */
using System;
using System.Collections.Generic;
using System.ServiceProcess;
using SuperSocket.SocketBase;
using SuperSocket.SocketEngine;

public class WebSocketService : ServiceBase
{
    private IBootstrap m_Bootstrap;

    public WebSocketService()
    {
        // Created once here, so stop and shutdown act on the same instance.
        m_Bootstrap = BootstrapFactory.CreateBootstrap();
    }

    protected override void OnStart(string[] args)
    {
       
    }

    protected override void OnStop()
    {
        foreach (var server in m_Bootstrap.AppServers)
        {
            server.Stop();
        }

        //Stop the SuperSocket engine
        m_Bootstrap.Stop();
    }

    protected override void OnShutdown()
    {
        // Same order as OnStop: servers first, then the engine.
        foreach (var server in m_Bootstrap.AppServers)
        {
            server.Stop();
        }

        //Stop the SuperSocket engine
        m_Bootstrap.Stop();
    }

    private static List<String> tasks = new List<string>();
}
