using VelviVia.Filters;

namespace VelviVia.EDI.Interface
{
    /// <summary>
    /// Represents a FilterCondition.
    /// </summary>
    public class FilterCondition
    {
        /// <summary>
        /// Created on first access by ObjectInstance unless Filter assigns an existing condition.
        /// </summary>
        private IFilterCondition m_filterCondition;

        // Internal

        /// <summary>
        /// Gets or sets the object instance.
        /// </summary>
        /// <value>
        /// The object instance.
        /// </value>
        internal IFilterCondition ObjectInstance
        {
            get
            {
                // Lazy creation means every public property can be read or written without any
                // setup.
                if (m_filterCondition == null)
                {
                    m_filterCondition = new VelviVia.Filters.FilterCondition();
                }

                return m_filterCondition;
            }
            set
            {
                // Filter uses this to wrap a condition that already exists. The default condition
                // built by the constructor is replaced, so its empty values are dropped.
                m_filterCondition = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the filter condition should start a bracket.
        /// </summary>
        /// <value>
        ///   <c>true</c> if  bracket should be started; otherwise, <c>false</c>.
        /// </value>
        public bool StartBracket
        {
            set
            {
                // All properties pass straight through to the wrapped condition, so two wrappers
                // sharing one instance always see the same values.
                this.ObjectInstance.StartBracket = value;
            }
            get
            {
                return this.ObjectInstance.StartBracket;
            }
        }

        /// <summary>
        /// Gets or sets the name of the property.
        /// </summary>
        /// <value>
        /// The name of the property.
        /// </value>
        public string PropertyName
        {
            set
            {
                this.ObjectInstance.PropertyName = value;
            }
            get
            {
                return this.ObjectInstance.PropertyName;
            }
        }

        /// <summary>
        /// Gets or sets the operator.
        /// </summary>
        /// <value>
        /// The operator.
        /// </value>
        public string Operator
        {
            set
            {
                this.ObjectInstance.Operator = value;
            }
            get
            {
                return this.ObjectInstance.Operator;
            }
        }

        /// <summary>
        /// Gets or sets the property value.
        /// </summary>
        /// <value>
        /// The property value.
        /// </value>
        public string PropertyValue
        {
            set
            {
                this.ObjectInstance.PropertyValue = value;
            }
            get
            {
                return this.ObjectInstance.PropertyValue;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the filter condition should end a bracket.
        /// </summary>
        /// <value>
        ///   <c>true</c> if the filter condition should end a bracket; otherwise, <c>false</c>.
        /// </value>
        public bool EndBracket
        {
            set
            {
                this.ObjectInstance.EndBracket = value;
            }
            get
            {
                return this.ObjectInstance.EndBracket;
            }
        }

        /// <summary>
        /// Gets or sets the next operator.
        /// </summary>
        /// <value>
        /// The next operator.
        /// </value>
        public string NextOperator
        {
            set
            {
                this.ObjectInstance.NextOperator = value;
            }
            get
            {
                return this.ObjectInstance.NextOperator;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FilterCondition" /> class.
        /// </summary>
        public FilterCondition()
        {
            // Each assignment goes through ObjectInstance, which creates the wrapped condition on
            // the first set.
            this.StartBracket = false;
            // The string members start as empty strings, not null, so a new condition has text
            // fields that can be read without null checks.
            this.PropertyName = string.Empty;
            this.Operator = string.Empty;
            this.PropertyValue = string.Empty;
            // A fresh condition has no operator linking it to the next one until NextOperator is
            // set.
            this.NextOperator = string.Empty;
            this.EndBracket = false;
        }
    }
}
