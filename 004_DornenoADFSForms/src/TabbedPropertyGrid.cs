/*
 * Makes Tab, Up and Down step through the grid's visible property rows, and can resize the
 * description pane through reflection. SetParent must be called first to hook the host form's
 * KeyDown. The handler flattens the grid tree with FindItems into display order, moves the
 * selection, then sends Tab to focus the new row's editor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Reflection;

namespace Dorneno.ADFS.Forms
{
	public class TabbedPropertyGrid : PropertyGrid
	{
		public TabbedPropertyGrid()
			: base()
		{

		}

		public void SetParent(Form form)
		{
			if (form == null)
			{
				throw new ArgumentNullException("form");
			}

			form.KeyPreview = true;
			form.KeyDown += new KeyEventHandler(Form_KeyDown);
		}

		public void SetDescriptionLines(int iLines)
		{
			try
			{
				foreach (Control ctrl in (this).Controls)
				{
					Type t = ctrl.GetType();
					// Matches the help pane by type name. The catch swallows any reflection
					// failure, so a missing member makes the call do nothing.
					if (t.Name == "DocComment")
					{
						PropertyInfo prop = t.GetProperty("Lines");
						prop.SetValue(ctrl, iLines, null);

						// The non-public field is declared on the base type, so it is looked up
						// there rather than on t.
						FieldInfo fld = t.BaseType.GetField("userSized", BindingFlags.Instance | BindingFlags.NonPublic);
						fld.SetValue(ctrl, true);
					}
				}
			}
			catch { }
		}

		private void Form_KeyDown(object sender, KeyEventArgs e)
		{
			// The form sees every key press, so keys are handled only while the cursor is over the
			// grid.
			if (!this.RectangleToScreen(this.ClientRectangle).Contains(Cursor.Position))
			{
				return;
			}

			if (e.KeyCode == Keys.Tab || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
			{
				e.Handled = true;
				e.SuppressKeyPress = true;

				GridItem selected = this.SelectedGridItem;
				if (selected == null)
				{
					return;
				}

				// Climbs to the root so the list spans all categories, not only the selected
				// item's siblings.
				GridItem gi = selected;
				while (gi.GridItemType != GridItemType.Root)
				{
					gi = gi.Parent;
				}

				List<GridItem> list = new List<GridItem>();
				FindItems(gi, list);

				int idx = list.IndexOf(selected);
				if (e.KeyCode == Keys.Up)
				{
					idx--;
					if (idx >= 0 && idx < list.Count)
					{
						this.SelectedGridItem = list[idx];
						SendKeys.SendWait("{TAB}");
					}
				}
				else
				{
					idx++;
					// If the selection is not in the list, IndexOf gives -1, idx becomes 0 and
					// fails this test, so no jump to the first row happens.
					if (idx > 0 && idx < list.Count)
					{
						this.SelectedGridItem = list[idx];
						SendKeys.SendWait("{TAB}");
					}
				}
			}
		}

		void FindItems(GridItem item, List<GridItem> gridItems)
		{
			switch (item.GridItemType)
			{
				case GridItemType.Root:
				case GridItemType.Category:
					foreach (GridItem it in item.GridItems)
					{
						FindItems(it, gridItems);
					}
					break;
				case GridItemType.Property:
					gridItems.Add(item);
					// Child rows are included only when expanded, matching what is shown. Array
					// values are skipped.
					if (item.Expanded == true)
					{
						foreach (GridItem it in item.GridItems)
						{
							FindItems(it, gridItems);
						}
					}
					break;
				case GridItemType.ArrayValue:
					break;
			}
		}
	}
}
