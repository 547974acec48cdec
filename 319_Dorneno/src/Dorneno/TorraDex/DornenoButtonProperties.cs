using System;
using Dorneno.DornenoApp;

namespace Dorneno.TorraDex
{
    /// <summary>
    /// Class to contain button properties
    /// </summary>
    public class DornenoButtonProperties
    {
        /// <summary>
        /// How a toolbar button is placed; Default is what the single-argument constructor assigns.
        /// </summary>
        public enum ButtonLayout
        {
            Default,
            AlwaysShowInToolbar,
            AlwaysHideOnMobile,
            ShowInDropdown,
            Invisible,
            // a button without an image: listed in the toolbar but taking no slot of the visible buttons
            AlwaysVisibleIfImage,
            // the browse buttons (LPREV, LNEXT), outside the toolbar's fixed buttons
            Numbered,
            // other names: a plain button and a primary (Save, Open file) one always stand in the toolbar; a secondary
            // one is not drawn on tablets
            LeftAligned = AlwaysShowInToolbar,
            Primary = AlwaysShowInToolbar,
            AlwaysHidden = AlwaysHideOnMobile
        }

        /// <summary>
        /// Button Object.
        /// </summary>
        private object m_oButton;
        /// <summary>
        /// ButtonLayout
        /// </summary>
    	public ButtonLayout Layout;

        /// <summary>
        /// Button Property constructor without parameters
        /// </summary>
        public DornenoButtonProperties()
        {
        }

        /// <summary>
        /// Button Property constructor with fields parameters
        /// </summary>
        /// <param name="oButton"></param>
        public DornenoButtonProperties(object oButton)
        {
            // Only this constructor and the two-argument one set Layout; the parameterless one
            // leaves it at the enum's zero value, which is also Default.
            m_oButton = oButton;
            Layout = ButtonLayout.Default;
        }

        /// <summary>
        /// Button Property constructor with fields parameters
        /// </summary>
        /// <param name="oButton"></param>
        /// <param name="btnLayout"></param>
        public DornenoButtonProperties(object oButton, ButtonLayout btnLayout)
        {
            m_oButton = oButton;
            Layout = btnLayout;
        }

        /// <summary>
        /// The button object itself.
        /// </summary>
        public object ButtonObject
        {
            // Held as a plain object, so callers must cast to the concrete button type themselves.
            get { return m_oButton; }
            set { m_oButton = value; }
        }
    }
}
