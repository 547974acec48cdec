using System.Collections.Generic;

using VelviVia.Filters;

namespace VelviVia.EDI.Interface
{
    /// <summary>
    /// Represents a Filter.
    /// </summary>
    public class Filter
    {
        /// <summary>
        /// Wrapper list handed out by FilterConditions. It is filled from the wrapped filter only
        /// while it is empty; Add puts each new condition in it as well.
        /// </summary>
        private List<FilterCondition> m_lstFilterConditions;

        /// <summary>
        /// Created on first use by ObjectInstance, so every member reads and writes the same
        /// wrapped filter.
        /// </summary>
        private IFilter m_filter;

        // Internal
        private IFilter ObjectInstance
        {
            get
            {
                if (m_filter == null)
                {
                    m_filter = new VelviVia.Filters.Filter();
                }

                return m_filter;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Filter" /> class.
        /// </summary>
        public Filter()
        {
            m_lstFilterConditions = new List<FilterCondition>();
        }

        /// <summary>
        /// Adds the specified FilterCondition to the Filter.
        /// </summary>
        /// <param name="filterCondition">The FilterCondition to add.</param>
        public void Add(FilterCondition filterCondition)
        {
            // The condition goes into the wrapped filter and into the wrapper list, so a list
            // already handed out by FilterConditions holds it too.
            this.ObjectInstance.FilterConditions.Add(filterCondition.ObjectInstance);
            m_lstFilterConditions.Add(filterCondition);
        }

        /// <summary>
        /// Gets the FilterConditions.
        /// </summary>
        public List<FilterCondition> FilterConditions
        {
            get
            {
                // The list is rebuilt only while it is empty. Once it holds items, the same list
                // is returned as it is.
                if (m_lstFilterConditions == null || m_lstFilterConditions.Count == 0)
                {
                    foreach (IFilterCondition filterCondition in this.ObjectInstance.FilterConditions)
                    {
                        FilterCondition filterConditionInstance = new FilterCondition();
                        // Each new wrapper shares the existing wrapped condition rather than
                        // copying it, so later edits through the wrapper change the filter itself.
                        filterConditionInstance.ObjectInstance = filterCondition;

                        m_lstFilterConditions.Add(filterConditionInstance);
                    }
                }

                return m_lstFilterConditions;
            }
        }

        /// <summary>
        /// Gets or sets the start record of the filter.
        /// </summary>
        /// <value>
        /// The start record. -1 indicates unlimited.
        /// </value>
        public int StartRecord
        {
            get
            {
                // The wrapper keeps no copy of its own, so this value is always the wrapped
                // filter's value.
                return this.ObjectInstance.StartRecord;
            }
            set
            {
                this.ObjectInstance.StartRecord = value;
            }
        }

        /// <summary>
        /// Gets or sets the end record of the filter.
        /// </summary>
        /// <value>
        /// The end record. -1 indicates unlimited.
        /// </value>
        public int EndRecord
        {
            get
            {
                return this.ObjectInstance.EndRecord;
            }
            set
            {
                this.ObjectInstance.EndRecord = value;
            }

        }
    }
}
