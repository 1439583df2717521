/*
 * Asks for the car type of the new contents held in frmAdminData.strValue and inserts the pair
 * into the current railroad's Contents table. A type is required. After the insert a new Build
 * window opens and this one closes.
 */
using System;
using System.Windows.Forms;

namespace JALVONOR
{
    /// <summary>
    /// The car type of the new contents in frmAdminData.strValue.
    /// </summary>
    public class frmContentProp : Form
    {
        private Label lblContents;
        private Label label1;
        private ComboBox cboType;
        private Button cmdOK;

        public frmContentProp()
        {
            InitializeComponent();
        }

        private void frmContentProp_Load(object sender, EventArgs e)
        {
            lblContents.Text = frmAdminData.strValue;
            // The car type codes that Auto-Inbound gives its tabs.
            cboType.Items.AddRange(new string[] { "XM", "T", "F", "G", "LO" });
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // The list is drop-down only, so Text stays empty until a type is picked.
            if (cboType.Text != "")
            {
                clsCommonCommands.sendSQLCommand("INSERT INTO [" + frmVar.strRail + "].[dbo].[Contents] ([Contents], [Type]) VALUES (@p0, @p1)", frmAdminData.strValue, cboType.Text);
                frmBuild frm = new frmBuild();
                frm.Show();
                Close();
            }
            else
            {
                MessageBox.Show("Select a car type.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InitializeComponent()
        {
            this.lblContents = new Label();
            this.label1 = new Label();
            this.cboType = new ComboBox();
            this.cmdOK = new Button();
            this.SuspendLayout();
            // 
            // lblContents
            // 
            this.lblContents.Location = new System.Drawing.Point(12, 9);
            this.lblContents.Name = "lblContents";
            this.lblContents.Size = new System.Drawing.Size(220, 16);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 34);
            this.label1.Name = "label1";
            this.label1.Text = "Car Type:";
            // 
            // cboType
            // 
            this.cboType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboType.Location = new System.Drawing.Point(80, 31);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(152, 21);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(157, 58);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            // 
            // frmContentProp
            // 
            this.ClientSize = new System.Drawing.Size(244, 93);
            this.Controls.Add(this.lblContents);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.cmdOK);
            this.Name = "frmContentProp";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Contents";
            this.Load += new EventHandler(this.frmContentProp_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
