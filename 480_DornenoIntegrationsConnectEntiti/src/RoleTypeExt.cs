namespace Dorneno.Integrations.Connect.Entities
{
    using Dtos;

    /// <summary>
    /// Extension class to return a String from the RoleType enum
    /// </summary>
    public static class RoleTypeExt
    {
        /// <summary>
        /// Returns the string representation of the RoleType enum
        /// </summary>
        /// <param name="type">The RoleType enum</param>
        /// <returns>String representation of the enum value</returns>
        public static string ToConnectName(this RoleType type)
        {
            // Any RoleType value not listed below returns an empty string instead of throwing.
            string ret = string.Empty;

            // The returned names match the enum member names exactly, so renaming a member does
            // not change the text sent.
            switch (type)
            {
                case RoleType.Initiator:
                    ret = "Initiator";
                    break;
                case RoleType.Belanghebbende:
                    ret = "Belanghebbende";
                    break;
                case RoleType.Gemachtigde:
                    ret = "Gemachtigde";
                    break;
                case RoleType.Overige:
                    ret = "Overige";
                    break;
            }

            return ret;
        }
    }
}
