/*
 * Serializable holder for a license's activation state: an optional activation date, an activated
 * flag and a free-days count.
 */
using System;
using Dorneno.Kcs.Core.Dtos;
using Dorneno.Kcs.Core.Global;

namespace Dorneno.Kcs.License.Dtos
{
    [Schema( ClassType.Dto )]
    [Serializable]
    public class ActivationInfoDto : BaseDto
    {
        #region Public Properties

        public Nullable<DateTime> ActivationDate;
        public Boolean IsActivated;
        public Int32 FreeActivationDays;

        #endregion
    }
}
