using System;
using System.Data;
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
    public abstract class TrimmedCharBaseType : AbstractStringType, IUserType
    {
        /// <summary>
        /// Shared by every subclass. SetDbProvider must be called before any instance is created,
        /// because the base SQL type is fixed in the constructor.
        /// </summary>
        private static NhibernateDbProvider m_nDbProvider;
       
        /// <summary>
        /// The column width used for space padding on Oracle.
        /// </summary>
        public abstract int FieldLength { get; }

       
        // Oracle is the only provider, here, that does not need a length in varchar fields
        // BUT, oracle needs the actual column length to be filled up with spaces
        // however if we change the mapping here, for #usertype, the regular mapping will not be re-written
        // as a result, we will have to just "simulate" the fieldLength concept when we use oracle instead
        // of mssql or mysql
        public TrimmedCharBaseType() : base(GetBaseType()) { }
        private static SqlType GetBaseType()
        {
            if (m_nDbProvider == NhibernateDbProvider.Oracle)
            {
                return new AnsiStringFixedLengthSqlType();
            }
            return new AnsiStringSqlType();
        }

        public static void SetDbProvider(NhibernateDbProvider ndp)
        {
            m_nDbProvider = ndp;
        }

        /// <summary>
        /// Uses the full type name, so each subclass is registered as its own type.
        /// </summary>
        public override string Name
        {
            get { return this.GetType().AssemblyQualifiedName; }
        }

        public new Type ReturnedType
        {
            get { return typeof(string); }
        }

        public new SqlType[] SqlTypes {
            get { return new SqlType[] { NHibernate.NHibernateUtil.String.SqlType }; }
        }
        

        /// <summary>
        /// NHibernate calls this method to convert the DB value to the C# object type( in this case trim trailing space string)
        public override object NullSafeGet(DbDataReader rs, string name, NHibernate.Engine.ISessionImplementor session)
        {
            return MyNullSafeGet(rs, name, session);
        }

        /// <summary>
        /// NHibernate calls this method to convert the DB value to the C# object type( in this case trim trailing space string)
        public override object NullSafeGet(DbDataReader rs, string[] names, NHibernate.Engine.ISessionImplementor session)
        {
            return MyNullSafeGet(rs, names[0], session);
        }

        /// <summary>
        /// NHibernate calls this method to convert the DB value to the C# object type( in this case trim trailing space string)
        public object NullSafeGet(DbDataReader rs, string[] names, object owner, NHibernate.Engine.ISessionImplementor session)
        {
            return MyNullSafeGet(rs, names[0], session);
        }

        /// <summary>
        /// NHibernate calls this method to convert the DB value to the C# object type( in this case trim trailing space string)
        private static object MyNullSafeGet(DbDataReader rs, string name, ISessionImplementor session)
        {
            // Trailing spaces from fixed-length columns are removed: "ab" stored in a 32-character
            // column comes back as "ab".
            object o = NHibernate.NHibernateUtil.String.NullSafeGet(rs, name, session);
            if (o == null)
                return null;
            return ((string)o).TrimEnd();
        }

        /// <summary>
        /// NHibernate calls this method to convert the object( in this case trim trailing space )string to the DB Value
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="value"></param>
        /// <param name="index"></param>
        public void NullSafeSet(System.Data.Common.DbCommand cmd, object value, int index, NHibernate.Engine.ISessionImplementor session)
        {

            // Leading spaces are kept. A value that is not a string becomes null through "as", and
            // on Oracle that null would then fail in PadRight.
            if (value == null)
                ((IDataParameter)cmd.Parameters[index]).Value = DBNull.Value;
            else
            {
                string valueString = (value as string);
                if (m_nDbProvider == NhibernateDbProvider.Oracle)
                {
                    // For example, "ab" with length 32 is sent as "ab" plus 30 spaces. Longer
                    // values are not cut, because PadRight never shortens.
                    valueString = valueString.PadRight(FieldLength);
                }
                ((IDataParameter)cmd.Parameters[index]).Value = valueString;
            }
        }

        public object DeepCopy(object value)
        {
            return value;
        }

        public object Replace(Object original, Object target, Object owner)
        {
            return original;
        }

        public object Assemble(object cached, object owner)
        {
            return cached; ;
        }

        public object Disassemble(object value)
        {
            return value;
        }

        public new bool Equals(object x, object y)
        {
            if (x == y)
                return true;

            if (x == null || y == null)
                return false;

            // Values that differ only by trailing spaces count as equal, so a padded value read
            // back does not look changed.
            string xString = (x as string); 
            string yString = (y as string);
            return ((xString != null) && (yString != null) && (xString.TrimEnd().Equals(yString.TrimEnd())));
        }

        public new int GetHashCode(object x)
        {
            if (x == null)
            {
                return typeof(bool).GetHashCode() + 473;
            }
            else
            {
                // The hash is taken from the trimmed string, so "ab" and "ab " hash alike.
                string xString = (x as string);
                return xString != null ? xString.TrimEnd().GetHashCode() : x.GetHashCode();
            }
        }

    }
}
