/*
 * Drives connecting to a reader through a three-state machine. Init must run first: it takes the
 * manager, subscribes to its Disconnected event and fills the boxes from the manager's defaults.
 * Connect moves to Connecting and starts a worker from the manager; the worker's Completed or
 * Failed event then moves the pane to Connected or back to Disconnected. Each change goes through
 * SetState, which also enables or disables the inputs, and then the matching public event is
 * raised.
 */
using System;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;

namespace Cognex.GalnoRia.DataMan.UI.Panes
{
    /// <summary>
    /// The first pane of the task tree: the reader's address and port (from the tool's settings),
    /// Connect and Disconnect. A connection that fails (e.g. refused) is shown with its reason.
    /// With show-connect the pane stays current after connecting and shows the forced line speed
    /// and packet size (the network link has neither, so they are only shown).
    /// </summary>
    public class ConnectionPane : PaneBase
    {
        /// <summary>
        /// The pane's own view of the link; only SetState changes it.
        /// </summary>
        private enum State { Disconnected, Connecting, Connected }

        public event EventHandler ConnectClicked;
        public event EventHandler ConnectFailed;
        public event EventHandler Connected;
        public event EventHandler Disconnected;

        private DynamicGuiManager mManager;
        private State mState = State.Disconnected;
        private Label labelAddress;
        private TextBox textBoxAddress;
        private Label labelPort;
        private NumericUpDown numericUpDownPort;
        private Button buttonConnect;
        private Button buttonDisconnect;
        private Label labelState;
        private Label labelForced;

        public ConnectionPane()
        {
            InitializeComponent();
            ShowMessageBoxes = true;
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionPane));
            this.labelAddress = new System.Windows.Forms.Label();
            this.textBoxAddress = new System.Windows.Forms.TextBox();
            this.labelPort = new System.Windows.Forms.Label();
            this.numericUpDownPort = new System.Windows.Forms.NumericUpDown();
            this.buttonConnect = new System.Windows.Forms.Button();
            this.buttonDisconnect = new System.Windows.Forms.Button();
            this.labelState = new System.Windows.Forms.Label();
            this.labelForced = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).BeginInit();
            this.SuspendLayout();
            // 
            // labelAddress
            // 
            this.labelAddress.Location = new System.Drawing.Point(16, 52);
            this.labelAddress.Name = "labelAddress";
            this.labelAddress.Text = "Address:";
            this.labelAddress.Size = new System.Drawing.Size(100, 20);
            // 
            // textBoxAddress
            // 
            this.textBoxAddress.Location = new System.Drawing.Point(120, 50);
            this.textBoxAddress.Name = "textBoxAddress";
            this.textBoxAddress.Size = new System.Drawing.Size(160, 20);
            // 
            // labelPort
            // 
            this.labelPort.Location = new System.Drawing.Point(16, 82);
            this.labelPort.Name = "labelPort";
            this.labelPort.Text = "Port:";
            this.labelPort.Size = new System.Drawing.Size(100, 20);
            // 
            // numericUpDownPort
            // 
            this.numericUpDownPort.Location = new System.Drawing.Point(120, 80);
            this.numericUpDownPort.Maximum = 65535;
            this.numericUpDownPort.Minimum = 1;
            this.numericUpDownPort.Name = "numericUpDownPort";
            this.numericUpDownPort.Size = new System.Drawing.Size(80, 20);
            // 
            // buttonConnect
            // 
            this.buttonConnect.Location = new System.Drawing.Point(120, 112);
            this.buttonConnect.Name = "buttonConnect";
            this.buttonConnect.Text = "Connect";
            this.buttonConnect.Size = new System.Drawing.Size(90, 24);
            this.buttonConnect.Click += new System.EventHandler(this.buttonConnect_Click);
            // 
            // buttonDisconnect
            // 
            this.buttonDisconnect.Enabled = false;
            this.buttonDisconnect.Location = new System.Drawing.Point(216, 112);
            this.buttonDisconnect.Name = "buttonDisconnect";
            this.buttonDisconnect.Text = "Disconnect";
            this.buttonDisconnect.Size = new System.Drawing.Size(90, 24);
            this.buttonDisconnect.Click += new System.EventHandler(this.buttonDisconnect_Click);
            // 
            // labelState
            // 
            this.labelState.Location = new System.Drawing.Point(16, 148);
            this.labelState.Name = "labelState";
            this.labelState.Size = new System.Drawing.Size(420, 40);
            // 
            // labelForced
            // 
            this.labelForced.Location = new System.Drawing.Point(16, 192);
            this.labelForced.Name = "labelForced";
            this.labelForced.Size = new System.Drawing.Size(420, 20);
            this.labelForced.Visible = false;
            // 
            // ConnectionPane
            // 
            this.Controls.Add(this.labelAddress);
            this.Controls.Add(this.textBoxAddress);
            this.Controls.Add(this.labelPort);
            this.Controls.Add(this.numericUpDownPort);
            this.Controls.Add(this.buttonConnect);
            this.Controls.Add(this.buttonDisconnect);
            this.Controls.Add(this.labelState);
            this.Controls.Add(this.labelForced);
            this.MenuItemImage = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImage")));
            this.MenuItemImageGr = ((System.Drawing.Icon)(resources.GetObject("$this.MenuItemImageGr")));
            this.Name = "ConnectionPane";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public bool ShowMessageBoxes { get; set; }

        /// <summary>True when the pane stays current after connecting (switch show-connect).</summary>
        public bool ShowConnect { get; private set; }

        public void Init(ManagerBase manager, bool showConnect, int forceSpeed, int forcePacketSize)
        {
            // The cast means Init needs a DynamicGuiManager. The subscription is what lets a link
            // lost elsewhere reset the pane.
            mManager = (DynamicGuiManager)manager;
            mManager.Disconnected += new EventHandler(mManager_Disconnected);
            ShowConnect = labelForced.Visible = showConnect;
            // A negative value means not forced and shows as a dash, so -1 and 1024 give the
            // caption followed by "-, 1024".
            labelForced.Text = UIResources.GetString("ConnectionPaneForced") + " " + (forceSpeed < 0 ? "-" : forceSpeed.ToString()) + ", " + (forcePacketSize < 0 ? "-" : forcePacketSize.ToString());
            textBoxAddress.Text = DynamicGuiManager.DefaultHost;
            // The default is clamped first because NumericUpDown.Value throws for values outside
            // 1..65535; a default of 0 becomes 1.
            numericUpDownPort.Value = Math.Max(1, Math.Min(65535, DynamicGuiManager.DefaultPort));
        }

        public override ManagerBase Manager
        {
            get { return mManager; }
            // The setter ignores its value, so Manager only ever returns what Init was given.
            set { }
        }

        public override string MenuItemName
        {
            get { return UIResources.GetString("ConnectionPaneName"); }
        }

        public bool IsDisconnected()
        {
            return mState == State.Disconnected;
        }

        public bool IsConnecting()
        {
            return mState == State.Connecting;
        }

        public override void SetLanguage()
        {
            TitleText = MenuItemName;
            labelAddress.Text = UIResources.GetString("ConnectionPaneAddress");
            labelPort.Text = UIResources.GetString("ConnectionPanePort");
            buttonConnect.Text = UIResources.GetString("ConnectionPaneConnect");
            buttonDisconnect.Text = UIResources.GetString("ConnectionPaneDisconnect");
            // In Disconnected the label keeps its current text, which after a failed connect is
            // the failure message.
            if (mState == State.Connected)
            {
                labelState.Text = UIResources.GetString("FormMainConnected");
            }
            else if (mState == State.Connecting)
            {
                labelState.Text = UIResources.GetString("connectingString");
            }
        }

        /// <summary>
        /// Connects to the address and port in the boxes; Connected or ConnectFailed follows.
        /// </summary>
        public void Connect()
        {
            // A second Connect while one is running is ignored, so repeated clicks start only one
            // worker.
            if (mState == State.Connecting)
            {
                return;
            }
            // The state changes before ConnectClicked is raised, so its handlers already see
            // IsConnecting return true.
            SetState(State.Connecting, UIResources.GetString("connectingString"));
            if (ConnectClicked != null) ConnectClicked(this, EventArgs.Empty);
            ManagerBase.WorkerThreadBase worker = mManager.GetConnectWorker(textBoxAddress.Text.Trim(), (int)numericUpDownPort.Value);
            // Handlers are attached before StartWorker so that an early completion or failure is
            // not missed.
            worker.Completed += new EventHandler(connectWorker_Completed);
            worker.Failed += new TaskMessageHandler(connectWorker_Failed);
            worker.StartWorker();
        }

        public void Disconnect()
        {
            mManager.Disconnect();
            // The pane updates itself and raises Disconnected through the same handler the
            // manager's event uses.
            mManager_Disconnected(this, EventArgs.Empty);
        }

        private void SetState(State state, string text)
        {
            mState = state;
            labelState.Text = text;
            // Address, port and Connect are usable only while disconnected, and Disconnect only
            // while connected. During Connecting neither button works.
            textBoxAddress.Enabled = numericUpDownPort.Enabled = buttonConnect.Enabled = state == State.Disconnected;
            buttonDisconnect.Enabled = state == State.Connected;
        }

        private void connectWorker_Completed(object sender, EventArgs e)
        {
            SetState(State.Connected, UIResources.GetString("FormMainConnected"));
            if (Connected != null) Connected(this, EventArgs.Empty);
        }

        private void connectWorker_Failed(object sender, TaskMessageArgs e)
        {
            // The message names the address and port as they stand in the boxes, followed by the
            // worker's reason after a colon.
            string text = UIResources.GetString("ConnectionPaneFailed") + " " + textBoxAddress.Text + ":" + numericUpDownPort.Value + ": " + e.Message;
            SetState(State.Disconnected, text);
            if (ShowMessageBoxes)
            {
                // The message box is modal, so ConnectFailed is raised only after it is dismissed.
                // ShowMessageBoxes starts true in the constructor.
                MessageBox.Show(this, text, UIResources.GetString("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            if (ConnectFailed != null) ConnectFailed(this, EventArgs.Empty);
        }

        private void mManager_Disconnected(object sender, EventArgs e)
        {
            SetState(State.Disconnected, UIResources.GetString("FormMainDisconnected"));
            if (Disconnected != null) Disconnected(this, EventArgs.Empty);
        }

        private void buttonConnect_Click(object sender, EventArgs e)
        {
            Connect();
        }

        private void buttonDisconnect_Click(object sender, EventArgs e)
        {
            Disconnect();
        }
    }
}
