using System.Configuration;
using System.Xml;

namespace Dorneno.Kcs.Core.Dtos
{
    /// <summary>
    /// Configuration element whose value is the inner text of its XML node rather than an
    /// attribute.
    /// </summary>
    public class ItemValue : ConfigurationElement
    {
        /// <summary>
        /// Get xml value from the configuration file.
        /// </summary>
        public string Text { get; private set; }

        /// <inheritdoc />
        protected override void DeserializeElement(XmlReader reader, bool s)
        {
            // ReadElementContentAs reads the whole element, including its end tag, and leaves the
            // reader after it. An element with no text gives an empty string.
            Text = reader.ReadElementContentAs(typeof(string), null) as string;
        }
    }

    /// <summary>
    /// Configuration Collection for KCS settings.
    /// </summary>
    [ConfigurationCollection(typeof(Item))]
    public class ItemCollection : ConfigurationElementCollection
    {
        internal const string ItemPropertyName = "item";

        /// <inheritdoc />
        public override ConfigurationElementCollectionType CollectionType
        {
            // With BasicMapAlternate, items are written directly as item elements, with no add,
            // remove or clear tags, and inherited items come after local ones.
            get { return ConfigurationElementCollectionType.BasicMapAlternate; }
        }

        /// <inheritdoc />
        protected override string ElementName
        {
            get { return ItemPropertyName; }
        }

        /// <inheritdoc />
        protected override bool IsElementName(string elementName)
        {
            // Only elements named exactly item, with matching case, are read as members.
            return elementName == ItemPropertyName;
        }

        /// <inheritdoc />
        protected override object GetElementKey(ConfigurationElement element)
        {
            // Items are keyed by Name, so two items with the same name map to one entry.
            return ((Item)element).Name;
        }

        /// <inheritdoc />
        protected override ConfigurationElement CreateNewElement()
        {
            return new Item();
        }

        /// <inheritdoc />
        public override bool IsReadOnly()
        {
            return false;
        }

        /// <summary>
        /// Gets the <see cref="Item"/> with the specified index. 
        /// </summary>
        /// <param name="index">The <see cref="Item"/> index.</param>
        public new Item this[int index]
        {
            get
            {
                return BaseGet(index) as Item;
            }
            set
            {
                // The old element is removed first, so the new one takes its index instead of
                // pushing it down one place.
                if (BaseGet(index) != null)
                {
                    BaseRemoveAt(index);
                }
                BaseAdd(index, value);
            }
        }

        /// <summary>
        /// Gets the <see cref="Item"/> with the specified key.
        /// </summary>
        /// <param name="key">The <see cref="Item"/> key.</param>
        public new Item this[string key]
        {
            get
            {
                return BaseGet(key) as Item;
            }
            set
            {
                if (BaseGet(key) != null)
                {
                    BaseRemove(key);
                }

                // Any item with this key is removed and the new one is appended at the end, so a
                // replaced item moves. With three items, replacing the first one puts the new item
                // at index 2.
                BaseAdd(Count, value);
            }
        }
    }
}
