using System;

namespace Dorneno.Workflow.Designer.Client.PropertyGrid
{
    /// <summary>
    /// Specifies whether a property or event should be displayed in a PropertyGrid control. This class cannot be inherited.
    /// </summary>
    /// <filterpriority>2</filterpriority>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class BrowsableAttribute : Attribute
    {
        // Fields
        private bool browsable = true;

        // Methods
        public BrowsableAttribute(bool browsable)
        {
            this.browsable = browsable;
        }

        /// <summary>
        /// Determines whether the specified object is equal to the browsable attribute.
        /// </summary>
        /// <returns>
        /// true if the specified object is equal to the browsable attribute; otherwise false.
        /// </returns>
        /// <param name="obj">The object to compare to the browsable attribute.</param>
        /// <filterpriority>2</filterpriority>
        public override bool Equals(object obj)
        {
            // The same instance is always equal, without a type check.
            if (obj == this)
            {
                return true;
            }
            BrowsableAttribute attribute = obj as BrowsableAttribute;
            // Any two instances with the same flag are equal. Null or another type gives false.
            return ((attribute != null) && (attribute.Browsable == this.browsable));
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for the current Attribute.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public override int GetHashCode()
        {
            // The hash comes only from the flag, matching Equals: every browsable instance hashes
            // alike.
            return this.browsable.GetHashCode();
        }

        /// <summary>
        /// Indicates whether the value of this instance is the default value.
        /// </summary>
        /// <returns>
        /// true if this instance is the default attribute; otherwise, false.
        /// </returns>
        /// <filterpriority>2</filterpriority>
        public bool IsDefaultAttribute()
        {
            // Default is Yes, so this is true for any instance built with true. Static fields
            // initialize in declaration order, so Yes has to stay above Default or Default would
            // be null.
            return this.Equals(Default);
        }


        // Properties

        /// <summary>
        /// Gets a value indicating whether an object is browsable.
        /// </summary>
        /// <returns>
        /// true if the object is browsable; otherwise, false.
        /// </returns>
        public bool Browsable
        {
            get
            {
                return this.browsable;
            }
        }


        // Fields
        /// <summary>
        /// Specifies that a property or event is not displayed. This static field is read-only.
        /// </summary>
        public static readonly BrowsableAttribute No = new BrowsableAttribute(false);

        /// <summary>
        /// Specifies that a property or event is displayed. This static field is read-only.
        /// </summary>
        public static readonly BrowsableAttribute Yes = new BrowsableAttribute(true);

        /// <summary>
        /// Specifies the default value, which is browsable. This field is read-only.
        /// </summary>
        public static readonly BrowsableAttribute Default = Yes;
    }
}
