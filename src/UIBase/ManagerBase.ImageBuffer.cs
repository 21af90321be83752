using Cognex.GalnoRia.DataMan.Business.SetupToolBusinessLayer;
using Cognex.GalnoRia.DataMan.DataObjects;

namespace Cognex.GalnoRia.DataMan.UIBase
{
    /// <summary>
    /// The reader's image buffer: the images of its last reads, one per slot 0..5 (a read result's
    /// ImageSlot names its slot). `FILE /imagebuffer/<slot>` gives a slot's image, in the form of
    /// /svg_image.img.
    /// </summary>
    public partial class ManagerBase
    {
        public event BufferedImageHandler BufferedImageArrived;

        /// <summary>
        /// Fetches the image of one slot; it arrives through BufferedImageArrived.
        /// </summary>
        public WorkerThreadBase GetBufferedImageWorker(int slot)
        {
            return new ActionWorker(this, delegate
            {
                BufferedImageEventArgs e = new BufferedImageEventArgs(Snapshot.Parse(Request("FILE /imagebuffer/" + slot, null, RequestTimeout)).SnapshotImage, slot);
                RaiseOnUiThread(delegate { if (BufferedImageArrived != null) BufferedImageArrived(this, e); });
            });
        }
    }
}
