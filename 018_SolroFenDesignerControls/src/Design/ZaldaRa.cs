/*
 * Design-time support for the SolroFen controls: this designer sends the mouse input of a designed
 * control's inner child controls to itself, supplies snap lines governed by two designer settings,
 * and reshapes the control's property grid. When properties are filtered, it looks for the
 * enclosing MainForm and hides the names that the control's extended-property set lists as
 * unbrowsable for that form's Type. It then adds descriptors from a fixed per-type table of
 * additional properties. Hiding works by replacing each listed descriptor with a new one whose
 * Browsable attribute is false. Initialize must run first, because the snap-line and property
 * members read Control, which the base class sets there.
 */
using System;
using System.ComponentModel.Design;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.Design.Behavior;

using SolroFen.Designer.Controls.ComponentModel;
using SolroFen.Designer.IF.Types;
using SolroFen.Designer.Core.Services;

namespace SolroFen.Designer.Controls.Design
{
	/// <summary>
	/// Under Code Access Security, this declarative demand requires every caller up the stack to
	/// hold full trust before it can use any member of this designer.
	/// </summary>
	[PermissionSetAttribute(SecurityAction.Demand, Name="FullTrust")]
	public class ZaldaRa : ControlDesigner
	{
		/// <summary>
		/// Table of extra design-time properties, one entry per control type and property
		/// definition; some entries carry a third value, a bool or an Int32 zero, which goes to
		/// AdditionalProperty unchanged. PreFilterProperties walks it in order and skips a
		/// descriptor whose key is already in the dictionary. So for a given key the first matching
		/// entry wins, and an existing property of that name is never replaced. The array is built
		/// again for each designer instance.
		/// </summary>
		private AdditionalProperty[] Pit_Properties =new AdditionalProperty[] 
			{
				//AccessPrivilegeListControl
				new AdditionalProperty(typeof(AccessPrivilegeListControl), PropertyDefinition.ActivateNewEntity, true),				
				new AdditionalProperty(typeof(AccessPrivilegeListControl), PropertyDefinition.AssignButton, true),				
				new AdditionalProperty(typeof(AccessPrivilegeListControl), PropertyDefinition.DeleteButton, true),				
				new AdditionalProperty(typeof(AccessPrivilegeListControl), PropertyDefinition.EditButton, true),				
				new AdditionalProperty(typeof(AccessPrivilegeListControl), PropertyDefinition.EditValues, true),				
				new AdditionalProperty(typeof(AccessPrivilegeListControl), PropertyDefinition.InheritPropertyPagePrivileges, true),				
				new AdditionalProperty(typeof(AccessPrivilegeListControl), PropertyDefinition.LabelAssign),				
				new AdditionalProperty(typeof(AccessPrivilegeListControl), PropertyDefinition.LabelDelete),				
				new AdditionalProperty(typeof(AccessPrivilegeListControl), PropertyDefinition.LabelEdit),				
				new AdditionalProperty(typeof(AccessPrivilegeListControl), PropertyDefinition.Name),				
				new AdditionalProperty(typeof(AccessPrivilegeListControl), PropertyDefinition.Tree),				
				
				//AttributeListControl
				new AdditionalProperty(typeof(AttributeListControl), PropertyDefinition.Groups),				

				//AutoEditControl
				new AdditionalProperty(typeof(AutoEditControl), PropertyDefinition.Bitmap),				

				//CadIdControl
				new AdditionalProperty(typeof(CadIdControl), PropertyDefinition.Bitmap),				

				//CatalogControl
				new AdditionalProperty(typeof(CatalogControl), PropertyDefinition.DisableCreateNew,false),				
				new AdditionalProperty(typeof(CatalogControl), PropertyDefinition.FilterAlwaysActive,false),				
				new AdditionalProperty(typeof(CatalogControl), PropertyDefinition.Bitmap),				
				new AdditionalProperty(typeof(CatalogControl), PropertyDefinition.DisableChangeTree,false),				
				new AdditionalProperty(typeof(CatalogControl), PropertyDefinition.DrillDownLevel,(Int32)0),				
				new AdditionalProperty(typeof(CatalogControl), PropertyDefinition.Filter),				
				new AdditionalProperty(typeof(CatalogControl), PropertyDefinition.FilterEntity),				
				new AdditionalProperty(typeof(CatalogControl), PropertyDefinition.SearchAttribute),				
				new AdditionalProperty(typeof(CatalogControl), PropertyDefinition.SearchParameter),				
				new AdditionalProperty(typeof(CatalogControl), PropertyDefinition.Tree),				
				new AdditionalProperty(typeof(CatalogControl), PropertyDefinition.UseDefaultTreeAlways,false),				

				//CheckBoxControl
				new AdditionalProperty(typeof(CheckBoxControl), PropertyDefinition.RightText,false),				

				//ClassComboBox
				new AdditionalProperty(typeof(ClassComboBoxControl), PropertyDefinition.AbstractClasses,false),				
				new AdditionalProperty(typeof(ClassComboBoxControl), PropertyDefinition.ShowChangeWarning,true),				
				new AdditionalProperty(typeof(ClassComboBoxControl), PropertyDefinition.TypeBaseClass),				

				//ComboBoxControl
				new AdditionalProperty(typeof(ComboBoxControl), PropertyDefinition.EditComplexAttribute,false),				

				//CrystalReportControl
				new AdditionalProperty(typeof(CrystalReportControl), PropertyDefinition.File),				

				//CrystalReportButtonControl
				new AdditionalProperty(typeof(CrystalReportButtonControl), PropertyDefinition.File),				

				//DocumentControl
				new AdditionalProperty(typeof(DocumentControl), PropertyDefinition.Bitmap),				
				new AdditionalProperty(typeof(DocumentControl), PropertyDefinition.DefaultPath),				
				new AdditionalProperty(typeof(DocumentControl), PropertyDefinition.TypeClass),				
				new AdditionalProperty(typeof(DocumentControl), PropertyDefinition.TypeTemplate),				

				//DwgViewerControl
				new AdditionalProperty(typeof(DwgViewerControl), PropertyDefinition.DefaultValue),				
			
				//DynamicAttributeListControl
				new AdditionalProperty(typeof(DynamicAttributeListControl), PropertyDefinition.Groups),				
			
				//EditControl
				new AdditionalProperty(typeof(EditControl), PropertyDefinition.DrillDownLevel,(Int32)0),				
	
				//EMailControl
				new AdditionalProperty(typeof(EMailControl), PropertyDefinition.Bitmap),				

				//ExecButtonControl
				new AdditionalProperty(typeof(ExecButtonControl), PropertyDefinition.Directory),				
				new AdditionalProperty(typeof(ExecButtonControl), PropertyDefinition.File),				
				new AdditionalProperty(typeof(ExecButtonControl), PropertyDefinition.Name),				
				new AdditionalProperty(typeof(ExecButtonControl), PropertyDefinition.Parameter),				
			
				//FilterListControl
				new AdditionalProperty(typeof(FilterListControl), PropertyDefinition.ActivateNewEntity,true),				
				new AdditionalProperty(typeof(FilterListControl), PropertyDefinition.CopyButton,false),				
				new AdditionalProperty(typeof(FilterListControl), PropertyDefinition.DeleteButton,false),				
				new AdditionalProperty(typeof(FilterListControl), PropertyDefinition.DrillDownDoubleClick,false),				
				new AdditionalProperty(typeof(FilterListControl), PropertyDefinition.EditButton,true),				
				new AdditionalProperty(typeof(FilterListControl), PropertyDefinition.EditValues,true),				
				new AdditionalProperty(typeof(FilterListControl), PropertyDefinition.EditValuesAlways,false),				
				new AdditionalProperty(typeof(FilterListControl), PropertyDefinition.InheritPropertyPagePrivileges,false),				
				new AdditionalProperty(typeof(FilterListControl), PropertyDefinition.NewButton,false),				
				new AdditionalProperty(typeof(FilterListControl), PropertyDefinition.Filter),				
				new AdditionalProperty(typeof(FilterListControl), PropertyDefinition.LabelCopy),				
				new AdditionalProperty(typeof(FilterListControl), PropertyDefinition.LabelEdit),				
				new AdditionalProperty(typeof(FilterListControl), PropertyDefinition.LabelNew),				
				new AdditionalProperty(typeof(FilterListControl), PropertyDefinition.Name),				
				new AdditionalProperty(typeof(FilterListControl), PropertyDefinition.LabelDelete),				
					
				//FolderControl
				new AdditionalProperty(typeof(FolderControl), PropertyDefinition.Bitmap),				
				new AdditionalProperty(typeof(FolderControl), PropertyDefinition.Bitmap),				
				new AdditionalProperty(typeof(FolderControl), PropertyDefinition.DefaultPath),				
				
				//FunctionButtonControl
				new AdditionalProperty(typeof(FunctionButtonControl), PropertyDefinition.Bitmap),				
				new AdditionalProperty(typeof(FunctionButtonControl), PropertyDefinition.FunctionName),				
				new AdditionalProperty(typeof(FunctionButtonControl), PropertyDefinition.Name),				

				//ListControl
				new AdditionalProperty(typeof(ListControl), PropertyDefinition.ActivateNewEntity, true),				
				new AdditionalProperty(typeof(ListControl), PropertyDefinition.AssignButton, false),				
				new AdditionalProperty(typeof(ListControl), PropertyDefinition.CopyButton, true),				
				new AdditionalProperty(typeof(ListControl), PropertyDefinition.DeleteButton, true),				
				new AdditionalProperty(typeof(ListControl), PropertyDefinition.DrillDownDoubleClick,false),				
				new AdditionalProperty(typeof(ListControl), PropertyDefinition.EditButton,true),				
				new AdditionalProperty(typeof(ListControl), PropertyDefinition.EditValues, true),				
				new AdditionalProperty(typeof(ListControl), PropertyDefinition.EditValuesAlways, false),				
				new AdditionalProperty(typeof(ListControl), PropertyDefinition.FilterAlwaysActive,false),				
				new AdditionalProperty(typeof(ListControl), PropertyDefinition.InheritPropertyPagePrivileges,false),				
				new AdditionalProperty(typeof(ListControl), PropertyDefinition.MoveOverButtons, false),				
				new AdditionalProperty(typeof(ListControl), PropertyDefinition.MoveOverSorting, false),				
				new AdditionalProperty(typeof(ListControl), PropertyDefinition.NewButton, true),				
				new AdditionalProperty(typeof(ListControl), PropertyDefinition.RemoveButton, false),				
				new AdditionalProperty(typeof(ListControl), PropertyDefinition.DisableChangeTree,false),				
				new AdditionalProperty(typeof(ListControl), PropertyDefinition.Filter),				
				new AdditionalProperty(typeof(ListControl), PropertyDefinition.LayoutName),				
				new AdditionalProperty(typeof(ListControl), PropertyDefinition.LabelAssign),				
				new AdditionalProperty(typeof(ListControl), PropertyDefinition.LabelCopy),				
				new AdditionalProperty(typeof(ListControl), PropertyDefinition.LabelDown),				
				new AdditionalProperty(typeof(ListControl), PropertyDefinition.LabelEdit),				
				new AdditionalProperty(typeof(ListControl), PropertyDefinition.LabelNew),				
				new AdditionalProperty(typeof(ListControl), PropertyDefinition.LabelRemove),				
				new AdditionalProperty(typeof(ListControl), PropertyDefinition.LabelUp),				
				new AdditionalProperty(typeof(ListControl), PropertyDefinition.Name),				
				new AdditionalProperty(typeof(ListControl), PropertyDefinition.SearchAttribute),				
				new AdditionalProperty(typeof(ListControl), PropertyDefinition.Tree),				
				new AdditionalProperty(typeof(ListControl), PropertyDefinition.UseDefaultTreeAlways,false),				
				new AdditionalProperty(typeof(ListControl), PropertyDefinition.LabelDelete),				
				new AdditionalProperty(typeof(ListControl), PropertyDefinition.DblClickFunktion),				
				
				//MToNListControl
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.ActivateNewEntity, true),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.AssignButton, true),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.DeleteOppositeButton,false),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.DisableDuplicates, false),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.DisableSelfAssign, false),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.DrillDownDoubleClick,false),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.EditIntermButton,false),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.EditOppositeButton,true),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.EditValues, true),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.EditValuesAlways, false),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.FilterAlwaysActive, false),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.InheritPropertyPagePrivileges, false),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.MoveOverButtons, false),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.MoveOverSorting, false),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.NewButton,false),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.NewOppositeButton,false),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.RemoveIntButton,true),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.DisableChangeTree,false),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.Filter),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.LayoutName),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.LabelAssign),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.LabelCopy),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.LabelDeleteOpposite),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.LabelDown),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.LabelEditInterm),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.LabelEditOpposite),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.LabelNew),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.LabelNewOpposite),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.LabelRemoveInt),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.LabelUp),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.Name),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.OppositeClass),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.SearchAttribute),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.Tree),				
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.UseDefaultTreeAlways,false),						
				new AdditionalProperty(typeof(MToNListControl), PropertyDefinition.DblClickFunktion),				

				//PhoneNumberControl
				new AdditionalProperty(typeof(PhoneNumberControl), PropertyDefinition.DirectdialAttribute),				
			
				//PrivilegeButtonControl
				new AdditionalProperty(typeof(PrivilegeButtonControl), PropertyDefinition.AttributeLevel1),				
				new AdditionalProperty(typeof(PrivilegeButtonControl), PropertyDefinition.AttributeLevel2),				
				new AdditionalProperty(typeof(PrivilegeButtonControl), PropertyDefinition.AttributeLevel3),				

				//RasterImageControl
				new AdditionalProperty(typeof(RasterImageControl), PropertyDefinition.DefaultValue),				
			
				//ReferenceControl
				new AdditionalProperty(typeof(ReferenceControl), PropertyDefinition.DisableCreateNew, false),				
				new AdditionalProperty(typeof(ReferenceControl), PropertyDefinition.FilterAlwaysActive, false),				
				new AdditionalProperty(typeof(ReferenceControl), PropertyDefinition.Bitmap),				
				new AdditionalProperty(typeof(ReferenceControl), PropertyDefinition.DisableChangeTree, false),				
				new AdditionalProperty(typeof(ReferenceControl), PropertyDefinition.DrillDownLevel, (Int32)0),				
				new AdditionalProperty(typeof(ReferenceControl), PropertyDefinition.Filter),				
				new AdditionalProperty(typeof(ReferenceControl), PropertyDefinition.FilterEntity),				
				new AdditionalProperty(typeof(ReferenceControl), PropertyDefinition.SearchAttribute),				
				new AdditionalProperty(typeof(ReferenceControl), PropertyDefinition.SearchParameter),				
				new AdditionalProperty(typeof(ReferenceControl), PropertyDefinition.Tree),				
				new AdditionalProperty(typeof(ReferenceControl), PropertyDefinition.UseDefaultTreeAlways, false),				

				//SimpleCrystalReportControl
				new AdditionalProperty(typeof(SimpleCrystalReportControl), PropertyDefinition.File),				

				//TimeCtrlControl
				new AdditionalProperty(typeof(TimeCtrlControl), PropertyDefinition.UpDownControl,false),				
				new AdditionalProperty(typeof(TimeCtrlControl), PropertyDefinition.Format),				

				//TreeControl
				new AdditionalProperty(typeof(TreeControl), PropertyDefinition.InheritPropertyPagePrivileges,false),				
				new AdditionalProperty(typeof(TreeControl), PropertyDefinition.TreeName),				
						

				//UnitComboBoxControl
				new AdditionalProperty(typeof(UnitComboBoxControl), PropertyDefinition.BaseUnit),				
				
				//UnitEditControl
				new AdditionalProperty(typeof(UnitEditControl), PropertyDefinition.DisplayUnitAttribute),				
				
				//ViewerControl
				new AdditionalProperty(typeof(ViewerControl), PropertyDefinition.DefaultValue),				
				
				//WebControl
				new AdditionalProperty(typeof(WebControl), PropertyDefinition.Bitmap),				
			};


		/// <summary>
		/// No setup is needed here; the designed control only becomes available in Initialize.
		/// </summary>
		public ZaldaRa()
		{
		
		}


		/// <summary>
		/// Hooks every child that is directly in the control's Controls collection at this moment.
		/// Grandchildren and controls added later keep their own window target.
		/// </summary>
		public override void Initialize(IComponent component)
		{
			// Must run first: it sets Control, which the loop below enumerates.
			base.Initialize(component);
			// Mono's ControlDesigner leaves the inner controls to take the mouse (its HookChildControls
			// would also keep them from painting): their mouse messages go to this designer.
			foreach (Control child in Control.Controls)
				child.WindowTarget = new MouseRouter(this, child);
		}

		/// <summary>Passes an inner control's mouse messages to the designer, the others to the control.</summary>
		private class MouseRouter : IWindowTarget
		{
			/// <summary>
			/// Designer that receives the rerouted mouse messages and whose control supplies the
			/// target coordinates.
			/// </summary>
			private readonly ZaldaRa _designer;
			/// <summary>
			/// Inner control whose client coordinates the incoming mouse messages use.
			/// </summary>
			private readonly Control _child;
			/// <summary>
			/// The child's window target as it was before this router replaced it; non-mouse
			/// messages and handle changes still go there.
			/// </summary>
			private readonly IWindowTarget _target;

			/// <summary>
			/// Must be called before the router is assigned to child.WindowTarget, because it
			/// captures the child's current target to forward to.
			/// </summary>
			public MouseRouter(ZaldaRa designer, Control child)
			{
				_designer = designer;
				_child = child;
				_target = child.WindowTarget;
			}

			/// <summary>
			/// Handle changes are not the designer's concern, so the child's own target still sees
			/// them.
			/// </summary>
			public void OnHandleChange(IntPtr newHandle)
			{
				_target.OnHandleChange(newHandle);
			}

			/// <summary>
			/// Mouse messages are re-addressed to the designed control and handled by the
			/// designer's WndProc; the child's own target never sees them.
			/// </summary>
			public void OnMessage(ref Message m)
			{
				// 0x200 to 0x20D is the Win32 block of client mouse messages that begins with
				// WM_MOUSEMOVE. Anything outside it, or any message once the designer has no
				// control, goes to the child unchanged.
				if (m.Msg < 0x200 || m.Msg > 0x20D || _designer.Control == null)
				{
					_target.OnMessage(ref m);
					return;
				}
				// Mouse lParam packs x in the low 16 bits and y in the high 16 bits, each a signed
				// short; the casts below keep negative coordinates negative.
				int xy = m.LParam.ToInt32();
				// Converts child client coordinates to the designed control's client coordinates
				// through screen space. For example, a child whose client area starts at (10,20)
				// inside the control turns a click at (5,7) into (15,27).
				Point p = _designer.Control.PointToClient(_child.PointToScreen(new Point((short)xy, (short)(xy >> 16))));
				// Retargets the message so the designer handles it as if the designed control
				// itself had been clicked.
				m.HWnd = _designer.Control.Handle;
				// Repacks the point the same way; masking X to 16 bits keeps a negative X from
				// spilling into the Y word. For (15,27) this gives (27 << 16) | 15.
				m.LParam = (IntPtr)((p.Y << 16) | (p.X & 0xFFFF));
				// Mouse messages stop here.
				_designer.WndProc(ref m);
			}
		}

		/// <summary>
		/// Opts out of the base designer's snap-line participation; SnapLines below still builds
		/// its own list.
		/// </summary>
		public override bool ParticipatesWithSnapLines
		{
			get{
				return false;
			}
		}



		/// <summary>
		/// Returns an empty list when snap lines are switched off, or when snap-to-grid is on and
		/// this control is not the primary selection. Otherwise it returns the base lines plus a
		/// baseline and, for the check box type, a left line.
		/// </summary>
		public override IList SnapLines
		{
			get{
			

				// Convert.ToBoolean turns a null setting into false, so snap lines stay off unless
				// the setting reads true.
				if(!Convert.ToBoolean(PropertyService.Get("PitDesigner.UseSnaplines")))
				{
					return new ArrayList();
				}

				// With snap-to-grid on, only the primary selection offers snap lines, so other
				// selected controls do not pull it.
				if(Convert.ToBoolean(PropertyService.Get("PitDesigner.SnapToGrid")))
				{
					ISelectionService sservice = (ISelectionService)GetService(typeof(ISelectionService));
					// Compares references: only the control the user is dragging or sizing gets
					// through.
					if(Control != sservice.PrimarySelection)
					{
						return new ArrayList();
					}
				}


				ArrayList snaplines;
				// The base list is cast to ArrayList so lines can be appended to it.
				try { snaplines = (ArrayList)base.SnapLines; }
				catch (NotImplementedException) { snaplines = new ArrayList(); } // Mono's designers have none of their own

				// Exact type test: a subclass of GroupBoxControl still gets a baseline.
				if(Control.GetType() != typeof(SolroFen.Designer.Controls.GroupBoxControl))
				{
					// Baseline offset is the integer half of font height plus control height minus
					// 3; a 13-pixel font in a 21-pixel control gives (13 + 21 - 3) / 2 = 15.
					SnapLine bSnapline = new SnapLine( SnapLineType.Baseline, ((Control.Font.Height + Control.Size.Height - 3)/2));
					snaplines.Add(bSnapline);
				}

				// Exact type test again, so types derived from BaseCheckBoxControl do not get the
				// extra line.
				if(Control.GetType() == typeof(SolroFen.Designer.Controls.BaseCheckBoxControl))
				{
					SnapLine rSnapline = new SnapLine( SnapLineType.Left, (Control.Width - 15));
					snaplines.Add(rSnapline);
				}

				// The caller gets the combined list of base lines and those added above.
				return snaplines;
			}
		}
		


		/// <summary>
		/// Runs after the base filter, so the base's properties are in the dictionary before any of
		/// them can be hidden. The additional descriptors are added last, so they are never hidden
		/// by the unbrowsable list.
		/// </summary>
		protected override void PreFilterProperties(IDictionary properties)
		{
			base.PreFilterProperties (properties);


			// A control without a parent is treated as sitting directly on the designer host's
			// root component.
			Control ctrl = Control.Parent ?? (Control)((IDesignerHost)GetService(typeof(IDesignerHost))).RootComponent; // ParentComponent, which Mono reads through TypeDescriptor: that calls this filter again
			// If the parent or root is not a MainForm, the search starts again from the control
			// itself and climbs the parent chain.
			if(!(ctrl is SolroFen.Designer.Controls.MainForm))
			{
				ctrl = Control;
				// Stops at the first MainForm ancestor; leaves ctrl null when the chain ends
				// without one, and then no properties are hidden.
				while(!(ctrl is SolroFen.Designer.Controls.MainForm))
				{
					ctrl = ctrl.Parent;
					if(ctrl == null)break;
				}
			}

			

			// Requires the designed control to be an ObvoTia. Its extended-property set for the
			// form's Type yields a semicolon-separated list of names to hide.
			if(ctrl != null)
				RemoveProperties(properties,
					((Control as ObvoTia).GetExProperties((ctrl as SolroFen.Designer.Controls.MainForm).Type).GetUnbrowsableProperties()).Split(';'));

			
			// Each table entry is tested against the designed control. Only matching entries
			// become descriptors.
			IEnumerator i =Pit_Properties.GetEnumerator();
				
			while(i.MoveNext())
			{
				// IsPropertyFor decides whether the entry applies to this control instance.
				if(((AdditionalProperty)i.Current).IsPropertyFor(Control))
				{
				
					try
					{
						// Building the descriptor can throw; the catch below reports it and the
						// loop moves on to the next entry.
						CustomPropertyDescriptor pd = 
						new CustomPropertyDescriptor((AdditionalProperty)i.Current);
			
						// Keeps whatever descriptor already holds the key, whether it came from
						// the base filter or from an earlier table entry.
						if(!properties.Contains(pd.Key))
							properties.Add(pd.Key, pd);
					}
					catch(Exception exc)
					{
						// Shows the failure to the designer user with a Stop icon, then carries
						// on, so one bad entry does not stop the others from being added.
						MessageBox.Show(exc.Message, exc.Source, MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
				}
			}
		}



		/// <summary>
		/// Virtual so that derived designers can change how the listed names are hidden. The
		/// default marks each one non-browsable rather than removing it from the dictionary.
		/// </summary>
		protected virtual void RemoveProperties(IDictionary properties, string[] unbrowsableProperties)
		{

			ICollection keys = properties.Keys;
			string[] keylist = new string[keys.Count];
			keys.CopyTo(keylist, 0);
			IEnumerator e = keylist.GetEnumerator();
			
			// Names not in the dictionary look up null through IDictionary's indexer and are
			// skipped. This includes empty pieces left by a leading, trailing or doubled
			// semicolon.
			foreach(string key in unbrowsableProperties)
			{
				PropertyDescriptor oldprop = (PropertyDescriptor)properties[key];
				if(oldprop != null)
				{ 
					// Replaces the dictionary entry with a copy marked Browsable(false), which
					// hides it from the property grid.
					oldprop = SetBrowsableProperty(properties, key, oldprop, false);
				}
			}

			
		}

		/// <summary>
		/// Builds a descriptor for propname on the designed control's type that keeps prop's type
		/// and every attribute except Browsable. It then adds a single BrowsableAttribute with the
		/// requested value and stores the result back under propname.
		/// </summary>
		protected PropertyDescriptor SetBrowsableProperty(
			IDictionary properties, string propname, PropertyDescriptor prop, bool browsable)
		{

			// Found first so the attribute array can be sized: the old Browsable slot is reused if
			// there is one, otherwise one slot is added.
			bool hasBrowsable = false;

			for (int i = 0; i < prop.Attributes.Count; i++)
			{
				BrowsableAttribute b = prop.Attributes[i] as BrowsableAttribute;
				if (b != null)
				{
					hasBrowsable = true;
					break;
				}
			}
			
			// With [Category, Browsable(true), Description] the array has 3 slots; with [Category,
			// Description] it also has 3, the last one new.
			Attribute[] attrs = new Attribute[prop.Attributes.Count + (hasBrowsable ? 0 : 1)];
			
			int count = 0;
			// Copies every non-Browsable attribute in order into the front of the array.
			for (int i = 0; i < prop.Attributes.Count; i++)
			{
				Attribute a = prop.Attributes[i];
				if (!(a is BrowsableAttribute))
				{
					attrs[count] = a;
					count++;
				}
			}
			
			// The last slot receives the new BrowsableAttribute. In both examples above that is
			// index 2, after Category and Description.
			attrs[prop.Attributes.Count - (hasBrowsable ? 1 : 0)] =
				new BrowsableAttribute(browsable);
			
			// The new descriptor is created against Control's type by name, not taken from prop,
			// so it describes the designed control's own property.
			prop = TypeDescriptor.CreateProperty(Control.GetType(), propname, prop.PropertyType, attrs);
			// Storing it under the same key replaces the old descriptor in the dictionary the grid
			// will use.
			properties[propname] = prop;
			return prop;
		}
	}
}
