/*
 * Defines the abstract base for controls placed on property pages in a form designer, and keeps
 * each control's editable properties in step with an IDesignModeControlDescriptor. InitControl
 * copies the descriptor's values into the properties. After that, most property setters raise
 * their own change event through the component's event list, and handlers wired in
 * InitializeComponent write the new value back to the descriptor only when it differs, then adjust
 * the look (colors, font, text, tab index). Pixel bounds are converted to and from dialog units,
 * and the location and size handlers snap drags and one-pixel nudges to whole dialog units. A list
 * of standard property names supports validation, where CheckControl reports needed properties
 * that are missing or null, and a type change replaces the control with a newly created one of the
 * matching class.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Windows.Forms;
using System.Reflection;
using System.Collections.Generic;
using System.Drawing.Design;

using SolroFen.Designer.Controls.ComponentModel;
using SolroFen.Designer.Controls.Design;
using SolroFen.Model;
using SolroFen.Helper;
using SolroFen.Frontend;
using SolroFen.Frontend.Interfaces;
using SolroFen.Internal.Frontend.Interfaces;
using SolroFen.Internal.Model.Interfaces;
using SolroFen.Internal.Model.Descriptor;
using SolroFen.Designer.Controls.Properties;

namespace SolroFen.Designer.Controls
{
    /// <summary>
    /// Abstract design-time base with the ZaldaRa designer attribute; the members it implements for
    /// ObvoTia are grouped in the region below.
    /// </summary>
    [Designer(typeof(ZaldaRa))]
    internal abstract class BaseControl: UserControl, ObvoTia
    {
        /// <summary>
        /// Last pixel Top accepted by BaseControl_LocationChanged; the handler compares each new
        /// Top against it to tell a one-pixel nudge from a larger move. Starts at 0.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int oldTop;
        /// <summary>
        /// Last pixel Left accepted by BaseControl_LocationChanged, used the same way as oldTop.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int oldLeft;
        /// <summary>
        /// Last pixel Width accepted by BaseControl_SizeChanged, compared against each new Width to
        /// detect one-pixel nudges.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int oldWidth;
        /// <summary>
        /// Last pixel Height accepted by BaseControl_SizeChanged, used the same way as oldWidth.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int oldHeight;
        /// <summary>
        /// Standard property list created at the end of InitializeComponent and filled by
        /// InitializeProperties and GetExProperties; ResetProperties and CheckControl read name
        /// lists from it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private StandardPropList _verificationProperties;
        /// <summary>
        /// Data field entries; InitControl replaces this with an empty list, and its text together
        /// with _additionalProperties' text is written to the descriptor's DataField.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PitDataList _dataStruct;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PitDataList _additionalProperties;
        /// <summary>
        /// Designer host handed to InitControl; used to find the selection service and to create
        /// the replacement control when the type changes.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IDesignerHost _host;
        /// <summary>
        /// Descriptor that the change handlers write back to; most handlers dereference it, so it
        /// has to be set (through Descriptor or InitControl) before those properties change.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IDesignModeControlDescriptor _descriptor;
        /// <summary>
        /// Position in dialog units, refreshed by both the Position getter and setter; the snapping
        /// handlers read it to find the next or previous unit boundary.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PitPosition _position;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private UnitBase _unit;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IAttributeDescriptor _attribute;
        /// <summary>
        /// Page requested through the PropertyPage setter; the getter reads Parent instead, which
        /// BaseControl_PropertyPageChanged sets from this field.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Control _propertyPage;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IControlDescriptor _mainControl;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private IComplexAttributeDescriptor _complexAttribute;
        /// <summary>
        /// Control type kept as an int and cast to and from IControlDescriptor.Type by the Type
        /// property.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _type;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _tab;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _tooltip;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _displayedText;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _bReadOnly;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _bVisible;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _bNeeded;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _bTypeChanged;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _bNeedNewLable;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _bIsDerived;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _bRemove;

        /// <summary>
        /// InitializeComponent must run first, because it creates _verificationProperties, which
        /// InitializeProperties then fills.
        /// </summary>
        public BaseControl()
		{
			InitializeComponent();
			InitializeProperties();
		}

		#region Interface ObvoTia

		/// <summary>
		/// Plain flag; setting it raises no event and writes nothing to the descriptor.
		/// </summary>
		[Browsable(false)]
		public bool Remove
		{
			get { return _bRemove; }
			set
			{
				_bRemove = value;
			}
		}

		[Browsable(false)]
		public StandardPropList VerificationProperties
		{
			get { return _verificationProperties; }
			set { _verificationProperties = value; }
		}

		[Browsable(false)]
		public PitDataList DataFieldList
		{
			get{return _dataStruct;}
			set
			{
				// Assigning the list raises DataFieldChanged, which rebuilds the descriptor's
				// DataField from this list and the additional properties when both are non-null.
				_dataStruct = value;
				OnDataFieldChanged(EventArgs.Empty);
			}
		}

		[Browsable(false)]
		public bool NeedNewLable
		{
			get { return _bNeedNewLable; }
			set { _bNeedNewLable = value; }
		}

		[Browsable(false)]
		public bool IsDerived
		{
			get { return _bIsDerived; }
			set
			{
				_bIsDerived = value;
				OnIsDerivedChanged(EventArgs.Empty);
			}
		}
		
		[Browsable(false)]
		public bool TypeIsChanged
		{
			get { return _bTypeChanged; }
			set { _bTypeChanged = value; }
		}

		[Browsable(false)]
		public string DataField
		{
			get
			{
				// Without a descriptor the data field reads as an empty string rather than null.
				if (null == _descriptor) return "";
				return _descriptor.DataField;
			}
			set
			{
				// The value goes to the descriptor first and DataFieldChanged runs afterwards;
				// when both lists are set, the handler overwrites it with their combined text, so
				// the composed string replaces the assigned one.
				_descriptor.DataField = value;
				OnDataFieldChanged(EventArgs.Empty);
			}
		}

		[SRDescription("SRControlDescriptorDesc")]
		[TypeConverter(typeof(ControlConverter))]
        [SRDisplayName("SRControlDescriptorName")]
        [SRCategory("SRGenerallyCategory")]
        [Browsable(false)]
		public IDesignModeControlDescriptor Descriptor
		{
			get{ return _descriptor;}
			set
			{
				// Raising DescriptorChanged clears the new descriptor's IsDeleted flag.
				_descriptor = value;
				OnDescriptorChanged(EventArgs.Empty);
			}
		}

		[TypeConverter(typeof(ControlTypeConverter))]
		[SRDescription("SRControlTypeDesc")]
		[SRDisplayName("SRControlTypeName")]
        [SRCategory("SRGenerallyCategory")]
        public virtual IControlDescriptor.Type Type
		{
            get { return (IControlDescriptor.Type)(_type); }
            set { _type = (int)value; }
		}
        
		[SRDisplayName("SRControlUnitName")]
		[TypeConverter(typeof(UnitBaseConverter))]
		[SRDescription("SRControlUnitDesc")]
        [SRCategory("SRGenerallyCategory")]
        public UnitBase Unit
		{
            get { return _unit; }
            set 
            { 
                _unit = value;
                OnUnitChanged(EventArgs.Empty);
            }
		}

        [SRDescription("SRControlTooltipDesc")]
        [SRCategory("SRGenerallyCategory")]
        [SRDisplayName("SRControlTooltipName")]
        public string Tooltip
		{
			get{return _tooltip;}
			set 
			{
				_tooltip = value;
				OnTooltipChanged(EventArgs.Empty);
			}
		}

        [SRDescription("SRControlAttributeDesc")]
        [SRCategory("SRGenerallyCategory")]
        [SRDisplayName("SRControlAttributeName")]
        [TypeConverter(typeof(AttributeConverter))]
		public IAttributeDescriptor Attribute
		{
			get{return _attribute;}
			set 
			{
                _attribute = value; 
				OnAttributeChanged(EventArgs.Empty);
			}
		}

        [SRCategory("SRGenerallyCategory")]
        [SRDescription("SRControlAttributeDesc")]
        [SRDisplayName("SRControlAttributeName")]
		[Editor(typeof(UIComplexAttributeEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(ComplexAttributeConverter))]
        public IComplexAttributeDescriptor ComplexAttribute
        {
            get { return _complexAttribute; }
            set 
            {
                // A label is requested from the parent page only on the first assignment, while no
                // complex attribute is held yet, and only when NeedNewLable is set; the
                // type-change path clears NeedNewLable so the replacement control does not get a
                // second label.
                if( null == _complexAttribute && NeedNewLable )
                {
                    (this.Parent as PropertyPageControl).InitialLabelControl(this);
                }
                _complexAttribute = value; 
                OnComplexAttributeChanged(EventArgs.Empty);
            }
        }

        [SRDisplayName("SRControlPropPageName")]
		[TypeConverter(typeof(PropertyPageConverter))]
        [SRCategory("SRGenerallyCategory")]
        [SRDescription("SRControlPropPageDesc")]
        public PropertyPageControl PropertyPage
		{
			// Reads Parent, not _propertyPage; the setter's change handler assigns Parent from
			// _propertyPage, so the two match after an assignment.
			get{return Parent as PropertyPageControl;}
			set 
			{
                _propertyPage = value;                 
				OnPropertyPageChanged(EventArgs.Empty);
			}
		}

        [SRDisplayName("SRControlDisplayedTextName")]
        [SRCategory("SRGenerallyCategory")]
        [SRDescription("SRControlDisplayedTextDesc")]
        public virtual string DisplayedText
		{
			get{return _displayedText;}
			set
			{
				_displayedText = value;
				OnDisplayedTextChanged(EventArgs.Empty);
			}
		}
		
		[SRDescription("SRControlMainControlDesc")]
		[TypeConverter(typeof(ControlConverter))]
        [SRDisplayName("SRControlMainControlName")]
        [SRCategory("SRGenerallyCategory")]
        public IControlDescriptor MainControl
		{
			get{return _mainControl;}
			set
			{
				_mainControl = value;
				OnMainControlChanged(EventArgs.Empty);
			}
		}

        [SRCategory("SRLayoutCategory")]
        [SRDisplayName("SRControlPositionName")]
        [SRDescription("SRControlPositionDesc")]
        public PitPosition Position
		{
			// Reading Position has side effects: it converts the current pixel bounds to dialog
			// units, stores them in _position and raises PositionChanged, whose handler writes
			// location and size to the descriptor.
			get
            {
                _position.Height = Util.YPixelToDiaolgBox(Height);
                _position.Width  = Util.XPixelToDiaolgBox(Width);
                _position.Left   = Util.XPixelToDiaolgBox(Left);
                _position.Top    = Util.YPixelToDiaolgBox(Top);
				OnPositionChanged(EventArgs.Empty);
                return _position;
            }
            set
            {
                // Incoming values are dialog units; they are stored in _position before being
                // converted to pixels.
                _position.Height = value.Height;
                _position.Width  = value.Width;
                _position.Left   = value.Left;
                _position.Top    = value.Top;
                
                Point pos = new Point(Util.XDiaolgBoxToPixel(_position.Left), Util.YDiaolgBoxToPixel(_position.Top));
                // Location and Size are assigned only when they differ, since each assignment
                // raises LocationChanged or SizeChanged and runs the snapping handlers.
                if (pos != Location)
                {
                    this.Location = pos;
                }
                Size size = new Size(Util.XDiaolgBoxToPixel(_position.Width), Util.YDiaolgBoxToPixel(_position.Height));
                if (size != Size)
                {
                    this.Size = size;
                }
				OnPositionChanged(EventArgs.Empty);
            }
		}

        [SRCategory("SRBehaviourCategory")]
        [SRDescription("SRControlOnlyReadDesc")]
        [SRDisplayName("SRControlOnlyReadName")]
        public bool OnlyRead
		{
			get{return _bReadOnly;}
			set
			{
				_bReadOnly = value;
				OnOnlyReadChanged(EventArgs.Empty);
			}
		}
        
        [SRDescription("SRControlVisibelDesc")]
        [SRDisplayName("SRControlVisibelName")]
        [SRCategory("SRBehaviourCategory")]
        public bool Visibel
		{
			get{return _bVisible;}
			set
			{
				_bVisible = value;
				OnVisibelChanged(EventArgs.Empty);
			}
		}

        [SRDescription("SRControlTabPositionDesc")]
        [SRDisplayName("SRControlTabPositionName")]
        [SRCategory("SRBehaviourCategory")]
        public int TabPosition
		{
			get{return _tab;}
			set
			{
				_tab = value;
				OnTabPositionChanged(EventArgs.Empty);
			}
		}

		[SRDescription("SRControlNeededDesc")]
		[SRDisplayName("SRControlNeededName")]
        [SRCategory("SRBehaviourCategory")]
        public bool Needed
		{
			set
			{
				_bNeeded = value;
				OnNeededChanged(EventArgs.Empty);
			}
			get{return _bNeeded;}
		}

        [SRDisplayName("SRControlAdditionalPropertiesName")]
        [SRCategory("SRAdditionalPropertyCategory")]
        [SRDescription("SRControlAdditionalPropertiesDesc")]
        public PitDataList AdditionalProperties
		{
			get{return _additionalProperties;}
			set
			{
				_additionalProperties = value;
				OnAdditionalPropertiesChanged(EventArgs.Empty);
			}
		}

        /// <summary>
        /// Appends one entry to the shared list and returns that same list: None and FM add
        /// Attribute, MDD adds ComplexAttribute, and any other mode adds nothing. The list is not
        /// cleared first, so entries from InitializeProperties and from earlier calls remain.
        /// </summary>
        public virtual StandardPropList GetExProperties(DesignType Mode)
		{
			switch(Mode)
			{
				case DesignType.None:
				case DesignType.FM:
					_verificationProperties.Add(new StandardProperties(PropertyDefinition.Attribute, false));
					break;
				case DesignType.MDD:
					_verificationProperties.Add(new StandardProperties(PropertyDefinition.ComplexAttribute, false));
					break;
			}
			return _verificationProperties;
        }

		public void ResetProperties()
		{
			// The names come as one ';'-separated string, and the loop stops one short of the
			// split length, so only names followed by a separator are handled. Example:
			// "Attribute;Tag;" splits into three items, and the empty third is skipped.
			string [] name = VerificationProperties.GetUnbrowsableProperties().Split(';');

			for(int i = 0; i < name.Length-1; i++)
			{
				// Only Attribute and ComplexAttribute are cleared, and other names are ignored.
				// Clearing goes through the setters, so their change handlers update the
				// descriptor too.
				switch(name[i])
				{
					case "Attribute":
						Attribute = null;
						break;
					case "ComplexAttribute":
						ComplexAttribute = null;
						break;
				}
			}
		}

		public bool CheckControl()
		{
			// An unmodified descriptor passes without any check.
			if(!Descriptor.IsModified)
				return true;
			// Uses the same ';'-terminated format as ResetProperties; the last split element is
			// skipped.
			string [] strNoPop = VerificationProperties.GetNeededProperties().Split(';');
			bool bResult = true;
			// Every needed name is checked even after a failure, so several message boxes can
			// appear before false is returned.
			for(int i = 0; i < strNoPop.Length-1; i++)
			{
				PropertyDescriptor propDesc;
				// Looks the name up among this control's component-model properties. A name with
				// no such property is reported with its own message, separate from the message for
				// a null value.
				propDesc = TypeDescriptor.GetProperties(this)[strNoPop[i]];
				if(null == propDesc)
				{
					string strError = Locale.Format(Resources.BaseControlNoPropError, new string[] {strNoPop[i], DisplayedText});
					MessageBox.Show(strError, Locale.Format(Resources.BaseControlCheckError, new string[] {DisplayedText}), MessageBoxButtons.OK, MessageBoxIcon.Error);
					bResult = false;
				}
				else if(null == propDesc.GetValue(this)) 
				{
					string strError = Locale.Format(Resources.BaseControlNullError, new string[] {strNoPop[i], DisplayedText});
					MessageBox.Show(strError, Locale.Format(Resources.BaseControlCheckError, new string[] {DisplayedText}), MessageBoxButtons.OK, MessageBoxIcon.Error);
					bResult = false;					
				}				
			}
			return bResult;
        }

        public void SetSelectedControl(ObvoTia control)
        {
            // Without a selection service the call does nothing.
            ISelectionService selectionService = (ISelectionService)_host.GetService(typeof(ISelectionService));
            if (null != selectionService)
            {
                ArrayList ctlSelected = new ArrayList();

                ctlSelected.Add(control);

                // The control is copied into a Component array, so it must be a Component for the
                // copy to succeed; the selection is then replaced by this single control.
                IComponent[] compSelected = new Component[ctlSelected.Count];
                ctlSelected.CopyTo(compSelected);
                ComponentCollection compCollection = new ComponentCollection(compSelected);
                selectionService.SetSelectedComponents(compCollection);
            }
        }

		/// <summary>
		/// Empty hook that derived controls can override.
		/// </summary>
		public virtual void SetDeletedDerivedControl()
		{
		}

        /// <summary>
        /// Shows the control descriptor: the control's place, texts, flags, unit and attribute come from
        /// it, and the control's changes go to it from now on.
        /// </summary>
        public void InitControl(IDesignModeControlDescriptor desc, ref IDesignerHost host)
        {
            // Host and a fresh empty data list are set before any property, because later setters
            // raise handlers that use them; _dataStruct must be non-null for the DataField
            // handlers to rebuild the descriptor's text.
            _host = host;
            _dataStruct = new PitDataList(string.Empty);
            // Descriptor is assigned before the other properties because each of their change
            // handlers reads or writes _descriptor. The values come from that same descriptor, so
            // the handlers' compare-before-write usually finds them equal.
            Descriptor = desc;
            Util.SetPosition(desc, this);
            DisplayedText = desc.Label;
            Tooltip = desc.HelpText;
            TabPosition = desc.TabPosition;
            Visibel = desc.Visible;
            // OnlyRead runs before Needed, and both set BackColor, so a needed read-only control
            // ends up red.
            OnlyRead = desc.ReadOnly;
            Needed = desc.Needed;
            Unit = desc.Unit;
            // ComplexAttribute is set only when the descriptor has one, so the setter's label
            // request and its handler run only in that case.
            if (desc.ComplexAttributeDesc != null)
                ComplexAttribute = desc.ComplexAttributeDesc;
            // With a complex attribute present, its selected attribute takes precedence over the
            // plain AttributeDesc.
            Attribute = desc.ComplexAttributeDesc != null ? desc.ComplexAttributeDesc.SelAttributeDesc : desc.AttributeDesc;
            MainControl = desc.MainControlDesc;
            // A descriptor with a base control counts as derived, and setting IsDerived locks the
            // control through its change handler.
            IsDerived = desc.BaseControlDesc != null;
        }

        #endregion

        /// <summary>
        /// Registers a fixed set of standard property names, each with false as the second
        /// argument. ResetProperties and CheckControl later query this list for names.
        /// </summary>
        private void InitializeProperties()
        {
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.Attribute, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.Visible, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.Anchor, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.AccessibleName, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.AutoScroll, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.AutoScrollMargin, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.AutoScrollMinSize, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.Margin, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.MaximumSize, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.AllowDrop, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.Cursor, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.AccessibleRole, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.BackColor, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.MinimumSize, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.Size, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.AccessibleDescription, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.BorderStyle, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.ContextMenuStrip, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.ControlName, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.AutoSize, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.AutoSizeMode, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.AutoValidate, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.ForeColor, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.Dock, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.Tag, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.Font, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.UseWaitCursor, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.RightToLeft, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.Padding, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.Location, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.DataBindings, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.Enabled, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.CausesValidation, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.ImeMode, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.TabStop, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.BackgroundImage, false));
            _verificationProperties.Add(new StandardProperties(PropertyDefinition.BackgroundImageLayout, false));
        }

		private void UpdateProperties()
	    {
		    // Runs only when the descriptor has a non-empty data field.
		    if(DataField.Length > 0)
		    {
				PropertyDescriptorCollection propDescCols = TypeDescriptor.GetProperties(this);

				// Each data field entry whose key names a CustomPropertyDescriptor on this control
				// has its value applied, and the same entry is dropped from AdditionalProperties;
				// entries with no matching property are removed from DataFieldList instead.
				for(int i = 0; i < DataFieldList.Count; i ++)
			    {
					CustomPropertyDescriptor desc = propDescCols.Find(DataFieldList[i].Key, true) as CustomPropertyDescriptor;
					if(desc != null)
					{
						desc.SetValue(this, DataFieldList[i].Value);
						AdditionalProperties.Remove(DataFieldList[i]);
					}
					else
					{
						DataFieldList.Remove(DataFieldList[i]);
						// Stepping back keeps the index on the element that shifted into the
						// removed slot. Example: removing item 2 of 5 moves the old item 3 to
						// index 2, which the next iteration checks.
						i--;
					}
			    }
		    }
	    }

	    /// <summary>
	    /// Size is set before SizeChanged is subscribed, so the initial 100 by 20 size skips the
	    /// snapping handler. The verification list is created last, ready for the constructor's
	    /// call to InitializeProperties.
	    /// </summary>
	    private void InitializeComponent()
        {
            this.SuspendLayout();
            //BaseControl
            this.Size = new System.Drawing.Size(100, 20);
            this.AdditionalPropertiesChanged += new System.EventHandler(this.BaseControl_AdditionalPropertiesChanged);
			this.AttributeChanged += new System.EventHandler(this.BaseControl_AttributeChanged);
			this.ComplexAttributeChanged +=new System.EventHandler(this.BaseControl_ComplexAttributeChanged);
			this.DataFieldChanged += new System.EventHandler(this.BaseControl_DataFieldChanged);
			this.DescriptorChanged += new System.EventHandler(this.BaseControl_DescriptorChanged);
			this.DisplayedTextChanged += new System.EventHandler(this.BaseControl_DisplayedTextChanged);
			this.MainControlChanged += new System.EventHandler(this.BaseControl_MainControlChanged);
			this.NeededChanged += new System.EventHandler(this.BaseControl_NeededChanged);
			this.OnlyReadChanged += new System.EventHandler(this.BaseControl_OnlyReadChanged);
			this.PositionChanged += new System.EventHandler(this.BaseControl_PositionChanged);
			this.PropertyPageChanged += new System.EventHandler(this.BaseControl_PropertyPageChanged);
			this.TabPositionChanged += new System.EventHandler(this.BaseControl_TabPositionChanged);
			this.TooltipChanged += new System.EventHandler(this.BaseControl_TooltipChanged);
			this.TypeChanged += new System.EventHandler(this.BaseControl_TypeChanged);
			this.UnitChanged += new System.EventHandler(this.BaseControl_UnitChanged);
			this.VisibelChanged += new System.EventHandler(this.BaseControl_VisibelChanged);
            this.IsDerivedChanged += new System.EventHandler(this.BaseControl_IsDerivedChanged);
			this.SizeChanged += new System.EventHandler(this.BaseControl_SizeChanged);
			this.LocationChanged += new System.EventHandler(this.BaseControl_LocationChanged);
			this.Padding = new Padding(1);
			this.ResumeLayout(false);
			_verificationProperties = new StandardPropList();
		}

		/// <summary>
		/// Replaces the first entry with the same key, or appends when no entry matches, so a key
		/// that was unique stays unique.
		/// </summary>
		private void UpdateAdditionalDatas(PitData data)
		{
			for(int i = 0; i < DataFieldList.Count; i ++)
			{
				if(data.Key == DataFieldList[i].Key)
				{
					DataFieldList[i] = data;
					return;
				}
			}
			DataFieldList.Add(data);
		}

		/// <summary>
		/// Snaps moves to whole dialog units on each axis. A move of exactly one pixel from the
		/// last accepted value counts as a nudge and jumps to the pixel of the next or previous
		/// unit after _position. Any other move that does not land on a unit boundary steps one
		/// more pixel in the direction of travel; each assignment re-enters this handler, so
		/// stepping repeats until a pixel round-trips through the unit conversion, and that pixel
		/// becomes the accepted value.
		/// </summary>
		private void BaseControl_LocationChanged(object sender, EventArgs e)
		{
			if(Left != oldLeft)
			{
				// Example, assuming one dialog unit were 2 pixels, with _position.Left 10 and
				// oldLeft 20: a nudge to 21 sets oldLeft and Left to 22, and the re-entered
				// handler finds Left equal to oldLeft and stops. A drag to 25 that does not
				// round-trip steps to 26, whose difference of 6 is not a nudge, so 26 is accepted.
				if(Left-oldLeft == 1)
				{
					oldLeft = Util.XDiaolgBoxToPixel(_position.Left+1);
					Left = oldLeft;
				}
				else if(Left-oldLeft == -1)
				{
					oldLeft = Util.XDiaolgBoxToPixel(_position.Left-1);
					Left = oldLeft;
				}
				else if(Left != Util.XDiaolgBoxToPixel(Util.XPixelToDiaolgBox(Left)))
				{
					// Stepping moves away from oldLeft, so a difference of 2 or more never shrinks
					// to a nudge of 1 in the re-entered call.
					if(Left < oldLeft)
						Left--;
					else
						Left++;
				}
				else
					oldLeft = Left;
			}
			// Vertical moves follow the same rules with the Y conversions and _position.Top.
			if(Top != oldTop)
			{
				if(Top-oldTop == 1)
				{
					oldTop = Util.YDiaolgBoxToPixel(_position.Top+1);
					Top = oldTop;
				}
				else if(Top-oldTop == -1)
				{
					oldTop = Util.YDiaolgBoxToPixel(_position.Top-1);
					Top = oldTop;
				}
				else if(Top != Util.YDiaolgBoxToPixel(Util.YPixelToDiaolgBox(Top)))
				{
					if(Top < oldTop)
						Top--;
					else
						Top++;
				}
				else
					oldTop = Top;
			}
		}

		/// <summary>
		/// Snaps resizes the same way BaseControl_LocationChanged snaps moves: a one-pixel change
		/// jumps to the next or previous dialog unit after _position's size, and other changes step
		/// one pixel at a time until the size round-trips through the unit conversion.
		/// </summary>
		private void BaseControl_SizeChanged(object sender, System.EventArgs e)
		{
			if(Width != oldWidth)
			{
				if(Width-oldWidth == 1)
				{
					oldWidth = Util.XDiaolgBoxToPixel(_position.Width+1);
					Width = oldWidth;
				}
				else if(Width-oldWidth == -1)
				{
					oldWidth = Util.XDiaolgBoxToPixel(_position.Width-1);
					Width = oldWidth;
				}
				else if(Width != Util.XDiaolgBoxToPixel(Util.XPixelToDiaolgBox(Width)))
				{
					// Each Width assignment raises SizeChanged again, so this handler re-enters
					// until the width is accepted.
					if(Width < oldWidth)
						Width--;
					else
						Width++;
				}
				else
					oldWidth = Width;
			}
			// Height follows the same rules with the Y conversions and _position.Height.
			if(Height != oldHeight)
			{
				if(Height-oldHeight == 1)
				{
					oldHeight = Util.YDiaolgBoxToPixel(_position.Height+1);
					Height = oldHeight;
				}
				else if(Height-oldHeight == -1)
				{
					oldHeight = Util.YDiaolgBoxToPixel(_position.Height-1);
					Height = oldHeight;
				}
				else if(Height != Util.YDiaolgBoxToPixel(Util.YPixelToDiaolgBox(Height)))
				{
					if(Height < oldHeight)
						Height--;
					else
						Height++;
				}
				else
					oldHeight = Height;
			}
		}

		/// <summary>
		/// Writes back only when the descriptor differs, then marks needed controls with a red
		/// background, overwriting any BackColor set by OnlyRead.
		/// </summary>
		private void BaseControl_NeededChanged(object sender, EventArgs e)
		{
            if(_descriptor.Needed != Needed)
            {
                _descriptor.Needed = Needed;
			}
            BackColor = _bNeeded? Color.Red: SystemColors.Control;
		}

		private void BaseControl_DataFieldChanged(object sender, EventArgs e)
		{
            // The descriptor's DataField is the data list's text followed by the additional
            // properties' text; it is written only when both lists exist and the composed string
            // differs.
            if( null != _dataStruct && null != _additionalProperties &&
                _descriptor.DataField != _dataStruct.ToString() + _additionalProperties.ToString())
		    {
                _descriptor.DataField = _dataStruct.ToString() + _additionalProperties.ToString();
		    }
		}

		/// <summary>
		/// Public and virtual so derived controls can replace it. A control marked not visible
		/// keeps showing on the design surface, but with the active-border color for its text.
		/// </summary>
		public virtual void BaseControl_VisibelChanged(object sender, EventArgs e)
		{
            if(_descriptor.Visible != _bVisible)
            {
                _descriptor.Visible = _bVisible;
			}
			ForeColor = _bVisible? SystemColors.ControlText: SystemColors.ActiveBorder;
		}

		/// <summary>
		/// Compares references and copies a changed unit to the descriptor.
		/// </summary>
		private void BaseControl_UnitChanged(object sender, EventArgs e)
		{
            if( _descriptor.Unit != _unit )
            {
                _descriptor.Unit = _unit;
			}
        }
        /// <summary>
        /// Replaces this control with an instance of the class named after the current Type: a Type
        /// whose name is X maps to SolroFen.Designer.Controls.XControl in this assembly. The host
        /// creates the new control, which is added to the same parent, given the same descriptor
        /// and selected; this control is then flagged with TypeIsChanged and removed. If no such
        /// class exists, a message is shown and nothing changes.
        /// </summary>
        private void BaseControl_TypeChanged(object sender, EventArgs e)
		{
            string className = "SolroFen.Designer.Controls." + Type.ToString() + "Control";

            Assembly asm = Assembly.GetExecutingAssembly();

            System.Type ControlType = asm.GetType(className);
            
            if (null != ControlType)
            {
                ObvoTia control = _host.CreateComponent(ControlType) as ObvoTia;

                Parent.Controls.Add(control as Control);
                // Cleared before InitControl so the replacement's ComplexAttribute setter does not
                // request another label from the page.
                control.NeedNewLable = false;
                
                // The shared descriptor is given the new type before the new control takes it
                // over.
                Descriptor.Controltype = Type;
                control.InitControl(Descriptor, ref _host);
                SetSelectedControl(control);
                control.ResetProperties();
                TypeIsChanged = true;

                // Removal comes last, after Parent has been used to add the replacement.
                Parent.Controls.Remove(this);
            }
            else
            {
                MessageBox.Show( 
                    Locale.Format(Resources.BaseControlTypeChangeError, new string[] {Type.ToString()}) 
                    );
            }
		}

		/// <summary>
		/// Copies the tooltip to the descriptor's HelpText only when they differ.
		/// </summary>
		private void BaseControl_TooltipChanged(object sender, EventArgs e)
		{			
            if (_tooltip != _descriptor.HelpText)
            {
                _descriptor.HelpText = _tooltip;
            }
		}

		private void BaseControl_TabPositionChanged(object sender, EventArgs e)
		{
            if (_tab != _descriptor.TabPosition)
            {
                _descriptor.TabPosition = _tab;
            }
			// The design-surface tab order follows the value as well.
			TabIndex = _tab;
		}

		/// <summary>
		/// Moves the control onto the requested page, then decides whether the descriptor's page
		/// must change. The loop walks from the new page's descriptor up through its parents. If
		/// the control's current page descriptor is the new page or one of its ancestors, it is
		/// kept; otherwise the new page becomes its page. Example: a control whose descriptor page
		/// is P, placed on child page C of P, keeps P.
		/// </summary>
		private void BaseControl_PropertyPageChanged(object sender, EventArgs e)
		{
			Parent = _propertyPage;

            // A null or non-page parent leaves the descriptor's page unchanged.
            if (null == PropertyPage)
			    return;

            for (IPropertyPageDescriptor parent = PropertyPage.Descriptor; null != parent; parent = (IPropertyPageDescriptor)parent.Parent)
            {
                if (_descriptor.PropPageDesc.EntityId == parent.EntityId)
                {
                    return;
                }
            }

            _descriptor.PropPageDesc = (IPropertyPageDescriptor)PropertyPage.Descriptor;
		}

		private void BaseControl_PositionChanged(object sender, EventArgs e)
		{
			if(null != _descriptor)
			{
				// the descriptor keeps dialog units, as Position shows them (not pixels)
				if(_descriptor.Location != new Point(_position.Left, _position.Top))
				{
					_descriptor.Location = new Point(_position.Left, _position.Top);
                }
                if (_descriptor.SizeProp != new Size(_position.Width, _position.Height))
                {
                    _descriptor.SizeProp = new Size(_position.Width, _position.Height);
                }
			}
		}

		/// <summary>
		/// Read-only controls get the control background and an italic font, editable ones the
		/// window background and a regular font; a later NeededChanged replaces this BackColor with
		/// its own.
		/// </summary>
		public virtual void BaseControl_OnlyReadChanged(object sender, EventArgs e)
		{
            if (_descriptor.ReadOnly != _bReadOnly)
            {
                _descriptor.ReadOnly = _bReadOnly;
            }
			if( _bReadOnly )
			{
				BackColor = SystemColors.Control;
				this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
			}
			else
			{
				BackColor = SystemColors.Window;
				this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			}
		}

		private void BaseControl_MainControlChanged(object sender, EventArgs e)
		{
            if (this.MainControl != _descriptor.MainControlDesc)
            {
                _descriptor.MainControlDesc = MainControl;
			}
		}

		private void BaseControl_DisplayedTextChanged(object sender, EventArgs e)
		{
            if(_descriptor.Label != _displayedText)
            {
                _descriptor.Label = _displayedText;
			}
			// The shown Text follows the displayed text on every change, even when the descriptor
			// already matched.
			Text = _displayedText;
		}

		private void BaseControl_DescriptorChanged(object sender, EventArgs e)
		{
			// Attaching a descriptor marks it as not deleted.
			_descriptor.IsDeleted = false;
		}

		private void BaseControl_ComplexAttributeChanged(object sender, EventArgs e)
        {
            if( _descriptor.ComplexAttributeDesc != _complexAttribute )
            {
                // Clearing assigns the fields _attribute and _unit directly, so AttributeChanged
                // and UnitChanged do not run and the descriptor's AttributeDesc and Unit keep
                // their old values.
                if( null == _complexAttribute )
                {
                    _descriptor.ComplexAttributeDesc = null;
                    _attribute = null;
                    _unit = null;
                }
                else
                {
                    _descriptor.ComplexAttributeDesc = _complexAttribute;

                    // Setting goes through the properties, so the attribute and unit handlers push
                    // the complex attribute's selected attribute and that attribute's unit into
                    // the descriptor.
                    Attribute = ComplexAttribute.SelAttributeDesc;
                    Unit = Attribute.Unit;
                }
            }
        }

        private void BaseControl_AttributeChanged(object sender, EventArgs e)
		{
            if( _descriptor.AttributeDesc != _attribute )
            {
                _descriptor.AttributeDesc = _attribute;
			}
		}

		private void BaseControl_AdditionalPropertiesChanged(object sender, EventArgs e)
		{
			// Same composition as in BaseControl_DataFieldChanged; the write happens only when
			// _dataStruct exists and the composed string differs.
			if(null != _dataStruct && _descriptor.DataField != _dataStruct.ToString() + _additionalProperties.ToString())
			{
				_descriptor.DataField = _dataStruct.ToString() + _additionalProperties.ToString();

			}
        }

        /// <summary>
        /// Locks the control in the designer while it is derived, through a property named Locked
        /// when the type descriptor exposes one; without such a property nothing happens.
        /// </summary>
        public virtual void BaseControl_IsDerivedChanged(object sender, System.EventArgs e)
        {
            PropertyDescriptor propDesc = TypeDescriptor.GetProperties(this)["Locked"];
            if( propDesc != null )
            {
                propDesc.SetValue(this, IsDerived);
            }
        }
        #region Events

        /// <summary>
        /// Keys into the component's Events list, one per change event; they are static and
        /// readonly, so all instances share each key.
        /// </summary>
        private static readonly object EventAdditionalPropertiesChanged = new object();
        private static readonly object EventAttributeChanged = new object();
        private static readonly object EventComplexAttributeChanged = new object();
        private static readonly object EventDataFieldChanged = new object();
        private static readonly object EventDescriptorChanged = new object();
        private static readonly object EventDisplayedTextChanged = new object();
        private static readonly object EventMainControlChanged = new object();
        private static readonly object EventNeededChanged = new object();
        private static readonly object EventOnlyReadChanged = new object();
        private static readonly object EventPositionChanged = new object();
        private static readonly object EventPropertyPageChanged = new object();
        private static readonly object EventTabPositionChanged = new object();
        private static readonly object EventTooltipChanged = new object();
        private static readonly object EventTypeChanged = new object();
        private static readonly object EventUnitChanged = new object();
        private static readonly object EventVisibelChanged = new object();
        private static readonly object EventIsDerivedChanged = new object();

        /// <summary>
        /// Each event below adds and removes its handlers in Events under its own key; the handlers
        /// wired in InitializeComponent are subscribed the same way.
        /// </summary>
        [SRCategory("SRToolboxAppearanceCategory")]
        [Browsable(true)]
        [SRDescription("SRToolboxItemHoverColorChangedDescr")]
        public event EventHandler AdditionalPropertiesChanged
        {
            add
            {
                Events.AddHandler(EventAdditionalPropertiesChanged, value);
            }
            remove
            {
                Events.RemoveHandler(EventAdditionalPropertiesChanged, value);
            }
        }

        [SRDescription("SRToolboxItemHoverColorChangedDescr")]
        [SRCategory("SRToolboxAppearanceCategory")]
        [Browsable(true)]
        public event EventHandler AttributeChanged
        {
            add
            {
                Events.AddHandler(EventAttributeChanged, value);
            }
            remove
            {
                Events.RemoveHandler(EventAttributeChanged, value);
            }
        }

        [SRCategory("SRToolboxAppearanceCategory")]
        [Browsable(true)]
        [SRDescription("SRToolboxItemHoverColorChangedDescr")]
        public event EventHandler ComplexAttributeChanged
        {
            add
            {
                Events.AddHandler(EventComplexAttributeChanged, value);
            }
            remove
            {
                Events.RemoveHandler(EventComplexAttributeChanged, value);
            }
        }

        [SRDescription("SRToolboxItemHoverColorChangedDescr")]
        [SRCategory("SRToolboxAppearanceCategory")]
        [Browsable(true)]
        public event EventHandler DataFieldChanged
        {
            add
            {
                Events.AddHandler(EventDataFieldChanged, value);
            }
            remove
            {
                Events.RemoveHandler(EventDataFieldChanged, value);
            }
        }

        [SRCategory("SRToolboxAppearanceCategory")]
        [Browsable(true)]
        [SRDescription("SRToolboxItemHoverColorChangedDescr")]
        public event EventHandler DescriptorChanged
        {
            add
            {
                Events.AddHandler(EventDescriptorChanged, value);
            }
            remove
            {
                Events.RemoveHandler(EventDescriptorChanged, value);
            }
        }

        [SRCategory("SRToolboxAppearanceCategory")]
        [Browsable(true)]
        [SRDescription("SRToolboxItemHoverColorChangedDescr")]
        public event EventHandler DisplayedTextChanged
        {
            add
            {
                Events.AddHandler(EventDisplayedTextChanged, value);
            }
            remove
            {
                Events.RemoveHandler(EventDisplayedTextChanged, value);
            }
        }

        [SRCategory("SRToolboxAppearanceCategory")]
        [Browsable(true)]
        [SRDescription("SRToolboxItemHoverColorChangedDescr")]
        public event EventHandler MainControlChanged
        {
            add
            {
                Events.AddHandler(EventMainControlChanged, value);
            }
            remove
            {
                Events.RemoveHandler(EventMainControlChanged, value);
            }
        }

        [SRCategory("SRToolboxAppearanceCategory")]
        [Browsable(true)]
        [SRDescription("SRToolboxItemHoverColorChangedDescr")]
        public event EventHandler NeededChanged
        {
            add
            {
                Events.AddHandler(EventNeededChanged, value);
            }
            remove
            {
                Events.RemoveHandler(EventNeededChanged, value);
            }
        }

        [SRDescription("SRToolboxItemHoverColorChangedDescr")]
        [SRCategory("SRToolboxAppearanceCategory")]
        [Browsable(true)]
        public event EventHandler OnlyReadChanged
        {
            add
            {
                Events.AddHandler(EventOnlyReadChanged, value);
            }
            remove
            {
                Events.RemoveHandler(EventOnlyReadChanged, value);
            }
        }

        [SRDescription("SRToolboxItemHoverColorChangedDescr")]
        [Browsable(true)]
        [SRCategory("SRToolboxAppearanceCategory")]
        public event EventHandler PositionChanged
        {
            add
            {
                Events.AddHandler(EventPositionChanged, value);
            }
            remove
            {
                Events.RemoveHandler(EventPositionChanged, value);
            }
        }

        [SRCategory("SRToolboxAppearanceCategory")]
        [SRDescription("SRToolboxItemHoverColorChangedDescr")]
        [Browsable(true)]
        public event EventHandler PropertyPageChanged
        {
            add
            {
                Events.AddHandler(EventPropertyPageChanged, value);
            }
            remove
            {
                Events.RemoveHandler(EventPropertyPageChanged, value);
            }
        }

        [SRCategory("SRToolboxAppearanceCategory")]
        [Browsable(true)]
        [SRDescription("SRToolboxItemHoverColorChangedDescr")]
        public event EventHandler TabPositionChanged
        {
            add
            {
                Events.AddHandler(EventTabPositionChanged, value);
            }
            remove
            {
                Events.RemoveHandler(EventTabPositionChanged, value);
            }
        }

        [SRCategory("SRToolboxAppearanceCategory")]
        [Browsable(true)]
        [SRDescription("SRToolboxItemHoverColorChangedDescr")]
        public event EventHandler TooltipChanged
        {
            add
            {
                Events.AddHandler(EventTooltipChanged, value);
            }
            remove
            {
                Events.RemoveHandler(EventTooltipChanged, value);
            }
        }

        [SRCategory("SRToolboxAppearanceCategory")]
        [Browsable(true)]
        [SRDescription("SRToolboxItemHoverColorChangedDescr")]
        public event EventHandler TypeChanged
        {
            add
            {
                Events.AddHandler(EventTypeChanged, value);
            }
            remove
            {
                Events.RemoveHandler(EventTypeChanged, value);
            }
        }

        [SRDescription("SRToolboxItemHoverColorChangedDescr")]
        [Browsable(true)]
        [SRCategory("SRToolboxAppearanceCategory")]
        public event EventHandler UnitChanged
        {
            add
            {
                Events.AddHandler(EventUnitChanged, value);
            }
            remove
            {
                Events.RemoveHandler(EventUnitChanged, value);
            }
        }

        [SRDescription("SRToolboxItemHoverColorChangedDescr")]
        [Browsable(true)]
        [SRCategory("SRToolboxAppearanceCategory")]
        public event EventHandler VisibelChanged
        {
            add
            {
                Events.AddHandler(EventVisibelChanged, value);
            }
            remove
            {
                Events.RemoveHandler(EventVisibelChanged, value);
            }
        }

        [SRDescription("SRToolboxItemHoverColorChangedDescr")]
        [Browsable(true)]
        [SRCategory("SRToolboxAppearanceCategory")]
        public event EventHandler IsDerivedChanged
        {
            add
            {
                Events.AddHandler(EventIsDerivedChanged, value);
            }
            remove
            {
                Events.RemoveHandler(EventIsDerivedChanged, value);
            }
        }

        #endregion

        #region OnEvents

        /// <summary>
        /// Each On method looks up the combined delegate for its key and invokes it when any
        /// handler is attached. They are protected virtual, so an override that skips the base call
        /// also skips the internal handler that keeps the descriptor in sync.
        /// </summary>
        protected virtual void OnAdditionalPropertiesChanged(EventArgs e)
        {
            EventHandler eh = (EventHandler)Events[EventAdditionalPropertiesChanged];
            if (null != eh)
                eh(this, e);
        }

        protected virtual void OnAttributeChanged(EventArgs e)
        {
            EventHandler eh = (EventHandler)Events[EventAttributeChanged];
            if (null != eh)
                eh(this, e);
        }

        protected virtual void OnComplexAttributeChanged(EventArgs e)
        {
            EventHandler eh = (EventHandler)Events[EventComplexAttributeChanged];
            if (null != eh)
                eh(this, e);
        }

        protected virtual void OnDescriptorChanged(EventArgs e)
        {
            EventHandler eh = (EventHandler)Events[EventDescriptorChanged];
            if (null != eh)
                eh(this, e);
        }

        protected virtual void OnDataFieldChanged(EventArgs e)
        {
            EventHandler eh = (EventHandler)Events[EventDataFieldChanged];
            if (null != eh)
                eh(this, e);
        }

        protected virtual void OnDisplayedTextChanged(EventArgs e)
        {
            EventHandler eh = (EventHandler)Events[EventDisplayedTextChanged];
            if (null != eh)
                eh(this, e);
        }

        protected virtual void OnMainControlChanged(EventArgs e)
        {
            EventHandler eh = (EventHandler)Events[EventMainControlChanged];
            if (null != eh)
                eh(this, e);
        }

        protected virtual void OnNeededChanged(EventArgs e)
        {
            EventHandler eh = (EventHandler)Events[EventNeededChanged];
            if (null != eh)
                eh(this, e);
        }


        protected virtual void OnOnlyReadChanged(EventArgs e)
        {
            EventHandler eh = (EventHandler)Events[EventOnlyReadChanged];
            if (null != eh)
                eh(this, e);
        }


        /// <summary>
        /// Raised by both the Position getter and setter, so its handlers run on reads as well as
        /// writes.
        /// </summary>
        protected virtual void OnPositionChanged(EventArgs e)
        {
            EventHandler eh = (EventHandler)Events[EventPositionChanged];
            if (null != eh)
                eh(this, e);
        }

        protected virtual void OnPropertyPageChanged(EventArgs e)
        {
            EventHandler eh = (EventHandler)Events[EventPropertyPageChanged];
            if (null != eh)
                eh(this, e);
        }

        protected virtual void OnTabPositionChanged(EventArgs e)
        {
            EventHandler eh = (EventHandler)Events[EventTabPositionChanged];
            if (null != eh)
                eh(this, e);
        }

        protected virtual void OnTooltipChanged(EventArgs e)
        {
            EventHandler eh = (EventHandler)Events[EventTooltipChanged];
            if (null != eh)
                eh(this, e);
        }

        /// <summary>
        /// Raising this runs BaseControl_TypeChanged, which replaces this control with one of the
        /// current Type.
        /// </summary>
        protected virtual void OnTypeChanged(EventArgs e)
        {
            EventHandler eh = (EventHandler)Events[EventTypeChanged];
            if (null != eh)
                eh(this, e);
        }

        protected virtual void OnUnitChanged(EventArgs e)
        {
            EventHandler eh = (EventHandler)Events[EventUnitChanged];
            if (null != eh)
                eh(this, e);
        }

        protected virtual void OnVisibelChanged(EventArgs e)
        {
            EventHandler eh = (EventHandler)Events[EventVisibelChanged];
            if (null != eh)
                eh(this, e);
        }
        /// <summary>
        /// Raising this runs BaseControl_IsDerivedChanged, which sets the Locked property to match
        /// IsDerived.
        /// </summary>
        protected virtual void OnIsDerivedChanged(EventArgs e)
        {
            EventHandler eh = (EventHandler)Events[EventIsDerivedChanged];
            if (null != eh)
                eh(this, e);
        }

        #endregion
    }
}
