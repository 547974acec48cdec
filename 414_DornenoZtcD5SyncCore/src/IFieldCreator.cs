// Declared in no file: what ItemFieldManager asks of each of its item field creators.
using Dorneno.DornenoApp;

namespace Dorneno.Ztc.D5SyncCore
{
    /// <summary>Adds an item field (a column of ITEM, its full-text or search-engine index) for one kind of store.</summary>
    public interface IFieldCreator
    {
        App App { get; set; }
        bool AddItemField(string sFieldName);
        /// <summary>A failure of this creator makes the field unavailable.</summary>
        bool CriticalError { get; }
    }
}
