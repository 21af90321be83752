using System;
using System.Threading;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;

namespace Cognex.GalnoRia.DataMan.UIBase
{
    public class TaskProgressArgs : EventArgs
    {
        public TaskProgressArgs(int minimum, int maximum, int value, string message)
        {
            Minimum = minimum;
            Maximum = maximum;
            Value = value;
            Message = message;
        }

        public int Minimum { get; private set; }
        public int Maximum { get; private set; }
        public int Value { get; private set; }
        public string Message { get; set; }
    }

    public class TaskMessageArgs : EventArgs
    {
        public TaskMessageArgs(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }

    public delegate void ProgressReportHandler(object sender, TaskProgressArgs e);
    public delegate void TaskMessageHandler(object sender, TaskMessageArgs e);

    /// <summary>
    /// The model that the panes bind to: the reader's setups and the workers that talk to the
    /// reader. Its events reach their handlers on the thread that created the manager (the UI
    /// thread), or directly where that thread has no Windows Forms synchronization context.
    /// </summary>
    public partial class ManagerBase
    {
        private SynchronizationContext mContext;
        private int mThreadId;
        private SetupContainer mSetupContainer;

        public ManagerBase()
        {
            mContext = SynchronizationContext.Current as WindowsFormsSynchronizationContext;
            mThreadId = Thread.CurrentThread.ManagedThreadId;
            AutoTransmitParameterChanges = true;
        }

        public SetupContainer SetupContainer
        {
            get { return mSetupContainer; }
            set
            {
                if (mSetupContainer != null)
                {
                    mSetupContainer.ParameterChanged -= setupContainer_ParameterChanged;
                }
                mSetupContainer = value;
                if (mSetupContainer != null)
                {
                    mSetupContainer.ParameterChanged += setupContainer_ParameterChanged;
                }
            }
        }

        public virtual bool Connected
        {
            get { return false; }
        }

        /// <summary>
        /// True once the tool changed a value that the reader has not stored as its power-on
        /// settings.
        /// </summary>
        public bool AnyParameterChanges { get; set; }

        /// <summary>
        /// While true, each value the tool changes is sent to the reader at once.
        /// </summary>
        public bool AutoTransmitParameterChanges { get; set; }

        public void SetResourceBase(string resourceBase)
        {
            SetupContainer.SetResourceBase(resourceBase);
        }

        /// <summary>
        /// Evaluates a Show or State expression: empty or "true" is true, "false" is false, and a
        /// reference such as "&lt;content&gt;:\Decoder\1D Barcode:Enabled" is true when that parameter
        /// of the owner's setup is true or non-zero.
        /// </summary>
        public bool EvaluateExpression(string expression, ContentParameter owner)
        {
            if (string.IsNullOrEmpty(expression) || expression == "true")
            {
                return true;
            }
            if (expression == "false")
            {
                return false;
            }
            ContentParameter p = ResolveReference(expression, owner);
            if (p == null)
            {
                return false;
            }
            if (p is BooleanParameter)
            {
                return ((BooleanParameter)p).Value;
            }
            int number;
            return int.TryParse(p.ValueString, out number) && number != 0;
        }

        /// <summary>
        /// Adds the parameter that the expression refers to, if any, to the collection.
        /// </summary>
        public void ExpressionDependsOn(string expression, ContentParameter owner, ContentParameterCollection dependencies)
        {
            ContentParameter p = ResolveReference(expression, owner);
            if (p != null)
            {
                dependencies.Add(p);
            }
        }

        private static ContentParameter ResolveReference(string expression, ContentParameter owner)
        {
            const string prefix = "<content>:";
            if (expression == null || !expression.StartsWith(prefix) || owner == null || owner.Tree == null)
            {
                return null;
            }
            string path = expression.Substring(prefix.Length).Replace('\\', '/').Replace(':', '/');
            return owner.Tree.ContentDataObjects[path];
        }

        /// <summary>
        /// Sends a value that the tool changed to the reader; the connected manager overrides it.
        /// </summary>
        protected virtual void TransmitParameter(ParameterTree tree, ContentParameter parameter)
        {
        }

        /// <summary>
        /// Sends one request to the reader and gives the body of its answer; throws with the
        /// reader's message on an error answer, and when no reader is connected.
        /// </summary>
        protected internal virtual byte[] Request(string command, byte[] body, int timeoutMs)
        {
            throw new InvalidOperationException("No reader is connected.");
        }

        /// <summary>
        /// Handles what the reader sends unasked; called on the connection's thread.
        /// </summary>
        protected internal virtual void HandleReaderEvent(string name, string argument, byte[] body)
        {
        }

        private void setupContainer_ParameterChanged(ParameterTree tree, ContentParameter parameter)
        {
            AnyParameterChanges = true;
            if (AutoTransmitParameterChanges)
            {
                TransmitParameter(tree, parameter);
            }
        }

        /// <summary>
        /// Runs the action on the manager's thread: posted there from another thread, at once on it
        /// or where there is no synchronization context.
        /// </summary>
        protected internal void RaiseOnUiThread(Action action)
        {
            if (mContext == null || OnUiThread)
            {
                action();
            }
            else
            {
                mContext.Post(delegate { action(); }, null);
            }
        }

        internal bool OnUiThread
        {
            get { return mContext != null && Thread.CurrentThread.ManagedThreadId == mThreadId; }
        }

        /// <summary>
        /// A task that runs on a background thread and reports back through its events.
        /// </summary>
        public abstract class WorkerThreadBase
        {
            protected ManagerBase mManager;
            private Thread mThread;
            private volatile bool mCancel;
            private volatile bool mWorking;

            public event ProgressReportHandler ProgressChanged;
            public event EventHandler Completed;
            public event TaskMessageHandler Failed;
            public event EventHandler Cancelled;

            protected WorkerThreadBase(ManagerBase manager)
            {
                mManager = manager;
            }

            public bool IsWorking
            {
                get { return mWorking; }
            }

            protected bool CancellationPending
            {
                get { return mCancel; }
            }

            public void StartWorker()
            {
                mCancel = false;
                mWorking = true;
                mThread = new Thread(Run);
                mThread.IsBackground = true;
                mThread.Start();
            }

            public void Cancel()
            {
                mCancel = true;
            }

            /// <summary>
            /// Waits until the task has ended; on the UI thread the events posted meanwhile are
            /// handled while it waits.
            /// </summary>
            public void WaitForFinish()
            {
                if (mThread == null)
                {
                    return;
                }
                if (mManager.OnUiThread)
                {
                    while (mThread.IsAlive)
                    {
                        Application.DoEvents();
                        mThread.Join(10);
                    }
                    Application.DoEvents();
                }
                else
                {
                    mThread.Join();
                }
            }

            protected abstract void DoWork();

            protected void ReportProgress(int minimum, int maximum, int value, string message)
            {
                TaskProgressArgs args = new TaskProgressArgs(minimum, maximum, value, message);
                mManager.RaiseOnUiThread(delegate
                {
                    if (ProgressChanged != null) ProgressChanged(this, args);
                });
            }

            private void Run()
            {
                Action done;
                try
                {
                    DoWork();
                    if (mCancel)
                    {
                        done = delegate { if (Cancelled != null) Cancelled(this, EventArgs.Empty); };
                    }
                    else
                    {
                        done = delegate { if (Completed != null) Completed(this, EventArgs.Empty); };
                    }
                }
                catch (Exception ex)
                {
                    Utils.Debug.print(this, Utils.Debug.ErrorLevel.Error, ex);
                    TaskMessageArgs args = new TaskMessageArgs(ex.Message);
                    done = delegate { if (Failed != null) Failed(this, args); };
                }
                mWorking = false;
                mManager.RaiseOnUiThread(done);
            }
        }
    }
}
