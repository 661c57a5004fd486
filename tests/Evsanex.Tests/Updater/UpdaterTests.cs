/*
 * Runs the updater's configuration loader, downloader and unzipper against an in-process HTTP
 * server on a loopback port picked when the test instance is built. The server answers from a
 * path-to-bytes table that each test fills before it makes requests. Load puts an update
 * description into that table and loads it through a URL with a query string. Dispose closes the
 * listener and removes the program folder and any downloaded file the test left behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Updater;
using Xunit;

namespace Evsanex.Tests.Updater
{
    /// <summary> Updater.exe against an update server on 127.0.0.1: description, download, unzip into the program folder. </summary>
    public class UpdaterTests : IDisposable
    {
        readonly HttpListener m_server = new HttpListener();
        /// <summary>
        /// Response bodies keyed by URL path; a path not in the table gets 404.
        /// </summary>
        readonly Dictionary<string, byte[]> m_files = new Dictionary<string, byte[]>();
        /// <summary>
        /// The port is chosen once per test instance, before the constructor starts the listener on
        /// it.
        /// </summary>
        readonly string m_url = "http://127.0.0.1:" + FreePort() + "/";
        readonly string m_folder = Path.Combine(Path.GetTempPath(), "evsanex-updater-" + Guid.NewGuid());
        /// <summary>
        /// Path returned by the downloader; it stays null in tests that download nothing.
        /// </summary>
        string m_download;

        public UpdaterTests()
        {
            m_server.Prefixes.Add(m_url);
            m_server.Start();
            // Only one request is awaited here; Serve arms the next one.
            m_server.BeginGetContext(Serve, null);
        }

        /// <summary>
        /// Binding to port 0 lets the system pick an unused port, which is read back and then
        /// released.
        /// </summary>
        static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        void Serve(IAsyncResult ar)
        {
            // Closing the listener in Dispose completes the pending request callback; this return
            // keeps EndGetContext from being called on a closed listener.
            if (!m_server.IsListening) return;
            var ctx = m_server.EndGetContext(ar);
            // Re-armed before answering, so a request that arrives in the meantime is still
            // accepted.
            m_server.BeginGetContext(Serve, null);
            byte[] data;
            if (m_files.TryGetValue(ctx.Request.Url.AbsolutePath, out data)) ctx.Response.OutputStream.Write(data, 0, data.Length);
            else ctx.Response.StatusCode = 404;
            ctx.Response.Close();
        }

        public void Dispose()
        {
            m_server.Close();
            if (Directory.Exists(m_folder)) Directory.Delete(m_folder, true);
            if (m_download != null) File.Delete(m_download);
        }

        AutoUpdateConfig Load(string updates)
        {
            m_files["/update.xml"] = Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?><Updates>" + updates + "</Updates>");
            var config = new AutoUpdateConfig();
            // FMain adds the program's version, code, language and licence owner to the query
            config.LoadConfig(m_url + "update.xml?version=1.0.0.0&code=ed&lang=cs&p=Jan Novák");
            return config;
        }

        [Fact]
        public void NewerVersionIsDownloadedAndUnzippedIntoTheProgramFolder()
        {
            var zip = new MemoryStream();
            // leaveOpen is true and the bytes are taken only after the archive is disposed,
            // because disposal writes the zip's directory and completes the file.
            using (var archive = new ZipArchive(zip, ZipArchiveMode.Create, true))
            using (var w = new StreamWriter(archive.CreateEntry("docs/readme.txt").Open())) w.Write("version 2");
            m_files["/files/update.zip"] = zip.ToArray();

            var config = Load("<Task name=\"Evsanex 2\" url=\"" + m_url + "files/update.zip\" file-name=\"update.zip\" target-version=\"2.0\" post-action=\"\" size=\"1\" />");
            Assert.True(config.TargetVersion > new Version(1, 0, 0, 0));
            Assert.Equal("Evsanex 2", config.Description);

            // An older copy of the same file is written first, so the assertion shows that
            // unzipping replaces existing files.
            Directory.CreateDirectory(Path.Combine(m_folder, "docs"));
            File.WriteAllText(Path.Combine(m_folder, "docs", "readme.txt"), "version 1");

            // The returned path is kept so Dispose can delete the download.
            m_download = new HttpDownloader().Start(config.FileURL, config.FileSizeKb, config.FileName);
            Unzipper.Unzip(m_download, m_folder);

            Assert.Equal("version 2", File.ReadAllText(Path.Combine(m_folder, "docs", "readme.txt")));
        }

        [Fact]
        public void MessageNodeGivesTheMessage()
        {
            var config = Load("<Message>Servis aktualizací se stěhuje.</Message>");
            Assert.Equal("Servis aktualizací se stěhuje.", config.Message);
            // A reply with only a message carries no target version.
            Assert.Null(config.TargetVersion);
        }

        [Fact]
        public void UnreachableServerGivesTheErrorPath()
        {
            var config = new AutoUpdateConfig();
            // A port that was just freed has nothing listening on it, so loading fails with a
            // connection error.
            Assert.Throws<WebException>(() => config.LoadConfig("http://127.0.0.1:" + FreePort() + "/update.xml"));
        }
    }
}
