using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Threading;
using Cognex.GalnoRia.DataMan.Backend;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.Utils;

namespace Cognex.GalnoRia.DataMan.UIBase
{
    /// <summary>
    /// Marks a ManagerBase method "void Name(string argument, byte[] body)" as the handler of the
    /// reader's event "EVENT &lt;name&gt; &lt;argument&gt;". It runs on the connection's thread, which must
    /// not wait there for a Request; raise what the panes see with RaiseOnUiThread.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ReaderEventAttribute : Attribute
    {
        public ReaderEventAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>
    /// The manager that owns the connection to the reader.
    /// </summary>
    public class DynamicGuiManager : ManagerBase
    {
        private static Dictionary<string, MethodInfo> mEventHandlers = FindEventHandlers();
        private ReaderConnection mConnection;

        /// <summary>
        /// Raised on the UI thread when the connection drops (not after Disconnect), e.g. when the
        /// reader reboots.
        /// </summary>
        public event EventHandler Disconnected;

        /// <summary>The reader's host from the tool's settings (ReaderHost).</summary>
        public static string DefaultHost
        {
            get { return ConfigurationManager.AppSettings["ReaderHost"]; }
        }

        /// <summary>The reader's port from the tool's settings (ReaderPort).</summary>
        public static int DefaultPort
        {
            get
            {
                int port;
                int.TryParse(ConfigurationManager.AppSettings["ReaderPort"], out port);
                return port;
            }
        }

        public override bool Connected
        {
            get { return mConnection != null; }
        }

        /// <summary>
        /// Connects and reads every setup of the reader into SetupContainer; fails with the reason.
        /// </summary>
        public WorkerThreadBase GetConnectWorker(string host, int port)
        {
            return new ActionWorker(this, delegate
            {
                Disconnect();
                ReaderConnection connection = new ReaderConnection(host, port);
                connection.EventReceived += HandleReaderEvent;
                connection.Closed += connection_Closed;
                mConnection = connection;
                connection.Start();
                try
                {
                    SetupContainer = ReadSetups();
                    LoadStatus();
                }
                catch
                {
                    Disconnect();
                    throw;
                }
            });
        }

        public void Disconnect()
        {
            ReaderConnection connection = Interlocked.Exchange(ref mConnection, null);
            if (connection != null)
            {
                connection.Close();
            }
        }

        protected internal override byte[] Request(string command, byte[] body, int timeoutMs)
        {
            ReaderConnection connection = mConnection;
            if (connection == null)
            {
                return base.Request(command, body, timeoutMs);
            }
            return connection.Request(command, body, timeoutMs);
        }

        /// <summary>
        /// Sends the value without waiting; the answers come in order, so values sent one after
        /// another arrive so.
        /// </summary>
        protected override void TransmitParameter(ParameterTree tree, ContentParameter parameter)
        {
            ReaderConnection connection = mConnection;
            if (connection == null)
            {
                return;
            }
            string command = SetCommand(parameter);
            try
            {
                connection.Send(command, ReaderConnection.Bytes(parameter.ValueString), delegate(string error, byte[] body)
                {
                    if (error != null) Debug.print(this, Debug.ErrorLevel.Error, command + ": " + error);
                });
            }
            catch (Exception ex)
            {
                Debug.print(this, Debug.ErrorLevel.Error, ex);
            }
        }

        protected internal override void HandleReaderEvent(string name, string argument, byte[] body)
        {
            MethodInfo handler;
            if (!mEventHandlers.TryGetValue(name, out handler))
            {
                Debug.print(this, Debug.ErrorLevel.Low, "unknown event " + name + " " + argument);
                return;
            }
            try
            {
                handler.Invoke(this, new object[] { argument, body });
            }
            catch (Exception ex)
            {
                Debug.print(this, Debug.ErrorLevel.Error, ex.InnerException ?? ex);
            }
        }

        private void connection_Closed(object sender, EventArgs e)
        {
            if (Interlocked.CompareExchange(ref mConnection, null, (ReaderConnection)sender) == sender)
            {
                RaiseOnUiThread(delegate
                {
                    if (Disconnected != null) Disconnected(this, EventArgs.Empty);
                });
            }
        }

        private static Dictionary<string, MethodInfo> FindEventHandlers()
        {
            Dictionary<string, MethodInfo> handlers = new Dictionary<string, MethodInfo>();
            foreach (MethodInfo m in typeof(ManagerBase).GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                foreach (ReaderEventAttribute a in m.GetCustomAttributes(typeof(ReaderEventAttribute), false))
                {
                    handlers[a.Name] = m;
                }
            }
            return handlers;
        }
    }
}
