// Stand-in for VRK.Controls (the tag cloud control), which is not served here: renders its bound items as links whose
// size class follows each item's weight, with a title formatted from the item's count.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace VRK.Controls
{
    public class Cloud : DataBoundControl
    {
        private readonly List<object[]> m_lstItems = new List<object[]>();

        public Cloud()
        {
            DataTextField = "Name";
            DataWeightField = "Weight";
            DataCountField = "Count";
            DataHrefFormatString = string.Empty;
            DataTitleFormatString = "{0}";
            DataTitleSingularFormatString = "{0}";
            CssClassPrefix = "cloudWeight";
            Levels = 7;
        }

        public string DataTextField { get; set; }
        public string DataWeightField { get; set; }
        public string DataCountField { get; set; }
        /// <summary>The link of an item: {0} its index, {1} its text.</summary>
        public string DataHrefFormatString { get; set; }
        /// <summary>The title of an item found more than once: {0} the count, {1} the text.</summary>
        public string DataTitleFormatString { get; set; }
        /// <summary>The title of an item found once.</summary>
        public string DataTitleSingularFormatString { get; set; }
        public string CssClassPrefix { get; set; }
        public int Levels { get; set; }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        protected override void PerformDataBinding(IEnumerable data)
        {
            m_lstItems.Clear();
            if (data == null)
                return;
            foreach (object o in data)
            {
                m_lstItems.Add(new object[] {
                    Convert.ToString(DataBinder.Eval(o, DataTextField), CultureInfo.CurrentCulture),
                    Convert.ToDouble(DataBinder.Eval(o, DataWeightField), CultureInfo.InvariantCulture),
                    string.IsNullOrEmpty(DataCountField) ? 1 : Convert.ToInt32(DataBinder.Eval(o, DataCountField), CultureInfo.InvariantCulture) });
            }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            double dMin = double.MaxValue, dMax = double.MinValue;
            foreach (object[] item in m_lstItems)
            {
                dMin = Math.Min(dMin, (double)item[1]);
                dMax = Math.Max(dMax, (double)item[1]);
            }
            for (int i = 0; i < m_lstItems.Count; i++)
            {
                string sText = (string)m_lstItems[i][0];
                double dWeight = (double)m_lstItems[i][1];
                int iCount = (int)m_lstItems[i][2];
                int iLevel = dMax > dMin ? 1 + (int)Math.Round((dWeight - dMin) / (dMax - dMin) * (Levels - 1)) : 1;
                string sTitle = string.Format(CultureInfo.CurrentCulture, iCount == 1 ? DataTitleSingularFormatString : DataTitleFormatString, iCount, sText);
                string sHref = string.IsNullOrEmpty(DataHrefFormatString) ? "#" : string.Format(CultureInfo.InvariantCulture, DataHrefFormatString, i, HttpUtility.UrlEncode(sText));
                writer.AddAttribute(HtmlTextWriterAttribute.Href, sHref);
                writer.AddAttribute(HtmlTextWriterAttribute.Class, CssClassPrefix + iLevel.ToString(CultureInfo.InvariantCulture));
                writer.AddAttribute(HtmlTextWriterAttribute.Title, sTitle);
                writer.RenderBeginTag(HtmlTextWriterTag.A);
                writer.WriteEncodedText(sText);
                writer.RenderEndTag();
                writer.Write(" ");
            }
        }
    }
}
