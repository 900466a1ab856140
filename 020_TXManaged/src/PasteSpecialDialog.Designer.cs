namespace TXManaged
{
    partial class PasteSpecialDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label _lblPasteAs;
        private System.Windows.Forms.ListBox _lbPasteAs;
        private System.Windows.Forms.Button _btnOK;
        private System.Windows.Forms.Button _btnCancel;
        private System.Windows.Forms.Label _lblResult;
        private System.Windows.Forms.Label _lblDescription;
        private System.Windows.Forms.Label _lblSeparator;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PasteSpecialDialog));
            this._lblPasteAs = new System.Windows.Forms.Label();
            this._lbPasteAs = new System.Windows.Forms.ListBox();
            this._btnOK = new System.Windows.Forms.Button();
            this._btnCancel = new System.Windows.Forms.Button();
            this._lblResult = new System.Windows.Forms.Label();
            this._lblDescription = new System.Windows.Forms.Label();
            this._lblSeparator = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // _lblPasteAs
            // 
            this._lblPasteAs.AutoSize = true;
            this._lblPasteAs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblPasteAs.Location = new System.Drawing.Point(12, 9);
            this._lblPasteAs.Name = "_lblPasteAs";
            this._lblPasteAs.Size = new System.Drawing.Size(57, 15);
            this._lblPasteAs.TabIndex = 0;
            this._lblPasteAs.Text = "Paste as:";
            // 
            // _lbPasteAs
            // 
            this._lbPasteAs.FormattingEnabled = true;
            this._lbPasteAs.Location = new System.Drawing.Point(75, 9);
            this._lbPasteAs.Name = "_lbPasteAs";
            this._lbPasteAs.Size = new System.Drawing.Size(281, 134);
            this._lbPasteAs.TabIndex = 1;
            this._lbPasteAs.SelectedIndexChanged += new System.EventHandler(this.LbPasteAs_SelectedIndexChanged);
            // 
            // _btnOK
            // 
            this._btnOK.Location = new System.Drawing.Point(271, 239);
            this._btnOK.Name = "_btnOK";
            this._btnOK.Size = new System.Drawing.Size(75, 23);
            this._btnOK.TabIndex = 2;
            this._btnOK.Text = "&OK";
            this._btnOK.UseVisualStyleBackColor = true;
            this._btnOK.Click += new System.EventHandler(this._btnOK_Click);
            // 
            // _btnCancel
            // 
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btnCancel.Location = new System.Drawing.Point(352, 239);
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.Size = new System.Drawing.Size(75, 23);
            this._btnCancel.TabIndex = 3;
            this._btnCancel.Text = "&Cancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _lblResult
            // 
            this._lblResult.AutoSize = true;
            this._lblResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblResult.ForeColor = System.Drawing.Color.Blue;
            this._lblResult.Location = new System.Drawing.Point(12, 154);
            this._lblResult.Name = "_lblResult";
            this._lblResult.Size = new System.Drawing.Size(45, 15);
            this._lblResult.TabIndex = 4;
            this._lblResult.Text = "Result:";
            // 
            // _lblDescription
            // 
            this._lblDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._lblDescription.Location = new System.Drawing.Point(72, 172);
            this._lblDescription.Name = "_lblDescription";
            this._lblDescription.Size = new System.Drawing.Size(355, 64);
            this._lblDescription.TabIndex = 5;
            this._lblDescription.Text = "-";
            // 
            // _lblSeparator
            // 
            this._lblSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._lblSeparator.Location = new System.Drawing.Point(63, 163);
            this._lblSeparator.Name = "_lblSeparator";
            this._lblSeparator.Size = new System.Drawing.Size(367, 2);
            this._lblSeparator.TabIndex = 6;
            // 
            // PasteSpecialDialog
            // 
            this.AcceptButton = this._btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.ClientSize = new System.Drawing.Size(439, 273);
            this.Controls.Add(this._lblSeparator);
            this.Controls.Add(this._lblDescription);
            this.Controls.Add(this._lblResult);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this._btnOK);
            this.Controls.Add(this._lbPasteAs);
            this.Controls.Add(this._lblPasteAs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasteSpecialDialog";
            this.RightToLeftLayout = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Paste Special";
            this.Load += new System.EventHandler(this.FrmPasteSpecial_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
