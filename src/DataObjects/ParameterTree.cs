/*
 * Builds the tool's model of the reader's settings from its description XML and passes changes
 * made in the tool upward. Parse creates one SetupTree per setup element and fills it with
 * parameters keyed by path through ParseParameter. It also subscribes the container to each tree's
 * ParameterChanged, so a change goes from parameter to tree to container. Each parsed container is
 * remembered by a weak reference in a static list, which SetResourceBase walks to raise
 * NameTranslatedChanged on every setup after the language changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using Cognex.GalnoRia.DataMan.UI.Resources;

namespace Cognex.GalnoRia.DataMan.DataObjects
{
    /// <summary>
    /// The parameters of a tree by path; the indexer gives null for a path the reader lacks.
    /// </summary>
    public class ContentDataObjectCollection : IEnumerable
    {
        private Dictionary<string, ContentParameter> mParameters = new Dictionary<string, ContentParameter>();

        public ContentParameter this[string path]
        {
            get
            {
                ContentParameter p;
                // The null check comes first because TryGetValue throws on a null key; a null path
                // therefore gives null, like an unknown one.
                return path != null && mParameters.TryGetValue(path, out p) ? p : null;
            }
        }

        public int Count
        {
            get { return mParameters.Count; }
        }

        internal void Add(ContentParameter p)
        {
            // A second parameter with the same path replaces the first.
            mParameters[p.ParameterPathIdentifier] = p;
        }

        public IEnumerator GetEnumerator()
        {
            // Enumeration follows the dictionary, not path order, so callers that need an order
            // sort for themselves.
            return mParameters.Values.GetEnumerator();
        }
    }

    public delegate void ParameterChangedHandler(ParameterTree tree, ContentParameter parameter);

    public class ParameterTree
    {
        private ContentDataObjectCollection mContentDataObjects = new ContentDataObjectCollection();

        /// <summary>
        /// Raised when the tool changes one of the tree's values.
        /// </summary>
        public event ParameterChangedHandler ParameterChanged;

        public ContentDataObjectCollection ContentDataObjects
        {
            get { return mContentDataObjects; }
        }

        public void Add(ContentParameter p)
        {
            // Tree is set before the parameter is stored, so that later edits made in the tool can
            // reach OnParameterChanged through Change.
            p.Tree = this;
            mContentDataObjects.Add(p);
        }

        internal void OnParameterChanged(ContentParameter p)
        {
            // ContentParameter.Change calls this for changes made with fromDevice false.
            if (ParameterChanged != null)
            {
                ParameterChanged(this, p);
            }
        }

        /// <summary>
        /// Reads a parameter element of the reader's description:
        /// &lt;param path="..." type="Boolean|Integer|Enumeration|Text|Display" value="..."
        /// min="" max="" step="" unit="" length="" show="" state=""&gt; with &lt;item value="n"&gt;text&lt;/item&gt;
        /// children for an enumeration.
        /// </summary>
        public static ContentParameter ParseParameter(XmlElement e)
        {
            string path = e.GetAttribute("path");
            ContentParameter p;
            // An unknown type throws FormatException, which propagates out of Parse and stops the
            // whole description from loading.
            switch (e.GetAttribute("type"))
            {
                case "Boolean":
                    p = new BooleanParameter(path);
                    break;
                case "Integer":
                    // Integer elements need min and max: a missing attribute reads as "", and
                    // int.Parse throws on it. Step defaults to 1 when absent.
                    p = new IntegerParameter(path, Int(e, "min"), Int(e, "max"), e.HasAttribute("step") ? Int(e, "step") : 1, e.GetAttribute("unit"));
                    break;
                case "Enumeration":
                    EnumerationParameter en = new EnumerationParameter(path);
                    // Each item child adds its text and number; an item without a value attribute
                    // throws in Int.
                    foreach (XmlElement item in e.SelectNodes("item"))
                    {
                        en.AddItem(item.InnerText, Int(item, "value"));
                    }
                    p = en;
                    break;
                case "Text":
                    p = new TextParameter(path, Int(e, "length"));
                    break;
                case "Display":
                    p = new DisplayParameter(path);
                    break;
                default:
                    throw new FormatException("unknown parameter type " + e.GetAttribute("type") + " of " + path);
            }
            // Show and State keep their default "true" unless the element carries the attribute.
            if (e.HasAttribute("show")) p.Show = e.GetAttribute("show");
            if (e.HasAttribute("state")) p.State = e.GetAttribute("state");
            // The value is applied last, once min, max and the items exist, so the range and item
            // checks apply. A value outside them throws out of Parse. fromDevice true keeps
            // ParameterChanged from being raised, and Tree is not set yet at this point anyway.
            p.SetValueString(e.GetAttribute("value"), true);
            return p;
        }

        private static int Int(XmlElement e, string name)
        {
            // The invariant culture makes the reader's numbers parse the same under any UI
            // language.
            return int.Parse(e.GetAttribute(name), CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// One setup of the reader: setup 0 is the main setup, 1..3 the additional ones.
    /// </summary>
    public class SetupTree : ParameterTree
    {
        private string mName;

        public event EventHandler NameTranslatedChanged;

        public SetupTree(int id, string name)
        {
            Id = id;
            mName = name;
        }

        public int Id { get; private set; }

        public bool IsMainSetup
        {
            get { return Id == 0; }
        }

        /// <summary>
        /// The setup's name in the current language (the name itself where no text exists).
        /// </summary>
        public string NameTranslated
        {
            // The translation is looked up on each read, so after SetResourceBase the same
            // property returns the new language's text.
            get { return UIResources.GetString(mName) ?? mName; }
        }

        internal void OnNameTranslatedChanged()
        {
            if (NameTranslatedChanged != null)
            {
                NameTranslatedChanged(this, EventArgs.Empty);
            }
        }
    }

    public class SetupList : IEnumerable
    {
        /// <summary>
        /// SortedList keeps the setups in ascending id order for enumeration and ToArray; Add with
        /// an existing id replaces that setup.
        /// </summary>
        private SortedList<int, SetupTree> mSetups = new SortedList<int, SetupTree>();

        /// <summary>
        /// The setup with that id, or null.
        /// </summary>
        public SetupTree this[int id]
        {
            get
            {
                SetupTree s;
                return mSetups.TryGetValue(id, out s) ? s : null;
            }
        }

        internal void Add(SetupTree s)
        {
            mSetups[s.Id] = s;
        }

        public SetupTree[] ToArray()
        {
            SetupTree[] array = new SetupTree[mSetups.Count];
            mSetups.Values.CopyTo(array, 0);
            return array;
        }

        public IEnumerator GetEnumerator()
        {
            return mSetups.Values.GetEnumerator();
        }
    }

    /// <summary>
    /// All setups of the reader, filled from its description:
    /// &lt;description&gt;&lt;setup id="0" name="..."&gt;&lt;param .../&gt;...&lt;/setup&gt;...&lt;/description&gt;.
    /// </summary>
    public class SetupContainer
    {
        /// <summary>
        /// Weak references let SetResourceBase reach every parsed container without keeping any of
        /// them alive.
        /// </summary>
        private static List<WeakReference> mContainers = new List<WeakReference>();
        private SetupTree mMainSetup;
        private SetupList mAdditionalSetups = new SetupList();

        /// <summary>
        /// Raised when the tool changes a value of any setup.
        /// </summary>
        public event ParameterChangedHandler ParameterChanged;

        public SetupTree MainSetup
        {
            get { return mMainSetup; }
        }

        public SetupList AdditionalSetups
        {
            get { return mAdditionalSetups; }
        }

        public StatusContainer StatusContainer { get; set; }

        /// <summary>
        /// The setup with that id, main setup included; null when the reader lacks it.
        /// </summary>
        public SetupTree GetSetup(int id)
        {
            // Id 0 returns the main setup field, which is null if the description had no setup 0.
            return id == 0 ? mMainSetup : mAdditionalSetups[id];
        }

        public IEnumerable<SetupTree> AllSetups
        {
            get
            {
                // The main setup comes first, then the additional ones by ascending id; a missing
                // main setup is skipped.
                if (mMainSetup != null) yield return mMainSetup;
                foreach (SetupTree s in mAdditionalSetups) yield return s;
            }
        }

        public static SetupContainer Parse(string descriptionXml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(descriptionXml);
            SetupContainer container = new SetupContainer();
            foreach (XmlElement s in doc.DocumentElement.SelectNodes("setup"))
            {
                SetupTree setup = new SetupTree(int.Parse(s.GetAttribute("id"), CultureInfo.InvariantCulture), s.GetAttribute("name"));
                foreach (XmlElement e in s.SelectNodes("param"))
                {
                    setup.Add(ParameterTree.ParseParameter(e));
                }
                // The container subscribes only after the parameters are parsed; from then on,
                // each tree forwards tool-made changes to the container's ParameterChanged.
                setup.ParameterChanged += container.setup_ParameterChanged;
                // A later setup with id 0 replaces an earlier one. Every other id goes to the
                // list, where a repeated id also replaces the earlier setup.
                if (setup.IsMainSetup)
                {
                    container.mMainSetup = setup;
                }
                else
                {
                    container.mAdditionalSetups.Add(setup);
                }
            }
            // The list is static and shared by all containers, so every access to it takes this
            // lock.
            lock (mContainers)
            {
                // Pruning on each Parse keeps the list from growing with containers that have
                // already been collected.
                mContainers.RemoveAll(delegate(WeakReference w) { return !w.IsAlive; });
                mContainers.Add(new WeakReference(container));
            }
            return container;
        }

        /// <summary>
        /// Tells every setup that the language changed, so that its translated name is read anew.
        /// </summary>
        public static void SetResourceBase(string resourceBase)
        {
            // The resource base changes first, so handlers of NameTranslatedChanged already read
            // the new texts.
            UIResources.ResourceBase = resourceBase;
            WeakReference[] containers;
            lock (mContainers)
            {
                // The list is copied under the lock and the events are raised outside it, so Parse
                // may change the list while they run.
                containers = mContainers.ToArray();
            }
            foreach (WeakReference w in containers)
            {
                SetupContainer c = w.Target as SetupContainer;
                // Containers that have already been collected are skipped.
                if (c == null) continue;
                foreach (SetupTree s in c.AllSetups)
                {
                    s.OnNameTranslatedChanged();
                }
            }
        }

        private void setup_ParameterChanged(ParameterTree tree, ContentParameter parameter)
        {
            if (ParameterChanged != null)
            {
                ParameterChanged(tree, parameter);
            }
        }
    }
}
