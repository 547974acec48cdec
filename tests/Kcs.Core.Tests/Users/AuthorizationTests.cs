namespace Kcs.Core.Tests.Users
{
    using System.Collections.Generic;
    using Dorneno.Kcs.Core.Dtos;
    using Dorneno.Kcs.Core.Global;
    using Dorneno.Kcs.Users.Authorization;
    using Dorneno.Kcs.Users.Dtos;
    using Xunit;

    public class AuthorizationTests
    {
        private const string PersonFqdn = "Dorneno_Kcs_Persons_Entities_Person";

        private static PrivilegeSetItemDto Item(OperationType operation, PrivilegeScope scope, bool? allow, string objectSource = null, string allowedData = null)
        {
            return new PrivilegeSetItemDto
            {
                Privilege = new PrivilegeDto { OperationType = operation },
                PrivilegeScope = scope,
                Allow = allow,
                ObjectSource = objectSource,
                AllowedData = allowedData
            };
        }

        private static UserDto User(params PrivilegeSetItemDto[] personItems)
        {
            var user = new UserDto { Id = "u1" };
            user.PrivilegeData.EntityPrivileges.Add(new EntityPrivilegeDto { EntityFqdn = PersonFqdn, privilegeItems = new List<PrivilegeSetItemDto>(personItems) });
            user.PrivilegeData.GeneralPrivileges.Add(Item(OperationType.ApplicationAccess, PrivilegeScope.UserGroupSpecific, true));
            return user;
        }

        [Fact]
        public void UserDenialOverridesGroupGrant()
        {
            var manager = new AuthorizationManager();
            UserDto user = User(
                Item(OperationType.Edit, PrivilegeScope.UserGroupSpecific, true),
                Item(OperationType.Edit, PrivilegeScope.UserSpecific, false),
                Item(OperationType.Delete, PrivilegeScope.UserGroupSpecific, true));

            Assert.False(manager.HasRight(PersonFqdn, OperationType.Edit, user.Id, user));
            Assert.True(manager.HasRight(PersonFqdn, OperationType.Delete, user.Id, user));
            Assert.True(manager.HasRight(null, OperationType.ApplicationAccess, user.Id, user));
            // No item for the operation or entity gives no answer at all.
            Assert.Null(manager.HasRight(PersonFqdn, OperationType.Print, user.Id, user));
            Assert.Null(manager.HasRight("Dorneno_Kcs_Cases_Entities_CaseEntity", OperationType.Edit, user.Id, user));
        }

        [Fact]
        public void ObjectSourceItemsCountOnlyForTheirSource()
        {
            var manager = new AuthorizationManager();
            UserDto user = User(
                Item(OperationType.Edit, PrivilegeScope.UserGroupSpecific, true),
                Item(OperationType.Edit, PrivilegeScope.UserGroupSpecific, false, "Dorneno.Kcs.Persons.Brp"),
                Item(OperationType.View, PrivilegeScope.UserGroupSpecific, false, null, "lg1||1"));

            Assert.False(manager.HasRight(PersonFqdn, OperationType.Edit, user.Id, user, "dorneno.kcs.persons.brp"));
            Assert.True(manager.HasRight(PersonFqdn, OperationType.Edit, user.Id, user, "Dorneno.Kcs.Persons.Native"));
            // A view item that carries local group levels grants the view.
            Assert.True(manager.HasRight(PersonFqdn, OperationType.View, user.Id, user));
        }

        [Fact]
        public void SearchOnPrivateFieldMatchesWholeNames()
        {
            Assert.True(AuthorizationManager.IsSearchOnPrivateField("|NAME|BIRTHDATE|", "CITY|BIRTHDATE"));
            Assert.False(AuthorizationManager.IsSearchOnPrivateField("|NAME|BIRTHDATE|", "BIRTH|AME"));
            // Service number and identification searches are always allowed.
            Assert.False(AuthorizationManager.IsSearchOnPrivateField("|SERVICENUMBER|", "ServiceNumber"));
            Assert.False(AuthorizationManager.IsSearchOnPrivateField(null, "NAME"));
        }

        [Fact]
        public void PartialViewHoldsUnlessAnotherUserHasMore()
        {
            var privileges = new List<LocalGroupPrivilege>
            {
                new LocalGroupPrivilege { UserId = "u1", AccessLevel = AuthorizationManager.PRIVILEGE_VIEW_PARTIAL },
                new LocalGroupPrivilege { UserId = "u2", AccessLevel = AuthorizationManager.PRIVILEGE_VIEW_FULL },
                new LocalGroupPrivilege { UserId = "u3", AccessLevel = AuthorizationManager.PRIVILEGE_VIEW_DENY }
            };

            Assert.True(AuthorizationManager.HasPartialViewRights(privileges, "u1"));
            Assert.False(AuthorizationManager.HasPartialViewRights(privileges, "u2"));
            Assert.True(AuthorizationManager.HasPartialViewRights(privileges, new List<string> { "u3", "u1" }));
            Assert.False(AuthorizationManager.HasPartialViewRights(privileges, new List<string> { "u1", "u2" }));
        }
    }
}
