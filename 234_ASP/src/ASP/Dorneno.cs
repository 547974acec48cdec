/*
 * Supplies the Dorneno page theme to ASP.NET: the stylesheets to link and the default skins for
 * the three Web Parts zone types. The constructor fills a per-instance table that maps a skin key
 * for WebPartZone, EditorZone and CatalogZone to a ControlSkin wrapping one builder method, and
 * stores the stylesheet list. The framework reads both through the overridden properties. When it
 * applies a skin, the builder casts the control, sets zone-level properties, then passes each
 * sub-style or verb to a small helper that sets one or two values on it.
 */
namespace ASP
{
    using System.Collections;
    using System.Collections.Specialized;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using System.Web.UI.WebControls.WebParts;

    /// <summary>
    /// Page theme for the Dorneno look. It supplies the stylesheet links and the default skins that
    /// ASP.NET applies to every WebPartZone, EditorZone and CatalogZone on a themed page.
    /// </summary>
    public class Dorneno : System.Web.UI.PageTheme {
        
        /// <summary>
        /// Lookup table that the framework reads through ControlSkins, keyed by the static skin
        /// keys below. Each value is a ControlSkin whose delegate is bound to this instance, so
        /// every theme instance builds its own table.
        /// </summary>
        private System.Collections.Specialized.HybridDictionary __controlSkins;
        
        /// <summary>
        /// App-relative stylesheet paths, kept in the order they are listed, which the framework
        /// links into the page header. Later files win CSS cascade ties over earlier ones, so
        /// reordering can change the rendered look.
        /// </summary>
        private string[] __linkedStyleSheets;
        
        /// <summary>
        /// Set to true by the first construction and never reset, so it stays true for the rest of
        /// the application domain.
        /// </summary>
        private static bool __initialized;
        
        /// <summary>
        /// Key for the default WebPartZone skin. The empty skin ID means it applies to zones that
        /// set no SkinID. A lookup only matches if it builds its key from the same type and ID
        /// through CreateSkinKey.
        /// </summary>
        private static object __BuildControl__control2_skinKey = System.Web.UI.PageTheme.CreateSkinKey(typeof(System.Web.UI.WebControls.WebParts.WebPartZone), "");
        
        /// <summary>
        /// Default-skin key for EditorZone, built the same way: type plus an empty skin ID.
        /// </summary>
        private static object __BuildControl__control15_skinKey = System.Web.UI.PageTheme.CreateSkinKey(typeof(System.Web.UI.WebControls.WebParts.EditorZone), "");
        
        /// <summary>
        /// Default-skin key for CatalogZone, built the same way.
        /// </summary>
        private static object __BuildControl__control25_skinKey = System.Web.UI.PageTheme.CreateSkinKey(typeof(System.Web.UI.WebControls.WebParts.CatalogZone), "");
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public Dorneno() {
            // Initial capacity 3 matches the three skins added below.
            this.__controlSkins = new System.Collections.Specialized.HybridDictionary(3);
            this.__linkedStyleSheets = new string[] {
                    "~/App_Themes/Dorneno/columnal.css",
                    "~/App_Themes/Dorneno/Dorneno.css",
                    "~/App_Themes/Dorneno/Dorneno52.css",
                    "~/App_Themes/Dorneno/fonts.css",
                    "~/App_Themes/Dorneno/Join.css",
                    "~/App_Themes/Dorneno/JoinNow.css",
                    "~/App_Themes/Dorneno/jquery-ui.css",
                    "~/App_Themes/Dorneno/PendingItemList.css"};
            // Registers the WebPartZone builder under its key. The ControlSkin records the zone
            // type, and its delegate receives the control being skinned.
            this.__controlSkins[Dorneno.__BuildControl__control2_skinKey] = new System.Web.UI.ControlSkin(typeof(System.Web.UI.WebControls.WebParts.WebPartZone), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control2));
            // Registers the EditorZone builder.
            this.__controlSkins[Dorneno.__BuildControl__control15_skinKey] = new System.Web.UI.ControlSkin(typeof(System.Web.UI.WebControls.WebParts.EditorZone), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control15));
            // Registers the CatalogZone builder.
            this.__controlSkins[Dorneno.__BuildControl__control25_skinKey] = new System.Web.UI.ControlSkin(typeof(System.Web.UI.WebControls.WebParts.CatalogZone), new System.Web.UI.ControlSkinDelegate(this.__BuildControl__control25));
            if ((Dorneno.__initialized == false)) {
                Dorneno.__initialized = true;
            }
        }
        
        /// <summary>
        /// Base directory for the theme's skin content. The image paths in the builders start with
        /// ~/ and so resolve from the application root rather than from here.
        /// </summary>
        protected override string AppRelativeTemplateSourceDirectory {
            get {
                return "~/App_Themes/Dorneno/";
            }
        }
        
        /// <summary>
        /// Returns the table filled in the constructor. Controls of any other type, or with a
        /// SkinID, find no entry here and keep their own settings.
        /// </summary>
        protected override System.Collections.IDictionary ControlSkins {
            get {
                return this.__controlSkins;
            }
        }
        
        /// <summary>
        /// Returns the same array every time, not a copy.
        /// </summary>
        protected override string[] LinkedStyleSheets {
            get {
                return this.__linkedStyleSheets;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control3(System.Web.UI.WebControls.WebParts.TitleStyle __ctrl) {
            __ctrl.CssClass = "ZoneHeader";
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control4(System.Web.UI.WebControls.WebParts.TitleStyle __ctrl) {
            __ctrl.CssClass = "WebPartTitle";
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control5(System.Web.UI.WebControls.TableStyle __ctrl) {
            __ctrl.CssClass = "WebPart";
            // Puts 5 pixels of spacing between the cells of each part's table.
            __ctrl.CellSpacing = 5;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control6(System.Web.UI.WebControls.Style __ctrl) {
            __ctrl.CssClass = "ZoneTitle";
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control7(System.Web.UI.WebControls.Style __ctrl) {
            __ctrl.CssClass = "EmptyZone";
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control8(System.Web.UI.WebControls.Style __ctrl) {
            __ctrl.BorderColor = System.Drawing.Color.Transparent;
            // Background given as red, green and blue components with full opacity, which FromArgb
            // assumes when no alpha is passed.
            __ctrl.BackColor = System.Drawing.Color.FromArgb(235, 254, 254);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control9(System.Web.UI.WebControls.WebParts.WebPartMenuStyle __ctrl) {
            __ctrl.CssClass = " WebPartMenu";
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control10(System.Web.UI.WebControls.WebParts.WebPartVerb __ctrl) {
            // The verb helpers set only the image of verbs the zone already owns. They add or
            // remove no verbs.
            __ctrl.ImageUrl = "~/images/Minimize.gif";
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control11(System.Web.UI.WebControls.WebParts.WebPartVerb __ctrl) {
            __ctrl.ImageUrl = "~/images/Restore.gif";
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control12(System.Web.UI.WebControls.WebParts.WebPartVerb __ctrl) {
            __ctrl.ImageUrl = "~/images/deleteverb.gif";
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control13(System.Web.UI.WebControls.WebParts.WebPartVerb __ctrl) {
            __ctrl.ImageUrl = "~/images/editverb.gif";
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control14(System.Web.UI.WebControls.WebParts.WebPartVerb __ctrl) {
            __ctrl.ImageUrl = "~/images/ptclose.gif";
            // Hides the close verb, so users cannot close a part from its title bar. Its image is
            // still set.
            __ctrl.Visible = false;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.Control __BuildControl__control2(System.Web.UI.Control ctrl) {
            // A direct cast, so a control that is not a WebPartZone would throw
            // InvalidCastException. The skin's type key keeps that from happening in normal
            // lookup.
            System.Web.UI.WebControls.WebParts.WebPartZone __ctrl = ((System.Web.UI.WebControls.WebParts.WebPartZone)(ctrl));
            // Height and width of 100 percent make the zone fill its container.
            __ctrl.Height = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);
            __ctrl.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);
            // Parts in this zone render with both a title bar and a border.
            __ctrl.PartChromeType = System.Web.UI.WebControls.WebParts.PartChromeType.TitleAndBorder;
            ((System.Web.UI.IAttributeAccessor)(__ctrl)).SetAttribute("VerbStyle", "Image");
            // Verbs render in each part's title bar rather than in a drop-down menu, which is
            // where the verb images set below appear.
            __ctrl.WebPartVerbRenderMode = System.Web.UI.WebControls.WebParts.WebPartVerbRenderMode.TitleBar;
            // Each helper mutates the style or verb object the zone exposes. The zone keeps no
            // separate copy, so the changes take effect directly.
            this.__BuildControl__control3(__ctrl.HeaderStyle);
            this.__BuildControl__control4(__ctrl.PartTitleStyle);
            this.__BuildControl__control5(__ctrl.PartStyle);
            this.__BuildControl__control6(__ctrl.PartChromeStyle);
            this.__BuildControl__control7(__ctrl.EmptyZoneTextStyle);
            this.__BuildControl__control8(__ctrl.MenuLabelStyle);
            this.__BuildControl__control9(__ctrl.MenuPopupStyle);
            this.__BuildControl__control10(__ctrl.MinimizeVerb);
            this.__BuildControl__control11(__ctrl.RestoreVerb);
            this.__BuildControl__control12(__ctrl.DeleteVerb);
            this.__BuildControl__control13(__ctrl.EditVerb);
            this.__BuildControl__control14(__ctrl.CloseVerb);
            // Returns the same instance it was given, now configured, as ControlSkinDelegate
            // requires.
            return __ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control16(System.Web.UI.WebControls.WebParts.TitleStyle __ctrl) {
            __ctrl.CssClass = "ZoneHeader";
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control17(System.Web.UI.WebControls.WebParts.WebPartVerb __ctrl) {
            __ctrl.ImageUrl = "~/images/ptclose.gif";
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control18(System.Web.UI.WebControls.WebParts.TitleStyle __ctrl) {
            __ctrl.CssClass = "EditorPartTitle";
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control19(System.Web.UI.WebControls.TableStyle __ctrl) {
            __ctrl.CssClass = "WebPart";
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control20(System.Web.UI.WebControls.Style __ctrl) {
            __ctrl.CssClass = "EmptyZone";
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control21(System.Web.UI.WebControls.Style __ctrl) {
            __ctrl.CssClass = "ZoneInstruction";
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control22(System.Web.UI.WebControls.Style __ctrl) {
            __ctrl.CssClass = "ZoneTitle";
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control23(System.Web.UI.WebControls.Style __ctrl) {
            __ctrl.CssClass = "EmptyZone";
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control24(System.Web.UI.WebControls.WebParts.TitleStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.Control __BuildControl__control15(System.Web.UI.Control ctrl) {
            // Same cast pattern as the WebPartZone builder, guarded by the EditorZone skin key.
            System.Web.UI.WebControls.WebParts.EditorZone __ctrl = ((System.Web.UI.WebControls.WebParts.EditorZone)(ctrl));
            __ctrl.CssClass = "EditorZone";
            // Editor parts render with no title or border chrome of their own.
            __ctrl.PartChromeType = System.Web.UI.WebControls.WebParts.PartChromeType.None;
            __ctrl.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);
            // The zone's verbs render as push buttons rather than links or images.
            __ctrl.VerbButtonType = System.Web.UI.WebControls.ButtonType.Button;
            this.__BuildControl__control16(__ctrl.HeaderStyle);
            this.__BuildControl__control17(__ctrl.HeaderCloseVerb);
            this.__BuildControl__control18(__ctrl.PartTitleStyle);
            this.__BuildControl__control19(__ctrl.PartStyle);
            // Both this helper and the one on the next line set the same class on
            // EmptyZoneTextStyle, so the result is EmptyZone whichever runs last.
            this.__BuildControl__control20(__ctrl.EmptyZoneTextStyle);
            this.__BuildControl__control23(__ctrl.EmptyZoneTextStyle);
            this.__BuildControl__control21(__ctrl.InstructionTextStyle);
            this.__BuildControl__control22(__ctrl.PartChromeStyle);
            // Aligns the zone footer's contents to the right. The catalog zone centers its footer
            // instead.
            this.__BuildControl__control24(__ctrl.FooterStyle);
            return __ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control26(System.Web.UI.WebControls.Style __ctrl) {
            __ctrl.CssClass = "ZoneInstruction";
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control27(System.Web.UI.WebControls.WebParts.TitleStyle __ctrl) {
            __ctrl.CssClass = "ZoneHeader";
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control28(System.Web.UI.WebControls.WebParts.WebPartVerb __ctrl) {
            __ctrl.ImageUrl = "~/images/ptclose.gif";
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control29(System.Web.UI.WebControls.WebParts.TitleStyle __ctrl) {
            __ctrl.CssClass = "WebPartTitle";
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control30(System.Web.UI.WebControls.TableStyle __ctrl) {
            __ctrl.CssClass = "WebPart";
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control31(System.Web.UI.WebControls.Style __ctrl) {
            __ctrl.CssClass = "EmptyZone";
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control32(System.Web.UI.WebControls.WebParts.TitleStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.Control __BuildControl__control25(System.Web.UI.Control ctrl) {
            // Same cast pattern, guarded by the CatalogZone skin key. Unlike the other two
            // builders, this one leaves PartChromeType at its existing value.
            System.Web.UI.WebControls.WebParts.CatalogZone __ctrl = ((System.Web.UI.WebControls.WebParts.CatalogZone)(ctrl));
            __ctrl.CssClass = "CatalogZone";
            // Catalog verbs render as push buttons, as in the editor zone.
            __ctrl.VerbButtonType = System.Web.UI.WebControls.ButtonType.Button;
            __ctrl.Width = new System.Web.UI.WebControls.Unit(100, System.Web.UI.WebControls.UnitType.Percentage);
            this.__BuildControl__control26(__ctrl.InstructionTextStyle);
            this.__BuildControl__control27(__ctrl.HeaderStyle);
            // Gives the header's close verb the same image the editor zone uses.
            this.__BuildControl__control28(__ctrl.HeaderCloseVerb);
            this.__BuildControl__control29(__ctrl.PartTitleStyle);
            this.__BuildControl__control30(__ctrl.PartStyle);
            this.__BuildControl__control31(__ctrl.EmptyZoneTextStyle);
            // Centers the catalog zone's footer contents.
            this.__BuildControl__control32(__ctrl.FooterStyle);
            // Returns the configured zone itself.
            return __ctrl;
        }
    }
}
