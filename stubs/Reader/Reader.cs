// Stands in for the real reader (a device): listens on 127.0.0.1 and answers the tool over the
// protocol written down in src/Backend/ReaderConnection.cs. This file holds the listener, the
// connections and the command table; each area adds its commands in Reader.<Area>.cs as methods
// marked [Command("VERB")] or [Command("VERB /resource")].
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Cognex.GalnoRia.DataMan.Backend;

namespace ReaderStandIn
{
    /// <summary>
    /// Marks a method "byte[] Name(Client client, string argument, byte[] body)" as the handler of
    /// a request: "VERB" or, for an argument that starts with "/resource", "VERB /resource" (tried
    /// first). It returns the answer's body (null = empty) or throws to answer "ERROR message".
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class CommandAttribute : Attribute
    {
        public CommandAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>
    /// One connected tool.
    /// </summary>
    public class Client
    {
        private TcpClient mTcp;

        internal Client(TcpClient tcp)
        {
            mTcp = tcp;
            Input = new BufferedStream(tcp.GetStream());
        }

        internal Stream Input { get; private set; }

        /// <summary>
        /// Sends one frame; a connection that has gone is ignored.
        /// </summary>
        public void Write(string first, byte[] body)
        {
            lock (this)
            {
                try
                {
                    ReaderConnection.WriteFrame(mTcp.GetStream(), first, body);
                }
                catch (Exception)
                {
                }
            }
        }

        internal void Close()
        {
            mTcp.Close();
        }
    }

    public partial class ReaderDevice
    {
        public const int DefaultPort = 5005;

        private delegate byte[] CommandHandler(Client client, string argument, byte[] body);

        private Dictionary<string, CommandHandler> mCommands = new Dictionary<string, CommandHandler>();
        private List<Client> mClients = new List<Client>();
        private TcpListener mListener;
        /// <summary>The device handles one command at a time; hold it to touch its state.</summary>
        private readonly object mLock = new object();

        public ReaderDevice()
        {
            Folder = AppDomain.CurrentDomain.BaseDirectory;
            PowerOnFile = Path.Combine(Folder, "power-on.xml");
            DeviceId = "14";
            Version = "1.4.0";
            foreach (MethodInfo m in typeof(ReaderDevice).GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                foreach (CommandAttribute a in m.GetCustomAttributes(typeof(CommandAttribute), false))
                {
                    mCommands[a.Name] = (CommandHandler)Delegate.CreateDelegate(typeof(CommandHandler), this, m);
                }
            }
        }

        /// <summary>The folder of the data files (reader.xml); the program's folder.</summary>
        public string Folder { get; set; }
        /// <summary>Where APPLY stores the power-on settings; read at Start.</summary>
        public string PowerOnFile { get; set; }
        /// <summary>"/Info/DeviceID" and "/Info/BaseVersion" in every setup.</summary>
        public string DeviceId { get; set; }
        public string Version { get; set; }

        public int Port
        {
            get { return ((IPEndPoint)mListener.LocalEndpoint).Port; }
        }

        /// <summary>
        /// Loads the settings and listens at the port (0 = a free one); gives the port.
        /// </summary>
        public int Start(int port)
        {
            LoadSettings();
            RunLiveDisplay();
            mListener = new TcpListener(IPAddress.Loopback, port);
            mListener.Start();
            Thread thread = new Thread(Accept);
            thread.IsBackground = true;
            thread.Start();
            return Port;
        }

        public void Stop()
        {
            mListener.Stop();
            lock (mClients)
            {
                foreach (Client c in mClients) c.Close();
            }
        }

        /// <summary>
        /// Sends an event to every connected tool except one (null: to all).
        /// </summary>
        public void Broadcast(string name, string argument, byte[] body, Client except)
        {
            Client[] clients;
            lock (mClients)
            {
                clients = mClients.ToArray();
            }
            foreach (Client c in clients)
            {
                if (c != except) c.Write("EVENT " + name + " " + argument, body);
            }
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    Client c = new Client(mListener.AcceptTcpClient());
                    lock (mClients)
                    {
                        mClients.Add(c);
                    }
                    Thread thread = new Thread(delegate() { Serve(c); });
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (Exception)
            {
                // stopped
            }
        }

        private void Serve(Client c)
        {
            try
            {
                string first;
                byte[] body;
                while (ReaderConnection.ReadFrame(c.Input, out first, out body))
                {
                    string[] parts = first.Split(new char[] { ' ' }, 2);
                    string argument = parts.Length > 1 ? parts[1] : "";
                    CommandHandler handler;
                    byte[] answer = null;
                    string status = "OK";
                    if (!(argument.StartsWith("/") && mCommands.TryGetValue(parts[0] + " /" + argument.Substring(1).Split('/')[0], out handler))
                        && !mCommands.TryGetValue(parts[0], out handler))
                    {
                        status = "ERROR unknown command " + first;
                    }
                    else
                    {
                        try
                        {
                            lock (mLock)
                            {
                                answer = handler(c, argument, body);
                            }
                        }
                        catch (Exception ex)
                        {
                            status = "ERROR " + ex.Message.Replace("\r", "").Replace('\n', ' ');
                        }
                    }
                    c.Write(status, answer);
                }
            }
            catch (Exception)
            {
                // the tool went away
            }
            lock (mClients)
            {
                mClients.Remove(c);
            }
            c.Close();
        }

        /// <summary>
        /// Reader.exe [--port N] [--device-id ID] [--version V]
        /// </summary>
        public static int Main(string[] args)
        {
            ReaderDevice device = new ReaderDevice();
            int port = DefaultPort;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--device-id": device.DeviceId = args[i + 1]; break;
                    case "--version": device.Version = args[i + 1]; break;
                    default:
                        Console.Error.WriteLine("usage: Reader.exe [--port N] [--device-id ID] [--version V]");
                        return 2;
                }
            }
            Console.WriteLine("Reader stand-in listening on 127.0.0.1:" + device.Start(port));
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
