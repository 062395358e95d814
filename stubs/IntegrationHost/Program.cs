// Stand-in for TORMETO.IntegrationHost.exe, the integration host process. IntegrationFactory.StartupHost
// starts it from the application's Bin folder with "<callerPid> <AppId>". It registers the IPC channel
// "TORMETO.Integration_<callerPid>_<AppId>", publishes the API's RemoteIntegrationFactory as "Factory",
// shows it is running (named mutex; lock file where named mutexes are process-local) and exits when
// the factory is shut down or the caller process ends.
using System;
using System.Collections;
using System.Diagnostics;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using System.Threading;

using TORMETO.ApplicationIntegration.Remoting;

namespace TORMETO.IntegrationHost
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            int callerPid;
            if (args.Length != 2 || !int.TryParse(args[0], out callerPid) || string.IsNullOrEmpty(args[1]))
            {
                Console.Error.WriteLine("usage: TORMETO.IntegrationHost.exe <callerPid> <AppId>");
                return 2;
            }

            var appId = args[1];
            var name = string.Format("TORMETO.Integration_{0}_{1}", callerPid, appId);

            // The factory is published before the host shows it is running, so that a caller that
            // sees it running can always reach it (and shut it down).
            var properties = new Hashtable { { "portName", name }, { "name", name } };
            var serverProvider = new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full };
            var channel = new IpcChannel(properties, new BinaryClientFormatterSinkProvider(), serverProvider);
            ChannelServices.RegisterChannel(channel, false);

            var factory = new RemoteIntegrationFactory(appId, callerPid);
            RemotingServices.Marshal(factory, "Factory");

            bool createdNew;
            using (var mutex = new Mutex(true, name, out createdNew))
            using (var presence = HostPresence.Acquire(name))
            {
                // Another host already serves this caller and application.
                if (!createdNew || presence == null)
                {
                    return 1;
                }

                while (!factory.ShutDownRequested.WaitOne(500) && IsRunning(callerPid))
                {
                }

                RemotingServices.Disconnect(factory);
                ChannelServices.UnregisterChannel(channel);
            }
            return 0;
        }

        private static bool IsRunning(int processId)
        {
            try
            {
                using (Process.GetProcessById(processId))
                {
                    return true;
                }
            }
            catch (ArgumentException)
            {
                return false;
            }
        }
    }
}
