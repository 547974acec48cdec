namespace Dorneno.Kcs.Core.Dtos
{
   /// <summary>
   /// The entity statistics for Workflow state Tasks.Hold on for the search criteria and the based on that returned result. 
   /// </summary>
    public class EntityStatisticDto
    {
        /// <summary>
        /// Returns the total Created Task.
        /// </summary>
        public int Created { get; set; }

        /// <summary>
        /// Returns the total Opened Task.
        /// </summary>
        public int Opened { get; set; }

        /// <summary>
        /// Returns the total Parked Task.
        /// </summary>
        public int Parked { get; set; }

        /// <summary>
        /// Returns the total Handled Task.
        /// </summary>
        public int Handled { get; set; }

        /// <summary>
        /// Returns the Percentage of the Completed Task within Normal Timelimit
        /// </summary>
        public string HandledWithinNorm { get; set; }

        /// <summary>
        /// Returns the average handling time for the Task.
        /// </summary>
        public string AverageHandlingTime { get; set; }

    }
}
