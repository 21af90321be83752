/*
 * Turns the reader's XML result document into a DataManReadResult whose properties are read-only
 * from outside. The public Parse loads the text and hands the root element to the private
 * recursive Parse. That method reads the top-level attributes, then the optional validation,
 * quality and supplemental children, and then recurses into each nested result element to fill
 * MulticodeResults. Quality children become CodeQualityMainData, and every named measurement
 * inside them, like every supplemental one, goes through ValueGradePair.Parse, which yields an
 * empty pair when the element is absent. Missing attributes fall back to fixed defaults, while
 * present but malformed numbers, status names or times throw.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Xml;

namespace Cognex.GalnoRia.DataMan.DataObjects
{
    /// <summary>
    /// State of a result or of one of its parts. The panes name the same states twice: valid = Ok,
    /// invalid = NotAvailable, failure = NotFound (no code read), success = RcGood (code read);
    /// notPresent = the reader sent no such part.
    /// </summary>
    public enum DataManResultAvailability
    {
        /// <summary>
        /// notPresent comes first, so it is the value 0 and thus the default of every status
        /// property not set explicitly.
        /// </summary>
        notPresent, success, failure, valid, invalid,
        /// <summary>
        /// Each alias shares the value of the name it equals, so Enum.Parse in DataManReadResult
        /// accepts either spelling; "RcGood" and "success" give the same value.
        /// </summary>
        RcGood = success, NotFound = failure, Ok = valid, NotAvailable = invalid
    }

    /// <summary>
    /// A measured value with its grade (and units where the measure has them).
    /// </summary>
    public class ValueGradePair
    {
        /// <summary>
        /// An absent measurement: empty value and grade, and null units, matching what Parse
        /// returns when the element is missing.
        /// </summary>
        public ValueGradePair() : this("", "", null) { }

        public ValueGradePair(string value, string grade, string units)
        {
            Value = value;
            Grade = grade;
            Units = units;
        }

        public string Value { get; private set; }
        public string Grade { get; private set; }
        public string Units { get; private set; }

        internal static ValueGradePair Parse(XmlElement parent, string name)
        {
            // A null parent and a missing child both lead to the empty pair; the element indexer
            // takes the first child element with that name.
            XmlElement e = parent == null ? null : parent[name];
            // GetAttribute returns an empty string for a missing value or grade, but units is
            // checked first, so a measure without units keeps null rather than an empty string.
            return e == null ? new ValueGradePair() : new ValueGradePair(e.GetAttribute("value"), e.GetAttribute("grade"), e.HasAttribute("units") ? e.GetAttribute("units") : null);
        }
    }

    /// <summary>
    /// The code quality (verification) figures of one read by one method.
    /// </summary>
    public class CodeQualityMainData
    {
        public CodeQualityMainData(string mode, string method, string symbolGrade, string modulation, ValueGradePair lMin,
            string fpd, ValueGradePair symbolContrast, ValueGradePair axialNonUniformity, ValueGradePair unusedErrorCorrection,
            ValueGradePair gridNonUniformity, string rd, ValueGradePair printGrowthHorizontal, ValueGradePair printGrowthVertical,
            string aimDpmGrade, string extremeReflectance, string unused, ValueGradePair angleOfDistortion, ValueGradePair cellFillX,
            ValueGradePair cellFillY, ValueGradePair sizeOvalityFailed, ValueGradePair positionFailed)
        {
            Mode = mode; Method = method; SymbolGrade = symbolGrade; Modulation = modulation; LMin = lMin; Fpd = fpd;
            SymbolContrast = symbolContrast; AxialNonUniformity = axialNonUniformity; UnusedErrorCorrection = unusedErrorCorrection;
            GridNonUniformity = gridNonUniformity; Rd = rd; PrintGrowthHorizontal = printGrowthHorizontal;
            PrintGrowthVertical = printGrowthVertical; AimDpmGrade = aimDpmGrade; ExtremeReflectance = extremeReflectance;
            AngleOfDistortion = angleOfDistortion; CellFillX = cellFillX; CellFillY = cellFillY;
            SizeOvalityFailed = sizeOvalityFailed; PositionFailed = positionFailed;
        }

        public string Mode { get; private set; }
        public string Method { get; private set; }
        public string SymbolGrade { get; private set; }
        public string Modulation { get; private set; }
        public ValueGradePair LMin { get; private set; }
        public string Fpd { get; private set; }
        public ValueGradePair SymbolContrast { get; private set; }
        public ValueGradePair AxialNonUniformity { get; private set; }
        public ValueGradePair UnusedErrorCorrection { get; private set; }
        public ValueGradePair GridNonUniformity { get; private set; }
        public string Rd { get; private set; }
        public ValueGradePair PrintGrowthHorizontal { get; private set; }
        public ValueGradePair PrintGrowthVertical { get; private set; }
        public string AimDpmGrade { get; private set; }
        public string ExtremeReflectance { get; private set; }
        public ValueGradePair AngleOfDistortion { get; private set; }
        public ValueGradePair CellFillX { get; private set; }
        public ValueGradePair CellFillY { get; private set; }
        public ValueGradePair SizeOvalityFailed { get; private set; }
        public ValueGradePair PositionFailed { get; private set; }

        /// <summary>
        /// Attributes of the quality element give the plain string figures, and named child
        /// elements give the value and grade pairs; a missing attribute becomes an empty string and
        /// a missing child an empty pair.
        /// </summary>
        internal static CodeQualityMainData Parse(XmlElement e)
        {
            // Binds the element once, so each child lookup below needs only a name.
            Func<string, ValueGradePair> v = name => ValueGradePair.Parse(e, name);
            return new CodeQualityMainData(e.GetAttribute("mode"), e.GetAttribute("method"), e.GetAttribute("symbolGrade"),
                e.GetAttribute("modulation"), v("LMin"), e.GetAttribute("fpd"), v("SymbolContrast"), v("AxialNonUniformity"),
                v("UnusedErrorCorrection"), v("GridNonUniformity"), e.GetAttribute("rd"), v("PrintGrowthHorizontal"),
                v("PrintGrowthVertical"), e.GetAttribute("aimDpmGrade"), e.GetAttribute("extremeReflectance"), "",
                v("AngleOfDistortion"), v("CellFillX"), v("CellFillY"), v("SizeOvalityFailed"), v("PositionFailed"));
        }
    }

    /// <summary>
    /// The supplemental measures of a read, filled from the supplemental element; each one absent
    /// from it stays an empty pair rather than null.
    /// </summary>
    public class CodeQualitySupplemental
    {
        internal CodeQualitySupplemental(XmlElement e)
        {
            BackgroundUniformity = ValueGradePair.Parse(e, "BackgroundUniformity");
            SymbolSeparability = ValueGradePair.Parse(e, "SymbolSeparability");
            ModuleSeparability = ValueGradePair.Parse(e, "ModuleSeparability");
            FinderPatternContinuous = ValueGradePair.Parse(e, "FinderPatternContinuous");
            FinderPatternDotMatrix = ValueGradePair.Parse(e, "FinderPatternDotMatrix");
            ImageSharpness = ValueGradePair.Parse(e, "ImageSharpness");
        }

        public ValueGradePair BackgroundUniformity { get; private set; }
        public ValueGradePair SymbolSeparability { get; private set; }
        public ValueGradePair ModuleSeparability { get; private set; }
        public ValueGradePair FinderPatternContinuous { get; private set; }
        public ValueGradePair FinderPatternDotMatrix { get; private set; }
        public ValueGradePair ImageSharpness { get; private set; }
    }

    /// <summary>
    /// One read of the reader. It crosses the wire as a small XML document; only `code` is
    /// required, every attribute and part may be left out:
    /// <code>
    /// &lt;result id="7" status="success|failure" time="2024-05-01T10:00:00.000" decodeTime="12" (ms)
    ///         symbology="Code 128" validation="notPresent|valid|invalid" quality="..." calibration="..."
    ///         imageSlot="-1" missedTriggers="0" bufferOverflows="0" triggerOverruns="0"&gt;
    ///   &lt;code&gt;the code text&lt;/code&gt;
    ///   &lt;validation uid="" iso="" matchPattern="" formatHeader="" errorPosition="0" errorCode="0"
    ///               errorString=""&gt;&lt;element&gt;data element&lt;/element&gt;...&lt;/validation&gt;
    ///   &lt;quality kind="ContractCompliantVerification|MarkQualityAssessment|ProcessControlMetrics|
    ///     CalibrateSystem|Custom" mode="" method="" symbolGrade="" modulation="" fpd="" rd=""
    ///     aimDpmGrade="" extremeReflectance=""&gt;&lt;LMin value="" grade="" units=""/&gt;...&lt;/quality&gt;
    ///   &lt;supplemental&gt;&lt;ImageSharpness value="" grade=""/&gt;...&lt;/supplemental&gt;
    ///   &lt;result ...&gt;...&lt;/result&gt; (the codes of a multicode read)
    /// &lt;/result&gt;
    /// </code>
    /// </summary>
    public class DataManReadResult
    {
        /// <summary>
        /// Only the fields a caller can give are set here. The other statuses keep notPresent, the
        /// counts and error fields 0, and the quality and multicode members null until Parse fills
        /// them.
        /// </summary>
        public DataManReadResult(DataManResultAvailability generalStatus, Image imageThumbnail, string codeString,
            int resultID, int imageSlot, string symbology, DateTime timeStamp)
        {
            GeneralStatus = generalStatus;
            ImageThumbnail = imageThumbnail;
            CodeString = codeString;
            ResultID = resultID;
            ImageSlot = imageSlot;
            Symbology = symbology;
            TimeStamp = timeStamp;
            // Chained assignment gives all five validation strings an empty value, so a result
            // without a validation element exposes no null strings.
            ConcatenatedUID = ValidationISO = ValidationMatchPattern = FormatHeader = ValidationErrorString = "";
            DataElements = new string[0];
        }

        public DataManResultAvailability GeneralStatus { get; private set; }
        public DataManResultAvailability ValidationStatus { get; private set; }
        public DataManResultAvailability CodeQualityStatus { get; private set; }
        public DataManResultAvailability CalibrationStatus { get; private set; }
        public string CodeString { get; private set; }
        public DateTime TimeStamp { get; private set; }
        /// <summary>
        /// Formatted with the current culture's long time pattern, so the text depends on the
        /// machine's regional settings.
        /// </summary>
        public string TimeStampShort { get { return TimeStamp.ToLongTimeString(); } }
        public TimeSpan DecodeTime { get; private set; }
        public string Symbology { get; private set; }
        public int ResultID { get; private set; }
        /// <summary>The codes of a multicode read; null for a single read.</summary>
        public ArrayList MulticodeResults { get; private set; }
        public int ImageSlot { get; private set; }
        public Image ImageThumbnail { get; private set; }
        public int MissedTriggers { get; private set; }
        public int BufferOverflows { get; private set; }
        public int TriggerOverruns { get; private set; }

        public CodeQualityMainData CodeQualityContractCompliantVerification { get; private set; }
        public CodeQualityMainData CodeQualityMarkQualityAssessment { get; private set; }
        public CodeQualityMainData CodeQualityProcessControlMetrics { get; private set; }
        public CodeQualityMainData CodeQualityCalibrateSystem { get; private set; }
        public CodeQualityMainData CodeQualityCustom { get; private set; }
        public CodeQualitySupplemental CodeQualitySupplementals { get; private set; }

        public string ConcatenatedUID { get; private set; }
        public string ValidationISO { get; private set; }
        public string ValidationMatchPattern { get; private set; }
        public string FormatHeader { get; private set; }
        public string[] DataElements { get; private set; }
        public int ValidationErrorPosition { get; private set; }
        public int ValidationErrorCode { get; private set; }
        public string ValidationErrorString { get; private set; }

        /// <summary>
        /// Malformed XML makes LoadXml throw XmlException before any field is read; otherwise the
        /// root element is parsed as the top-level result.
        /// </summary>
        public static DataManReadResult Parse(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return Parse(doc.DocumentElement);
        }

        private static DataManReadResult Parse(XmlElement e)
        {
            // n reads an integer attribute of this element or returns the given default;
            // n("imageSlot", -1) gives -1 when the attribute is absent.
            Func<string, int, int> n = (name, none) => Int(e, name, none);
            // s maps a status attribute to the enum by name, case-sensitively; an absent attribute
            // gives notPresent, and an unknown name makes Enum.Parse throw ArgumentException.
            Func<string, DataManResultAvailability> s = name => e.HasAttribute(name) ? (DataManResultAvailability)Enum.Parse(typeof(DataManResultAvailability), e.GetAttribute(name)) : DataManResultAvailability.notPresent;
            // Defaults when parts are absent: status success, code text empty, id 0, image slot
            // -1, symbology empty, and time the local clock at parse time. A present time is
            // parsed with the invariant culture. The XML carries no thumbnail, so it is null.
            DataManReadResult r = new DataManReadResult(e.HasAttribute("status") ? s("status") : DataManResultAvailability.success, null,
                e["code"] == null ? "" : e["code"].InnerText, n("id", 0), n("imageSlot", -1), e.GetAttribute("symbology"),
                e.HasAttribute("time") ? DateTime.Parse(e.GetAttribute("time"), CultureInfo.InvariantCulture) : DateTime.Now);
            r.ValidationStatus = s("validation");
            r.CodeQualityStatus = s("quality");
            r.CalibrationStatus = s("calibration");
            // decodeTime is in whole milliseconds; "12" becomes a TimeSpan of 12 ms.
            r.DecodeTime = TimeSpan.FromMilliseconds(n("decodeTime", 0));
            r.MissedTriggers = n("missedTriggers", 0);
            r.BufferOverflows = n("bufferOverflows", 0);
            r.TriggerOverruns = n("triggerOverruns", 0);
            // Only the first validation child counts; without one, the defaults set in the
            // constructor stay.
            XmlElement v = e["validation"];
            if (v != null)
            {
                r.ConcatenatedUID = v.GetAttribute("uid");
                r.ValidationISO = v.GetAttribute("iso");
                r.ValidationMatchPattern = v.GetAttribute("matchPattern");
                r.FormatHeader = v.GetAttribute("formatHeader");
                r.ValidationErrorPosition = Int(v, "errorPosition", 0);
                r.ValidationErrorCode = Int(v, "errorCode", 0);
                r.ValidationErrorString = v.GetAttribute("errorString");
                ArrayList elements = new ArrayList();
                // Only direct element children named element are collected, in document order.
                foreach (XmlElement d in v.SelectNodes("element")) elements.Add(d.InnerText);
                // ToArray with the string type yields the typed string[] that the cast needs; with
                // no element children it is an empty array.
                r.DataElements = (string[])elements.ToArray(typeof(string));
            }
            foreach (XmlElement q in e.SelectNodes("quality"))
            {
                // Each quality child fills the property named CodeQuality plus its kind, so
                // kind="Custom" sets CodeQualityCustom. The kind must match one of the five
                // suffixes exactly; otherwise GetProperty returns null and the call throws
                // NullReferenceException. A repeated kind replaces the earlier one.
                typeof(DataManReadResult).GetProperty("CodeQuality" + q.GetAttribute("kind")).SetValue(r, CodeQualityMainData.Parse(q), null);
            }
            // Without a supplemental element, CodeQualitySupplementals stays null.
            if (e["supplemental"] != null) r.CodeQualitySupplementals = new CodeQualitySupplemental(e["supplemental"]);
            // Each nested result is parsed by this same method, so it gets the same defaults
            // independently, including its own DateTime.Now when it has no time.
            foreach (XmlElement sub in e.SelectNodes("result"))
            {
                // The list is created only on the first nested result, which keeps
                // MulticodeResults null for a single read.
                if (r.MulticodeResults == null) r.MulticodeResults = new ArrayList();
                r.MulticodeResults.Add(Parse(sub));
            }
            return r;
        }

        private static int Int(XmlElement e, string name, int none)
        {
            // Integers use the invariant culture; a present but non-numeric or out-of-range value
            // throws FormatException or OverflowException instead of falling back to the default.
            return e.HasAttribute(name) ? int.Parse(e.GetAttribute(name), CultureInfo.InvariantCulture) : none;
        }
    }
}
