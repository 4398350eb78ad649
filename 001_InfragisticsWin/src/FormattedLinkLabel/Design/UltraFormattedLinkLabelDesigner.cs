using System.ComponentModel.Design;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;



namespace Infragistics.Win.FormattedLinkLabel.Design
{
    /// <summary>
    /// Designer for the UltraFormattedLinkLabel control
    /// </summary>
    public class UltraFormattedLinkLabelDesigner : Infragistics.Win.UltraControlDesigner
    {
        #region Nested type: UltraFormattedLinkLabelActionList

        /// <summary>
        /// This is the actionlist for the UltraFormattedLinkLabel control. The
        /// actionlist displays some of the more important properties of the control
        /// and makes them visible in the DesignerActionService user interface.
        /// </summary>
        public class UltraFormattedLinkLabelActionList : Infragistics.Win.Design.UltraActionListBase<UltraFormattedLinkLabel>
        {
            public UltraFormattedLinkLabelActionList(UltraFormattedLinkLabel product)
                : base(product)
            {
            }

            /// <summary>
            /// We override this so we can setup our ActionItem list.  These will
            /// be listed in the UI for the DesignerActionService
            /// </summary>
            /// <param name="actionItems"></param>
            protected override void CreateActionItems(DesignerActionItemCollection actionItems)
            {
                // The smart-tag panel lists items in the order they are added here. Each property
                // name string must match a public property of this action list, or the item cannot
                // bind.
                actionItems.Add(new DesignerActionPropertyItem("Value", Infragistics.Shared.SR.GetString("UltraFormattedLinkLabelActionList_P_Value_DisplayName"), this.GetCategory("Value"), this.GetDescription("Value")));
                actionItems.Add(new DesignerActionPropertyItem("Appearance_TextHAlign", Infragistics.Shared.SR.GetString("UltraFormattedLinkLabelActionList_P_TextHAlign_DisplayName"), this.GetCategory("Appearance"), this.GetDescription("Appearance_TextHAlign")));
                actionItems.Add(new DesignerActionPropertyItem("Appearance_TextVAlign", Infragistics.Shared.SR.GetString("UltraFormattedLinkLabelActionList_P_TextVAlign_DisplayName"), this.GetCategory("Appearance"), this.GetDescription("Appearance_TextVAlign")));
                actionItems.Add(new DesignerActionPropertyItem("BorderStyle", Infragistics.Shared.SR.GetString("UltraFormattedLinkLabelActionList_P_BorderStyle_DisplayName"), this.GetCategory("BorderStyle"), GetDescription("BorderStyle")));
                actionItems.Add(new DesignerActionPropertyItem("AutoSize", Infragistics.Shared.SR.GetString("UltraFormattedLinkLabelActionList_P_AutoSize_DisplayName"), this.GetCategory("AutoSize"), this.GetDescription("AutoSize")));
                actionItems.Add(new DesignerActionPropertyItem("WrapText", Infragistics.Shared.SR.GetString("UltraFormattedLinkLabelActionList_P_WrapText_DisplayName"), this.GetCategory("WrapText"), this.GetDescription("WrapText")));
                // Method items bind by name, so "EditButtonsLeft" and "EditButtonsRight" must stay
                // the names of public methods of this class.
                actionItems.Add(new DesignerActionMethodItem(this, "EditButtonsLeft", Infragistics.Shared.SR.GetString("UltraFormattedLinkLabelActionList_M_EditButtonsLeft_DisplayName"), this.GetCategory("ButtonsLeft"), Infragistics.Shared.SR.GetString("UltraFormattedLinkLabelActionList_M_EditButtonsLeft_Description")));
                actionItems.Add(new DesignerActionMethodItem(this, "EditButtonsRight", Infragistics.Shared.SR.GetString("UltraFormattedLinkLabelActionList_M_EditButtonsRight_DisplayName"), this.GetCategory("ButtonsRight"), Infragistics.Shared.SR.GetString("UltraFormattedLinkLabelActionList_M_EditButtonsRight_Description")));
            }

			#region Value
            /// <summary>
            /// The smart-tag panel reads the editor and converter from this property, not from the
            /// control, so they are declared again here to get the formatted-text editor.
            /// </summary>
            [System.ComponentModel.Editor(typeof(FormattedTextUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
            [TypeConverter(typeof(Infragistics.Shared.PrimitiveTypeConverter))]
            public object Value
            {
                // Value is typed as object, so it goes through the reference-type getter. The
                // other properties use the value-type getter.
                get { return this.GetReferenceTypeValue<object>("Value"); }
                set { this.SetValue("Value", value); }
            }
			#endregion //Value

			#region Appearance_TextHAlign
            public HAlign Appearance_TextHAlign
            {
                get { return this.GetValueTypeValue<HAlign>("Appearance_TextHAlign"); }
                set { this.SetValue("Appearance_TextHAlign", value); }
            }
			#endregion //Appearance_TextHAlign

			#region Appearance_TextVAlign
            public VAlign Appearance_TextVAlign
            {
                get { return this.GetValueTypeValue<VAlign>("Appearance_TextVAlign"); }
                set { this.SetValue("Appearance_TextVAlign", value); }
            }
			#endregion //Appearance_TextVAlign

			#region BorderStyle
            public UIElementBorderStyle BorderStyle
            {
                get { return this.GetValueTypeValue<UIElementBorderStyle>("BorderStyle"); }
                set { this.SetValue("BorderStyle", value); }
            }
			#endregion //BorderStyle

			#region AutoSize
            public bool AutoSize
            {
                get { return this.GetValueTypeValue<bool>("AutoSize"); }
                // Toggling AutoSize also changes SelectionRules below: while it is true, the
                // designer offers no resize handles.
                set { this.SetValue("AutoSize", value, true); }
            }
			#endregion //AutoSize

			#region WrapText
            public bool WrapText
            {
                get { return this.GetValueTypeValue<bool>("WrapText"); }
                set { this.SetValue("WrapText", value, true); }
            }
			#endregion //WrapText

			#region Methods
            /// <summary>
            /// The string passed here must name the control's property whose editor is opened.
            /// </summary>
            public void EditButtonsLeft()
            {
                this.ShowUITypeEditor("ButtonsLeft");
            }

            public void EditButtonsRight()
            {
                this.ShowUITypeEditor("ButtonsRight");
            }
			#endregion //Methods
        }
        #endregion // UltraFormattedLinkLabelActionList
	
        #region Member variables

        // designer actionlists
        private DesignerActionListCollection actionLists;


        #endregion // Member variables

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public UltraFormattedLinkLabelDesigner()
        {
        }
        #endregion // Constructor

		#region SelectionRules override

        /// <summary>
        /// Override
        /// </summary>
        public override SelectionRules SelectionRules
        {
            get
            {
				// If the control is missing or is not this label type, the base rules are kept
				// unchanged. Otherwise AutoSize removes every sizing bit, so the control can still
				// be moved but not resized.
				UltraFormattedLinkLabel control = this.Control as UltraFormattedLinkLabel;
				SelectionRules retVal = base.SelectionRules;

				// we want to let the user only resize the control if the AutoSize
				// property is false
				//
				if(control != null && control.AutoSize)
									
					retVal &= ~SelectionRules.AllSizeable;

				return retVal;
			}
        }

		#endregion //SelectionRules override

        #region InitializeNewComponent

        /// <summary>
        /// Designer may call this after the control is created.
        /// </summary>
        /// <param name="defaultValues">A dictionary of default values to apply or null if none are specified.</param>
        public override void InitializeNewComponent(IDictionary defaultValues)
        {
            // call the base class
            base.InitializeNewComponent(defaultValues);

            // cast to control
            UltraFormattedLinkLabel control = this.Control as UltraFormattedLinkLabel;

            // only do this stuff with real controls
            if (control != null)
            {
                // If the text of the control is null or empty, set the text and the
                // Value property to the name of the control
                //
                if ((control.Text == null) || (control.Text.Length == 0))
                {
                    // With a null Name, nothing is set and Text stays empty. Text is assigned
                    // directly. Value goes through its PropertyDescriptor, so the designer's
                    // change notifications see it. If no "Value" property is found, only Text is
                    // set.
                    if (control.Name != null)
                    {
                        control.Text = control.Name;
						PropertyDescriptorCollection properties = TypeDescriptor.GetProperties( control );
						PropertyDescriptor pd = ( null != properties ? properties.Find( "Value", false ) : null );
						if ( null != pd )
							pd.SetValue(control, control.Name );

                    }
                }
            }
        }
        #endregion // InitializeNewComponent

        #region ActionLists

        /// <summary>
        /// Returns the collection of DesignerActionLists.
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                // The list is built once and cached. If Control is not an UltraFormattedLinkLabel,
                // the action list is created with null.
                if (this.actionLists == null)
                {
                    this.actionLists = new DesignerActionListCollection();

                    // add an instance of the UltraFormattedLinkLabelActionList
                    //
                    this.actionLists.Add(new UltraFormattedLinkLabelActionList(this.Control as UltraFormattedLinkLabel));
                }

                return this.actionLists;
            }
        }
        #endregion ActionLists

        #region GetTextBaseLine
        /// <summary>
        /// Returns the text baseline attribute.
        /// </summary>
        /// <returns>The baseline position found in the control.</returns>
        protected override DefaultableInteger GetTextBaseLine()
        {
            // Controls without this interface report the default baseline instead of failing.
            IFormattedLinkLabelDesignInfo labelInfo = this.Control as IFormattedLinkLabelDesignInfo;
            
            if ( labelInfo == null )
                return DefaultableInteger.Default;

            return labelInfo.GetTextBaseLine();
        }
        #endregion // GetTextBaseLine

    } // UltraFormattedLinkLabelDesigner
}
