/*
 * Stores one WPF Grid in a static field shared by all callers, which Init sets; ResizeIfNeeded
 * always returns false.
 */
using System.Windows.Controls;

namespace Dorneno.Workflow.Designer.Client
{
    public class WFCanvas
    {
        public static void Init(Grid WFSheetGrid)
        {
            m_WFSheetGrid = WFSheetGrid;
        }

        private static void Load()
        {
        }

        static internal void Resize()
        {
        }

        static internal bool ResizeIfNeeded()
        {
            return false;
        }

        /// <summary>
        /// Null until Init runs; calling Init again replaces the earlier grid.
        /// </summary>
        static private Grid m_WFSheetGrid = null;
    }
}
