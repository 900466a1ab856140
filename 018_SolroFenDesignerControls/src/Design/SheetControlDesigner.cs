namespace SolroFen.Designer.Controls.Design
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using System.Security.Permissions;

    // the real implementation of the designer
    [PermissionSet(SecurityAction.Demand, Name="FullTrust")]
    
	internal class SheetControlDesigner : ParentControlDesigner
    {
        private int _iPersistedSelectedIndex;

        private DesignerVerb _vemoveVerb;
		private bool _bSheetControlSelected = false;

		private DesignerVerbCollection _verbs;

        // =-=-=-=-=-=-=-=-=-=-=- Support methods =-=-=-=-=-=-=-=-=-=-=-=-
        private void CheckVerbStatus()
        {
            if ( _vemoveVerb != null )
                _vemoveVerb.Enabled = Control.Controls.Count > 0 ;
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing )
            {
                ISelectionService ss = (ISelectionService)GetService(typeof(ISelectionService));
                if( ss != null )
					ss.SelectionChanged -=new EventHandler(OnSelectionChanged);

                IComponentChangeService cs = (IComponentChangeService)GetService(typeof(IComponentChangeService));
                if ( cs != null )
					cs.ComponentChanged -= new ComponentChangedEventHandler(OnComponentChanged);

                SheetControl tc = Control as SheetControl;
                if ( tc != null )
                {
                    tc.SelectedIndexChanged -= new EventHandler(OnTabSelectedIndexChanged);
                    tc.ControlAdded			-= new ControlEventHandler(OnControlAdded);
                }
            }
            base.Dispose(disposing);
        }
		
        protected override bool GetHitTest(Point point) 
		{
			// Only do the hit test logic on the control area (to filter out the
			//   dragging of components onto the free design area - NOT the control)
			if (_bSheetControlSelected)
			{
				SheetControl tc = (SheetControl)Control;

				Point ptCtl = Control.PointToClient(point);
				return (! tc.DisplayRectangle.Contains(ptCtl));

			}
			// else we are not the initial designer so don't even show this
			return false;
		}

        // Mono: when a press selects the sheet, GetHitTest leaves its release to the tabs, and a later move would
        // begin a drag whose selection (the pages under it) a page's designer ends while that page is destroyed
        protected override void OnMouseDragBegin(int x, int y)
        {
            if (Control.MouseButtons != MouseButtons.None)
                base.OnMouseDragBegin(x, y);
        }

		internal static PropertyPageControl GetPropertyPageControlOfComponent(object comp)
        {
            if (!(comp is Control))
                return null;

            Control c = (Control)comp; //unbox Comp to Control and assign to c
			while (c != null)
			{
				if (c is PropertyPageControl)
					break; // got to the right context
				
				c = c.Parent;
			}

			return (PropertyPageControl)c; // cast c as PropertyPageControl and return it to the caller
        }

        public override void Initialize(IComponent component)
        {
            base.Initialize (component);
            try { AutoResizeHandles = true; } catch (NotImplementedException) { } // enable autoresizing for designer (Mono has none)

            SheetControl tc = component as SheetControl;

            ISelectionService ss = (ISelectionService)GetService(typeof(ISelectionService));
            if( ss != null )
                ss.SelectionChanged += new EventHandler(OnSelectionChanged);

            IComponentChangeService cs = (IComponentChangeService)GetService(typeof(IComponentChangeService));
            if ( cs != null ) 
                cs.ComponentChanged += new ComponentChangedEventHandler(OnComponentChanged); 

            if ( tc != null )
            {
                tc.SelectedIndexChanged += new EventHandler(OnTabSelectedIndexChanged);
                tc.ControlAdded			+= new ControlEventHandler(OnControlAdded);
            }
        }
        
        // menu verb handlers...

        private void OnAdd(object sender, System.EventArgs eevent)
        {
			// Handler for menu entry Add Page (really title)	
            SheetControl tc = (SheetControl)Component;
            IDesignerHost host = (IDesignerHost)GetService(typeof(IDesignerHost));
            if( host != null )
            {
                DesignerTransaction trans = null;
                try
                {
                    trans = host.CreateTransaction("SheetControlAddTab");
                }
                catch (CheckoutException checkoutEx)
                {
                    if (checkoutEx == CheckoutException.Canceled)
                    {
                        return;
                    }
                    throw checkoutEx;
                }
                    
                try {
                    MemberDescriptor member = TypeDescriptor.GetProperties(tc)["Controls"];

                    // create the new page control object
                    PropertyPageControl tp = (PropertyPageControl)host.CreateComponent(typeof(PropertyPageControl));

                    RaiseComponentChanging(member);

                    tp.Padding = new Padding(3);
                    tp.Host = host;

                    // add the new page and make it the currently selected page
                    tc.Controls.Add(tp);
                    tc.SelectedIndex = tc.TabCount-1;

                    RaiseComponentChanged(member, null, null);
                }
                finally {
                    if (trans != null)
                    {
                        // must always commit
                        trans.Commit();
                    }
                }
            }
        }

        // event handlers

        private void OnComponentChanged(object sender, ComponentChangedEventArgs e)
        {
            // Check and see if the control now contains
            // a tabpage already (so we should enable it)
            CheckVerbStatus();
        }

        private void OnControlAdded(object sender, ControlEventArgs e)
        {
            // Check and see if the control has had a handle created
            // If not create a Handle so that the control (PageControl)
            // is instantiated correctly (specifically the UserControl
            // constructors are executed and you can add controls
            // based on their settings)
            if ( e.Control != null && ! e.Control.IsHandleCreated && Control.IsHandleCreated ) // Mono parks a handle made before its parent's for good
                // we don't actually use it just get access to make
                // the handle create right now
                { IntPtr hdl = e.Control.Handle; }
        }

        private void OnRemove(object sender, System.EventArgs eevent)
        {
            //Remove the selected SheetControl
            SheetControl sc = (SheetControl)Component;
            if( sc == null || sc.TabPages.Count==0)
                return;      // nothing to remove

            MemberDescriptor member = TypeDescriptor.GetProperties(Component)["Controls"];
            PropertyPageControl tp = (PropertyPageControl)sc.SelectedTab;

            IDesignerHost host = (IDesignerHost)GetService(typeof(IDesignerHost));
            if (host != null) 
            {
                DesignerTransaction trans = null;
                try {
                    trans = host.CreateTransaction("SheetControlRemoveTab");
                    // NOTE: this changing/changed pair HAS to be here this wraps the
                    //  transaction - start and completion of it
                    RaiseComponentChanging(member);
                }
                catch (CheckoutException checkoutEx)
                {
                    if (checkoutEx == CheckoutException.Canceled)
                    {
                        return;
                    }
                    throw checkoutEx;
                }
                    
                try 
                {
                    // remove the tab page
                    host.DestroyComponent(tp);

                    RaiseComponentChanged(member, null, null);
                }
                finally {
                    if (trans != null)
                    {
                        // must always commit
                        trans.Commit();
                    }
                }
            }
        }


        private void OnSelectionChanged(object sender, EventArgs e)
        {
            ISelectionService ss = (ISelectionService)GetService(typeof(ISelectionService));
			_bSheetControlSelected = false;

            if( ss != null ) 
            {
                ICollection col = ss.GetSelectedComponents();
                SheetControl tc = (SheetControl)Component;
                
                // Find the first member of the selection set that has the SheetControl
                // as its designated parent, and select the corresponding SheetControl
                // page (so you can drag interactively in the current page)
                foreach( object o in col )
                {
					if (o == tc)
						_bSheetControlSelected = true;

                    PropertyPageControl tcp = GetPropertyPageControlOfComponent(o);
                    if (tcp != null && tcp.Parent == tc)
                    {
						_bSheetControlSelected = false;
                        tc.SelectedTab = tcp;
                        break;
                    }
                }
            }
        }

        private void OnTabSelectedIndexChanged(object sender, EventArgs e)
        {
            ISelectionService ss = (ISelectionService)GetService(typeof(ISelectionService));

            if( ss != null ) 
            {
                ICollection col = ss.GetSelectedComponents();
                SheetControl tc = (SheetControl)Component;
                bool controlFound = false;
          
                foreach( object o in col )
                {
                    PropertyPageControl tcp = GetPropertyPageControlOfComponent(o);
                    if (tcp != null && tcp.Parent == tc && tcp == tc.SelectedTab)
                    {
                        controlFound = true;
                        break;
                    }
                }
            
                // if the sheetitem that opens up is NOT selected, then just select the sheetcontrol
                // - the otherwise we continue to keep selected whatever we had selected
                if (!controlFound)
                {
					ss.SetSelectedComponents(new object[] { this.Component }) ;
                }
            }
        }


        // =-=-=-=-=-=-=-=-=-=-=- General Properties =-=-=-=-=-=-=-=-=-=-=

        protected override bool DrawGrid { get { return base.DrawGrid ; } }

        private int SelectedIndex
        {
            get{ return _iPersistedSelectedIndex; }
            set{  _iPersistedSelectedIndex = value; }
        }

        public override DesignerVerbCollection Verbs
        {
            get { 
                if (_verbs == null) 
                {
                    // NOTE - this is required to get the verbs
                    //  to change dynamically as sheetControl entries are added
                    _vemoveVerb = new DesignerVerb(SolroFen.Model.Locale.GetTranslation(Controls.Properties.Resources.SheetDesignerRemovePage),
                        new EventHandler(OnRemove));
                    
                    _verbs = new DesignerVerbCollection () ;

                    _verbs.Add (new DesignerVerb (
                        SolroFen.Model.Locale.GetTranslation(Controls.Properties.Resources.SheetDesignerAddPage), 
                        new EventHandler (OnAdd)));
					
					_verbs.Add (_vemoveVerb) ;
				}

                // do this check - to eventually catch design invocations that end up
                //  not calling Initialize()
                if ( Control != null )
                    _vemoveVerb.Enabled = Control.Controls.Count > 0 ;

                return _verbs ;
            }
        }

		// Remove some properties that don't really apply to our control
        protected override void PreFilterProperties(IDictionary properties) 
		{
            base.PreFilterProperties(properties);

            string[] unbrowsableProperties = new string[] {
                "DataBindings",
                "Cursor",
                "Font",
                "ImageList",
                "RightToLeft",
                "RightToLeftLayout",
                "UseWaitCursor",
                "Tag",
                "AccessibleDescription",
                "AccessibleName",
                "AccessibleRole",
                "CausesValidation",
                "Anchor",
                "Dock",
                "Location",
                "Margin",
                "MaximumSize",
                "MinimumSize",
                "Size",
                "Alignment",
                "AllowDrop",
                "Appearance",
                "ContextMenuStrip",
                "DrawMode",
                "Enabled",
                "HotTrack",
                "ImeMode",
                "ItemSize",
                "Multiline",
                "Padding",
                "ShowToolTips",
                "SizeMode",
                "TabIndex",
                "TabStop",
                "Visible"
                     };

            RemoveProperties(properties, unbrowsableProperties);
        }

        private void RemoveProperties(IDictionary properties, string[] unbrowsableProperties)
        {
            foreach (string propname in unbrowsableProperties)
            {
                PropertyDescriptor prop = (PropertyDescriptor)properties[propname];
                if (prop != null)
                {
                    prop = SetBrowsableProperty(properties, propname, prop, false);
                }
            }
        }
        
        private PropertyDescriptor SetBrowsableProperty(IDictionary properties, String propname, PropertyDescriptor prop, bool browsable)
        {
            bool foundBrows = false;
            int i;

            // Search to see if the browsable attribute already is added; if so set it.
            for (i=0; i<prop.Attributes.Count; i++)
            {
                BrowsableAttribute ba = prop.Attributes[i] as BrowsableAttribute;
                if (ba != null)
                {
                    foundBrows = true;
                    break;
                }
            }

            // Create a new array of attributes and add all attributes but "Browsable" to it.
            Attribute[] attrs = new Attribute[prop.Attributes.Count + (foundBrows ? 0 : 1)];
            int j = 0;
            for (int k = 0; k < prop.Attributes.Count; k++)
            {
                Attribute attr = prop.Attributes[k];
                if (! (attr is BrowsableAttribute))
                {
                    attrs[j] = attr;
                    j++;
                }
            }

            // Finally, add the Browsable attribute.
            attrs[prop.Attributes.Count - (foundBrows ? 1 : 0)] = new BrowsableAttribute(browsable);

            // Create the property and set it in the property array.
            prop = TypeDescriptor.CreateProperty(base.Control.GetType(), propname, prop.PropertyType, attrs);
            properties[propname] = prop;

            return prop;
        }
    }
}
