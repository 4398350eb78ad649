/*
 * Tests the smart-tag action lists of the list view and formatted link label designers the same
 * way a forms designer reaches them. Each test gets its own design surface with a Form root. Each
 * control is created and initialized as a toolbox drop would do it. Action-list properties are
 * then read and set through TypeDescriptor, the path the smart-tag panel uses. Assertions check
 * both the item names, which change with the control's current values, and the control's own
 * properties afterwards. One test answers modal collection editors from Application.Idle. Another
 * registers a DesignerActionUIService to see which sets refresh the panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;
using Infragistics.Win.FormattedLinkLabel;
using Infragistics.Win.UltraWinListView;
using Xunit;

namespace Infragistics.Win.Design.Tests
{
	/// <summary>
	/// The smart tags through the designers a design surface creates for the controls.
	/// </summary>
	public class ActionListTests : IDisposable
	{
		/// <summary>
		/// The surface is built over this container, so a service added to it later, as the refresh
		/// test does before creating its controls, is still reached from the controls' sites.
		/// </summary>
		readonly ServiceContainer services = new ServiceContainer();
		readonly DesignSurface surface;
		readonly IDesignerHost host;

		public ActionListTests()
		{
			// Loading a Form type makes a Form the root component, which Create then uses as every
			// control's parent.
			this.surface = new DesignSurface(this.services);
			this.surface.BeginLoad(typeof(Form));
			this.host = (IDesignerHost)this.surface.GetService(typeof(IDesignerHost));
		}

		/// <summary>
		/// xUnit builds a new instance for each test and calls this afterwards, so no designer
		/// state carries from one test to the next.
		/// </summary>
		public void Dispose()
		{
			this.surface.Dispose();
		}

		/// <summary>
		/// As a toolbox puts a control on the form: created by the host, initialized by its designer.
		/// </summary>
		T Create<T>(string name) where T : Control
		{
			// The host sites the control in its container under the given name, and that name is
			// what change events later report as Site.Name, "ultraListView1" in the change test.
			T control = (T)this.host.CreateComponent(typeof(T), name);
			Hashtable defaultValues = new Hashtable();
			// The designer reads the "Parent" entry while initializing, which puts the new control
			// on the root form.
			defaultValues["Parent"] = this.host.RootComponent;
			((IComponentInitializer)this.host.GetDesigner(control)).InitializeNewComponent(defaultValues);
			return control;
		}

		DesignerActionList SmartTag(IComponent component)
		{
			// Only the first action list of the designer is used; the tests expect the control's
			// items all to be in that one list.
			return ((ComponentDesigner)this.host.GetDesigner(component)).ActionLists[0];
		}

		static void Set(DesignerActionList list, string name, object value)
		{
			// Setting through the action list's own property descriptor runs its setter, the same
			// entry point the panel uses, so any change reporting or refresh inside it runs too.
			TypeDescriptor.GetProperties(list)[name].SetValue(list, value);
		}

		static object Get(DesignerActionList list, string name)
		{
			return TypeDescriptor.GetProperties(list)[name].GetValue(list);
		}

		static string[] Items(DesignerActionList list)
		{
			// Every item is taken to be a property item or a method item, so a header or text item
			// would make the cast throw; the expected arrays list only member names, in panel
			// order.
			return list.GetSortedActionItems().Cast<DesignerActionItem>()
				.Select(item => item is DesignerActionPropertyItem ? ((DesignerActionPropertyItem)item).MemberName : ((DesignerActionMethodItem)item).MemberName).ToArray();
		}

		static IEnumerable<Control> Descendants(Control control)
		{
			// Pre-order walk: each child comes before its own descendants, which lets the editor
			// test reach buttons nested inside the dialog's panels.
			return control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));
		}

		[Fact]
		public void ListViewSmartTagOffersTheCheckBoxStyleOfDetailsAndListAndSetsTheControl()
		{
			UltraListView listView = this.Create<UltraListView>("ultraListView1");
			DesignerActionList list = this.SmartTag(listView);

			// With the default view there is no check-box item; one appears at index 1 only for
			// Details or List, shown by the next steps.
			Assert.Equal(new[] { "View", "ItemSettings_AllowEdit", "ItemSettings_HotTracking" }, Items(list));

			Set(list, "View", UltraListViewStyle.Details);
			Assert.Equal(new[] { "View", "ViewSettingsDetails_CheckBoxStyle", "ItemSettings_AllowEdit", "ItemSettings_HotTracking" }, Items(list));
			Set(list, "ViewSettingsDetails_CheckBoxStyle", CheckBoxStyle.CheckBox);

			Set(list, "View", UltraListViewStyle.List);
			// Switching to List replaces the Details check-box item with the List one at the same
			// position.
			Assert.Equal("ViewSettingsList_CheckBoxStyle", Items(list)[1]);
			// Still None, so the CheckBox set on the Details settings did not carry over to the
			// List settings.
			Assert.Equal(CheckBoxStyle.None, Get(list, "ViewSettingsList_CheckBoxStyle"));
			Set(list, "ItemSettings_AllowEdit", DefaultableBoolean.False);
			Set(list, "ItemSettings_HotTracking", true);

			Assert.Equal(UltraListViewStyle.List, listView.View);
			Assert.Equal(CheckBoxStyle.CheckBox, listView.ViewSettingsDetails.CheckBoxStyle);
			Assert.Equal(DefaultableBoolean.False, listView.ItemSettings.AllowEdit);
			Assert.True(listView.ItemSettings.HotTracking);
			// Reading back through the action list returns the value that was just written to the
			// nested ItemSettings.AllowEdit.
			Assert.Equal(DefaultableBoolean.False, Get(list, "ItemSettings_AllowEdit"));
		}

		[Fact]
		public void LabelSmartTagSetsTheLabelAndAutoSizeTakesAwayTheResizing()
		{
			UltraFormattedLinkLabel label = this.Create<UltraFormattedLinkLabel>("ultraFormattedLinkLabel1");
			DesignerActionList list = this.SmartTag(label);
			ControlDesigner designer = (ControlDesigner)this.host.GetDesigner(label);

			// The last two names are method items, which the editor test invokes by name; the
			// other six are properties.
			Assert.Equal(new[] { "Value", "Appearance_TextHAlign", "Appearance_TextVAlign", "BorderStyle", "AutoSize", "WrapText", "EditButtonsLeft", "EditButtonsRight" }, Items(list));
			Set(list, "Value", "<a href=\"http://x\">Go</a>");
			Set(list, "Appearance_TextHAlign", HAlign.Right);
			Set(list, "Appearance_TextVAlign", VAlign.Bottom);
			Set(list, "BorderStyle", UIElementBorderStyle.Solid);
			Set(list, "WrapText", false);
			// Before AutoSize, the designer lets the label be resized from every side.
			Assert.Equal(SelectionRules.AllSizeable, designer.SelectionRules & SelectionRules.AllSizeable);
			Set(list, "AutoSize", true);

			Assert.Equal("<a href=\"http://x\">Go</a>", label.Value);
			Assert.Equal(HAlign.Right, label.Appearance.TextHAlign);
			Assert.Equal(VAlign.Bottom, label.Appearance.TextVAlign);
			Assert.Equal(UIElementBorderStyle.Solid, label.BorderStyle);
			Assert.False(label.WrapText);
			Assert.True(label.AutoSize);
			Assert.Equal(HAlign.Right, Get(list, "Appearance_TextHAlign"));
			// Once AutoSize is true the designer drops every sizing rule, so the label can only be
			// moved.
			Assert.Equal(SelectionRules.None, designer.SelectionRules & SelectionRules.AllSizeable);
		}

		[Fact]
		public void LabelSmartTagMethodsOpenTheButtonsEditorsAndKeepTheirEdits()
		{
			UltraFormattedLinkLabel label = this.Create<UltraFormattedLinkLabel>("ultraFormattedLinkLabel1");
			DesignerActionList list = this.SmartTag(label);
			// Counts the collection editor dialogs that actually appeared, so a method that
			// returned without opening one fails the test.
			int dialogs = 0;
			EventHandler addAndClose = delegate
			{
				// The collection editor's dialog, driven as a user: Add, then OK.
				Form form = Application.OpenForms.Cast<Form>().SingleOrDefault(open => open.Modal);
				// Idle also fires when no dialog is open, so the handler does nothing then;
				// SingleOrDefault would throw if two modal forms were open at once.
				if (form == null)
					return;
				dialogs++;
				foreach (string text in new[] { "Add", "OK" })
					Descendants(form).OfType<Button>().First(button => button.Text == text).PerformClick();
			};
			// Subscribed before the calls because each Invoke blocks inside the modal dialog's
			// loop until the handler clicks OK.
			Application.Idle += addAndClose;
			try
			{
				// Called by name through reflection, the way the smart-tag panel calls a method
				// item on its action list.
				list.GetType().GetMethod("EditButtonsLeft").Invoke(list, null);
				list.GetType().GetMethod("EditButtonsRight").Invoke(list, null);
			}
			finally
			{
				// Application.Idle is static, so the handler is removed even when a call throws,
				// keeping it out of later tests.
				Application.Idle -= addAndClose;
			}

			Assert.Equal(2, dialogs);
			// One Add click in each dialog leaves exactly one button on each side.
			Assert.Single(label.ButtonsLeft);
			Assert.Single(label.ButtonsRight);
		}

		[Fact]
		public void NewLabelGetsItsNameAsTextAndValueAndItsBaselineFromTheControl()
		{
			UltraFormattedLinkLabel label = this.Create<UltraFormattedLinkLabel>("ultraFormattedLinkLabel1");
			ControlDesigner designer = (ControlDesigner)this.host.GetDesigner(label);

			// Initializing a new label copies its site name into both Text and Value.
			Assert.Equal("ultraFormattedLinkLabel1", label.Text);
			Assert.Equal("ultraFormattedLinkLabel1", label.Value);
			// Exactly one baseline snap line must exist, and its offset must match the baseline
			// the label reports; .Value throws if the label reports none.
			SnapLine baseline = designer.SnapLines.Cast<SnapLine>().Single(line => line.SnapLineType == SnapLineType.Baseline);
			Assert.Equal(((IFormattedLinkLabelDesignInfo)label).GetTextBaseLine().Value, baseline.Offset);
		}

		[Fact]
		public void ResourcesReturnTheLibrarysStrings()
		{
			// Created only so that a designer exists whose verb and item texts come from the
			// resources.
			UltraListView listView = this.Create<UltraListView>("ultraListView1");

			Assert.Equal("UltraListView...", UltraWinListView.Design.Resources.GetString("ListViewDesigner_UltraListViewDesignerVerb"));
			Assert.Equal("UltraListView...", UltraWinListView.Design.Resources.GetObject("ListViewDesigner_UltraListViewDesignerVerb"));
			// The format argument 3 fills the key's placeholder, giving "Column3".
			Assert.Equal("Column3", UltraWinListView.Design.Resources.GetString("UltraListViewDesignerForm_NewColumn_Key", 3));
			Assert.Equal("UltraListView...", ((ComponentDesigner)this.host.GetDesigner(listView)).Verbs[0].Text);
			Assert.Equal("Allow Edit", this.SmartTag(listView).GetSortedActionItems().OfType<DesignerActionPropertyItem>().Single(item => item.MemberName == "ItemSettings_AllowEdit").DisplayName);
		}

		[Fact]
		public void NestedNamesReadTheNestedPropertyAndReportAChangeOfTheControlsProperty()
		{
			// View is set directly before the smart tag is read, because the Details check-box
			// item exists only in Details view and Single would otherwise throw.
			UltraListView listView = this.Create<UltraListView>("ultraListView1");
			listView.View = UltraListViewStyle.Details;
			DesignerActionPropertyItem checkBoxStyle = this.SmartTag(listView).GetSortedActionItems().OfType<DesignerActionPropertyItem>().Single(item => item.MemberName == "ViewSettingsDetails_CheckBoxStyle");
			List<string> changes = new List<string>();
			IComponentChangeService changeService = (IComponentChangeService)this.host;
			changeService.ComponentChanging += (sender, e) => changes.Add("changing " + ((IComponent)e.Component).Site.Name + "." + e.Member.Name);
			changeService.ComponentChanged += (sender, e) => changes.Add("changed " + ((IComponent)e.Component).Site.Name + "." + e.Member.Name);

			// The list's item for the nested CheckBoxStyle was built above; this set goes through
			// a fresh list for the same control.
			Set(this.SmartTag(listView), "ItemSettings_HotTracking", true);

			// The nested item takes its description from the inner CheckBoxStyle property, but its
			// category from the control's top-level ViewSettingsDetails property.
			Assert.Equal(TypeDescriptor.GetProperties(listView.ViewSettingsDetails)["CheckBoxStyle"].Description, checkBoxStyle.Description);
			Assert.Equal(TypeDescriptor.GetProperties(listView)["ViewSettingsDetails"].Category, checkBoxStyle.Category);
			// Setting the nested HotTracking is reported once, as a change of the control's
			// top-level ItemSettings property, with changing before changed.
			Assert.Equal(new[] { "changing ultraListView1.ItemSettings", "changed ultraListView1.ItemSettings" }, changes);
		}

		[Fact]
		public void OnlyValuesTheItemsDependOnRefreshTheSmartTagPanel()
		{
			// DesignerActionUIService has no public constructor here, so it is created through
			// reflection with nonPublic set to true.
			DesignerActionUIService panel = (DesignerActionUIService)Activator.CreateInstance(typeof(DesignerActionUIService), true);
			// Registered before the controls are created so the action lists find it through their
			// sites when a value is set.
			this.services.AddService(typeof(DesignerActionUIService), panel);
			UltraListView listView = this.Create<UltraListView>("ultraListView1");
			UltraFormattedLinkLabel label = this.Create<UltraFormattedLinkLabel>("ultraFormattedLinkLabel1");
			List<object> refreshed = new List<object>();
			// Records the component of each panel refresh raised through the service's event.
			panel.DesignerActionUIStateChange += (sender, e) => refreshed.Add(e.RelatedObject);
			Action<DesignerActionList, string, object> set = (list, name, value) =>
			{
				// Mono's DesignerActionUIService.Refresh is not implemented: reaching it is the refresh.
				try { Set(list, name, value); }
				catch (NotImplementedException) { refreshed.Add(list.Component); }
			};

			set(this.SmartTag(listView), "ItemSettings_HotTracking", true);
			set(this.SmartTag(label), "BorderStyle", UIElementBorderStyle.Solid);
			set(this.SmartTag(listView), "View", UltraListViewStyle.List);
			set(this.SmartTag(label), "AutoSize", true);

			// Only View and AutoSize, on which the items depend, refresh the panel; HotTracking
			// and BorderStyle do not, leaving exactly two entries in set order.
			Assert.Equal(new object[] { listView, label }, refreshed);
			Assert.Equal(UltraListViewStyle.List, listView.View);
			Assert.True(label.AutoSize);
		}
	}
}
