/*
 * Wraps one reflected property of an object instance for a property grid. It holds the value the
 * editor shows and writes each new value back to the instance through reflection. When the
 * instance raises PropertyChanged with this property's name, the item reads the value back, so the
 * grid follows changes made elsewhere. The Value setter tries a direct write, then an enum parse,
 * then a raw write, then a TypeConverter; on failure it falls back to the previous value (or 0),
 * raises ValueError, or marks the item read-only. Display name and category are looked up lazily
 * and cached, and source and dependent links let a drop-down choice on one item feed another.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

using Dorneno.Workflow.Designer.Client.WFDesignerService;
using Dorneno.Workflow.Designer.Client;

namespace Dorneno.Workflow.Designer.Client.PropertyGrid
{
    /// <summary>
    /// Property item that stores a property value in memory.
    /// </summary>
    public sealed class PropertyItem : INotifyPropertyChanged
    {
        /// <summary>
        /// The reflected property that is read from and written to _instance.
        /// </summary>
        private PropertyInfo _propertyInfo;
        private object _instance;
        private string _displayName;
        private string _category;
        private bool _readOnly = false;
        private PropertyItem _depProperty;    // Used with keyvalue pair when more then one item is required
        /// <summary>
        /// Set together with _sourcePropertySelection by SourcePropertyChanged, and only when a
        /// selection is non-null.
        /// </summary>
        private PropertyItem _sourcePropertyItem;
        private DropDownItem _sourcePropertySelection;
        private DefaultEditor _customEditorToUse = null;
        private int _sortOrder = 0;
        private int _categoryOrder = 0;

        /// <summary>
        /// Original value is used to revert the property value
        /// </summary>
        private object _originalvalue;

        /// <summary>
        /// Value shown in the grid. After a failed write it can hold a fallback such as 0 that the
        /// instance itself never received.
        /// </summary>
        private object _value;
        /// <summary>
        /// Raised only when the TypeConverter path fails to convert or write a value.
        /// </summary>
        public event EventHandler<ExceptionEventArgs> ValueError;
        private void OnValueError(Exception ex)
        {
            if (ValueError != null)
                ValueError(this, new ExceptionEventArgs(ex));
        }

        /// <summary>
        /// Passes an empty category, so Category falls back to the property's CategoryAttribute.
        /// </summary>
        public PropertyItem(object instance, object value, PropertyInfo property, bool readOnly)
            : this(instance, value, property, readOnly, string.Empty)
        {
        }

        public PropertyItem(object instance, object value, PropertyInfo property, bool readOnly, string category)
        {
            this._instance = instance;
            this._propertyInfo = property;
            this._value = value;
            this._readOnly = readOnly;
            this._category = category;

            // This subscription lets changes made directly on the instance flow back into Value.
            if (instance is INotifyPropertyChanged)
                ((INotifyPropertyChanged)instance).PropertyChanged +=new PropertyChangedEventHandler(PropertyItem_PropertyChanged);
        }

        void PropertyItem_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Assigning Value runs the full setter, which writes the same value back to the
            // instance unless it equals the cached _value.
            if (e.PropertyName == this.Name)
                this.Value = _propertyInfo.GetValue(_instance, null);
        }

        public string Name
        {
            get { return _propertyInfo.Name; }
        }

        public string DisplayName
        {
            get
            {
                // Lookup order is the resource key "PROP_" plus the upper-cased name, then
                // DisplayNameAttribute, then the raw name; for example, property "Status" tries
                // "PROP_STATUS". Only a non-empty result is cached, so an empty one is looked up
                // again on every read.
                if (string.IsNullOrEmpty(_displayName))
                {
                    _displayName = Common.GetResource("PROP_" + this.Name.ToUpper());
                    if (string.IsNullOrEmpty(_displayName))
                    {
                        DisplayNameAttribute attrib = GetAttribute<DisplayNameAttribute>(_propertyInfo);
                        _displayName = attrib != null ? attrib.DisplayName : Name;
                    }
                }
                return _displayName;
            }
        }

        public string Category
        {
            get
            {
                // A category given to the constructor wins. Otherwise the attribute's category is
                // used, and an empty result repeats this lookup on each read.
                if (string.IsNullOrEmpty(_category))
                {
                    CategoryAttribute attrib = GetAttribute<CategoryAttribute>(_propertyInfo);
                    if (attrib != null && !string.IsNullOrEmpty(attrib.Category))
                        _category = attrib.Category;
                    else
                        _category = string.Empty;
                }
                return _category;
            }
        }

        public DefaultEditor CustomEditorToUse
        {
            get { return _customEditorToUse; }
            set { _customEditorToUse = value; }
        }

        public int SortOrder
        {
            get { return this._sortOrder; }
            set { this._sortOrder = value; }
        }

        public int CategorySortOrder
        {
            get { return this._categoryOrder; }
            set { this._categoryOrder = value; }
        }
        
        public PropertyItem DependentProperty
        {
            get { return _depProperty; }
            set { _depProperty = value; }
        }

        public PropertyItem SourcePropertyItem
        {
            get { return this._sourcePropertyItem; }
            set { this._sourcePropertyItem = value;}
        }

        public DropDownItem SourcePropertySelection
        {
            get { return this._sourcePropertySelection; }
        }

        public object OriginalValue
        {
            get { return this._originalvalue; }
            set { this._originalvalue = value; }
        }

        /// <summary>
        /// Restores _value from OriginalValue and notifies listeners, but does not write to the
        /// instance. Nothing happens when either the original or the current value is null.
        /// </summary>
        public void RevertValue()
        {
            try
            {
                if (this.OriginalValue != null && this.Value != null)
                {
                    this._value = this.OriginalValue;
                    OnPropertyChanged("Value");
                }
            }
            catch (Exception ex)
            {
                Common.SendLogToServer(ex);
            }
        }

        public object Value
        {
            get
            {
                return _value;
            }

            set
            {
                // An equal value is ignored. A null current value always goes on, so assigning
                // null twice still runs the write.
                if (_value != null && _value.Equals(value))
                    return;

                object oldVal = _value;

                // set the original value
                if (this._originalvalue == null || (!this._originalvalue.Equals(this._value)))
                    this._originalvalue = this._value;

                // _value changes before the instance write is attempted; the failure branches
                // below put it back.
                _value = value;

                try
                {
                    Type type = _propertyInfo.PropertyType;


                    // Writes directly when the property type is object, when null goes into a
                    // reference type, or when the value's runtime type is assignable, e.g. a
                    // string into a string property. Null for a value type falls to the else
                    // branch.
                    if ((type == typeof(object)) ||
                        ((value == null) && type.IsClass) ||
                        ((value != null) && type.IsAssignableFrom(value.GetType())))
                    {
                        _propertyInfo.SetValue(_instance, value, BindingFlags.Public | BindingFlags.Instance, null, null, null);
                        OnPropertyChanged("Value");
                    }

                    else
                    {
                        try
                        {
                            if (type.IsEnum)
                            {
                                // The parse is case-sensitive on the value's string form, so a
                                // name with the wrong case throws and reaches the catch below, as
                                // does a null value.
                                object o = Enum.Parse(_propertyInfo.PropertyType, value.ToString(), false);
                                _propertyInfo.SetValue(_instance, o, BindingFlags.Public | BindingFlags.Instance, null, null, null);
                                OnPropertyChanged("Value");
                            }
                            else
                            {
                                try
                                {
                                    // A raw write is tried first. Only if it throws is the
                                    // TypeConverter used, and a failed conversion restores the
                                    // previous value and raises ValueError.
                                    object obj = _propertyInfo.GetValue(_instance, null);
                                    // This compares references, so a boxed value type always
                                    // counts as different and is written.
                                    if (obj != value)
                                    {
                                        _propertyInfo.SetValue(_instance, value, null);
                                        OnPropertyChanged("Value");
                                    }

                                }
                                catch
                                {
                                    // When no converter is found, _value keeps the new value, the
                                    // instance keeps its old one, and no event is raised.
                                    TypeConverter tc = Converters.TypeConverterHelper.GetConverter(type);
                                    if (tc != null)
                                    {
                                        try
                                        {
                                            object o = tc.ConvertFrom(value);

                                            _propertyInfo.SetValue(_instance, o, null);
                                            OnPropertyChanged("Value");
                                        }
                                        catch (Exception convEx)
                                        {
                                            _value = oldVal;
                                            OnValueError(convEx);
                                            OnPropertyChanged("Value");
                                        }
                                    }
                                }
                            }
                        }

                        catch (Exception ex)
                        {
                            // Enum parsing failures, such as a null or unknown name, end up here;
                            // the raw-write and converter paths catch their own errors.
                            Debug.WriteLine(ex.Message);

                            // A null or empty string becomes 0, and any other value restores the
                            // previous value.
                            if (_value == null || string.Empty.Equals(_value))
                                _value = 0;
                            else
                                _value = oldVal;

                            OnPropertyChanged("Value");
                        }
                    }
                }
                catch (MethodAccessException)
                {
                    // The setter is not reachable, so the item makes itself read-only and tells
                    // listeners that both Value and CanWrite changed.
                    _value = oldVal;
                    _readOnly = true;
                    OnPropertyChanged("Value");
                    OnPropertyChanged("CanWrite");
                }
            }
        }

        /// <summary>
        /// Records a drop-down selection made on another item. A null selection is ignored and
        /// leaves the earlier link in place. The selection's display text is copied into Value only
        /// for names that SourceDisplayMemberIsDependentValue allows.
        /// </summary>
        internal void SourcePropertyChanged(PropertyItem property, DropDownItem diSelected)
        {
            if (diSelected != null)
            {
                if (SourceDisplayMemberIsDependentValue(property))
                    this.Value = diSelected.DisplayMember;

                this._sourcePropertyItem = property;
                this._sourcePropertySelection = diSelected;
                // Listeners receive the name "SourceProperty", which matches no property of this
                // class, so they must check for that exact string.
                this.OnPropertyChanged("SourceProperty");
            }
        }

        /// <summary>
        /// this returns false for 5 properties that should not be set to display name in a dependent property
        /// every other property should be displayed though.
        /// </summary>
        /// <param name="property"></param>
        /// <returns></returns>
        public static bool SourceDisplayMemberIsDependentValue(PropertyItem property)
        {
            // Matching is case-sensitive on the reflected name: "BookType" returns false, while
            // "booktype" returns true.
            switch (property.Name)
            {
                case "BookType":
                case "ItemProfileKey":
                case "FieldToChange":
                case "ValueToChange":
                case "StatusTableKey":
                    return false;
                default:
                    return true;
            }
        }

        public Type PropertyType
        {
            get { return this._propertyInfo.PropertyType; }
        }

        public bool CanWrite
        {
            get
            {
                // True only when the reflected property has a setter and the item is not marked
                // read-only. A MethodAccessException in the Value setter also sets that flag.
                return _propertyInfo.CanWrite && (!_readOnly);
            }
        }

        public bool ReadOnly
        {
            get
            {
                return _readOnly;
            }
            set
            {
                // Only "ReadOnly" is raised here, so listeners that care about CanWrite must react
                // to this name.
                _readOnly = value;
                OnPropertyChanged("ReadOnly");
            }
        }

        /// <summary>
        /// Gets the attribute for the specified property
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="propertyInfo"></param>
        public static T GetAttribute<T>(PropertyInfo propertyInfo)
        {
            object[] attributes;
            try
            {
                // Inherited attributes are included. Any reflection error is swallowed and yields
                // default(T), which is null for attribute classes.
                attributes = propertyInfo.GetCustomAttributes(typeof(T), true);
                if (attributes != null && attributes.Length > 0)
                    return attributes.OfType<T>().FirstOrDefault();
            }
            catch { }
            return default(T);
        }

        /// <summary>
        /// Gets the attribute for this property
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public T GetAttribute<T>()
        {
            return GetAttribute<T>(_propertyInfo);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(string propertyName)
        {
            // An empty name throws, so every caller in this class passes a fixed non-empty name.
            if (string.IsNullOrEmpty(propertyName))
                throw new ArgumentNullException("propertyName");

            PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Lets code outside the class raise change notifications for this item, with the same
        /// empty-name check.
        /// </summary>
        public void OnNotifyPropertyChange(string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName))
                throw new ArgumentNullException("propertyName");

            PropertyChangedEventHandler handler = PropertyChanged;
            if (null != handler)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }

}
