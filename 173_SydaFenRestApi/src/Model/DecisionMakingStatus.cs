/*
 * One decision-making step, the date it was reached if any, and whether it is active.
 */
using System;

namespace SydaFen.RestApi.Model
{
    public class DecisionMakingStatus
    {
        public string Description { get; set; }
        public DateTime? ReachedOn { get; set; }
        public bool IsActiveStep { get; set; }
    }
}
