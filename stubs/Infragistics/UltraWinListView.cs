// Stand-in for the commercial WinForms control library: Infragistics.Win.UltraWinListView (list view).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListView
{
	public enum UltraListViewStyle { Icons, Details, List }

	public enum CheckBoxStyle { None, CheckBox }

	/// <summary>
	/// A list view showing its Items (each a value and the values of its sub-items) in its View.
	/// </summary>
	[Designer("Infragistics.Win.UltraWinListView.Design.UltraListViewDesigner, Infragistics2.Win.v6.2.Design")]
	public class UltraListView : Control
	{
		/// <summary>
		/// The stub hosts a standard WinForms ListView and fills it from these collections, unlike
		/// Infragistics, whose UltraListView draws its own items.
		/// </summary>
		readonly ListView listView = new ListView();
		readonly UltraListViewItemsCollection items;
		readonly UltraListViewSubItemColumnsCollection subItemColumns;
		readonly UltraListViewMainColumn mainColumn;
		readonly UltraListViewItemSettings itemSettings;
		readonly UltraListViewViewSettings viewSettingsDetails;
		readonly UltraListViewViewSettings viewSettingsList;
		UltraListViewStyle view;

		public UltraListView()
		{
			this.items = new UltraListViewItemsCollection(this);
			this.subItemColumns = new UltraListViewSubItemColumnsCollection(this);
			this.mainColumn = new UltraListViewMainColumn(this);
			this.itemSettings = new UltraListViewItemSettings(this);
			this.viewSettingsDetails = new UltraListViewViewSettings(this);
			this.viewSettingsList = new UltraListViewViewSettings(this);
			this.listView.Dock = DockStyle.Fill;
			this.listView.HideSelection = false;
			this.listView.AfterLabelEdit += this.ListView_AfterLabelEdit;
			this.Controls.Add(this.listView);
			this.ShowItems();
		}

		[Category("Appearance")]
		[Description("How the items are shown: as icons, in columns with their sub-items, or in a list.")]
		[DefaultValue(UltraListViewStyle.Icons)]
		public UltraListViewStyle View
		{
			get { return this.view; }
			set { this.view = value; this.ShowItems(); }
		}

		[Category("Data")]
		[Description("The items shown.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UltraListViewItemsCollection Items
		{
			get { return this.items; }
		}

		[Category("Data")]
		[Description("The columns of the sub-items, shown in the Details view.")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UltraListViewSubItemColumnsCollection SubItemColumns
		{
			get { return this.subItemColumns; }
		}

		[Category("Appearance")]
		[Description("The column of the items' own values.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UltraListViewMainColumn MainColumn
		{
			get { return this.mainColumn; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public UltraListViewItem SelectedItem
		{
			get { return this.listView.SelectedItems.Count == 0 ? null : (UltraListViewItem)this.listView.SelectedItems[0].Tag; }
		}

		[Category("Behavior")]
		[Description("Settings of the items: whether they can be edited and whether they light up under the mouse.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UltraListViewItemSettings ItemSettings
		{
			get { return this.itemSettings; }
		}

		[Category("Appearance")]
		[Description("Settings of the Details view.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UltraListViewViewSettings ViewSettingsDetails
		{
			get { return this.viewSettingsDetails; }
		}

		[Category("Appearance")]
		[Description("Settings of the List view.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UltraListViewViewSettings ViewSettingsList
		{
			get { return this.viewSettingsList; }
		}

		/// <summary>
		/// Fills the inner ListView from the items, columns and settings.
		/// </summary>
		internal void ShowItems()
		{
			this.listView.BeginUpdate();
			// Each change to an item, column or setting clears and refills the inner ListView, so
			// the selection and check marks shown are dropped and the checked state is kept
			// nowhere on the items. The Infragistics control keeps both across such changes.
			this.listView.Items.Clear();
			this.listView.Columns.Clear();
			this.listView.View = this.view == UltraListViewStyle.Details ? System.Windows.Forms.View.Details
				: this.view == UltraListViewStyle.List ? System.Windows.Forms.View.List : System.Windows.Forms.View.LargeIcon;
			CheckBoxStyle checkBoxes = this.view == UltraListViewStyle.Details ? this.viewSettingsDetails.CheckBoxStyle
				: this.view == UltraListViewStyle.List ? this.viewSettingsList.CheckBoxStyle : CheckBoxStyle.None;
			this.listView.CheckBoxes = checkBoxes == CheckBoxStyle.CheckBox;
			this.listView.LabelEdit = this.itemSettings.AllowEdit == DefaultableBoolean.True;
			this.listView.HotTracking = this.itemSettings.HotTracking;
			// The main column is always 120 pixels wide and each sub-item column 100 pixels here,
			// whereas Infragistics columns have a Width that can be set.
			this.listView.Columns.Add(this.mainColumn.Text, 120);
			foreach (UltraListViewSubItemColumn column in this.subItemColumns)
				this.listView.Columns.Add(column.Text, 100);
			foreach (UltraListViewItem item in this.items)
			{
				ListViewItem shown = new ListViewItem(Convert.ToString(item.Value));
				shown.Tag = item;
				foreach (UltraListViewSubItemColumn column in this.subItemColumns)
					shown.SubItems.Add(Convert.ToString(item.SubItems[column].Value));
				this.listView.Items.Add(shown);
			}
			this.listView.EndUpdate();
		}

		void ListView_AfterLabelEdit(object sender, LabelEditEventArgs e)
		{
			if (e.Label != null)
				((UltraListViewItem)this.listView.Items[e.Item].Tag).value = e.Label;
		}
	}

	/// <summary>
	/// An item: its own value (shown in the main column) and a value per sub-item column.
	/// </summary>
	public class UltraListViewItem
	{
		internal UltraListView owner;
		internal object value;
		readonly UltraListViewSubItemsCollection subItems;

		public UltraListViewItem(object value, object[] subItemValues)
		{
			this.value = value;
			this.subItems = new UltraListViewSubItemsCollection(this, subItemValues);
		}

		[Category("Data")]
		[Description("The item's own value.")]
		[TypeConverter(typeof(Infragistics.Shared.PrimitiveTypeConverter))]
		public object Value
		{
			get { return this.value; }
			set { this.value = value; this.Changed(); }
		}

		[Browsable(false)]
		public UltraListViewSubItemsCollection SubItems
		{
			get { return this.subItems; }
		}

		internal void Changed()
		{
			if (this.owner != null)
				this.owner.ShowItems();
		}

		public override string ToString()
		{
			return Convert.ToString(this.value);
		}
	}

	public class UltraListViewItemsCollection : IEnumerable
	{
		readonly UltraListView owner;
		readonly List<UltraListViewItem> list = new List<UltraListViewItem>();

		internal UltraListViewItemsCollection(UltraListView owner)
		{
			this.owner = owner;
		}

		public int Count { get { return this.list.Count; } }
		public UltraListViewItem this[int index] { get { return this.list[index]; } }
		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }

		public UltraListViewItem Add(UltraListViewItem item)
		{
			item.owner = this.owner;
			this.list.Add(item);
			this.owner.ShowItems();
			return item;
		}

		public void Remove(UltraListViewItem item)
		{
			if (this.list.Remove(item))
			{
				item.owner = null;
				this.owner.ShowItems();
			}
		}
	}

	/// <summary>
	/// The value of an item in one sub-item column.
	/// </summary>
	public class UltraListViewSubItem
	{
		readonly UltraListViewItem item;
		object value;

		internal UltraListViewSubItem(UltraListViewItem item, object value)
		{
			this.item = item;
			this.value = value;
		}

		public object Value
		{
			get { return this.value; }
			set { this.value = value; this.item.Changed(); }
		}
	}

	/// <summary>
	/// An item's sub-items, by index or by column; positions follow the list view's sub-item columns.
	/// </summary>
	public class UltraListViewSubItemsCollection
	{
		readonly UltraListViewItem item;
		readonly List<UltraListViewSubItem> list = new List<UltraListViewSubItem>();

		internal UltraListViewSubItemsCollection(UltraListViewItem item, object[] values)
		{
			this.item = item;
			if (values != null)
			{
				foreach (object value in values)
					this.list.Add(new UltraListViewSubItem(item, value));
			}
		}

		public UltraListViewSubItem this[int index]
		{
			get
			{
				while (this.list.Count <= index)
					this.list.Add(new UltraListViewSubItem(this.item, null));
				return this.list[index];
			}
		}

		public UltraListViewSubItem this[UltraListViewSubItemColumn column]
		{
			get { return this[this.item.owner.SubItemColumns.IndexOf(column)]; }
		}

		internal void RemoveAt(int index)
		{
			if (index < this.list.Count)
				this.list.RemoveAt(index);
		}
	}

	/// <summary>
	/// A column of sub-items: its key and the text of its header.
	/// </summary>
	public class UltraListViewSubItemColumn
	{
		internal UltraListView owner;
		readonly string key;
		string text;

		internal UltraListViewSubItemColumn(string key)
		{
			this.key = key;
		}

		public string Key { get { return this.key; } }

		[Category("Appearance")]
		[Description("The text of the column's header.")]
		public string Text
		{
			get { return this.text ?? this.key; }
			set { this.text = value; if (this.owner != null) this.owner.ShowItems(); }
		}

		public override string ToString()
		{
			return this.Text;
		}
	}

	public class UltraListViewSubItemColumnsCollection : IEnumerable
	{
		readonly UltraListView owner;
		readonly List<UltraListViewSubItemColumn> list = new List<UltraListViewSubItemColumn>();

		internal UltraListViewSubItemColumnsCollection(UltraListView owner)
		{
			this.owner = owner;
		}

		public int Count { get { return this.list.Count; } }
		public UltraListViewSubItemColumn this[int index] { get { return this.list[index]; } }

		public UltraListViewSubItemColumn this[string key]
		{
			get { return this.list.Find(delegate(UltraListViewSubItemColumn column) { return column.Key == key; }); }
		}

		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }

		public int IndexOf(UltraListViewSubItemColumn column)
		{
			return this.list.IndexOf(column);
		}

		public UltraListViewSubItemColumn Add(string key)
		{
			UltraListViewSubItemColumn column = new UltraListViewSubItemColumn(key);
			column.owner = this.owner;
			this.list.Add(column);
			this.owner.ShowItems();
			return column;
		}

		/// <summary>
		/// Removes the column and each item's sub-item in it.
		/// </summary>
		public void Remove(UltraListViewSubItemColumn column)
		{
			int index = this.list.IndexOf(column);
			if (index < 0)
				return;
			this.list.RemoveAt(index);
			column.owner = null;
			foreach (UltraListViewItem item in this.owner.Items)
				item.SubItems.RemoveAt(index);
			this.owner.ShowItems();
		}
	}

	/// <summary>
	/// The column of the items' own values.
	/// </summary>
	public class UltraListViewMainColumn
	{
		readonly UltraListView owner;
		string text = string.Empty;

		internal UltraListViewMainColumn(UltraListView owner)
		{
			this.owner = owner;
		}

		[Category("Appearance")]
		[Description("The text of the main column's header.")]
		[DefaultValue("")]
		public string Text
		{
			get { return this.text; }
			set { this.text = value ?? string.Empty; this.owner.ShowItems(); }
		}

		public override string ToString()
		{
			return this.text;
		}
	}

	public class UltraListViewItemSettings
	{
		readonly UltraListView owner;
		DefaultableBoolean allowEdit;
		bool hotTracking;

		internal UltraListViewItemSettings(UltraListView owner)
		{
			this.owner = owner;
		}

		[Category("Behavior")]
		[Description("Whether the user can edit an item's value in place.")]
		[DefaultValue(DefaultableBoolean.Default)]
		public DefaultableBoolean AllowEdit
		{
			get { return this.allowEdit; }
			set { this.allowEdit = value; this.owner.ShowItems(); }
		}

		[Category("Behavior")]
		[Description("Whether the item under the mouse is highlighted.")]
		[DefaultValue(false)]
		public bool HotTracking
		{
			get { return this.hotTracking; }
			set { this.hotTracking = value; this.owner.ShowItems(); }
		}

		public override string ToString()
		{
			return string.Empty;
		}
	}

	/// <summary>
	/// Settings of one view (Details or List).
	/// </summary>
	public class UltraListViewViewSettings
	{
		readonly UltraListView owner;
		CheckBoxStyle checkBoxStyle;

		internal UltraListViewViewSettings(UltraListView owner)
		{
			this.owner = owner;
		}

		[Category("Appearance")]
		[Description("Whether the items show a check box in this view.")]
		[DefaultValue(CheckBoxStyle.None)]
		public CheckBoxStyle CheckBoxStyle
		{
			get { return this.checkBoxStyle; }
			set { this.checkBoxStyle = value; this.owner.ShowItems(); }
		}

		public override string ToString()
		{
			return string.Empty;
		}
	}
}
