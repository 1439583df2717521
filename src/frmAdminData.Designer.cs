namespace JALVONOR
{
    partial class frmAdminData : System.Windows.Forms.Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAdminData));
            cmdAdd = new System.Windows.Forms.Button();
            cmdRemove = new System.Windows.Forms.Button();
            cmdBack = new System.Windows.Forms.Button();
            DataGrid1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)DataGrid1).BeginInit();
            SuspendLayout();
            //
            //cmdAdd
            //
            cmdAdd.Location = new System.Drawing.Point(12, 324);
            cmdAdd.Name = "cmdAdd";
            cmdAdd.Size = new System.Drawing.Size(75, 23);
            cmdAdd.TabIndex = 1;
            cmdAdd.Text = "Add";
            cmdAdd.UseVisualStyleBackColor = true;
            cmdAdd.Click += cmdAdd_Click;
            //
            //cmdRemove
            //
            cmdRemove.Location = new System.Drawing.Point(93, 324);
            cmdRemove.Name = "cmdRemove";
            cmdRemove.Size = new System.Drawing.Size(75, 23);
            cmdRemove.TabIndex = 2;
            cmdRemove.Text = "Remove";
            cmdRemove.UseVisualStyleBackColor = true;
            cmdRemove.Click += cmdRemove_Click;
            //
            //cmdBack
            //
            cmdBack.Location = new System.Drawing.Point(174, 324);
            cmdBack.Name = "cmdBack";
            cmdBack.Size = new System.Drawing.Size(75, 23);
            cmdBack.TabIndex = 3;
            cmdBack.Text = "Back";
            cmdBack.UseVisualStyleBackColor = true;
            cmdBack.Click += cmdBack_Click;
            //
            //DataGrid1
            //
            DataGrid1.AllowUserToAddRows = false;
            DataGrid1.AllowUserToDeleteRows = false;
            DataGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DataGrid1.Location = new System.Drawing.Point(12, 12);
            DataGrid1.Name = "DataGrid1";
            DataGrid1.ReadOnly = true;
            DataGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            DataGrid1.Size = new System.Drawing.Size(838, 306);
            DataGrid1.TabIndex = 0;
            //
            //frmAdminData
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(862, 360);
            Controls.Add(cmdBack);
            Controls.Add(cmdRemove);
            Controls.Add(cmdAdd);
            Controls.Add(DataGrid1);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "frmAdminData";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Edit";
            this.Activated += new System.EventHandler(this.frmAdminData_Load);
            ((System.ComponentModel.ISupportInitialize)DataGrid1).EndInit();
            ResumeLayout(false);

        }
        private System.Windows.Forms.Button cmdAdd;
        private System.Windows.Forms.Button cmdRemove;
        private System.Windows.Forms.Button cmdBack;
        private System.Windows.Forms.DataGridView DataGrid1;
        private System.ComponentModel.IContainer components = null;
    #endregion
    }
}
