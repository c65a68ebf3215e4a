// Stand-in for edtFTPnet's FTPConnection (not served by NuGet): only the members WelveRel calls, each handed on to FluentFTP.
using System;
using System.Net;
using System.Text;
using FluentFTP;
using FluentFTP.Exceptions;

namespace EnterpriseDT.Net.Ftp
{
    public class FTPConnection : IDisposable
    {
        private readonly FtpClient client = new FtpClient();

        // FluentFTP has no counterparts for these two; they are kept as set.
        public bool StrictReturnCodes { get; set; }
        public int TransferNotifyInterval { get; set; }

        /// <summary>Milliseconds, for connecting and for reading on the command and data connections.</summary>
        public int Timeout
        {
            get { return client.Config.ConnectTimeout; }
            set
            {
                client.Config.ConnectTimeout = client.Config.ReadTimeout = value;
                client.Config.DataConnectionConnectTimeout = client.Config.DataConnectionReadTimeout = value;
            }
        }

        public int TransferBufferSize
        {
            get { return client.Config.TransferChunkSize; }
            set { client.Config.TransferChunkSize = value; }
        }

        public Encoding CommandEncoding
        {
            get { return client.Encoding; }
            set { client.Encoding = value; }
        }

        public string ServerAddress
        {
            get { return client.Host; }
            set { client.Host = value; }
        }

        public int ServerPort
        {
            get { return client.Port; }
            set { client.Port = value; }
        }

        public string UserName { get; set; }
        public string Password { get; set; }

        public bool IsConnected
        {
            get { return client.IsConnected; }
        }

        public void Connect()
        {
            client.Credentials = new NetworkCredential(UserName, Password);
            client.Connect();
        }

        public bool Exists(string remoteFile)
        {
            return client.FileExists(remoteFile);
        }

        public bool DirectoryExists(string remoteDirectory)
        {
            return client.DirectoryExists(remoteDirectory);
        }

        /// <summary>
        /// Also creates missing parent folders, unlike edtFTPnet's single MKD.
        /// </summary>
        public void CreateDirectory(string remoteDirectory)
        {
            client.CreateDirectory(remoteDirectory);
        }

        public void RenameFile(string from, string to)
        {
            client.Rename(from, to);
        }

        public void DownloadFile(string localPath, string remoteFile)
        {
            if (client.DownloadFile(localPath, remoteFile) == FtpStatus.Failed)
                throw new FtpException("Download failed: " + remoteFile);
        }

        public void DeleteFile(string remoteFile)
        {
            client.DeleteFile(remoteFile);
        }

        /// <summary>
        /// Also deletes contents, unlike edtFTPnet, where a non-empty folder fails.
        /// </summary>
        public void DeleteDirectory(string remoteDirectory)
        {
            client.DeleteDirectory(remoteDirectory);
        }

        public void Dispose()
        {
            client.Dispose();
        }
    }
}
