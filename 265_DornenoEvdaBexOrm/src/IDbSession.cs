/*
 * A disposable session that exposes one ISet per mapped entity type and a converter between
 * entities and DataTable rows. Callers reach every entity through these sets, so the session
 * should be disposed once the work is done.
 */
using Dorneno.EvdaBex.Orm.Model;
using System;

namespace Dorneno.EvdaBex.Orm
{
    public interface IDbSession : IDisposable
    {
        ISet<GlobalVar> GlobalVar { get; }
        ISet<ItemProfile> ItemProfile { get; }
        ISet<ItemField> ItemField { get; }
        ISet<DornenoString> DornenoString { get; }
        ISet<Item> Item { get; }
        ISet<ItemProfileUser> ItemProfileUser { get; }
        ISet<ItemRel> ItemRel { get; }
        ISet<GlobalMemo> GlobalMemo { get; }
        ISet<UserProfile> UserProfile { get; }
        ISet<UserProfileUser> UserProfileUser { get; }
        /// <summary>
        /// The only member that is not an ISet; it links entities to ADO.NET DataTables.
        /// </summary>
        IEntityConverter EntityConverter { get; }
        ISet<Token> Tokens { get; }
        ISet<LoggedOut> LoggedOut { get; }
        ISet<AdfsCookieToken> AdfsCookieTokens { get; }
        ISet<CollaborationData> CollaborationData { get; }
        ISet<CollaborationFiles> CollaborationFiles { get; }
    }
}
