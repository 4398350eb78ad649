/*
 * Tests the designer dialogs and the formatted text editor by standing in for the host's dialog
 * services. Driver takes each dialog handed to ShowDialog, shows it without a modal loop, and lets
 * a test delegate fill in named controls and click named buttons. The delegate's return value
 * becomes the dialog's result. The tests drive the list view designer verb end to end, the
 * formatted text editor with its font and hyperlink subdialogs, and the two subdialogs on their
 * own, checking the markup they build.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Infragistics.Win.FormattedLinkLabel.Design;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Xunit;

namespace Infragistics.Win.Design.Tests
{
	public class DialogTests
	{
		/// <summary>
		/// The host's dialog services: each dialog is shown, driven by the test, and answered.
		/// </summary>
		class Driver : IServiceProvider, IUIService, IWindowsFormsEditorService
		{
			readonly Func<Form, DialogResult> drive;
			public Driver(Func<Form, DialogResult> drive) { this.drive = drive; }
			/// <summary>
			/// Returns itself for any interface it implements, so one object serves as the UI
			/// service and as the editor service; any other service type gets null.
			/// </summary>
			public object GetService(Type serviceType) { return serviceType.IsInstanceOfType(this) ? this : null; }
			/// <summary>
			/// Show instead of ShowDialog lets the delegate work on the form without a modal loop;
			/// Hide runs even when the delegate throws.
			/// </summary>
			public DialogResult ShowDialog(Form form) { form.Show(); try { return this.drive(form); } finally { form.Hide(); } }
			public IDictionary Styles { get { return new Hashtable(); } }
			public bool CanShowComponentEditor(object component) { return false; }
			public IWin32Window GetDialogOwnerWindow() { return null; }
			public void SetUIDirty() { }
			public bool ShowComponentEditor(object component, IWin32Window parent) { return false; }
			/// <summary>
			/// Errors are thrown back so that an error reported by a dialog fails the test instead
			/// of being shown.
			/// </summary>
			public void ShowError(Exception ex) { throw ex; }
			public void ShowError(string message) { throw new Exception(message); }
			public void ShowError(Exception ex, string message) { throw ex; }
			public void ShowMessage(string message) { }
			public void ShowMessage(string message, string caption) { }
			/// <summary>
			/// Every three-button message box is answered OK.
			/// </summary>
			public DialogResult ShowMessage(string message, string caption, MessageBoxButtons buttons) { return DialogResult.OK; }
			public bool ShowToolWindow(Guid toolWindow) { return false; }
			public void CloseDropDown() { }
			public void DropDownControl(Control control) { }
		}

		/// <summary>
		/// Searches all nested controls and takes the first match; a missing name throws because
		/// the result array is empty.
		/// </summary>
		static Control Find(Form form, string name) { return form.Controls.Find(name, true)[0]; }

		static void Click(Form form, string name) { ((Button)Find(form, name)).PerformClick(); }

		[Fact]
		public void VerbEditsTheListViewThroughItsDesigner()
		{
			// The items grid carries a bool in its Tag when the dialog opens, and the test
			// requires it to be true.
			bool warned = false;
			// Captured by the delegate, which runs only inside the verb call, after the list view
			// has been assigned.
			UltraListView listView = null;
			Driver driver = new Driver(delegate(Form form)
			{
				TabControl pages = (TabControl)Find(form, "tabControl");
				warned = (bool)((UltraGrid)Find(form, "gridItems")).Tag;
				pages.SelectedIndex = 1;
				Click(form, "btnAddColumn");
				pages.SelectedIndex = 2;
				Click(form, "btnAddItem");
				Click(form, "btnAddItem");
				// Two Add Item clicks give the grid's DataView two rows, whose Column1 cells
				// become the items' first sub item values.
				DataView rows = (DataView)((UltraGrid)Find(form, "gridItems")).DataSource;
				rows[0]["Column1"] = "a";
				rows[1]["Column1"] = "b";
				pages.SelectedIndex = 0;
				// Two parents up from the selected grid item; each property under each category is
				// then set to Details on the list view.
				GridItem properties = ((PropertyGrid)Find(form, "pgListView")).SelectedGridItem.Parent.Parent;
				foreach (GridItem category in properties.GridItems)
				{
					foreach (GridItem property in category.GridItems)
						property.PropertyDescriptor.SetValue(listView, UltraListViewStyle.Details);
				}
				return DialogResult.OK;
			});
			ServiceContainer services = new ServiceContainer();
			// Only the UI service is offered, so the designer's dialog reaches the driver through
			// IUIService.ShowDialog.
			services.AddService(typeof(IUIService), driver);
			using (DesignSurface surface = new DesignSurface(services))
			{
				surface.BeginLoad(typeof(Form));
				IDesignerHost host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
				// Created without InitializeNewComponent, so the list view has no parent on the
				// form.
				listView = (UltraListView)host.CreateComponent(typeof(UltraListView));
				int changes = 0;
				((IComponentChangeService)surface.GetService(typeof(IComponentChangeService))).ComponentChanged += delegate { changes++; };

				host.GetDesigner(listView).Verbs[0].Invoke();

				Assert.True(warned);
				Assert.Equal("Column1", listView.SubItemColumns[0].Key);
				// The items get the values Item1 and Item2 themselves; only the sub item values
				// come from the grid rows.
				Assert.Equal(new object[] { "Item1", "a", "Item2", "b" }, new object[] { listView.Items[0].Value, listView.Items[0].SubItems[0].Value, listView.Items[1].Value, listView.Items[1].SubItems[0].Value });
				Assert.Equal(UltraListViewStyle.Details, listView.View);
				// The dialog's edits must reach the change service as exactly six ComponentChanged
				// events.
				Assert.Equal(6, changes);
			}
		}

		[Fact]
		public void EditorWrapsSelectionsInFontTagAndLinkOnOkAndKeepsValueOnCancel()
		{
			// Read when the main editor dialog closes, so changing it before the second EditValue
			// call turns that run into a Cancel.
			DialogResult answer = DialogResult.OK;
			Driver driver = new Driver(delegate(Form form)
			{
				if (form is Infragistics.Win.FormattedLinkLabel.Design.FontDialog)
					Find(form, "ufneName").Text = "Arial";
				else if (form is HyperLinkDialog)
				{
					Find(form, "txtURL").Text = "http://x";
					Find(form, "txtToolTipText").Text = "tip";
				}
				else
				{
					TextBox text = (TextBox)Find(form, "txtValue");
					text.Text = "Hello big world";
					// Selects "big" (start 6, length 3), which the Font button wraps in a font tag
					// using the name the driver enters.
					text.Select(6, 3);
					Click(form, "btnFont");
					// The last five characters are still "world", since wrapping only added markup
					// before it.
					text.Select(text.Text.Length - 5, 5);
					Click(form, "btnHyperlink");
					return answer;
				}
				return DialogResult.OK;
			});
			FormattedTextUITypeEditor editor = new FormattedTextUITypeEditor();

			Assert.Equal("Hello <font face=\"Arial\">big</font> <a href=\"http://x\" title=\"tip\">world</a>", editor.EditValue(null, driver, "old"));
			answer = DialogResult.Cancel;
			// On Cancel the original value comes back even though both subdialogs ran and returned
			// OK.
			Assert.Equal("old", editor.EditValue(null, driver, "old"));
		}

		[Fact]
		public void FontDialogTagFollowsEachEditorAndResetsToPlainText()
		{
			using (Infragistics.Win.FormattedLinkLabel.Design.FontDialog dialog = new Infragistics.Win.FormattedLinkLabel.Design.FontDialog("Go"))
			{
				dialog.Show();
				Find(dialog, "ufneName").Text = "Arial";
				Find(dialog, "cbSize").Text = "12";
				((UltraColorPicker)Find(dialog, "cpForeColor")).Color = Color.Red;

				// The tag's attributes come out in the order face, size, color, and the preview
				// label shows the same markup.
				Assert.Equal("<font face=\"Arial\" size=\"12\" color=\"Red\">Go</font>", dialog.FontTag);
				Assert.Equal(dialog.FontTag, Find(dialog, "lblPreview").Text);

				Click(dialog, "btnResetFontName");
				Click(dialog, "btnResetFontSize");
				Click(dialog, "btnResetFontForeColor");

				// With name, size and colour all reset, the tag drops its font element and leaves
				// the plain text.
				Assert.Equal("Go", dialog.FontTag);
				Assert.Equal("Go", Find(dialog, "lblPreview").Text);
			}
		}

		[Fact]
		public void HyperLinkDisplayTextFollowsUrlUntilEditedAndTitleOnlyWithTooltip()
		{
			using (HyperLinkDialog dialog = new HyperLinkDialog())
			{
				dialog.Show();
				Find(dialog, "txtURL").Text = "http://a";
				// With the display text untouched it follows the URL, and no title appears while
				// the tooltip is empty.
				Assert.Equal("<a href=\"http://a\">http://a</a>", dialog.Hyperlink);

				Control displayText = Find(dialog, "txtDisplayText");
				// Editing the display text, with focus on it, stops it following the URL, so the
				// later URL change keeps "A".
				displayText.Focus();
				displayText.Text = "A";
				Find(dialog, "txtURL").Text = "http://b";
				Find(dialog, "txtToolTipText").Text = "tip";

				Assert.Equal("<a href=\"http://b\" title=\"tip\">A</a>", dialog.Hyperlink);
			}
		}
	}
}
