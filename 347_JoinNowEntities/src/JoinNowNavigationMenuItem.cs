/*
 * Wraps one System.Web MenuItem. Setting Text keeps the full string as ToolTip and stores a
 * shortened display text. Each read of MenuItem copies text, tooltip, value and URL into that same
 * object, after normalising Value and NavigationUrl in place.
 */
using System;
using System.Linq;
using System.Web.UI.WebControls;

namespace JoinNow.Entities
{
    public class JoinNowNavigationMenuItem
    {
        private MenuItem m_MenuItem = new MenuItem();
        private string m_sText = String.Empty;

        public JoinNowNavigationMenuItem()
        {
        }

        public JoinNowNavigationMenuItem(string sText, string sValue, string sNavigationUrl)
        {
            Text = sText;
            Value = sValue;
            NavigationUrl = sNavigationUrl;
        }

        public string Text
        {
            get
            {
                return m_sText;
            }
            set
            {
                ToolTip = value;

                // Text over 20 characters keeps its first 20 plus "...", so a 25-character title
                // shows as 23 characters.
                if (value.Length > 20)
                {
                    m_sText = value.Substring(0, 20) + "...";
                }
                else
                {
                    m_sText = value;
                }
            }
        }
        public string ToolTip { get; set; }
        public string Value { get; set; }
        public string NavigationUrl { get; set; }

        public MenuItem MenuItem
        {
            get
            {
                InitMenuItem();
                return m_MenuItem;
            }
        }

        private void InitMenuItem()
        {

            m_MenuItem.Text = Text;
            m_MenuItem.ToolTip = ToolTip;

            // Appends "|BookList" when Value has no pipe, so "abc" becomes "abc|BookList". Because
            // Value itself is changed, later reads do not append it again.
            if (!Value.Contains("|"))
            {
                Value = Value + "|BookList";
            }
            m_MenuItem.Value = Value;
            if (NavigationUrl.StartsWith("javascript:ShowJoinNowStep"))
            {
                NavigationUrl = NavigationUrl.Replace("javascript:ShowJoinNowStep", "javascript:JoinNowLeftMenuStep");
            }

            m_MenuItem.NavigateUrl = NavigationUrl;
        }
    }
}
