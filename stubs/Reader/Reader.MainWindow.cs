using System;

namespace ReaderStandIn
{
    public partial class ReaderDevice
    {
        /// <summary>SET /license: a licence file; the stand-in accepts none.</summary>
        [Command("SET /license")]
        private byte[] SetLicense(Client client, string argument, byte[] body)
        {
            throw new InvalidOperationException("The licence file is not valid for this reader.");
        }
    }
}
