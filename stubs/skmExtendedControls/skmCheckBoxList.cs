// Stand-in for skmExtendedControls, which is not served here: the check box list that keeps its items' attributes (395's address merge lists the contacts in it).
using System.Web.UI;
using System.Web.UI.WebControls;

namespace skmExtendedControls
{
	public class skmCheckBoxList : CheckBoxList
	{
		/// <summary>Each item's attributes (its onclick) on the check box it renders.</summary>
		protected override void RenderItem(ListItemType itemType, int repeatIndex, RepeatInfo repeatInfo, HtmlTextWriter writer)
		{
			ListItem item = Items[repeatIndex];
			if (item.Attributes.Count == 0)
			{
				base.RenderItem(itemType, repeatIndex, repeatInfo, writer);
				return;
			}
			writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID + "_" + repeatIndex);
			writer.AddAttribute(HtmlTextWriterAttribute.Type, "checkbox");
			writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID + "$" + repeatIndex);
			writer.AddAttribute(HtmlTextWriterAttribute.Value, item.Value);
			if (item.Selected)
				writer.AddAttribute(HtmlTextWriterAttribute.Checked, "checked");
			foreach (string sKey in item.Attributes.Keys)
				writer.AddAttribute(sKey, item.Attributes[sKey]);
			writer.RenderBeginTag(HtmlTextWriterTag.Input);
			writer.RenderEndTag();
			writer.AddAttribute(HtmlTextWriterAttribute.For, ClientID + "_" + repeatIndex);
			writer.RenderBeginTag(HtmlTextWriterTag.Label);
			writer.WriteEncodedText(item.Text);
			writer.RenderEndTag();
		}
	}
}
