using System;
using System.Collections;

namespace Cognex.GalnoRia.DataMan.DataObjects.Parameters
{
    public delegate void ParameterValueChangedHandler(object sender, ParameterValueChangedEventArgs e);

    public class ParameterValueChangedEventArgs : EventArgs
    {
        private bool mFromDevice;

        public ParameterValueChangedEventArgs(bool fromDevice)
        {
            mFromDevice = fromDevice;
        }

        /// <summary>
        /// True when the reader reported the value, false when the tool set it.
        /// </summary>
        public bool FromDevice
        {
            get { return mFromDevice; }
        }
    }

    /// <summary>
    /// A reader setting: its path in the setup (e.g. "/1D Barcode/Decoder/Code 128/Code size min"),
    /// its value, and the Show and State expressions that decide whether its controls are visible
    /// and enabled.
    /// </summary>
    public abstract class ContentParameter
    {
        private string mPath;
        private string mShow = "true";
        private string mState = "true";

        public event ParameterValueChangedHandler ValueChanged;

        protected ContentParameter(string path)
        {
            mPath = path;
        }

        /// <summary>
        /// The setup the parameter belongs to.
        /// </summary>
        public ParameterTree Tree { get; internal set; }

        public string ParameterPathIdentifier
        {
            get { return mPath; }
        }

        public string Show
        {
            get { return mShow; }
            set { mShow = value; }
        }

        public string State
        {
            get { return mState; }
            set { mState = value; }
        }

        /// <summary>
        /// The value as the reader writes it.
        /// </summary>
        public abstract string ValueString { get; }

        /// <summary>
        /// Takes a value as the reader writes it; throws on a value the parameter refuses.
        /// </summary>
        public abstract void SetValueString(string value, bool fromDevice);

        /// <summary>
        /// Stores a checked value, tells the subscribers and, for a change made in the tool, the
        /// setup it belongs to.
        /// </summary>
        protected void Change(ref object field, object value, bool fromDevice)
        {
            if (object.Equals(field, value))
            {
                return;
            }
            field = value;
            if (ValueChanged != null)
            {
                ValueChanged(this, new ParameterValueChangedEventArgs(fromDevice));
            }
            if (!fromDevice && Tree != null)
            {
                Tree.OnParameterChanged(this);
            }
        }
    }

    /// <summary>
    /// A parameter with a typed value that the tool may change.
    /// </summary>
    public abstract class ElementParameter : ContentParameter
    {
        protected object mValue;

        protected ElementParameter(string path) : base(path)
        {
        }

        public override string ValueString
        {
            get { return Convert.ToString(mValue, System.Globalization.CultureInfo.InvariantCulture); }
        }
    }

    public class ContentParameterCollection : CollectionBase
    {
        public void Add(ContentParameter p)
        {
            if (!List.Contains(p))
            {
                List.Add(p);
            }
        }

        public ContentParameter[] ToArray()
        {
            ContentParameter[] array = new ContentParameter[List.Count];
            List.CopyTo(array, 0);
            return array;
        }
    }
}
