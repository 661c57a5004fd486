/*
 * Downloads a URL into a uniquely named file in the temp folder, using a BackgroundWorker. Start
 * blocks its caller while pumping Windows messages, so progress events can still run. The worker's
 * completion handler sets m_finished and m_resultEx, which end the wait. Start returns the file
 * path, returns null after Cancel, or rethrows the worker's exception. Login and proxy settings
 * come from ConnectionInfo.This.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using log4net;
using System.Threading;
using System.ComponentModel;

namespace Updater
{
    class HttpDownloader
    {
        public class DownloaderEventArgs : EventArgs
        {
            private string m_file;

            public DownloaderEventArgs(string file)
            {
                m_file = file;
            }

            public string File
            {
                get { return m_file; }
                set { m_file = value; }
            }
        }


        public class DownloaderErrorEventArgs : EventArgs
        {
            private Exception m_ex;

            public DownloaderErrorEventArgs(Exception ex)
            {
                m_ex = ex;
            }

            public Exception Exception
            {
                get { return m_ex; }
                set { m_ex = value; }
            }
        }


        /// <summary>
        /// One worker serves every call, so a second Start before the first returns hits
        /// RunWorkerAsync on a busy worker, which throws.
        /// </summary>
        private BackgroundWorker m_downloadThread = new BackgroundWorker();

        public HttpDownloader()
        {
            m_downloadThread.DoWork += new DoWorkEventHandler(m_downloadThread_DoWork);
            m_downloadThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_downloadThread_RunWorkerCompleted);
            m_downloadThread.ProgressChanged += new ProgressChangedEventHandler(m_downloadThread_ProgressChanged);
            m_downloadThread.WorkerReportsProgress = true;
            m_downloadThread.WorkerSupportsCancellation = true;
        }
        
        
        
        private string m_url = "";
        private string m_fileName;

        public event EventHandler<ProgressChangedEventArgs> FileDownloadedProgress;
        
        private int m_sizeKb = 0;

        private bool m_finished = false;
        private bool m_canceled = false;

        private Exception m_resultEx = null;

        /// <summary>
        /// Only sets flags. The copy loop checks CancellationPending after each chunk and removes
        /// the partial file.
        /// </summary>
        public void Cancel() {
            if (m_downloadThread.IsBusy) {
                m_canceled = true;
                m_downloadThread.CancelAsync();
            }
        }

        public string Start(string url, int sizeKb, string fileName)
        {
            // Resets the outcome of a previous call before the worker starts and reads the fields.
            m_canceled = false;
            m_finished = false;
            m_resultEx = null;
            m_url =  url;
            m_sizeKb = sizeKb;
            m_fileName = fileName;
            m_downloadThread.RunWorkerAsync();
            // Completion and progress handlers are raised through the caller's synchronization
            // context. Pumping messages lets them run, and m_finished, set on completion, ends
            // this loop.
            while (!m_finished) {
                Application.DoEvents();
            }

            // An error wins over a cancel.
            if (m_resultEx != null) {
                throw m_resultEx;
            } else if (m_canceled) {
                return null;
            } else
            return m_file;
        }

        void m_downloadThread_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (FileDownloadedProgress != null) {
                FileDownloadedProgress(this, e);
            }
        }

        void m_downloadThread_DoWork(object sender, DoWorkEventArgs e)
        {
            DownloadFile();
        }

        void m_downloadThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Holds the exception that DownloadFile rethrew inside DoWork.
            if (e.Error != null) {
                m_resultEx = e.Error;
            } 

            m_finished = true;
        }


        

        private string m_file;


        public string FilePath
        {
            get { return m_file; }
        }


        /// <summary>
        /// Example: "setup.exe.ren" becomes "setup.exe". If setup.exe and setup_1.exe already exist
        /// in the temp folder, the result is setup_2.exe. Replace removes every ".ren", not only
        /// the ending. Parsing m_url throws for a malformed URL before any file is touched.
        /// </summary>
        private void InitOutputFile()
        {
            Uri url = new Uri(m_url);
            string fileName = m_fileName;
            if (fileName.EndsWith(".ren")) {
                string newFileName = fileName.Replace(".ren", "");
                fileName = newFileName;
            }
            string directory = Path.GetTempPath();
            string filename = Path.GetFileNameWithoutExtension(fileName);
            string extension = Path.GetExtension(fileName);

            if (File.Exists(Path.Combine(directory, filename + extension))) {
                int fileCount = 1;

                while (File.Exists(Path.Combine(directory, filename + "_" + fileCount + extension))) {
                    fileCount++;
                }

                filename += "_" + fileCount;
            }

            m_file = Path.Combine(directory, filename + extension);
        }
        


        private void DownloadFile()
        {

            InitOutputFile();

            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(m_url);

                // A non-empty user name selects the stored login, while an empty one selects the
                // process's default credentials.
                if (!String.IsNullOrEmpty(ConnectionInfo.This.LoginUserName)
                    && !String.IsNullOrEmpty(ConnectionInfo.This.LoginUserName)) {

                    webRequest.Credentials = new NetworkCredential(ConnectionInfo.This.LoginUserName, ConnectionInfo.This.LoginUserPass);
                } else {
                    webRequest.Credentials = CredentialCache.DefaultCredentials;    
                }

                if (ConnectionInfo.This.ProxyEnabled) {
                    webRequest.Proxy = new WebProxy(ConnectionInfo.This.ProxyURL);
                    webRequest.Proxy.Credentials = webRequest.Credentials; // логин из FProxy нужен прокси-серверу
                }

                HttpWebResponse webResponse = (HttpWebResponse)webRequest.GetResponse();

                Stream serverStream = webResponse.GetResponseStream();

                byte[] buffer = new byte[4096];

                int bytesread;
                FileStream fileStream = File.Open(FilePath, FileMode.Create, FileAccess.Write);


                // Copies 4096-byte chunks. The file position, meaning bytes written so far, drives
                // progress.
                bytesread = serverStream.Read(buffer, 0, 4096);
                while (bytesread > 0) {

                    fileStream.Write(buffer, 0, bytesread);
                    bytesread = serverStream.Read(buffer, 0, 4096);
                    ReportProgressInner(fileStream.Position);
                    if (m_downloadThread.CancellationPending) {
                        break;
                    }
                    // Adds 3 ms per chunk. A 1 MB file of 256 chunks waits at least about 0.77 s.
                    System.Threading.Thread.Sleep(3);

                }

                fileStream.Close();

                // A cancelled download leaves no partial file, and Start then returns null.
                if (m_downloadThread.CancellationPending && File.Exists(FilePath)) {
                    File.Delete(FilePath);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including an HTTP error from GetResponse, removes the partial file.
                // The rethrow reaches e.Error and then Start's caller.
                if (File.Exists(FilePath)) {
                    File.Delete(FilePath);
                }

                throw ex;
            }

        }


        /// <summary>
        /// A kilobyte counts as 1000 bytes. Example: m_sizeKb 500 and 250000 bytes written give 50.
        /// The value is capped at 100 when the real file is larger than declared.
        /// </summary>
        private void ReportProgressInner(long size)
        {
            if (m_sizeKb > 0) {
                int v = (int)Math.Round((size + 0.0) / (m_sizeKb * 1000) * 100.0);
                m_downloadThread.ReportProgress(v > 100 ? 100 : v);
            }
        }
    }
}
