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
                // A blank stored ID is replaced by a new GUID on first read, and the field keeps
                // it.
                if (string.IsNullOrWhiteSpace(this.guid))
                    this.guid = Guid.NewGuid().ToString();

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
