// Stands in for the real reader (a device): the licence file the main window uploads
// (SET /license, body: the file); it accepts none.
using System;

namespace ReaderStandIn
{
    public partial class ReaderDevice
    {
        [Command("SET /license")]
        private byte[] SetLicense(Client client, string argument, byte[] body)
        {
            throw new InvalidOperationException("The licence file is not valid for this reader.");
        }
    }
}
