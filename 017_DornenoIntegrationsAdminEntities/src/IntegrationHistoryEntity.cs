using System;
using Dorneno.Integrations.Admin.Dtos;

namespace Dorneno.Integrations.Admin.Entities
{
    /// <summary>
    /// Record of one action applied to an installation at a given version and date.
    /// </summary>
    public class IntegrationHistoryEntity
    {
        private string guid;
        public string UniqueID

        {
            get
            {
                // A blank stored ID yields a new GUID on each read, and the field itself stays
                // blank.
                if (string.IsNullOrWhiteSpace(this.guid))
                    return Guid.NewGuid().ToString();

                return this.guid;

            }
            set { this.guid = value; }
        }
        public string InstallationId { get; set; }
        public string Version { get; set; }
        public InstallationAction Action { get; set; }
        public DateTime ActionDate { get; set; }
    }
}
