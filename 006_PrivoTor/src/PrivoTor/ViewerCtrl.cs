/*
 * Exposes a WPF image viewer to COM clients as an ActiveX control by hosting it in a WinForms
 * ElementHost that fills the control. Show and ShowToolbar forward calls to the hosted WPF object
 * and repaint afterwards. Disposal, started by the container or by ExplicitDispose, detaches the
 * WPF child, disposes the host and drops both references.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using SolroFen.Frontend.Controls.DotNetActiveX;
using System.Runtime.InteropServices;

namespace PrivoTor
{
    [ProgId("PrivoTor.ViewerCtrl"), Description("-- ActiveX Wrapper .NET Image Control --"), Guid("ED508700-7E93-404A-94A0-DD947F89C53B"), ClassInterface(ClassInterfaceType.None)]
    public class ViewerCtrl : ActiveXUserControl, IViewerCtrlInterface
    {
        private System.ComponentModel.IContainer components;
        private ElementHost elementHost1;
        /// <summary>
        /// The field initializer runs before the constructor body, so the WPF control already
        /// exists when InitializeComponent sets it as the host's child.
        /// </summary>
        private ViewerCtrlWPF m_VCW = new ViewerCtrlWPF();

        public ViewerCtrl()
            : base()
        {
            InitializeComponent();
        }

        public void Show(string File)
        {
            GC.Collect();

            try
            {
                m_VCW.Show(File);

                Invalidate(true);
            }
            catch (Exception ex)
            {
 
                // Repaints on failure too, so the control redraws whatever the viewer now holds
                // before the error reaches the caller.
                Invalidate(true);
       
                throw ex;
            }

        }

        public void ShowToolbar(bool bShowToolbar)
        {
            m_VCW.ShowToolbar(bShowToolbar);
        }

        public void ExplicitDispose()
        {

            // Component.Dispose() calls Dispose(true), so this runs the override below before the
            // forced collection.
            base.Dispose();

            GC.Collect();
        }

        protected override void Dispose(bool disposing)
        {

            if (disposing)
            {
          
                Controls.Clear();
                // Runs before base.Dispose so the host is torn down while it is still reachable
                // through the field.
                DisposeElementHost(disposing); 

                m_VCW = null;

                if (components != null)
                {
                    components.Dispose();

                }

            }

            base.Dispose(disposing);
           

        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.elementHost1 = new ElementHost();
            this.SuspendLayout();
            //  
            // elementHost1  
            //  
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(0, 0);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(582, 507);
            this.elementHost1.TabIndex = 0;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = m_VCW;
            //  
            // ViewerCtrl  
            //  
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;

            this.Controls.Add(this.elementHost1);
            this.Name = "ViewerCtrl";
            this.Size = new System.Drawing.Size(582, 507);
            this.ResumeLayout(false);

        }

        protected void DisposeElementHost(bool disposing)
        {
            if (disposing && null != elementHost1)
            {
                System.Windows.FrameworkElement childtodispose = this.elementHost1.Child as System.Windows.FrameworkElement;
                if (null != childtodispose)
                {
                    // Binds a delegate to elementHost1's instance method of this name; because
                    // delegate equality compares target and method, the removal below unhooks the
                    // handler the host attached to the child.
                    System.Windows.SizeChangedEventHandler eventHandler = (System.Windows.SizeChangedEventHandler)System.Delegate.CreateDelegate(typeof(System.Windows.SizeChangedEventHandler), this.elementHost1, "childFrameworkElement_SizeChanged");
                    childtodispose.SizeChanged -= eventHandler;
              
                }

                // Detaches the WPF child before the host is disposed.
                this.elementHost1.Child = null;
          
                this.elementHost1.Dispose();
                this.elementHost1.Parent = null;
                this.elementHost1 = null;
            }


        }

        #endregion

    }
}
