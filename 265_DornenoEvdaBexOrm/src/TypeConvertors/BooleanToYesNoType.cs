/*
 * Writes bools as Y or N and reads through the inherited CharToNullableBoolType logic, where
 * GetBooleanValue maps Y to true. Since the class lists IUserType and IEnhancedUserType again, the
 * new members here, not the base ones, answer calls made through those interfaces.
 */
using System;
using System.Data;
using System.Data.Common;
using NHibernate.Engine;
using NHibernate.SqlTypes;
using NHibernate.UserTypes;

namespace Dorneno.EvdaBex.Orm.TypeConvertors
{
    /// <summary>
    /// NHibernate UserType. Handles conversion between object/database types.
    /// </summary>
    public class BooleanToYesNoType : CharToNullableBoolType, IUserType, IEnhancedUserType
    {
        public new bool IsMutable
        {
            get { return false; }
        }

        public new Type ReturnedType
        {
            get { return typeof(bool); }
        }

        public new SqlType[] SqlTypes
        {
            get { return new SqlType[] { NHibernate.NHibernateUtil.String.SqlType }; }
        }

        /// <summary>
        /// Null becomes a database NULL; any other value has to be a boxed bool, otherwise the cast
        /// throws.
        /// </summary>
        public new void NullSafeSet(DbCommand cmd, object value, int index, ISessionImplementor session)
        {
            if (value == null)
                ((IDataParameter)cmd.Parameters[index]).Value = DBNull.Value;
            else
                ((IDataParameter)cmd.Parameters[index]).Value = ((bool)value) ? "Y" : "N";
        }
    }
}
