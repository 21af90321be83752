// Stands in for the real reader (a device): its image buffer. The image of each read goes to the
// next of six slots (of failed, passed or all reads, as "/Image storage/Image type" says), the read
// result names the slot, and `FILE /imagebuffer/<slot>` gives the image back.
using System;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;

namespace ReaderStandIn
{
    public partial class ReaderDevice
    {
        private byte[][] mImageSlots = new byte[6][];
        private int mNextSlot;

        /// <summary>
        /// Keeps the image of a read; gives its slot, or -1 when the image type leaves it out.
        /// </summary>
        private int StoreImage(byte[] image, bool passed)
        {
            string type = ((EnumerationParameter)mSetups.MainSetup.ContentDataObjects["/Image storage/Image type"]).ValueDescription;
            if (type == (passed ? "Failed reads" : "Passed reads"))
            {
                return -1;
            }
            int slot = mNextSlot;
            mNextSlot = (slot + 1) % mImageSlots.Length;
            mImageSlots[slot] = image;
            return slot;
        }

        [Command("FILE /imagebuffer")]
        private byte[] GetBufferedImage(Client client, string argument, byte[] body)
        {
            byte[] image = mImageSlots[int.Parse(argument.Substring("/imagebuffer/".Length))];
            if (image == null)
            {
                throw new InvalidOperationException("empty slot");
            }
            return image;
        }
    }
}
