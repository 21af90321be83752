/*
 * Drives SetupSettingsPane against a running ReaderDevice, connected through TestReader, and
 * checks that edits in its dialogs reach the reader and reader changes reach the controls.
 * StartReader can first rewrite the device's reader.xml in a fresh temporary folder, and
 * SingleSetupReader builds on it for single-setup devices. Host connects a DynamicGuiManager,
 * shows the pane and only then binds it. Dialog picks a hosted dialog by type, and Drag replays a
 * mouse drag on a picture. Reader values are read back by setup index through GetValue and awaited
 * with WaitUntil, because the changes arrive asynchronously.
 */
extern alias ReaderStub;
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UI.Resources;
using Cognex.GalnoRia.DataMan.UIBase;
using ReaderStub::ReaderStandIn;
using Xunit;
using static TestReader;

/// <summary>
/// The Setup pane bound to a manager connected to the reader stand-in, as the main window binds it.
/// </summary>
public class SetupPaneTests
{
    /// <summary>
    /// Parameter paths read back by setup index in the camera and burst tests.
    /// </summary>
    const string Gain = "/Camera/IT5k Gain", Exposure = "/Camera/IT5k Exposure [s]";
    const string OperationMode = "/Communication/Interfaces/Input/Operation mode";

    /// <summary>The stand-in; with edit, on a copy of its description changed by edit.</summary>
    static ReaderDevice StartReader(Action<XmlDocument> edit = null)
    {
        // Without an edit, the device keeps its own Folder and description.
        ReaderDevice reader = new ReaderDevice();
        if (edit != null)
        {
            XmlDocument doc = new XmlDocument();
            // The description is read from the device's folder before Folder is pointed at a new
            // directory.
            doc.Load(Path.Combine(reader.Folder, "reader.xml"));
            edit(doc);
            // A Guid-named directory under the temp path gives each edited reader its own copy, so
            // the device's own reader.xml is never overwritten.
            reader.Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            doc.Save(Path.Combine(reader.Folder, "reader.xml"));
        }
        // The device is started only after any edit is saved, so it loads the edited copy.
        return TestReader.StartReader(reader);
    }

    /// <summary>A reader with the main setup only, whose camera window has other limits than its ROI
    /// (and which lacks the parameter at the given path if one is given).</summary>
    static ReaderDevice SingleSetupReader(string without = null)
    {
        return StartReader(delegate(XmlDocument doc)
        {
            // Removes every setup other than id 0, plus any param with the given path anywhere in
            // the document; the camera FoV Right and Bottom limits are then raised above the
            // ROI's.
            foreach (XmlNode s in doc.SelectNodes("/description/setup[@id!='0'] | //param[@path='" + without + "']")) s.ParentNode.RemoveChild(s);
            ((XmlElement)doc.SelectSingleNode("//param[@path='/Camera/FoV/Right']")).SetAttribute("max", "2047");
            ((XmlElement)doc.SelectSingleNode("//param[@path='/Camera/FoV/Bottom']")).SetAttribute("max", "1535");
        });
    }

    static Form Host(ReaderDevice reader, out SetupSettingsPane pane)
    {
        // The connection is made before the form exists, so binding below works on a live manager.
        DynamicGuiManager m = Connect(reader);
        Form host = new Form();
        // The pane fills a 600 by 1400 form.
        host.Size = new System.Drawing.Size(600, 1400);
        pane = new SetupSettingsPane();
        pane.Dock = DockStyle.Fill;
        host.Controls.Add(pane);
        host.Show();
        // Unlike the dialog tests, the pane is shown first and bound afterwards.
        pane.Manager = m;
        return host;
    }

    static T Dialog<T>(SetupSettingsPane pane)
    {
        // Returns the first dialog of type T in iteration order of Dialogs.Values.
        foreach (object d in pane.Dialogs.Values) if (d is T) return (T)d;
        // The message names the missing type, so a failed lookup shows which dialog was absent.
        throw new InvalidOperationException(typeof(T).Name);
    }

    static void Drag(PictureBox picture, int x0, int y0, int x1, int y1)
    {
        // The move carries the left button, so the picture sees a drag from (x0, y0) to (x1, y1)
        // rather than a hover.
        Raise(picture, "MouseDown", new MouseEventArgs(MouseButtons.Left, 1, x0, y0, 0));
        Raise(picture, "MouseMove", new MouseEventArgs(MouseButtons.Left, 0, x1, y1, 0));
        Raise(picture, "MouseUp", new MouseEventArgs(MouseButtons.Left, 1, x1, y1, 0));
    }

    [Fact]
    public void CameraControlHasATabPerSetupAndSendsEachSetupsSettings()
    {
        ReaderDevice reader = StartReader();
        SetupSettingsPane pane;
        using (Host(reader, out pane))
        {
            // The pane lists exactly three dialogs, in this order, by their localized names.
            Assert.Equal(new object[] { UIResources.GetString("CameraControlDialogName"), UIResources.GetString("ROIDialogName"),
                UIResources.GetString("dnBurstModeSettingsDialogName") }, pane.DialogNamesOrdered.ToArray());
            CameraControlDialog dialog = Dialog<CameraControlDialog>(pane);
            TabControl tabs = Find<TabControl>(dialog, "tabControlCameraControl");
            // Four tabs: the main setup plus one per extra setup in the description.
            Assert.Equal(4, tabs.TabPages.Count);
            // A tab's text is abbreviated as "2: Setup...", while its tooltip carries the full
            // "Setup 2".
            Assert.Equal("2: Setup...", tabs.TabPages[1].Text);
            Assert.Equal("Setup 2", tabs.TabPages[1].ToolTipText);

            TrackBar gain = Find<TrackBar>(Find<Control>(dialog, "cameraControlContainerSetup1"), "trackBarGain");
            TrackBar exposure = Find<TrackBar>(Find<Control>(dialog, "cameraControlContainerSetup3"), "trackBarExposure");
            // Each setup's container shows that setup's own values, not the main setup's.
            Assert.Equal(8, gain.Value);
            Assert.Equal(6, exposure.Value);
            gain.Value = 11;
            Raise(gain, "KeyUp", new KeyEventArgs(Keys.Right));
            exposure.Value = 2;
            Raise(exposure, "MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Find<RadioButton>(Find<Control>(dialog, "cameraControlContainerMainSetup"), "radioButtonManual").Checked = true;
            // Each change is sent to its own setup index: gain to 1, exposure to 3, and the manual
            // mode to 0 as Auto regulation false.
            WaitUntil(() => reader.GetValue(1, Gain) == "11" && reader.GetValue(3, Exposure) == "2" && reader.GetValue(0, "/Camera/Auto regulation") == "false");

            reader.SetValue(1, Gain, "3");
            // A change made on the reader flows back to the slider.
            WaitUntil(() => gain.Value == 3);
        }
        reader.Stop();
    }

    [Fact]
    public void RegionOfInterestIsDrawnOnTheImageMovedAndSent()
    {
        ReaderDevice reader = StartReader(delegate(XmlDocument doc)
        {
            // Setup 1 loses its Left and gets Top 5, so Full image below has to handle a missing
            // edge.
            XmlNode left = doc.SelectSingleNode("/description/setup[@id='1']/param[@path='/ROI/Left']");
            left.ParentNode.RemoveChild(left);
            ((XmlElement)doc.SelectSingleNode("/description/setup[@id='1']/param[@path='/ROI/Top']")).SetAttribute("value", "5");
        });
        SetupSettingsPane pane;
        using (Host(reader, out pane))
        {
            Control roi = Find<Control>(Dialog<ROIDialog>(pane), "roiContainerMainSetup");
            PictureBox picture = Find<PictureBox>(roi, "pictureBox");
            // A triggered image must be on the picture before the drags below can hit the drawn
            // rectangle.
            pane.Manager.Trigger(true);
            WaitUntil(() => picture.Image != null);

            // Units to pixels as the drawing maps them: value * (size - 40) / Max + 20.
            int w = picture.Width - 40, h = picture.Height - 40;
            // With w = 400, Right 895 maps to 895*400/1023 + 20 = 349 + 20 = 369 px; integer
            // division truncates at each step.
            int right = 895 * w / 1023 + 20, bottom = 671 * h / 767 + 20, top = 96 * h / 767 + 20;
            // Dragging the bottom-right corner to (200, 150) moves only those two edges.
            Drag(picture, right, bottom, 200, 150);
            // Expected values invert the mapping: 200 - 20 = 180 px back to 180*1023/w units,
            // truncated like the code.
            WaitUntil(() => reader.GetValue(0, "/ROI/Right") == (180 * 1023 / w).ToString() && reader.GetValue(0, "/ROI/Bottom") == (130 * 767 / h).ToString());
            // The next drag waits until the manager reports AutoTransmitParameterChanges again.
            WaitUntil(() => pane.Manager.AutoTransmitParameterChanges);

            // The top edge moves the whole rectangle.
            Drag(picture, 100, top, 110, top + 10);
            // Left 128 units becomes 128*w/1023 px, moves 10 px and is mapped back, so rounding is
            // reproduced exactly.
            WaitUntil(() => reader.GetValue(0, "/ROI/Left") == ((128 * w / 1023 + 10) * 1023 / w).ToString()
                && reader.GetValue(0, "/ROI/Top") == ((top + 10 - 20) * 767 / h).ToString());
            // After the move the Right text box matches what the reader holds.
            Assert.Equal(Find<TextBox>(roi, "textBoxRight").Text, reader.GetValue(0, "/ROI/Right"));
            WaitUntil(() => pane.Manager.AutoTransmitParameterChanges);

            // Full image sends each edge's limit, also for a setup without a Left.
            Raise(Find<Button>(Find<Control>(Dialog<ROIDialog>(pane), "roiContainerSetup1"), "buttonFullImage"), "Click", EventArgs.Empty);
            // Full image on setup 1 still sends Top 0 although that setup has no Left.
            WaitUntil(() => reader.GetValue(1, "/ROI/Top") == "0");
        }
        reader.Stop();
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void MainSetupsRegionOfInterestIsBackOnItsTabAfterASingleSetupReader(bool fieldOfView)
    {
        // One case keeps the camera FoV editor; the other removes FoV Enabled, so the main setup's
        // ROI container is used instead.
        ReaderDevice single = fieldOfView ? SingleSetupReader() : StartReader(delegate(XmlDocument doc)
        {
            foreach (XmlNode n in doc.SelectNodes("/description/setup[@id!='0'] | //param[@path='/Camera/FoV/Enabled']")) n.ParentNode.RemoveChild(n);
        });
        ReaderDevice reader = StartReader();
        SetupSettingsPane pane;
        using (Host(single, out pane))
        {
            ROIDialog dialog = Dialog<ROIDialog>(pane);
            Control back = Find<Control>(dialog, "panelBack");
            // A single-setup device puts one container straight into panelBack, without tabs.
            Assert.Equal(fieldOfView ? "cameraFoVContainer" : "roiContainerMainSetup", ((Control)Assert.Single(back.Controls)).Name);
            // Rebinding to a multi-setup reader must rebuild the tabs and move the main container
            // back onto its tab page.
            pane.Manager = Connect(reader);
            Assert.Equal("tabControlROI", ((Control)Assert.Single(back.Controls)).Name);
            Control roi = Find<Control>(dialog, "roiContainerMainSetup");
            Assert.Equal("tabPageMainSetup", roi.Parent.Name);

            TextBox left = Find<TextBox>(roi, "textBoxLeft");
            left.Text = "222";
            // Return commits the Left edit, which then reaches setup 0 of the new reader.
            Raise(left, "KeyDown", new KeyEventArgs(Keys.Return));
            WaitUntil(() => reader.GetValue(0, "/ROI/Left") == "222");
        }
        single.Stop();
        reader.Stop();
    }

    [Fact]
    public void FieldOfViewEditorOfASingleSetupDevice14DragsWhereItDraws()
    {
        ReaderDevice reader = SingleSetupReader("/Camera/FoV/Top");
        SetupSettingsPane pane;
        using (Host(reader, out pane))
        {
            ROIDialog dialog = Dialog<ROIDialog>(pane);
            // A single-setup device gets no ROI tab control at all.
            Assert.Empty(dialog.Controls.Find("tabControlROI", true));
            Control fov = Find<Control>(dialog, "cameraFoVContainer");
            Find<CheckBox>(fov, "checkBoxCamFoVEnabled").Checked = true;
            // Enabling the camera window is sent to setup 0 as "true".
            WaitUntil(() => reader.GetValue(0, "/Camera/FoV/Enabled") == "true");

            // The camera window's bottom-right corner, drawn (and hit) on the ROI's scale, is
            // dragged to (250, 190): the corner must be drawn under the cursor again.
            PictureBox picture = Find<PictureBox>(fov, "pictureBox");
            int w = picture.Width - 40, h = picture.Height - 40;
            // The corner is hit at the ROI's limits 1023 and 767, which map to w + 20 and h + 20,
            // although the camera window's own limits are larger.
            Drag(picture, 1023 * w / 1023 + 20, 767 * h / 767 + 20, 250, 190);
            int right = int.Parse(Find<TextBox>(fov, "textBoxCamRight").Text), bottom = int.Parse(Find<TextBox>(fov, "textBoxCamBottom").Text);
            // The one-pixel range allows truncation when the new value is mapped back to pixels.
            Assert.InRange(right * w / 1023 + 20, 249, 250);
            Assert.InRange(bottom * h / 767 + 20, 189, 190);
            // The reader must receive the same values the text boxes show.
            WaitUntil(() => reader.GetValue(0, "/Camera/FoV/Right") == right.ToString() && reader.GetValue(0, "/Camera/FoV/Bottom") == bottom.ToString());
            WaitUntil(() => pane.Manager.AutoTransmitParameterChanges);

            // Full image sends each edge's limit; the reader has no camera Top.
            Raise(Find<Button>(fov, "buttonFullImage"), "Click", EventArgs.Empty);
            // Full image sends the raised limits from SingleSetupReader and skips the removed Top.
            WaitUntil(() => reader.GetValue(0, "/Camera/FoV/Right") == "2047" && reader.GetValue(0, "/Camera/FoV/Bottom") == "1535");
        }
        reader.Stop();
    }

    [Fact]
    public void ReleasedFieldOfViewEditorNoLongerDrawsTheReadersImages()
    {
        ReaderDevice reader = SingleSetupReader();
        SetupSettingsPane pane;
        using (Host(reader, out pane))
        {
            PictureBox picture = Find<PictureBox>(Find<Control>(Dialog<ROIDialog>(pane), "cameraFoVContainer"), "pictureBox");
            ManagerBase m = pane.Manager;
            // Unbinding the pane must detach the FoV editor from the manager's snapshot events.
            pane.Manager = null;
            bool arrived = false;
            // The handler is attached after unbinding, so the wait shows that a snapshot was
            // delivered to the manager.
            m.SnapshotArrived += delegate(object sender, SnapShotEventArgs e) { arrived = true; };
            m.Trigger(true);
            WaitUntil(() => arrived);
            // Even though a snapshot arrived, the released editor leaves its picture empty.
            Assert.Null(picture.Image);
        }
        reader.Stop();
    }

    [Fact]
    public void BurstOptionsAreEnabledOnlyWhileTheReaderIsInBurstMode()
    {
        ReaderDevice reader = StartReader();
        SetupSettingsPane pane;
        using (Host(reader, out pane))
        {
            BurstModeDialog dialog = Dialog<BurstModeDialog>(pane);
            CheckBox transfer = Find<CheckBox>(dialog, "checkBoxTransferAllBurstImages");
            CheckBox reserve = Find<CheckBox>(dialog, "checkBoxReserveProcessMonitorImagesForBurstMode");
            // Both options start disabled in the reader's initial mode.
            Assert.False(transfer.Enabled || reserve.Enabled);
            // Operation mode 1 set on the reader enables both options once the change reaches the
            // pane.
            reader.SetValue(0, OperationMode, "1");
            WaitUntil(() => transfer.Enabled && reserve.Enabled);
            transfer.Checked = true;
            reserve.Checked = true;
            WaitUntil(() => reader.GetValue(0, "/Communication/Interfaces/Input/Transfer all burst images") == "true"
                && reader.GetValue(0, "/Communication/Interfaces/Input/Image storage size") == "0");
            // Operation mode 2 disables both options again.
            reader.SetValue(0, OperationMode, "2");
            WaitUntil(() => !transfer.Enabled && !reserve.Enabled);
        }
        reader.Stop();
    }
}
