/*
 * Shows a pop-up menu under a workflow link control and turns its button clicks into MenuClick
 * events named by strings such as "COPYWFLINK" or "DELETEWFLINK". Setting LinkControl hooks that
 * link's MouseMove so Update keeps the menu's margin just below it. The link's enter and leave
 * handlers call ShowMenu and HideMenu, and ShowMenu picks which buttons are visible from the
 * link's LinkType. The Convert and Derive toggles share one panel of link type buttons, and the
 * checked toggle decides what a type button does. Delete actions first ask for confirmation and
 * raise their event from the message box's Closed handler.
 */
using Dorneno.Workflow.Designer.Client.Controls;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Dorneno.Workflow.Designer.Client.WFDesignerService;
using System.ComponentModel;
using Dorneno.Workflow.Designer.Client.PropertyGrid.Converters;
using Dorneno.Workflow.Designer.Client.PropertyGrid.Reflection;
using Dorneno.Workflow.Designer.Client.PropertyGrid.Utility;
using Dorneno.Workflow.Designer.Client.PropertyGrid;

namespace Dorneno.Workflow.Designer.Client.Controls
{
    /// <summary>
    /// Carries the link the menu was opened for and an upper-case action name; MenuClick handlers
    /// tell the action apart by ButtonName alone.
    /// </summary>
    public class ContextMenuButtonClickEventArgs : EventArgs
    {
        public WFLink WFLinkSource;
        public string ButtonName;
    }


    public partial class WFContextMenu : UserControl
    {
        #region DependancyProperties
        /// <summary>
        /// Defaults to 1.0; its change callback copies the value to both axes of the menu's scale
        /// transform, and Update multiplies the link's heights by it.
        /// </summary>
        public static readonly DependencyProperty ScaleValueProperty = DependencyProperty.Register("ScaleValue", typeof(double), typeof(WFContextMenu), new PropertyMetadata(1.0, new PropertyChangedCallback(ScaleValueChanged)));
        #endregion



        WFLink m_LinkControl = null;
        /// <summary>
        /// True while the pointer is over the menu itself; cleared on leaving the menu and by
        /// HideMenu.
        /// </summary>
        bool m_bHasFocus = false;
        /// <summary>
        /// Set only by Update, from the computed margin and the menu's current ActualWidth and
        /// ActualHeight.
        /// </summary>
        public Rect Bounds;
        /// <summary>
        /// Time of the last menu or type button click; JustClicked reads it.
        /// </summary>
        DateTime m_LastClick = DateTime.MinValue;
        #region Constructors
        public WFContextMenu()
        {
            InitializeComponent();
        }
        #endregion

        #region Singletons

        /// <summary>
        /// A null value is ignored and the previous link is kept. Each non-null assignment adds
        /// another MouseMove handler and does not remove the one on an earlier link.
        /// </summary>
        public WFLink LinkControl { get { return m_LinkControl; } set { if (value != null) { m_LinkControl = value; m_LinkControl.MouseMove += new MouseEventHandler(OnWFLinkMouseMove); } } }

        /// <summary>
        /// Stays true for a moment after a click even when the pointer has already left the menu.
        /// </summary>
        public bool HasFocus { get { return m_bHasFocus || JustClicked; } }

        public bool JustClicked
        {
            get
            {
                // True for one second after the recorded click, e.g. a click at time t gives true
                // until t plus 1 s; with the MinValue default it is false until the first click.
                return DateTime.Now < m_LastClick.AddSeconds(1);
            }
        }

        public double ScaleValue
        {
            get { return (double)GetValue(ScaleValueProperty); }
            set { SetValue(ScaleValueProperty, value); }
        }

        #endregion

        #region Events

        public event EventHandler<ContextMenuButtonClickEventArgs> MenuClick;

        #endregion

        /// <summary>
        /// Casts sender without a type check, so it relies on the property being registered only on
        /// WFContextMenu.
        /// </summary>
        private static void ScaleValueChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            (sender as WFContextMenu).WFContextMenuScale.ScaleX = (double)args.NewValue;
            (sender as WFContextMenu).WFContextMenuScale.ScaleY = (double)args.NewValue;
        }

        #region Helper Methods

        /// <summary>
        /// Builds the type buttons only once, when the panel is still empty, so later calls just
        /// show the existing buttons.
        /// </summary>
        private void InitWFLinkTypeButtons()
        {
            if (this.LinkControl != null)
            {
                if (WFLinkTypesPanel.Children.Count == 0)
                {
                    foreach (LinkTypes t in EnumHelper.GetValues<LinkTypes>())
                    {
                        // Skips NotSet, any value equal to 0 and Mixed, so that Mixed can be added
                        // last and always ends the row.
                        if (t != LinkTypes.NotSet && (int)t != 0 && t != LinkTypes.Mixed)
                            AddButtonToLinkTypesPanel(t);
                    }
                    AddButtonToLinkTypesPanel(LinkTypes.Mixed);
                }
            }

            // If there is no link and no buttons were ever built, the panel stays collapsed.
            if (WFLinkTypesPanel.Children.Count > 0)
            {
                WFLinkTypesPanel.Visibility = Visibility.Visible;
            }
            else
                WFLinkTypesPanel.Visibility = Visibility.Collapsed;

        }

        /// <summary>
        /// Fixed 24 by 24 size with a 1 pixel margin; every button routes its click to
        /// WFLinkType_ButtonClick.
        /// </summary>
        private void AddButtonToLinkTypesPanel(LinkTypes wfLinkType)
        {
            WFLinkToolBarButton btn = new WFLinkToolBarButton(wfLinkType)
            {
                Width = 24,
                Height = 24,
                Margin = new Thickness(1)
            };

            btn.ButtonClick += new WFLinkToolBarButton.WFToolBarButtonClickHandler(WFLinkType_ButtonClick);
            WFLinkTypesPanel.Children.Add(btn);
        }

        /// <summary>
        /// With Convert checked, a link that already has a type and linked paths is converted only
        /// after an OK in the confirmation box; with no paths, or with type NotSet, it converts at
        /// once. With Derive checked it raises DERIVENEWWFLINKS and leaves the menu open.
        /// </summary>
        private void WFLinkType_ButtonClick(object sender, WFToolBarButtonClickEventArgs e)
        {
            // Recording the click keeps HasFocus true for a second while the buttons are in use.
            m_LastClick = DateTime.Now;
            if (this.LinkControl.LinkObject.LinkType != LinkTypes.NotSet && this.BtnConvertWFLink.IsChecked.Value)
            {
                if (this.LinkControl.LinkObject.LinkedPaths.Count > 0)
                {
                    DornenoMessageBox m = new DornenoMessageBox(MessageType.OKCancel, Common.GetResource("QUESTION_CONVERTWFLINKTYPE"));
                    // The clicked type button rides in Tag so the Closed handler can pass it on as
                    // the event sender.
                    m.Tag = sender;
                    m.Closed += new EventHandler(OnConvertLinkTypeMessageClosed);
                    m.Show();
                }
                else
                {
                    this.RaiseConvertLinkTypeCallback(sender);
                }
            }
            else
                if (this.BtnConvertWFLink.IsChecked.Value)
                this.RaiseConvertLinkTypeCallback(sender);
            else
                    if (this.BtnDeriveNewWFLinks.IsChecked.Value)
                    {
                        ContextMenuButtonClickEventArgs parms = new ContextMenuButtonClickEventArgs()
                        {
                            ButtonName = "DERIVENEWWFLINKS",
                            WFLinkSource = this.LinkControl
                        };

                        MenuClick(sender, parms);
                    }
        }

        /// <summary>
        /// Raises CONVERTLINKTYPE with the given sender and then collapses the menu, so the same
        /// code serves the direct path and the confirmed path.
        /// </summary>
        private void RaiseConvertLinkTypeCallback(object sender)
        {
            ContextMenuButtonClickEventArgs e = new ContextMenuButtonClickEventArgs();
            e.WFLinkSource = this.LinkControl;
            e.ButtonName = "CONVERTLINKTYPE"; 
            MenuClick(sender, e);

            HideMenu();
        }

        void OnConvertLinkTypeMessageClosed(object sender, EventArgs e)
        {
            // The null-conditional makes anything other than a DornenoMessageBox closed with a
            // true result do nothing.
            if (((sender as DornenoMessageBox)?.DialogResult) == true)
            {
                RaiseConvertLinkTypeCallback((sender as DornenoMessageBox).Tag);
            }
        }

        private void OnWFLinkMouseMove(object sender, MouseEventArgs e)
        {
            this.Update();
        }

        /// <summary>
        /// Places the menu's top-left corner at the link's X position and just under its scaled
        /// height. Example: Position.Y 100, Height 40, ScaleValue 1.5 gives top 160; a visible
        /// connection border of height 10 adds 15, so top becomes 175.
        /// </summary>
        internal void Update()
        {
            if (this.LinkControl != null)
            {
                double left = this.LinkControl.Position.X;
                double top = this.LinkControl.Position.Y + this.LinkControl.Height * ScaleValue;
                if (this.LinkControl.ConnectionBorder != null && this.LinkControl.ConnectionBorder.Visibility == Visibility.Visible)
                {
                    top += this.LinkControl.ConnectionBorder.BorderHeight * ScaleValue;
                }
                // Only Left and Top are set, so the menu is positioned through its margin inside
                // its parent.
                this.Margin = new Thickness()
                {
                    Left = left,
                    Top = top
                };
                this.Bounds = new Rect(left, top, this.ActualWidth, this.ActualHeight);
            }
        }

        private void OnWFLinkMouseLeave(object sender, MouseEventArgs e)
        {
            HideMenu();
        }

        private void OnWFLinkMouseEnter(object sender, MouseEventArgs e)
        {
            // The menu is not shown while a connection is being drawn.
            if (!WFLinkConnectionManager.IsActive)
                ShowMenu();
        }

        #endregion

        #region Event Handlers

        private void UserControl_MouseLeave(object sender, MouseEventArgs e)
        {
            m_bHasFocus = false;
        }

        /// <summary>
        /// Maps the button's upper-cased name to an action name. The two delete-link buttons only
        /// open a confirmation box and leave ButtonName null, so no event fires here; their event
        /// comes from the Closed handlers. An unknown name also fires nothing, but the menu is
        /// hidden in every case.
        /// </summary>
        private void MenuButtonsClicked(object sender, RoutedEventArgs e)
        {
            m_LastClick = DateTime.Now;
            Button btn = sender as Button;
            ContextMenuButtonClickEventArgs args = new ContextMenuButtonClickEventArgs();
            args.WFLinkSource = this.LinkControl;
            // Upper-casing makes the name comparisons below independent of the case used in the
            // markup.
            string strBtnName = btn.Name.ToUpper();
            if (strBtnName == "BTNDELALLCONNECTIONS")
            {
                args.ButtonName = "DELETEALLCONNECTIONS";
            }
            else
                if (strBtnName == "BTNDELCONNECTIONTO")
                {
                    args.ButtonName = "DELETECONNECTIONTO";
                }
                else
                    if (strBtnName == "BTNDELWFLINK")
                    {
                        DornenoMessageBox m = new DornenoMessageBox(MessageType.OKCancel, Common.GetResource("QUESTION_DELETEWFLINK"));
                        m.Closed += new EventHandler(OnDeleteWFLinkMessageBoxClosed);
                        m.Show();
                    }
                    else
                        if (strBtnName == "BTNCOPYWFLINK")
                        {
                            args.ButtonName = "COPYWFLINK";
                        }
                        else
                            if (strBtnName == "BTNDERIVENEWWFLINKS")
                            {
                                args.ButtonName = "DERIVENEWWFLINKS";
                            }
                            else
                                if (strBtnName == "BTNDELETEALLWFLINKS")
                                {
                                    DornenoMessageBox m = new DornenoMessageBox(MessageType.OKCancel, Common.GetResource("QUESTION_DELETEALLWFLINK"));
                                    m.Closed += new EventHandler(OnDeleteAllWFLinkMessageBoxClosed);
                                    m.Show();
                                }
            if(!String.IsNullOrEmpty(args.ButtonName) && MenuClick != null)
                 MenuClick(sender, args);

            this.HideMenu();
        }

        /// <summary>
        /// Raises DELETEALLWFLINKS only after OK; the sender passed on is the message box, not the
        /// menu button.
        /// </summary>
        private void OnDeleteAllWFLinkMessageBoxClosed(object sender, EventArgs e)
        {
            DornenoMessageBox m = sender as DornenoMessageBox;
            if (m.DialogResult == true)
            {
                if (MenuClick != null)
                {
                    ContextMenuButtonClickEventArgs args = new ContextMenuButtonClickEventArgs();
                    args.WFLinkSource = this.LinkControl;
                    args.ButtonName = "DELETEALLWFLINKS";
                    MenuClick(sender, args);
                }
            }
        }

        /// <summary>
        /// Same as the delete-all handler but raises DELETEWFLINK for the single link.
        /// </summary>
        private void OnDeleteWFLinkMessageBoxClosed(object sender, EventArgs e)
        {
            DornenoMessageBox m = sender as DornenoMessageBox;
            if (m.DialogResult == true)
            {
                if (MenuClick != null)
                {
                    ContextMenuButtonClickEventArgs args = new ContextMenuButtonClickEventArgs();
                    args.WFLinkSource = this.LinkControl;
                    args.ButtonName = "DELETEWFLINK";
                    MenuClick(sender, args);
                }
            }
        }

        /// <summary>
        /// Unchecks Derive and collapses the type panel before hiding; an exception from that reset
        /// is caught so the menu still collapses and loses focus.
        /// </summary>
        public void HideMenu()
        {
            try
            {
                if (BtnDeriveNewWFLinks.IsChecked.Value)
                {
                    BtnDeriveNewWFLinks.IsChecked = false;
                    WFLinkTypesPanel.Visibility = Visibility.Collapsed;
                }
            }
            catch { }
            this.Visibility = Visibility.Collapsed;
            m_bHasFocus = false;
        }

        // SETTING THE VISIBILITY PROPERTY BASED ON LINK TYPE (MIXED/SUNDRY) AND MAKING THE BUTTONS COLLAPSED IF LINK TYPE IS SUNDRY/MIXED
        public void ShowMenu()
        {
            // The three shared buttons are first made visible again, so only the link types below
            // collapse them. Without a link object the menu is shown with whatever visibility was
            // left from before.
            if (this.LinkControl != null && this.LinkControl.LinkObject != null)
            {
                // Starts from 212 and is reduced by 30 for each collapsed button.
                int height = 212;
                this.BtnConvertWFLink.Visibility = Visibility.Visible;
                this.BtnCopyWFLink.Visibility = Visibility.Visible;
                this.BtnDelWFLink.Visibility = Visibility.Visible;
                switch (this.LinkControl.LinkObject.LinkType)
                {

                    // Visibility changes made for one link type are not all reset by the others.
                    // For example, after a Mixed link, Delete All stays collapsed for a later
                    // NotSet link.
                    case LinkTypes.NotSet:
                        this.BtnDeriveNewWFLinks.Visibility = Visibility.Collapsed;
                        height -= 30;
                        break;

                    case LinkTypes.Mixed:
                        this.BtnDeriveNewWFLinks.Visibility = Visibility.Collapsed;
                        this.BtnDeleteAllWFLinks.Visibility = Visibility.Collapsed;
                        height -= 60;
                        break;

                    // Sundry keeps only Derive and the buttons outside this switch, and forces
                    // Derive visible again.
                    case LinkTypes.Sundry:
                        this.BtnConvertWFLink.Visibility = Visibility.Collapsed;
                        this.BtnDeriveNewWFLinks.Visibility = Visibility.Visible;
                        this.BtnCopyWFLink.Visibility = Visibility.Collapsed;
                        this.BtnDelWFLink.Visibility = Visibility.Collapsed;
                        height -= 90;
                        break;
                    default:
                        this.BtnDeriveNewWFLinks.Visibility = Visibility.Visible;
                        this.BtnDeleteAllWFLinks.Visibility = Visibility.Visible;
                        break;

                }

            }
            this.Visibility = Visibility.Visible;
            this.Opacity = 1;
        }

        /// <summary>
        /// Shows the menu again when the pointer moves onto it, since leaving the link has already
        /// collapsed it.
        /// </summary>
        private void UserControl_MouseEnter(object sender, MouseEventArgs e)
        {
            this.Visibility = Visibility.Visible;
            this.Opacity = 1;
            m_bHasFocus = true;
        }

        private void UserControl_MouseMove(object sender, MouseEventArgs e)
        {
            m_bHasFocus = true;
        }

        /// <summary>
        /// Convert and Derive act as mutually exclusive toggles: checking one clears the other, and
        /// both share WFLinkTypesPanel.
        /// </summary>
        private void BtnConvertWFLink_Click(object sender, RoutedEventArgs e)
        {
            this.BtnDeriveNewWFLinks.IsChecked = false;
            if (this.BtnConvertWFLink.IsChecked.Value)
                InitWFLinkTypeButtons();
            else
                this.WFLinkTypesPanel.Visibility = Visibility.Collapsed;

        }

        /// <summary>
        /// Mirrors BtnConvertWFLink_Click; the checked Derive state is what makes a later type
        /// button click raise DERIVENEWWFLINKS.
        /// </summary>
        private void BtnDeriveNewWFLinks_Click(object sender, RoutedEventArgs e)
        {
            this.BtnConvertWFLink.IsChecked = false;
            if (this.BtnDeriveNewWFLinks.IsChecked.Value)
                InitWFLinkTypeButtons();
            else
                this.WFLinkTypesPanel.Visibility = Visibility.Collapsed;
        }

        #endregion


    }
}
