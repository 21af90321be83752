using System;
using System.Drawing;
using Cognex.GalnoRia.DataMan.DataObjects;

namespace Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer
{
    public delegate void CodeHandler(object sender, CodeReadEventArgs e);
    public delegate void SnapShotHandler(object sender, SnapShotEventArgs e);
    public delegate void LiveStreamFrameHandler(LiveStreamFrameArgs e);
    public delegate void BooleanHandler(object sender, BooleanEventArgs e);
    public delegate void BufferedImageHandler(object sender, BufferedImageEventArgs e);

    /// <summary>
    /// A read result that arrived from the reader (null where a pane reports "no result").
    /// </summary>
    public class CodeReadEventArgs : EventArgs
    {
        public CodeReadEventArgs(DataManReadResult result) { Result = result; }
        public DataManReadResult Result { get; private set; }
    }

    public class SnapShotEventArgs : EventArgs
    {
        public SnapShotEventArgs(Snapshot snapshot) { Snapshot = snapshot; }
        public Snapshot Snapshot { get; private set; }
    }

    /// <summary>
    /// One frame of the reader's live display.
    /// </summary>
    public class LiveStreamFrameArgs : EventArgs
    {
        public LiveStreamFrameArgs(Image frame) { LiveStreamFrame = frame; }
        public Image LiveStreamFrame { get; private set; }
    }

    public class BooleanEventArgs : EventArgs
    {
        public BooleanEventArgs(bool value) { Value = value; }
        public bool Value { get; private set; }
    }

    /// <summary>
    /// An image from one of the reader's image buffer slots (Num = the slot, 0..5).
    /// </summary>
    public class BufferedImageEventArgs : EventArgs
    {
        public BufferedImageEventArgs(Image image, int num) { Image = image; Num = num; }
        public Image Image { get; private set; }
        public int Num { get; private set; }
    }
}
