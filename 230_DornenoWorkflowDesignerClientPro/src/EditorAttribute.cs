namespace Dorneno.Workflow.Designer.Client.PropertyGrid
{
    using System;

    /// <summary>
    /// Specifies the editor to be used for the decorated item.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
    public sealed class EditorAttribute : Attribute
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="EditorAttribute"/> class.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        public EditorAttribute(string typeName)
        {
            // Null and empty type names are both rejected.
            if (string.IsNullOrEmpty(typeName))
            {
                throw new ArgumentNullException("typeName");
            }

            this.EditorTypeName = typeName;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="EditorAttribute"/> class.
        /// </summary>
        /// <param name="type">The type.</param>
        public EditorAttribute(Type type)
        {
            if (type == null)
            {
                throw new ArgumentNullException("type");
            }

            // The assembly-qualified name lets Type.GetType resolve the editor from any loaded
            // assembly.
            this.EditorTypeName = type.AssemblyQualifiedName;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the type of the editor.
        /// </summary>
        public string EditorTypeName { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object"/> to compare with this instance.</param>
        /// <returns>
        /// 	<c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // Equality depends only on EditorTypeName. An attribute built from a Type therefore
            // equals one built from that type's assembly-qualified name string.
            if (obj == this)
            {
                return true;
            }
 
            EditorAttribute attribute = obj as EditorAttribute;
            return attribute != null && attribute.EditorTypeName == this.EditorTypeName;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
        /// </returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion
    }
}
