/*
 * Route strings for the report API, grouped by area in nested static classes. Each one is a
 * compile-time constant built from the shared "api" prefix, so it can be used in attribute routes.
 * Most paths sit under their group's base path. Auth.Token, PopularItems.Themepages and
 * Tasks.Mailboxes sit directly under "api" instead, so Token is "api/token" and not
 * "api/auth/token".
 */
namespace Dorneno.Kcs.Web.ReportApi
{
    public class ApiEndPoints
    {
        /// <summary>
        /// This is private, but every nested class can read it because nested types may use their
        /// outer type's private members. Changing it moves every route.
        /// </summary>
        private const string _apiBase = "api";

        public static class Auth
        {
            public const string Base = $"{_apiBase}/auth";

            public const string Token = $"{_apiBase}/token";
        }

        public static class PopularItems
        {
            public const string Base = $"{_apiBase}/PopularItems";
            public const string Themepages = $"{_apiBase}/Themepages";

            public const string Faqs = $"{_apiBase}/PopularItems/Faqs";

            public const string Products = $"{_apiBase}/PopularItems/Products";

        }

        public static class Handlers
        {
            /// <summary>
            /// Unlike the other groups' Base, this one is private, so only this class can refer to
            /// it.
            /// </summary>
            private const string Base = $"{_apiBase}/Handlers";

            public const string Employees = $"{_apiBase}/Handlers/Employees";

            public const string Departments = $"{_apiBase}/Handlers/Departments";

            public const string Roles = $"{_apiBase}/Handlers/Roles";

            public const string LocalGroups = $"{_apiBase}/Handlers/LocalGroups";

        }

        public static class ContactHistories
        {
            public const string Base = $"{_apiBase}/ContactHistories";

            public const string Questions = $"{_apiBase}/ContactHistories/Questions";

            public const string Answers = $"{_apiBase}/ContactHistories/Answers";
            public const string QuestionAnswerRelations = $"{_apiBase}/ContactHistories/QuestionAnswerRelations";

            public const string Tags = $"{_apiBase}/ContactHistories/Tags";

        }

        public static class Tasks {

            public const string Base = $"{_apiBase}/Tasks";

            public const string Mailboxes = $"{_apiBase}/Mailboxes";

        }
       

        
    }
}
