using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Cognex.GalnoRia.DataMan.Backend;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;

namespace Cognex.GalnoRia.DataMan.UIBase
{
    /// <summary>
    /// The reader's settings: reading, sending, storing and restoring them, configuration files,
    /// the Vericode licence.
    /// </summary>
    public partial class ManagerBase
    {
        /// <summary>How long a request may wait for the reader's answer.</summary>
        protected internal const int RequestTimeout = 10000;

        /// <summary>
        /// A worker that runs an action on its thread.
        /// </summary>
        public class ActionWorker : WorkerThreadBase
        {
            private Action mWork;

            public ActionWorker(ManagerBase manager, Action work) : base(manager)
            {
                mWork = work;
            }

            protected override void DoWork()
            {
                mWork();
            }
        }

        /// <summary>Stores the reader's current values as its power-on settings.</summary>
        public class ApplyWorker : ActionWorker
        {
            public ApplyWorker(ManagerBase manager) : base(manager, delegate
            {
                manager.Request("APPLY", null, RequestTimeout);
                manager.AnyParameterChanges = false;
            })
            {
            }
        }

        /// <summary>Sends the values of a .cfg file to the reader.</summary>
        public class OpenConfigWorker : ActionWorker
        {
            public OpenConfigWorker(ManagerBase manager, string file) : base(manager, delegate { manager.OpenConfig(file); })
            {
            }
        }

        /// <summary>Sends the values of several parameters, in order.</summary>
        public class ParameterValueUpdateWorkerM : ActionWorker
        {
            public ParameterValueUpdateWorkerM(ManagerBase manager, ContentParameterCollection parameters) : base(manager, delegate
            {
                foreach (ContentParameter p in parameters.ToArray()) manager.SendValue(p);
            })
            {
            }
        }

        /// <summary>Sends one command (e.g. "TRAIN", "DELETE /traindata/QR") and waits for its answer.</summary>
        public class TransmitCommandWorker : ActionWorker
        {
            public TransmitCommandWorker(ManagerBase manager, string command, int timeoutMs) : base(manager, delegate { manager.Request(command, null, timeoutMs); })
            {
            }
        }

        /// <summary>Sends a Vericode licence key; fails when the reader refuses it.</summary>
        public class VericodeSetLicenseWorker : ActionWorker
        {
            public VericodeSetLicenseWorker(ManagerBase manager, string key) : base(manager, delegate
            {
                manager.Request("SET /vericode/key", ReaderConnection.Bytes(key), RequestTimeout);
            })
            {
            }
        }

        /// <summary>Reads every value of every setup from the reader.</summary>
        public WorkerThreadBase GetGetAllWorker()
        {
            return new ActionWorker(this, GetAll);
        }

        /// <summary>Reads one value of the main setup from the reader.</summary>
        public WorkerThreadBase GetGetOneWorker(string path)
        {
            return new ActionWorker(this, delegate
            {
                ContentParameter p = SetupContainer.MainSetup.ContentDataObjects[path];
                if (p == null) throw new ArgumentException("no parameter " + path);
                string value = ReaderConnection.Text(Request("GET 0 " + path, null, RequestTimeout));
                RaiseOnUiThread(delegate { p.SetValueString(value, true); });
            });
        }

        public WorkerThreadBase GetParameterValueUpdateWorker(ContentParameter p)
        {
            return new ActionWorker(this, delegate { SendValue(p); });
        }

        public ParameterValueUpdateWorkerM GetParameterValueUpdateWorkerM(ContentParameterCollection parameters)
        {
            return new ParameterValueUpdateWorkerM(this, parameters);
        }

        public ApplyWorker GetApplyWorker()
        {
            return new ApplyWorker(this);
        }

        /// <summary>
        /// Restores the reader's defaults below a path ("" = all settings); the reader reports the
        /// values that change.
        /// </summary>
        public WorkerThreadBase GetDefaultWorker(string name)
        {
            return new ActionWorker(this, delegate
            {
                Request("DEFAULT " + name, null, RequestTimeout);
                AnyParameterChanges = true;
            });
        }

        /// <summary>
        /// Writes the reader's values to a .cfg file: plain text, one "setup TAB path TAB value"
        /// line per value (backslash, tab and line breaks in the value escaped as \\ \t \r \n);
        /// what the reader only reports is left out, and so are the hidden values unless asked.
        /// </summary>
        public WorkerThreadBase GetSaveConfigWorker(string file, bool includeHidden)
        {
            return new ActionWorker(this, delegate
            {
                StringBuilder text = new StringBuilder();
                foreach (SetupTree s in ReadSetups().AllSetups)
                {
                    foreach (ContentParameter p in s.ContentDataObjects)
                    {
                        if (!(p is DisplayParameter) && (includeHidden || p.Show != "false"))
                        {
                            string value = p.ValueString.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");
                            text.Append(s.Id + "\t" + p.ParameterPathIdentifier + "\t" + value + "\n");
                        }
                    }
                }
                File.WriteAllText(file, text.ToString());
            });
        }

        public OpenConfigWorker GetOpenConfigWorker(string file)
        {
            return new OpenConfigWorker(this, file);
        }

        /// <summary>The reader's Vericode licence key; throws when it can't be read.</summary>
        public string GetVeriCodeKey()
        {
            return ReaderConnection.Text(Request("GET /vericode/key", null, RequestTimeout));
        }

        public VericodeSetLicenseWorker SetVericodeLicenseWorker(string key)
        {
            return new VericodeSetLicenseWorker(this, key);
        }

        internal static string SetCommand(ContentParameter p)
        {
            return "SET " + ((SetupTree)p.Tree).Id + " " + p.ParameterPathIdentifier;
        }

        private void SendValue(ContentParameter p)
        {
            Request(SetCommand(p), ReaderConnection.Bytes(p.ValueString), RequestTimeout);
        }

        protected SetupContainer ReadSetups()
        {
            return SetupContainer.Parse(ReaderConnection.Text(Request("GET /description", null, RequestTimeout)));
        }

        private void GetAll()
        {
            SetupContainer read = ReadSetups();
            RaiseOnUiThread(delegate
            {
                foreach (SetupTree s in read.AllSetups)
                {
                    SetupTree mine = SetupContainer.GetSetup(s.Id);
                    foreach (ContentParameter p in s.ContentDataObjects)
                    {
                        ContentParameter q = mine == null ? null : mine.ContentDataObjects[p.ParameterPathIdentifier];
                        if (q != null) q.SetValueString(p.ValueString, true);
                    }
                }
            });
        }

        /// <summary>
        /// Sends every value of a .cfg file, reads all values back, and fails with the reader's
        /// messages for the values it refused.
        /// </summary>
        private void OpenConfig(string file)
        {
            List<string> errors = new List<string>();
            foreach (string line in File.ReadAllLines(file))
            {
                string[] fields = line.Split('\t');
                try
                {
                    if (fields.Length != 3)
                    {
                        throw new FormatException("not a configuration line: " + line);
                    }
                    Request("SET " + fields[0] + " " + fields[1], ReaderConnection.Bytes(Regex.Unescape(fields[2])), RequestTimeout);
                }
                catch (Exception ex)
                {
                    errors.Add(ex.Message);
                }
            }
            GetAll();
            AnyParameterChanges = true;
            if (errors.Count > 0)
            {
                throw new Exception(string.Join("\n", errors.ToArray()));
            }
        }

        [ReaderEvent("VALUE")]
        private void OnValueEvent(string argument, byte[] body)
        {
            string[] parts = argument.Split(new char[] { ' ' }, 2);
            string value = ReaderConnection.Text(body);
            SetupTree setup = SetupContainer == null ? null : SetupContainer.GetSetup(int.Parse(parts[0]));
            ContentParameter p = setup == null ? null : setup.ContentDataObjects[parts[1]];
            if (p != null)
            {
                RaiseOnUiThread(delegate { p.SetValueString(value, true); });
            }
        }
    }
}
