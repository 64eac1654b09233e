// Stand-in for the client library's environment settings, written from this program's calls: the
// list of servers to choose from and what the stand-in server in Store.cs asks at logon. It is not
// the real library.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Agilent.OpenLab.SharedServices;

namespace Agilent.OpenLab.UI.Environment
{
    public class ServerAddress
    {
        public string Id { get; internal set; }
        public string Name { get; internal set; }
        public string Address { get; internal set; }
    }

    /// <summary>
    /// The servers listed in the file that the environment variable SHAREDSERVICES_SERVERS names:
    /// &lt;Servers ConnectionId="..."&gt;&lt;Server Id="..." Name="..." Address="..."/&gt;&lt;/Servers&gt;
    /// </summary>
    public class ServersSettings
    {
        internal const string PathVariable = "SHAREDSERVICES_SERVERS";

        private ServersSettings()
        {
            AvailableServers = new List<ServerAddress>();
        }

        public List<ServerAddress> AvailableServers { get; private set; }
        public string ConnectionId { get; private set; }

        public static ServersSettings Read()
        {
            string path = System.Environment.GetEnvironmentVariable(PathVariable);
            if (path == null)
                throw new InvalidOperationException("No servers are registered: " + PathVariable + " is not set.");

            XElement root = XDocument.Load(path).Root;
            ServersSettings settings = new ServersSettings { ConnectionId = (string)root.Attribute("ConnectionId") };
            settings.AvailableServers.AddRange(root.Elements("Server").Select(e => new ServerAddress
            {
                Id = (string)e.Attribute("Id"),
                Name = (string)e.Attribute("Name"),
                Address = (string)e.Attribute("Address")
            }));
            return settings;
        }

        /// <summary>
        /// One unnamed server on this machine.
        /// </summary>
        public static ServersSettings Default()
        {
            ServersSettings settings = new ServersSettings { ConnectionId = "local" };
            settings.AvailableServers.Add(new ServerAddress { Id = "local", Address = "net.pipe://localhost/Agilent/OpenLAB/" });
            return settings;
        }
    }

    public static class Authentication
    {
        public static bool IsLoginRequired(Uri connection)
        {
            return new Store(connection.ToString(), null).loginRequired;
        }

        public static bool IsDomainRequired(Uri connection)
        {
            return new Store(connection.ToString(), null).domains.Count > 0;
        }

        public static string[] GetAvailableDomains(Uri connection)
        {
            return new Store(connection.ToString(), null).domains.ToArray();
        }
    }
}
