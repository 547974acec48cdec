namespace Dorneno.Workflow.Designer.Client.PropertyGrid
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Specifies the name to display on the property grid item.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public class DisplayNameAttribute : Attribute
    {
        #region Public Properties

        /// <summary>
        /// Gets the display name.
        /// </summary>
        public string DisplayName { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayNameAttribute"/> class.
        /// </summary>
        /// <exception cref="System.ArgumentNullException"></exception>
        public DisplayNameAttribute(string displayName)
        {
            // Null and empty names are both rejected with ArgumentNullException.
            if (string.IsNullOrEmpty(displayName))
            {
                throw new ArgumentNullException("displayName");
            }

            this.DisplayName = displayName;
        }

        #endregion
    }
}
