using Dorneno.Kcs.SystemComponents.WebApi.Models;
using System.Data.Entity;
using System.Linq;
using System.Web.Http.OData;

namespace Dorneno.Kcs.SystemComponents.WebApi.Controllers
{
    /// <summary>
    /// A feed of WebApiConfig's model: GET odata/{set} answers the set's rows from its context,
    /// narrowed by the request's $filter, $orderby, $skip and $top.
    /// </summary>
    public abstract class EntitySetController<TContext, TEntity> : ODataController
        where TContext : DbContext, new()
        where TEntity : class
    {
        private readonly TContext db = new TContext();

        [EnableQuery]
        public IQueryable<TEntity> Get()
        {
            return db.Set<TEntity>().AsNoTracking();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                db.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class CacheKeywordPopularItemController : EntitySetController<CacheKeywordPopularItemContext, CacheKeywordPopularItemT> { }
    public class EmployeesController : EntitySetController<EmployeeContext, Employee> { }
    public class AvailabilitiesCollectionController : EntitySetController<AvailabilityCollectionContext, AvailabilityCollection> { }
    public class DepartmentsController : EntitySetController<DepartmentContext, Department> { }
    public class ManagersController : EntitySetController<ManagerContext, Manager> { }
    public class ApplicationSettingsController : EntitySetController<ApplicationSettingContext, ApplicationSetting> { }
    public class ApplicationSettingsCategoryController : EntitySetController<ApplicationSettingCategoryContext, ApplicationSettingCategory> { }
    public class HandlerSettingsController : EntitySetController<HandlerSettingContext, HandlerSetting> { }
    public class SessionTokensController : EntitySetController<SessionTokenContext, SessionToken> { }
    public class UsersController : EntitySetController<UserContext, User> { }
    public class UserPrivilegeDataController : EntitySetController<UserPrivilegeDataContext, UserPrivilegeData> { }
    public class UsersInfoController : EntitySetController<UserContext, UserInfo> { }
    public class UsersGroupController : EntitySetController<UserGroupContext, UserGroup> { }
    public class UsersSettingsController : EntitySetController<UserSettingsContext, UserSettings> { }
    public class PopularItemsController : EntitySetController<EntityDetailLogContext, MainEntityLog> { }
    public class EntityDetailLogController : EntitySetController<EntityDetailLogContext, EntityDetailLog> { }
    public class TaskMailboxesController : EntitySetController<TaskMailboxContext, TaskMailbox> { }
    public class EmployeeStatusController : EntitySetController<EmployeeStatusContext, EmployeeStatus> { }
    public class ContactHistoryController : EntitySetController<ContactHistoryContext, ContactHistory> { }
}
