/*
 * Provides the concrete parameter kinds read from the reader's description, each turning the
 * reader's text form into a checked, typed value. Each SetValueString or Value setter validates
 * its input and throws on a refused value. It then passes the value to the base Change, which
 * stores it and raises events only when it differs from the stored one. The Value setters pass
 * fromDevice false, so the tool's own changes also reach the parameter's tree.
 */
using System;
using System.Collections;
using System.Globalization;
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.DataObjects.Parameters
{
    public class BooleanParameter : ElementParameter
    {
        public BooleanParameter(string path) : base(path)
        {
            // The value stays false until ParseParameter applies the description's value.
            mValue = false;
        }

        public bool Value
        {
            get { return (bool)mValue; }
            set { Change(ref mValue, value, false); }
        }

        public override string ValueString
        {
            get { return Value ? "true" : "false"; }
        }

        public override void SetValueString(string value, bool fromDevice)
        {
            // Only "true" and "1" give true. Any other text, including "" and null, gives false
            // and never throws.
            Change(ref mValue, value == "true" || value == "1", fromDevice);
        }
    }

    public class IntegerParameter : ElementParameter
    {
        public IntegerParameter(string path, int min, int max, int step, string unit) : base(path)
        {
            Min = min;
            Max = max;
            Step = step;
            Unit = unit;
            // The value starts at Min until the description's value is set.
            mValue = min;
        }

        public int Min { get; private set; }
        public int Max { get; private set; }
        public int Step { get; private set; }
        public string Unit { get; private set; }

        /// <summary>
        /// Throws ArgumentOutOfRangeException for a value outside Min..Max.
        /// </summary>
        public int Value
        {
            get { return (int)mValue; }
            set { Set(value, false); }
        }

        public override void SetValueString(string value, bool fromDevice)
        {
            // Text that is not an integer in the invariant culture throws FormatException before
            // any range check.
            Set(int.Parse(value, CultureInfo.InvariantCulture), fromDevice);
        }

        private void Set(int value, bool fromDevice)
        {
            // Both ends count: with Min 0 and Max 10, 10 is taken, while 11 throws with the
            // parameter's path as the argument name.
            if (value < Min || value > Max)
            {
                throw new ArgumentOutOfRangeException(ParameterPathIdentifier, value, string.Format("{0} lies outside {1}..{2}", value, Min, Max));
            }
            // Boxed ints compare by value in Change, so setting the current value again raises no
            // event.
            Change(ref mValue, value, fromDevice);
        }
    }

    /// <summary>
    /// A choice among items; the value is the chosen item's number.
    /// </summary>
    public class EnumerationParameter : ElementParameter
    {
        /// <summary>
        /// AddItem fills the four tables together: item text and number both ways, and translated
        /// text and number both ways.
        /// </summary>
        private Hashtable mItems2Val = new Hashtable();
        private Hashtable mVal2Items = new Hashtable();
        private Hashtable mVal2ItemLocalized = new Hashtable();
        private Hashtable mItemLocalizedToVal = new Hashtable();

        public EnumerationParameter(string path) : base(path)
        {
            mValue = 0;
        }

        public void AddItem(string item, int value)
        {
            // The text is translated once, when the item is added. An item without a translation
            // keeps its own text.
            string localized = UIResources.GetString(item) ?? item;
            mItems2Val[item] = value;
            mVal2Items[value] = item;
            mVal2ItemLocalized[value] = localized;
            mItemLocalizedToVal[localized] = value;
        }

        public Hashtable Items2Val { get { return mItems2Val; } }
        public Hashtable Val2Items { get { return mVal2Items; } }
        public Hashtable Val2ItemLocalized { get { return mVal2ItemLocalized; } }
        public Hashtable ItemLocalizedToVal { get { return mItemLocalizedToVal; } }

        /// <summary>
        /// Throws ArgumentOutOfRangeException for a number that names no item.
        /// </summary>
        public int Value
        {
            get { return (int)mValue; }
            set { Set(value, false); }
        }

        public string ValueDescription
        {
            // Gives the untranslated text of the current item, or null when the current number has
            // no item, such as the starting 0 of an enumeration without item 0.
            get { return (string)mVal2Items[Value]; }
        }

        public override void SetValueString(string value, bool fromDevice)
        {
            Set(int.Parse(value, CultureInfo.InvariantCulture), fromDevice);
        }

        private void Set(int value, bool fromDevice)
        {
            // The number must name an item: with items 1 and 2, setting 3 throws.
            if (!mVal2Items.Contains(value))
            {
                throw new ArgumentOutOfRangeException(ParameterPathIdentifier, value, "no such item");
            }
            Change(ref mValue, value, fromDevice);
        }
    }

    public class TextParameter : ElementParameter
    {
        public TextParameter(string path, int length) : base(path)
        {
            Length = length;
            mValue = "";
        }

        public int Length { get; private set; }

        /// <summary>
        /// Throws ArgumentException for a text longer than Length.
        /// </summary>
        public string Value
        {
            get { return (string)mValue; }
            set { SetValueString(value, false); }
        }

        public override void SetValueString(string value, bool fromDevice)
        {
            // Length counts characters: with Length 4, "ABCD" is taken, while "ABCDE" throws, and
            // so does null.
            if (value == null || value.Length > Length)
            {
                throw new ArgumentException(string.Format("{0}: at most {1} characters", ParameterPathIdentifier, Length));
            }
            Change(ref mValue, value, fromDevice);
        }
    }

    /// <summary>
    /// A read-only text that the reader reports.
    /// </summary>
    public class DisplayParameter : ContentParameter
    {
        /// <summary>
        /// DisplayParameter needs its own field because it derives from ContentParameter directly,
        /// and Change takes the field by ref.
        /// </summary>
        private object mValue = "";

        public DisplayParameter(string path) : base(path)
        {
        }

        public string Value
        {
            get { return (string)mValue; }
        }

        public override string ValueString
        {
            get { return Value; }
        }

        public override void SetValueString(string value, bool fromDevice)
        {
            // Null becomes "", so ValueString never returns null; any other text is taken as it
            // is.
            Change(ref mValue, value ?? "", fromDevice);
        }
    }
}
