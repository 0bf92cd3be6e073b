// Stand-in for WMI's shutdown (System.Management) under Mono, where the real library throws
// NotImplementedException. It never shuts anything down: asked for Win32Shutdown, it only
// writes the request and its Flags to standard output, e.g. "Win32Shutdown Flags=1".
// It has just the members Notification.ShutdownIfNecessary calls, under the same names, so
// Notification compiles unchanged here and against the real library on Windows.
using System;
using System.Collections.Generic;

namespace System.Management
{
    public class ConnectionOptions
    {
        public bool EnablePrivileges { get; set; }
    }

    public class ManagementScope
    {
        private ConnectionOptions mOptions = new ConnectionOptions();

        public ConnectionOptions Options
        {
            get { return mOptions; }
        }
    }

    public class InvokeMethodOptions
    {
    }

    /// <summary>
    /// A method's parameters, by name.
    /// </summary>
    public class ManagementBaseObject
    {
        private Dictionary<string, object> mProperties = new Dictionary<string, object>();

        public object this[string propertyName]
        {
            get { return mProperties[propertyName]; }
            set { mProperties[propertyName] = value; }
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        public object InvokeMethod(string methodName, ManagementBaseObject inParameters, InvokeMethodOptions options)
        {
            Console.WriteLine(methodName + " Flags=" + inParameters["Flags"]);
            return null;
        }
    }

    public class ManagementClass : IDisposable
    {
        private ManagementScope mScope = new ManagementScope();

        public ManagementClass(string path)
        {
        }

        public ManagementScope Scope
        {
            get { return mScope; }
        }

        public void Get()
        {
        }

        public ManagementBaseObject GetMethodParameters(string methodName)
        {
            return new ManagementBaseObject();
        }

        // The operating system class has a single instance, as Win32_OperatingSystem does.
        public ManagementObject[] GetInstances()
        {
            return new ManagementObject[] { new ManagementObject() };
        }

        public void Dispose()
        {
        }
    }
}
