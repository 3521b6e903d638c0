// Stand-in for SQL Server, which can't be had on this machine and isn't rebuilt. It speaks just
// enough of the TDS protocol for Test Connection: PRELOGIN answered without encryption, a SQL
// Server login accepted only with the login name and password it was started with, and the
// query that SqlConnection.GetSchema("databases") sends answered with one row for each database
// named on its command line, in the columns that the query selects. Everything else is answered
// with an error. It listens on 127.0.0.1 only.
//
// Usage: SqlServer.exe PORT LOGIN PASSWORD DATABASE [DATABASE ...]
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStub
{
    static class Program
    {
        static int Main(string[] strArguments)
        {
            TcpListener objListener;
            string[] arrDatabases;
            int intPort;

            if (strArguments.Length < 4 || !int.TryParse(strArguments[0], out intPort))
            {
                Console.Error.WriteLine("Usage: SqlServer.exe PORT LOGIN PASSWORD DATABASE [DATABASE ...]");
                return 2;
            }

            arrDatabases = new string[strArguments.Length - 3];
            Array.Copy(strArguments, 3, arrDatabases, 0, arrDatabases.Length);

            objListener = new TcpListener(IPAddress.Loopback, intPort);
            objListener.Start();
            Console.WriteLine("Listening on 127.0.0.1," + intPort);

            while (true)
            {
                TdsSession objSession = new TdsSession(objListener.AcceptTcpClient(), strArguments[1], strArguments[2], arrDatabases);
                Thread objThread = new Thread(objSession.Run);

                objThread.IsBackground = true;
                objThread.Start();
            }
        }
    }
}
