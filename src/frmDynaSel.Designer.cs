namespace JALVONOR
{
    partial class frmDynaSel : System.Windows.Forms.Form
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDynaSel));
            fraDisplay = new System.Windows.Forms.GroupBox();
            dbcOpt = new System.Windows.Forms.ComboBox();
            cmdOK = new System.Windows.Forms.Button();
            cmdCancel = new System.Windows.Forms.Button();
            fraDisplay.SuspendLayout();
            SuspendLayout();
            //
            //fraDisplay
            //
            fraDisplay.Controls.Add(dbcOpt);
            fraDisplay.Location = new System.Drawing.Point(12, 12);
            fraDisplay.Name = "fraDisplay";
            fraDisplay.Size = new System.Drawing.Size(442, 52);
            fraDisplay.TabIndex = 0;
            fraDisplay.TabStop = false;
            //
            //dbcOpt
            //
            dbcOpt.FormattingEnabled = true;
            dbcOpt.Location = new System.Drawing.Point(6, 19);
            dbcOpt.Name = "dbcOpt";
            dbcOpt.Size = new System.Drawing.Size(409, 21);
            dbcOpt.TabIndex = 1;
            //
            //cmdOK
            //
            cmdOK.Location = new System.Drawing.Point(460, 12);
            cmdOK.Name = "cmdOK";
            cmdOK.Size = new System.Drawing.Size(75, 23);
            cmdOK.TabIndex = 1;
            cmdOK.UseVisualStyleBackColor = true;
            cmdOK.Click += cmdOK_Click;
            //
            //cmdCancel
            //
            cmdCancel.Location = new System.Drawing.Point(460, 41);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new System.Drawing.Size(75, 23);
            cmdCancel.TabIndex = 2;
            cmdCancel.Text = "Cancel";
            cmdCancel.UseVisualStyleBackColor = true;
            cmdCancel.Click += cmdCancel_Click;
            //
            //frmDynaSel
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(547, 78);
            Controls.Add(cmdCancel);
            Controls.Add(cmdOK);
            Controls.Add(fraDisplay);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "frmDynaSel";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmDynaSel_Load);
            fraDisplay.ResumeLayout(false);
            ResumeLayout(false);

        }
        private System.Windows.Forms.GroupBox fraDisplay;
        private System.Windows.Forms.Button cmdOK;
        private System.Windows.Forms.Button cmdCancel;
        public System.Windows.Forms.ComboBox dbcOpt;
        private System.ComponentModel.IContainer components = null;
    #endregion
    }
}
