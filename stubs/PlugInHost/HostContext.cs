// Part of PlugInHost, the stand-in for the host program: the context it hands a stage.
using System;
using Common.Applications.DatabaseResource.Databases;
using Elvizo.IXNEDEX.EnterpriseServer.PlugInSDK.Interfaces;

namespace PlugInHost
{
    /// <summary>Serves a stage the host's log, which writes to the console, and its database resources.</summary>
    public class HostContext : IPlugInContext, IPlugInLog
    {
        private readonly DatabaseResourceStore databases;

        public HostContext(DatabaseResourceStore databases)
        {
            this.databases = databases;
        }

        public object GetInterface(Type type)
        {
            if (type == typeof(IPlugInLog))
                return this;
            if (type == typeof(DatabaseResourceStore))
                return databases;
            return null;
        }

        public void Debug(string message)
        {
            Console.WriteLine("DEBUG " + message);
        }

        public void DebugFormat(string format, params object[] args)
        {
            Debug(string.Format(format, args));
        }

        public void Error(string message)
        {
            Console.WriteLine("ERROR " + message);
        }
    }
}
