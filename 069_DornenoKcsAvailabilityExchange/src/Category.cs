/*
 * Holds a category name with its color as a read-only pair. Only code in the same assembly can
 * create one, and the agenda code turns its color into a hex string.
 */
using System.Drawing;

namespace Dorneno.Kcs.Availability.Exchange
{
    public sealed class Category
    {
        #region Fields
        private string name;
        private Color color;
        #endregion

        #region Constructor
        internal Category(string name, Color color)
        {
            this.name = name;
            this.color = color;
        }
        #endregion

        #region Properties

        public string Name
        {
            get { return this.name; }
        }

        public Color Color
        {
            get { return this.color; }
        }
        #endregion
    }
}
