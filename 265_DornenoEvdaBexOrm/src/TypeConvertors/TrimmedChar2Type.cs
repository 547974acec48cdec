using System.Data.Common;
using NHibernate.Engine;
using NHibernate.SqlTypes;
using NHibernate.Type;
using NHibernate.UserTypes;

namespace Dorneno.EvdaBex.Orm.TypeConvertors
{
    /// <summary>
    /// NHibernate UserType. Handles conversion between object/database types.
    /// </summary>
    public class TrimmedChar2Type : TrimmedCharBaseType
    {
        /// <summary>
        /// On Oracle, values are padded with spaces to 2 characters when written.
        /// </summary>
        public override int FieldLength
        {
            get { return 2; }
        }
    }
}
