/*
 * Accepts TCP connections from devices on one endpoint and gives each accepted socket its own
 * TCPSocketListener, which runs on its own thread. StartServer opens the listener and starts two
 * threads: an accept loop, and a low-priority purge loop that every half second stops and drops
 * listeners whose enabled flag is cleared. Both threads share socketListenersList, which is locked
 * on the list itself, and each reads its run flag under syncObject. StopServer clears both flags
 * and waits for the threads. On its way out, the accept thread stops every remaining listener and
 * closes the TcpListener.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using System.Collections;

namespace ACCESS_TEST
{
    public class TCPServer
    {
        public static IPAddress DEFAULT_ADDRESS = IPAddress.Parse("0.0.0.0");
        public static int DEFAULT_PORT = 9782;

        private Logger logger = Logger.GetInstance();

        Form2 form2 = null;

        private TcpListener tcpServer = null;
        private IPEndPoint iPEndPoint = null;
        private bool serverEnabled = false;
        private bool purgingEnabled = false;

        private Thread serverThread = null;
        private Thread purgingThread = null;

        /// <summary>
        /// Holds every started listener until the purge thread removes it. It is created in
        /// StartServer, set to null in StopServer, and locked on itself wherever it is read or
        /// changed.
        /// </summary>
        private ArrayList socketListenersList = null;

        private readonly object syncObject = new object();

        public TCPServer(Form2 form)
        {
            form2 = form;
            iPEndPoint = new IPEndPoint(DEFAULT_ADDRESS, DEFAULT_PORT);
        }

        public TCPServer(Form2 form, IPAddress address)
        {
            form2 = form;
            iPEndPoint = new IPEndPoint(address, DEFAULT_PORT);
        }

        public TCPServer(Form2 form, int port)
        {
            form2 = form;
            iPEndPoint = new IPEndPoint(DEFAULT_ADDRESS, port);
        }

        public TCPServer(Form2 form, IPAddress address, int port)
        {
            form2 = form;
            iPEndPoint = new IPEndPoint(address, port);
        }

        ~TCPServer()
        {
            StopServer();
        }

        public bool GetServerEnabled()
        {
            lock (syncObject)
            {
                return serverEnabled;
            }
        }

        public void SetServerEnabled(bool enabled)
        {
            lock (syncObject)
            {
                serverEnabled = enabled;
            }
        }

        public bool GetPurgingEnabled()
        {
            lock (syncObject)
            {
                return purgingEnabled;
            }
        }

        public void SetPurgingEnabled(bool enabled)
        {
            lock (syncObject)
            {
                purgingEnabled = enabled;
            }
        }

        /// <summary>
        /// Returns true at once if the server is already started. If the endpoint cannot be bound,
        /// tcpServer goes back to null so a later call can try again, and no thread starts. The
        /// list must exist before the accept thread starts, because that thread adds to it and
        /// locks on it.
        /// </summary>
        public bool StartServer()
        {
            if (tcpServer != null)
                return true;

            try
            {
                tcpServer = new TcpListener(iPEndPoint);
                tcpServer.Start();
            }
            catch
            {
                tcpServer = null;
                return false;
            }

            socketListenersList = new ArrayList();

            SetServerEnabled(true);
            serverThread = new Thread(new ThreadStart(ServerThread));
            serverThread.Start();

            SetPurgingEnabled(true);
            purgingThread = new Thread(new ThreadStart(PurgingThread));
            purgingThread.Priority = ThreadPriority.Lowest;
            purgingThread.Start();

            return true;
        }

        /// <summary>
        /// Returns at once when the server never started or was already stopped. The accept thread
        /// gets up to 10 s to leave its loop and stop the socket listeners, and the purge thread
        /// gets 1 s. Either thread is aborted if it is still running. Clearing tcpServer last lets
        /// StartServer open a fresh listener afterwards.
        /// </summary>
        public void StopServer()
        {
            if (tcpServer == null)
                return;

            SetServerEnabled(false);
            serverThread.Join(10000);
            if (serverThread.IsAlive)
                serverThread.Abort();
            serverThread = null;

            SetPurgingEnabled(false);
            purgingThread.Join(1000);
            if (purgingThread.IsAlive)
                purgingThread.Abort();
            purgingThread = null;

            socketListenersList.Clear();
            socketListenersList = null;

            tcpServer = null;
        }

        /// <summary>
        /// Every listener is disabled before any is stopped, so all their threads start leaving
        /// their 250 ms poll loops together. Each join then waits on a thread that is already
        /// exiting, rather than on one not yet told to exit.
        /// </summary>
        private void StopSocketListeners()
        {
            lock (socketListenersList)
            {
                foreach (TCPSocketListener socketListener in socketListenersList)
                {
                    socketListener.SetSocketListenerEnabled(false);
                }
                foreach (TCPSocketListener socketListener in socketListenersList)
                {
                    socketListener.StopSocketListener();
                }
            }
        }

        private void ServerThread()
        {
            bool errorStop = false;
            String localAddress = ((IPEndPoint)tcpServer.LocalEndpoint).Address.ToString();
            int localPort = ((IPEndPoint)tcpServer.LocalEndpoint).Port;
            logger.WriteLog("TCP Server is started... address:" + localAddress + ", port:" + localPort);
            form2.writeLog("TCP Server is started... address:" + localAddress + ", port:" + localPort);
            while (GetServerEnabled())
            {
                try
                {
                    // Pending keeps AcceptSocket from blocking, so the loop sees a cleared run
                    // flag within about 250 ms.
                    if (!tcpServer.Pending())
                    {
                        Thread.Sleep(250);
                        continue;
                    }

                    Socket tcpClient = tcpServer.AcceptSocket();
                    TCPSocketListener socketListener = new TCPSocketListener(form2, tcpClient);
                    socketListener.StartSocketListener();
                    lock (socketListenersList)
                    {
                        socketListenersList.Add(socketListener);
                    }
                }
                catch
                {
                    // Any failure in accepting or starting a client ends the loop. errorStop keeps
                    // the normal stop message from also being logged.
                    errorStop = true;
                    SetServerEnabled(false);
                    logger.WriteLog("TCP Server is stopped(err).");
                    form2.writeLog("TCP Server is stopped(err).");
                }
            }

            // Runs after the loop on this thread, so every connected client is closed before the
            // TcpListener is.
            StopSocketListeners();
            tcpServer.Stop();

            if (!errorStop)
            {
                logger.WriteLog("TCP Server is stopped.");
                form2.writeLog("TCP Server is stopped.");
            }
        }

        private void PurgingThread()
        {
            // Listeners to drop are collected here and removed after the foreach, because removing
            // from an ArrayList while enumerating it throws InvalidOperationException.
            ArrayList purgingSocketListenersList = new ArrayList();

            while (GetPurgingEnabled())
            {
                Thread.Sleep(500);

                purgingSocketListenersList.Clear();

                lock (socketListenersList)
                {
                    foreach (TCPSocketListener socketListener in socketListenersList)
                    {
                        // A listener clears its own flag on disconnect, timeout or error. Stopping
                        // it here closes its socket and ends its thread before it leaves the list.
                        if (!socketListener.GetSocketListenerEnabled())
                        {
                            purgingSocketListenersList.Add(socketListener);
                            socketListener.StopSocketListener();
                        }
                    }
                    for (int i = 0; i < purgingSocketListenersList.Count; i++)
                    {
                        socketListenersList.Remove(purgingSocketListenersList[i]);
                    }
                }
            }
        }
    }
}
