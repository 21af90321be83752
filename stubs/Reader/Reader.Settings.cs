// Stands in for the real reader (a device): its settings. It holds the description of every setup
// (loaded from reader.xml beside it, then the power-on settings that APPLY stored), checks each
// value it is sent with the tool's own parameter rules, and tells the tools about each value that
// changes on its side.
using System;
using System.IO;
using System.Xml;
using Cognex.GalnoRia.DataMan.Backend;
using Cognex.GalnoRia.DataMan.DataObjects;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;

namespace ReaderStandIn
{
    public partial class ReaderDevice
    {
        private const string LicenseValid = "/Vericode/Is License Valid";
        private XmlDocument mDescription;
        private SetupContainer mSetups;
        private Client mSetter;

        /// <summary>
        /// The value of a parameter, as the reader writes it.
        /// </summary>
        public string GetValue(int setup, string path)
        {
            lock (mLock)
            {
                return Parameter(setup, path).ValueString;
            }
        }

        /// <summary>
        /// Changes a value on the reader's side (as the reader itself would), e.g.
        /// "/Info/Software/Enabled licenses"; the tools are told.
        /// </summary>
        public void SetValue(int setup, string path, string value)
        {
            lock (mLock)
            {
                Parameter(setup, path).SetValueString(value, true);
            }
        }

        private void LoadSettings()
        {
            mDescription = new XmlDocument();
            mDescription.Load(Path.Combine(Folder, "reader.xml"));
            mSetups = SetupContainer.Parse(mDescription.OuterXml);
            foreach (XmlElement e in mDescription.SelectNodes("/description/setup/param"))
            {
                int setup = int.Parse(((XmlElement)e.ParentNode).GetAttribute("id"));
                ContentParameter p = Parameter(setup, e.GetAttribute("path"));
                p.ValueChanged += delegate
                {
                    e.SetAttribute("value", p.ValueString);
                    Broadcast("VALUE", setup + " " + p.ParameterPathIdentifier, ReaderConnection.Bytes(p.ValueString), mSetter);
                };
            }
            if (File.Exists(PowerOnFile))
            {
                SetValues(PowerOnFile, "");
            }
            foreach (SetupTree s in mSetups.AllSetups)
            {
                if (s.ContentDataObjects["/Info/DeviceID"] != null) s.ContentDataObjects["/Info/DeviceID"].SetValueString(DeviceId, true);
                if (s.ContentDataObjects["/Info/BaseVersion"] != null) s.ContentDataObjects["/Info/BaseVersion"].SetValueString(Version, true);
            }
        }

        /// <summary>
        /// Takes the values below a path ("" = all) from a description file; what the reader
        /// reports (Display) and what it no longer has are left alone.
        /// </summary>
        private void SetValues(string file, string below)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            foreach (XmlElement e in doc.SelectNodes("/description/setup/param"))
            {
                SetupTree tree = mSetups.GetSetup(int.Parse(((XmlElement)e.ParentNode).GetAttribute("id")));
                ContentParameter p = tree == null ? null : tree.ContentDataObjects[e.GetAttribute("path")];
                if (p != null && !(p is DisplayParameter) && p.ParameterPathIdentifier.StartsWith(below))
                {
                    p.SetValueString(e.GetAttribute("value"), true);
                }
            }
        }

        private ContentParameter Parameter(int setup, string path)
        {
            SetupTree tree = mSetups.GetSetup(setup);
            ContentParameter p = tree == null ? null : tree.ContentDataObjects[path];
            if (p == null)
            {
                throw new ArgumentException("no parameter " + path + " in setup " + setup);
            }
            return p;
        }

        /// <summary>
        /// "&lt;setup&gt; &lt;path&gt;" to the parameter.
        /// </summary>
        private ContentParameter Parameter(string argument)
        {
            string[] parts = argument.Split(new char[] { ' ' }, 2);
            return Parameter(int.Parse(parts[0]), parts.Length > 1 ? parts[1] : "");
        }

        [Command("GET /description")]
        private byte[] GetDescription(Client client, string argument, byte[] body)
        {
            return ReaderConnection.Bytes(mDescription.OuterXml);
        }

        [Command("GET")]
        private byte[] Get(Client client, string argument, byte[] body)
        {
            return ReaderConnection.Bytes(Parameter(argument).ValueString);
        }

        [Command("SET")]
        private byte[] Set(Client client, string argument, byte[] body)
        {
            ContentParameter p = Parameter(argument);
            if (p is DisplayParameter || (p.ParameterPathIdentifier == LicenseValid && ReaderConnection.Text(body) != "false"))
            {
                throw new InvalidOperationException(p.ParameterPathIdentifier + " is read-only");
            }
            mSetter = client;
            try
            {
                p.SetValueString(ReaderConnection.Text(body), true);
            }
            finally
            {
                mSetter = null;
            }
            return null;
        }

        [Command("APPLY")]
        private byte[] Apply(Client client, string argument, byte[] body)
        {
            mDescription.Save(PowerOnFile);
            return null;
        }

        [Command("DEFAULT")]
        private byte[] Default(Client client, string argument, byte[] body)
        {
            SetValues(Path.Combine(Folder, "reader.xml"), argument);
            return null;
        }

        [Command("TRAIN")]
        private byte[] Train(Client client, string argument, byte[] body)
        {
            Learn("", true);
            return null;
        }

        [Command("DELETE /traindata")]
        private byte[] DeleteTrainData(Client client, string argument, byte[] body)
        {
            Learn(Uri.UnescapeDataString(argument.Substring("/traindata/".Length)), false);
            return null;
        }

        /// <summary>
        /// Marks one symbology ("" = all) as learned or not.
        /// </summary>
        private void Learn(string symbology, bool learned)
        {
            foreach (SetupTree s in mSetups.AllSetups)
            {
                foreach (ContentParameter p in s.ContentDataObjects)
                {
                    if (p.ParameterPathIdentifier.EndsWith("/Learning/Learned") && (symbology == "" || p.ParameterPathIdentifier == "/" + symbology + "/Learning/Learned"))
                    {
                        p.SetValueString(learned ? "true" : "false", true);
                    }
                }
            }
            LearnSymbology(symbology, learned);
        }

        [Command("GET /vericode")]
        private byte[] GetVericodeKey(Client client, string argument, byte[] body)
        {
            // It has no key: it accepts none.
            return null;
        }

        [Command("SET /vericode")]
        private byte[] SetVericodeKey(Client client, string argument, byte[] body)
        {
            throw new InvalidOperationException("The licence key is not valid for this reader.");
        }
    }
}
