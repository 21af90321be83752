/*
 * Opens the main window with an in-process ReaderDevice on localhost and drives it through its
 * menus, tool bars, trees, docks and status bar. Open points XDG_CONFIG_HOME at a fresh temp
 * folder, starts the reader, installs a Windows Forms synchronization context, and builds FormMain
 * with the given developer key and switches. It then fills in address and port. Dispose undoes
 * each of these and restores the English resources and the exception flag. F and Call reach
 * FormMain's private fields and methods by reflection, and most checks poll with WaitUntil because
 * reader replies come later.
 */
extern alias ReaderStub;
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.Controls.PropertyGridView;
using Cognex.GalnoRia.DataMan.UI;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.Utils;
using ReaderStub::ReaderStandIn;
using TD.SandBar;
using Xunit;
using static TestReader;

/// <summary>The main window as Main builds it, with the reader stand-in in-process.</summary>
public class MainWindowTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance of the class for each test, so the reader, form and temp folder
    /// are never shared between tests.
    /// </summary>
    ReaderDevice mReader = new ReaderDevice();
    DynamicGuiManager mManager;
    FormMain mForm;
    /// <summary>
    /// A folder name unique to this instance under the temp path; Open creates it and Dispose
    /// deletes it with its contents.
    /// </summary>
    string mFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
    /// <summary>
    /// The value before the test, put back in Dispose. It is null when the variable was unset, and
    /// setting null removes the variable again.
    /// </summary>
    string mConfig = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

    FormMain Open(string devKey = "G", bool allPanes = false, bool showConnect = false)
    {
        // The tool's application data (results logging choices, saved images): a fresh folder.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Directory.CreateDirectory(mFolder).FullName);
        StartReader(mReader);
        // Installed before the manager is built, so anything that reads
        // SynchronizationContext.Current from here on sees the Windows Forms context.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        mManager = new DynamicGuiManager();
        mForm = new FormMain(mManager, devKey, allPanes, showConnect, -1, -1);
        mForm.Size = new Size(1024, 738);
        mForm.Show();
        // Address and port are filled in after Show, so they replace whatever the form loaded at
        // start-up.
        Find<TextBox>("textBoxAddress").Text = "localhost";
        Find<NumericUpDown>("numericUpDownPort").Value = mReader.Port;
        // With message boxes off, a failed connect cannot open a modal box that would stall the
        // test; RefusedConnectionIsShownAsSuch reads the reason from labelState instead.
        F<ConnectionPane>("connectionPane").ShowMessageBoxes = false;
        return mForm;
    }

    public void Dispose()
    {
        // Teardown runs form, then manager, then reader, then the global state: resource base,
        // exception flag, environment variable and temp folder.
        if (mForm != null) mForm.Dispose();
        if (mManager != null) mManager.Disconnect();
        mReader.Stop();
        UIResources.ResourceBase = "Strings_en";
        UnhandledExceptionHandler.IgnoreExceptions = false;
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", mConfig);
        if (Directory.Exists(mFolder)) Directory.Delete(mFolder, true);
    }

    /// <summary>
    /// GetField returns null for an unknown name, so a misspelt field ends in a
    /// NullReferenceException here.
    /// </summary>
    T F<T>(string field) { return (T)typeof(FormMain).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(mForm); }
    /// <summary>
    /// Exceptions thrown inside the invoked method arrive wrapped in TargetInvocationException.
    /// </summary>
    void Call(string method, params object[] args) { typeof(FormMain).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(mForm, args); }
    /// <summary>
    /// Searches all nested controls and takes the first match; a missing name throws
    /// IndexOutOfRangeException.
    /// </summary>
    T Find<T>(string name) where T : Control { return (T)mForm.Controls.Find(name, true)[0]; }
    void Click(string item) { F<ToolStripItem>(item).PerformClick(); }
    string Status { get { return F<StatusBarPanel>("statusBarPanelStatus").Text; } }
    PaneBase Current { get { return F<PaneBase>("currentPane"); } }
    TreeNodeCollection Tree { get { return F<TreeView>("treeViewBasic").Nodes; } }

    void Connect()
    {
        Find<Button>("buttonConnect").PerformClick();
        // The connecting text must already be set when the click returns; the wait then lasts
        // until the connected text appears.
        Assert.Equal(UIResources.GetString("connectingString"), Status);
        WaitUntil(() => Status == UIResources.GetString("FormMainConnected"));
    }

    /// <summary>Closes the next shown form of type T from the message loop; gives it.</summary>
    static Func<T> CloseWhenShown<T>() where T : Form
    {
        T shown = null;
        // A Windows Forms timer ticks on the UI thread, so it keeps firing inside a modal dialog's
        // loop and can close the dialog the click opened.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        timer.Tick += delegate
        {
            // Stops after the first visible match, so only one form is closed; until then the
            // returned function gives null.
            foreach (Form f in Application.OpenForms) if (f is T && f.Visible) { shown = (T)f; f.Close(); timer.Stop(); break; }
        };
        timer.Start();
        return () => shown;
    }

    [Fact]
    public void SplashThenWindowWithMenusToolBarsTreeAndStatusBar()
    {
        FormSplash.ShowSplashScreen();
        Assert.True(FormSplash.IsShown);
        Open();
        FormSplash.CloseForm(10);
        WaitUntil(() => !FormSplash.IsShown);
        // Before connecting there are eight top-level menus, both tool bars, and a tree with only
        // the Connection node.
        Assert.Equal(8, F<MenuBar>("menuBar1").Items.Count);
        Assert.True(F<TD.SandBar.ToolBar>("toolBarFile").Visible && F<TD.SandBar.ToolBar>("toolBarTasks").Visible);
        Assert.Equal(new[] { "Connection" }, new[] { Tree[0].Text });
        Assert.Equal(UIResources.GetString("FormMainDisconnected"), Status);
        Assert.IsType<ConnectionPane>(Current);
    }

    [Fact]
    public void CommandLineSwitches()
    {
        // Switches are written with --, - and / prefixes and with = or : before a value. A switch
        // without a value reads back as true, and one not given reads back as null.
        Arguments a = new Arguments(new[] { "--dev-mode-key", "d", "-all-panes=true", "/force-speed:9600", "--no-shutdown", "--show-connect" });
        Assert.Equal("d", a["dev-mode-key"]);
        Assert.Equal("true", a["all-panes"]);
        Assert.Equal("9600", a["force-speed"]);
        Assert.Equal("true", a["no-shutdown"]);
        Assert.Equal("true", a["show-connect"]);
        Assert.Null(a["force-packet"]);

        // With the connect pane switch on, ConnectionPane stays current after connecting, where a
        // plain Open makes ResultsPane current.
        Open("D", true, true);
        Connect();
        Assert.IsType<ConnectionPane>(Current);
        Find<Button>("buttonDisconnect").PerformClick();
        // With all panes on, the tree keeps nine nodes after disconnecting, where
        // ConnectAndDisconnectWithTheStatusBarFollowing drops back to one.
        Assert.Equal(9, Tree.Count);
        // The letter in Ctrl+Alt+D matches the developer key given to Open; pressing it makes the
        // hidden view and menu items visible.
        Call("FormMain_KeyDown", mForm, new KeyEventArgs(Keys.Control | Keys.Alt | Keys.D));
        Assert.True(F<MenuButtonItem>("menuButtonItemViewSecret").Visible && F<MenuBarItem>("menuBarItemCognex").Visible);
    }

    [Fact]
    public void ConnectAndDisconnectWithTheStatusBarFollowing()
    {
        Open();
        Connect();
        Assert.Equal(9, Tree.Count);
        // Connecting gives nine tree nodes with these four first, makes ResultsPane current, and
        // shows the main setup's translated name in the setup panel.
        Assert.Equal(new[] { "Connection", "Results", "Symbology Settings", "Setups" }, new[] { Tree[0].Text, Tree[1].Text, Tree[2].Text, Tree[3].Text });
        Assert.IsType<ResultsPane>(Current);
        Assert.Equal(mManager.SetupContainer.MainSetup.NameTranslated, F<StatusBarPanel>("statusBarPanelSetup").Text);
        // Connection is selected before disconnecting; afterwards only that node is left and
        // ConnectionPane is current.
        F<TreeView>("treeViewBasic").SelectedNode = Tree[0];
        Find<Button>("buttonDisconnect").PerformClick();
        Assert.False(mManager.Connected);
        Assert.Equal(UIResources.GetString("FormMainDisconnected"), Status);
        Assert.Equal(1, Tree.Count);
        Assert.IsType<ConnectionPane>(Current);
    }

    [Fact]
    public void StatusBarSetupFollowsTheEnabledSetup()
    {
        Open();
        Connect();
        Find<PinkieControls.ButtonXP>("buttonXP3").PerformClick();
        // The setup panel is polled rather than read at once, since it shows AdditionalSetups[2]
        // only after the reader has answered the click on buttonXP3.
        WaitUntil(() => F<StatusBarPanel>("statusBarPanelSetup").Text == mManager.SetupContainer.AdditionalSetups[2].NameTranslated);
    }

    [Fact]
    public void RefusedConnectionIsShownAsSuch()
    {
        Open();
        // Nothing listens once the reader stops, so the click must end disconnected, with refused
        // in the label and the connect button usable again.
        mReader.Stop();
        Find<Button>("buttonConnect").PerformClick();
        WaitUntil(() => Status == UIResources.GetString("FormMainDisconnected"));
        Assert.Contains("refused", Find<Label>("labelState").Text);
        Assert.True(Find<Button>("buttonConnect").Enabled);
    }

    [Fact]
    public void PanesFromTreeTaskToolBarAndTasksMenu()
    {
        Open();
        Connect();
        // Node 3 shows SetupSettingsPane; tool bar item 1 then leads to ResultsPane and Tasks menu
        // item 0 to ConnectionPane.
        F<TreeView>("treeViewBasic").SelectedNode = Tree[3];
        Assert.IsType<SetupSettingsPane>(Current);
        Assert.True(Current.Visible);
        F<TD.SandBar.ToolBar>("toolBarTasks").Items[1].PerformClick();
        Assert.IsType<ResultsPane>(Current);
        F<MenuBarItem>("menuBarItemTasks").Items[0].PerformClick();
        Assert.IsType<ConnectionPane>(Current);
        // The help browser follows the current pane, so its page now mentions Connect.
        Assert.Contains("Connect", F<AxSHDocVw.AxWebBrowser>("axWebBrowserHelp").Text);
    }

    [Fact]
    public void DialogsOpenFromTheAdvancedTreeAndResultsLoggingLogsWhileAnotherPaneIsCurrent()
    {
        const string Any = "/1D Barcode/Decoder/Code 128/Any";
        Open();
        Connect();
        Click("menuButtonItemViewToggle");
        TreeView tree = F<TreeView>("treeViewAdvanced");
        // In the advanced tree the nested nodes open dialogs. Node 2's child 3 is the Code 128
        // dialog, shown in place of the hidden current pane.
        tree.SelectedNode = tree.Nodes[2].Nodes[3];
        PaneDialogBase code128 = F<PaneDialogBase>("currentDialog");
        Assert.True(code128 is Code128Dialog && code128.Visible && !Current.Visible);
        TestReader.Find<CheckBox>(code128, "checkBoxAny").Checked = true;
        // A round trip: the checkbox value must reach the reader, and a value changed on the
        // reader must come back into the checkbox.
        WaitUntil(() => mReader.GetValue(0, Any) == "true");
        mReader.SetValue(0, Any, "false");
        WaitUntil(() => !TestReader.Find<CheckBox>(code128, "checkBoxAny").Checked);

        tree.SelectedNode = tree.Nodes[5].Nodes[3];
        ResultsLoggingDialog logging = (ResultsLoggingDialog)F<PaneDialogBase>("currentDialog");
        string good = Directory.CreateDirectory(Path.Combine(mFolder, "good")).FullName;
        TestReader.Find<TextBox>(logging, "textBoxSaveDecodedImagesPath").Text = good;
        TestReader.Find<CheckBox>(logging, "checkBoxSaveDecodedImages").Checked = true;
        // Choosing Results hides the logging dialog, so the single saved image below shows logging
        // works while another pane is current.
        tree.SelectedNode = tree.Nodes[1];
        Assert.True(Current is ResultsPane && !logging.Visible);
        Click("buttonItemTrigger");
        WaitUntil(() => Directory.GetFiles(good).Length == 1);

        Click("menuButtonItemExit");
        // After exit, a newly built dialog shows the same check and path, so the choices were kept
        // in the configuration folder set in Open.
        ResultsLoggingDialog restarted = new ResultsLoggingDialog();
        Assert.True(TestReader.Find<CheckBox>(restarted, "checkBoxSaveDecodedImages").Checked);
        Assert.Equal(good, TestReader.Find<TextBox>(restarted, "textBoxSaveDecodedImagesPath").Text);
    }

    [Fact]
    public void SymbologyChooserShowsTheChosenSymbologysDialog()
    {
        Open();
        Connect();
        F<TreeView>("treeViewBasic").SelectedNode = Tree[2];
        SymbologyChooser chooser = Find<SymbologyChooser>("symbologyChooser");
        Assert.Equal(UIResources.GetString("lblSymbologyChooser"), chooser.LabelText);
        // Index 1 opens the QR dialog in place of the pane. Selecting the Symbology node again
        // brings SymbologyPane back and clears currentDialog.
        TestReader.Find<ComboBox>(chooser, "comboBoxCode").SelectedIndex = 1;
        Assert.True(F<PaneDialogBase>("currentDialog") is QRDialog && F<PaneDialogBase>("currentDialog").Visible && !Current.Visible);
        F<TreeView>("treeViewBasic").SelectedNode = Tree[2];
        Assert.True(Current is SymbologyPane && Current.Visible && F<PaneDialogBase>("currentDialog") == null);
        Click("menuButtonItemGerman");
        // After the switch UIResources gives German strings, so the label must equal the German
        // text and no longer the English one.
        Assert.Equal(UIResources.GetString("lblSymbologyChooser"), chooser.LabelText);
        Assert.NotEqual("Show the settings of:", chooser.LabelText);
    }

    [Fact]
    public void AutosaveCodesSavesTheImagesOfTheChosenReads()
    {
        Open();
        Connect();
        string folder = Path.Combine(mFolder, UIResources.GetString("ApplicationDataFolder"));
        // Counts Snapshot_*.bmp files in the application data folder under the test's config
        // folder, and gives 0 while that folder does not exist yet.
        Func<int> saved = () => Directory.Exists(folder) ? Directory.GetFiles(folder, "Snapshot_*.bmp").Length : 0;
        // With All chosen every trigger saves, so two triggers must give two files.
        Click("menuButtonItemAutosaveCodesAll");
        Click("buttonItemTrigger");
        Click("buttonItemTrigger");
        WaitUntil(() => saved() == 2);

        // With BadRead the next trigger still decodes, so the history gets a third row while the
        // file count stays at 2.
        Click("menuButtonItemAutosaveCodesBadRead");
        DataGridView history = Find<DataGridView>("dataGridResultHistory");
        Click("buttonItemTrigger");
        WaitUntil(() => history.Rows.Count == 3);
        // With these decoders off, the fourth trigger cannot decode, and that read is the one
        // saved as the third file.
        foreach (string path in new[] { "/Decoder/Data Matrix", "/Decoder/QR", "/1D Barcode/Decoder/Code 128/Enabled", "/1D Barcode/Decoder/Code 39/Enabled", "/1D Barcode/Decoder/UPC/EAN/Enabled" })
        {
            mReader.SetValue(0, path, "false");
        }
        Click("buttonItemTrigger");
        WaitUntil(() => saved() == 3);
        // Pumps messages for about 400 ms, 20 rounds of 20 ms, to show that no further file
        // appears.
        for (int i = 0; i < 20; i++) { Application.DoEvents(); Thread.Sleep(20); }
        Assert.Equal(3, saved());
    }

    [Fact]
    public void BasicAdvancedAndDeveloperViews()
    {
        Open();
        Connect();
        Click("menuButtonItemViewToggle");
        // The toggle swaps the panels, marks the current pane Advanced and relabels itself with
        // the basic-view text.
        Assert.True(Find<Panel>("panelAdvanced").Visible && !Find<Panel>("panelBasic").Visible);
        Assert.True(Current.Advanced);
        Assert.Equal(UIResources.GetString("MenuButtonItemViewBasic"), F<MenuButtonItem>("menuButtonItemViewToggle").Text);

        // Ctrl+Alt+G matches Open's default developer key. The secret view's grid must list more
        // rows than the main setup has parameters, and buttonItemViewSecret hides it again.
        Call("FormMain_KeyDown", mForm, new KeyEventArgs(Keys.Control | Keys.Alt | Keys.G));
        Click("menuButtonItemViewSecret");
        AdvancedPane grid = F<AdvancedPane>("advancedPane");
        Assert.True(grid.Visible && !Current.Visible);
        DataGridView rows = (DataGridView)grid.Controls.Find("dataGridViewParameters", true)[0];
        Assert.True(rows.Rows.Count > mManager.SetupContainer.MainSetup.ContentDataObjects.Count);
        Click("buttonItemViewSecret");
        Assert.True(!grid.Visible && Current.Visible);
    }

    [Fact]
    public void ShowAndHideEachToolBarAndTheTaskTree()
    {
        Open();
        // Each item toggles. The general tool bar and task tree are clicked twice and come back,
        // while the task tool bar, clicked once, stays hidden.
        Click("menuButtonItemViewGeneralToolBar");
        Click("menuButtonItemViewTaskToolBar");
        Click("menuButtonItemTasks");
        Assert.False(F<TD.SandBar.ToolBar>("toolBarFile").Visible || F<TD.SandBar.ToolBar>("toolBarTasks").Visible || F<DockContainer>("leftSandBarDock").Visible);
        Click("menuButtonItemViewGeneralToolBar");
        Click("menuButtonItemTasks");
        Assert.True(F<TD.SandBar.ToolBar>("toolBarFile").Visible && F<DockContainer>("leftSandBarDock").Visible);
        Assert.True(F<MenuButtonItem>("menuButtonItemTasks").Checked);
    }

    [Fact]
    public void HelpDockShowsThePanesPageAndResultsDockToggles()
    {
        Open();
        Click("menuButtonItemHelp");
        // The help dock opens on the current pane's page, here ConnectionPane's, which mentions
        // the reader's address; a second click closes it and clears the check.
        Assert.True(F<DockContainer>("rightSandBarDockHelp").Visible && F<MenuButtonItem>("menuButtonItemHelp").Checked);
        Assert.Contains("reader's address", F<AxSHDocVw.AxWebBrowser>("axWebBrowserHelp").Text);
        Click("menuButtonItemHelp");
        Assert.False(F<DockContainer>("rightSandBarDockHelp").Visible);
        Assert.False(F<MenuButtonItem>("menuButtonItemHelp").Checked);
        Click("menuButtonItemRAResults");
        Assert.True(F<DockContainer>("rightSandBarDockResults").Visible && F<MenuButtonItem>("menuButtonItemRAResults").Checked);
    }

    [Fact]
    public void LanguageEnglishGermanAndBack()
    {
        Open();
        Connect();
        // The item for the current language is disabled: English at start, German after the
        // switch.
        Assert.False(F<MenuButtonItem>("menuButtonItemEnglish").Enabled);
        Click("menuButtonItemGerman");
        Assert.Equal("Strings_de", UIResources.ResourceBase);
        // Expected strings come from UIResources after the switch, so they are German ones; the
        // NotEqual at the end proves the English text differs.
        Assert.Equal(UIResources.GetString("MenuButtonItemHelp"), F<MenuBarItem>("menuBarItemHelp").Text);
        Assert.Equal(UIResources.GetString("SetupPaneName"), Tree[3].Text);
        Assert.Equal(UIResources.GetString("FormMainConnected"), Status);
        Assert.False(F<MenuButtonItem>("menuButtonItemGerman").Enabled);
        string german = F<MenuBarItem>("menuBarItemHelp").Text;
        Click("menuButtonItemEnglish");
        Assert.Equal(UIResources.GetString("MenuButtonItemHelp"), F<MenuBarItem>("menuBarItemHelp").Text);
        Assert.NotEqual(german, F<MenuBarItem>("menuBarItemHelp").Text);
    }

    [Fact]
    public void TriggerFromMenuToolBarAndCtrlT()
    {
        Open();
        Connect();
        DataGridView history = Find<DataGridView>("dataGridResultHistory");
        // Three ways to trigger, each adding one row: the trigger-on menu item, the tool bar
        // button, and Ctrl+T pressed and released through the form's key handlers.
        Click("menuButtonItemTriggerOn");
        WaitUntil(() => history.Rows.Count == 1);
        Assert.StartsWith(UIResources.GetString("StatusBarHeadingReadCode"), F<StatusBarPanel>("statusBarPanelCode").Text);
        Assert.NotEqual("", F<StatusBarPanel>("statusBarPanelArrival").Text);
        Click("buttonItemTrigger");
        WaitUntil(() => history.Rows.Count == 2);
        Call("FormMain_KeyDown", mForm, new KeyEventArgs(Keys.Control | Keys.T));
        Call("FormMain_KeyUp", mForm, new KeyEventArgs(Keys.T));
        WaitUntil(() => history.Rows.Count == 3);
    }

    [Fact]
    public void ProcessMonitorTurnsTheTriggerKeysOffAndListsEachReadOnce()
    {
        Open();
        Connect();
        DataGridView history = Find<DataGridView>("dataGridResultHistory");
        Button startStop = Find<Button>("buttonStartStopProcessMonitor");
        Control pane = startStop;
        while (!(pane is ProcessMonitorPane)) pane = pane.Parent;
        Call("SetCurrentPane", pane, false);
        startStop.PerformClick();
        WaitUntil(() => F<bool>("mProcessMonitorOn"));
        // While the monitor runs, Ctrl+T must not trigger: after about 200 ms of pumping, 10
        // rounds of 20 ms, the history is still empty.
        Call("FormMain_KeyDown", mForm, new KeyEventArgs(Keys.Control | Keys.T));
        Call("FormMain_KeyUp", mForm, new KeyEventArgs(Keys.T));
        for (int i = 0; i < 10; i++) { Application.DoEvents(); Thread.Sleep(20); }
        Assert.Equal(0, history.Rows.Count);
        // The button is disabled for a while after starting, so the test waits for it before
        // clicking stop.
        WaitUntil(() => startStop.Enabled);
        startStop.PerformClick();
        WaitUntil(() => !F<bool>("mProcessMonitorOn"));
        Click("buttonItemTrigger");
        WaitUntil(() => history.Rows.Count == 1);
        // A normal trigger adds exactly one row, and another 200 ms of pumping shows no duplicate
        // follows.
        for (int i = 0; i < 10; i++) { Application.DoEvents(); Thread.Sleep(20); }
        Assert.Equal(1, history.Rows.Count);
    }

    [Fact]
    public void ZoomButtonsFollowTheResultsImage()
    {
        Open();
        // Zoom in is disabled without an image. After four zoom-ins on the first image it is
        // disabled again, and one zoom-out enables both buttons.
        Assert.False(F<ButtonItem>("buttonItemZoomIn").Enabled);
        Connect();
        ResultsPane results = (ResultsPane)Current;
        Click("menuButtonItemTriggerOn");
        WaitUntil(() => results.GetPictureBoxImage != null);
        for (int i = 0; i < 4; i++) Click("buttonItemZoomIn");
        Assert.False(F<ButtonItem>("buttonItemZoomIn").Enabled);
        Click("buttonItemZoomOut");
        Assert.True(F<ButtonItem>("buttonItemZoomIn").Enabled && F<ButtonItem>("buttonItemZoomOut").Enabled);
    }

    [Fact]
    public void AboutThenExit()
    {
        Open();
        // The timer starts before the click, so it can close the dialog even if the click returns
        // only once the dialog is gone.
        Func<AboutDialog> about = CloseWhenShown<AboutDialog>();
        Click("menuButtonItemAbout");
        Assert.NotNull(about());
        Click("menuButtonItemExit");
        // Exit counts as closing whether it disposes the form or only hides it.
        Assert.True(mForm.IsDisposed || !mForm.Visible);
    }
}
