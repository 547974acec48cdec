/*
 * Declares an abstract FileStorage specialisation whose constructors only forward to the base.
 */
namespace Dorneno.EldeTra
{
    using System;
    using System.Data.SqlTypes;

    using Dorneno.DornenoApp;
    using Dorneno.DornenoApp.Db;
    using Dorneno.EldeTra.Interfaces;

    public abstract class Blob : FileStorage
    {

        #region Constructors

        public Blob(IDbFileStorageConfig cfgFileStorage, IDornenoDataConn oDataConn, DBTable dbtTable, Enum enumPrimaryKey, string sPrimaryKeyValue)
            : base(cfgFileStorage, oDataConn, dbtTable, enumPrimaryKey, sPrimaryKeyValue)
        { }


        public Blob(IDbFileStorageConfig cfgFileStorage, IDornenoDataConn oDataConn, DBTable dbtTable, PrimaryKeyContainer lstPrimaryKey)
            : base(cfgFileStorage, oDataConn, dbtTable, lstPrimaryKey)
        { }


        public Blob(DBTable dbtTable)
            : base(dbtTable)
        { }

        #endregion Constructors


        /// <summary>
        /// Redeclared abstract, so every concrete blob class must supply its own insert and update
        /// logic.
        /// </summary>
        protected abstract override bool AddToDatabase();

        protected abstract override bool Update();
    }
}
