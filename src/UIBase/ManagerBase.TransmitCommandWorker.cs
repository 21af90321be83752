namespace Cognex.GalnoRia.DataMan.UIBase
{
    public partial class ManagerBase
    {
        /// <summary>
        /// Sends one command (e.g. `TRAIN`, `DELETE /traindata/QR`) to the reader and waits up to
        /// the given time for its answer.
        /// </summary>
        public class TransmitCommandWorker : WorkerThreadBase
        {
            private string mCommand;
            private int mTimeoutMs;

            public TransmitCommandWorker(ManagerBase manager, string command, int timeoutMs) : base(manager)
            {
                mCommand = command;
                mTimeoutMs = timeoutMs;
            }

            protected override void DoWork()
            {
                mManager.Request(mCommand, null, mTimeoutMs);
            }
        }
    }
}
