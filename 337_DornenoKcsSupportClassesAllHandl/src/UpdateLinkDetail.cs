using Dorneno.Kcs.Core.Dtos;

namespace Dorneno.Kcs.SupportClasses.AllHandlers
{
    /// <summary>
    /// The form in which the stores (notes, files, themes, links) refresh the stored link detail
    /// of an updated entity: hands on to EntityLinkManager.UpdateEntityLinkDetail.
    /// </summary>
    public class UpdateLinkDetail
    {
        public void Update(BaseDto entityDto)
        {
            EntityLinkManager.UpdateEntityLinkDetail(entityDto);
        }
    }
}
