using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace NorroRo.Tests
{
    /// <summary>
    /// Starts the example host with the README's start command on a free port, and stops it.
    /// </summary>
    public class Host : IDisposable
    {
        private readonly Process process;
        private readonly string url;

        public Host()
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "example", "start")))
            {
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            }
            // In a process group of its own: Apache ends its whole group when it stops.
            var start = new ProcessStartInfo("setsid", "bash example/start") { WorkingDirectory = root, UseShellExecute = false };
            start.EnvironmentVariables["PORT"] = port.ToString();
            process = Process.Start(start);
            url = "http://127.0.0.1:" + port + "/Default.aspx";
            for (DateTime end = DateTime.Now.AddMinutes(3); ; Thread.Sleep(1000))
            {
                try
                {
                    Get("");
                    return;
                }
                catch (WebException) when (DateTime.Now < end && !process.HasExited)
                {
                }
            }
        }

        public string Get(string query)
        {
            return new WebClient { Encoding = Encoding.UTF8 }.DownloadString(url + query);
        }

        /// <summary>
        /// Posts page back with its hidden fields and the given "name=value" fields of the module.
        /// </summary>
        public string PostBack(string query, string page, params string[] fields)
        {
            var form = new NameValueCollection();
            foreach (Match hidden in Regex.Matches(page, "name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\""))
            {
                form[hidden.Groups[1].Value] = hidden.Groups[2].Value;
            }
            foreach (string field in fields)
            {
                string[] pair = field.Split(new[] { '=' }, 2);
                form[pair[0].StartsWith("__") ? pair[0] : "module$" + pair[0]] = pair[1];
            }
            return Encoding.UTF8.GetString(new WebClient().UploadValues(url + query, form));
        }

        /// <summary>
        /// Saves the module's settings through its Edit control; returns the page after the save.
        /// </summary>
        public string Save(int moduleId, params string[] fields)
        {
            string query = "?ctl=Edit&mid=" + moduleId;
            var save = new List<string>(fields) { "btnsave=Save" };
            return PostBack(query, Get(query), save.ToArray());
        }

        public void Dispose()
        {
            Process.Start("kill", "-TERM " + process.Id).WaitForExit();
            process.WaitForExit();
        }
    }

    [CollectionDefinition("host")]
    public class HostCollection : ICollectionFixture<Host>
    {
    }
}
