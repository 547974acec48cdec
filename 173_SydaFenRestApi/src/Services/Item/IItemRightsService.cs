/*
 * Declares item access checks for the operation named by ValidationType, either loading the item
 * by key or taking one already loaded.
 */
using Dorneno.GaltaNia;

namespace SydaFen.RestApi.Services.Item
{
    public enum ValidationType
    {
        View = 1,
        Edit = 2,
        Add = 3,
        Delete = 4
    }

    public interface IItemRightsService : IBaseApiService
    {
        void ValidateItem(string sItemKey, ValidationType validationType, out IGaltaNia di);
        void ValidateItem(ValidationType validationType, IGaltaNia di);

    }
}
