using System;
using System.Data;
using System.Data.Common;
using NHibernate;
using NHibernate.Engine;
using NHibernate.SqlTypes;
using NHibernate.UserTypes;

namespace Dorneno.EvdaBex.Orm.TypeConvertors
{
    /// <summary>
    /// NHibernate UserType. Handles conversion between object/database types.
    /// </summary>
    public class CharToNullableBoolType : IUserType, IEnhancedUserType
    {
        /// <summary>
        /// Values are immutable bools, so DeepCopy, Replace, Assemble and Disassemble can return
        /// the value unchanged.
        /// </summary>
        public bool IsMutable
        {
            get { return false; }
        }

        public Type ReturnedType
        {
            get { return typeof(bool?); }
        }

        public SqlType[] SqlTypes
        {
            get { return new SqlType[] { NHibernate.NHibernateUtil.String.SqlType }; }
        }

        /// <summary>
        /// NHibernate calls this method to convert the DB value to the C# object type(this case bool)
        /// </summary>
        /// <param name="rs"></param>
        /// <param name="names"></param>
        /// <param name="session"></param>
        /// <param name="owner"></param>
        /// <returns></returns>
        public object NullSafeGet(System.Data.Common.DbDataReader rs, string[] names, ISessionImplementor session,
                object owner)
        {
            // A database NULL stays null, so the property keeps three states: true, false and
            // unknown.
            object o = NHibernate.NHibernateUtil.String.NullSafeGet(rs, names[0], session);
            if (o == null)
                return null;
            return GetBooleanValue((string)o);
        }

        /// <summary>
        /// This is a /universal heuristic/ conversion of arbitrary string to bool type.
        /// The value will return true for one or more spelling versions of TRUE and false in all other cases.
        /// </summary>
        /// <param name="sDbValue"></param>
        /// <returns></returns>
        public static bool GetBooleanValue(string sDbValue)
        {
            // The match ignores case: "yes", "Yes" and "YES" are all true. Null, empty and any
            // unlisted text give false, so a bad value reads as false, not as an error.
            if (!string.IsNullOrEmpty(sDbValue))
            {
                var s = sDbValue.ToUpper();

                switch (s)
                {
                    // TRUE
                    case "1":
                    case "TRUE":
                    case "Y":
                    case "YES":
                    case "J": //de
                    case "JA": //de
                    case "VRAI": //fr
                    case "WAAR": //nl
                    case "WAHR": //de
                    case "ON":
                        return true;
                }
            }
            // FALSE
            // 0
            // N
            // NO 
            // NEE
            // NON
            // FAUX
            // OFF
            // ANYTHING ELSE
            return false;
        }

        /// <summary>
        /// NHibernate calls this method to convert the object(in this case bool)to the DB Value
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="value"></param>
        /// <param name="index"></param>
        /// <param name="session"></param>
        public void NullSafeSet(System.Data.Common.DbCommand cmd, object value, int index, ISessionImplementor session)
        {
            // Writes "1" or "0". Read back, these give the same bool.
            if (value == null)
                ((IDataParameter)cmd.Parameters[index]).Value = DBNull.Value;
            else
                ((IDataParameter)cmd.Parameters[index]).Value = ((bool)value) ? "1" : "0";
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
            return cached;
        }

        public object Disassemble(object value)
        {
            return value;
        }

        /// <summary>
        /// Two nulls are equal; null and a value are not. Other values use their own Equals.
        /// </summary>
        public new bool Equals(object x, object y)
        {
            if (x == y)
                return true;

            if (x == null || y == null)
                return false;

            return x.Equals(y);
        }

        public new int GetHashCode(object x)
        {
            if (x == null)
            {
                // Every null gets the same fixed hash, so nulls match each other in hashed
                // lookups.
                return typeof(bool).GetHashCode() + 473;
            }
            else
            {
                return x.GetHashCode();
            }
        }

        public new object FromXMLString(string xml)
        {
            // Only the exact string "1" gives true. Unlike GetBooleanValue, "Y" or "TRUE" give
            // false here.
            return (xml == "1") ? true : false;
        }

        public new string ObjectToSQLString(object value)
        {
            // A value that is not a bool is treated like null here and gives null, not "0".
            switch (value as bool?)
            {
                case null:
                    return null;
                case true:
                    return "1";
                default:
                    return "0";
            }
        }

        public new string ToXMLString(object value)
        {
            if ((value is bool) && ((bool)value) == true)
                return "1";

            return "0";
        }
    }

    /// <summary>
    /// NHibernate UserType. Handles conversion between object/database types.
    /// </summary>
    public class CharToNullableIntType : IUserType, IEnhancedUserType
    {
        public bool IsMutable
        {
            get { return false; }
        }

        public Type ReturnedType
        {
            get { return typeof(int?); }
        }

        public SqlType[] SqlTypes
        {
            get { return new SqlType[] { NHibernate.NHibernateUtil.String.SqlType }; }
        }

        /// <summary>
        /// NHibernate calls this method to convert the DB value to the C# object type( in this case int)
        /// </summary>
        public object NullSafeGet(System.Data.Common.DbDataReader rs, string[] names, ISessionImplementor session,
                object owner)
        {
            // Text that does not parse as an int, for example "12a" or "", is read as null, not
            // raised as an error.
            object o = NHibernate.NHibernateUtil.String.NullSafeGet(rs, names[0], session);
            if (o == null)
                return null;
            int n;
            if (Int32.TryParse((string)o, out n))
                return n;
            return null;
        }

        /// <summary>
        /// NHibernate calls this method to convert the object( in this case int )to the DB Value
        /// </summary>
        /// <param name="cmd"></param>
        /// <param name="value"></param>
        /// <param name="index"></param>
        /// <param name="session"></param>
        public void NullSafeSet(System.Data.Common.DbCommand cmd, object value, int index, ISessionImplementor session)
        {
            if (value == null)
                ((IDataParameter)cmd.Parameters[index]).Value = DBNull.Value;
            else
                ((IDataParameter)cmd.Parameters[index]).Value = value.ToString();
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
            return cached;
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

            return x.Equals(y);
        }

        public new int GetHashCode(object x)
        {
            if (x == null)
            {
                return typeof(bool).GetHashCode() + 473;
            }
            else
            {
                return x.GetHashCode();
            }
        }

        /// <summary>
        /// Empty input gives null, but text that cannot be parsed gives 0. This differs from
        /// NullSafeGet, which gives null in that case.
        /// </summary>
        public new object FromXMLString(string xml)
        {
            if (string.IsNullOrEmpty(xml))
                return null;
            int n;
            if (Int32.TryParse(xml, out n))
                return n;
            return 0;
        }

        public new string ObjectToSQLString(object value)
        {
            // Anything that is not an int, not only null, gives null.
            switch (value as int?)
            {
                case null:
                    return null;
                default:
                    return value.ToString();
            }
        }

        public new string ToXMLString(object value)
        {
            if (value == null)
                return null;

            return value.ToString();
        }
    }
}
