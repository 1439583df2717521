/*
 * Adds one row from two entered values, picking the table by the static frmAdminData.strType, then
 * opens a new Build window and closes itself. For an industry or track the second value is the
 * district. For a user it is the password, which is stored hashed with the user tied to
 * frmVar.strRail.
 */
using System;
using System.Windows.Forms;

namespace JALVONOR
{
    /// <summary>
    /// The two values of a new industry, track or user (frmAdminData.strType).
    /// </summary>
    public class frmAdminDataValue : Form
    {
        public Label lblVal1;
        public Label lblVal2;
        private TextBox txtVal1;
        public ComboBox dbcVal2;
        private Button cmdOK;

        public frmAdminDataValue()
        {
            InitializeComponent();
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            if (txtVal1.Text == "" || dbcVal2.Text == "")
            {
                MessageBox.Show("Enter both values.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A strType other than these three inserts nothing but still goes on to the Build
            // window.
            switch (frmAdminData.strType)
            {
                case "Industry":
                    clsCommonCommands.sendSQLCommand("INSERT INTO [" + frmVar.strRail + "].[dbo].[Industries] ([Industry], [District], [Commodity]) VALUES (@p0, @p1, '')", txtVal1.Text, dbcVal2.Text);
                    break;
                case "Track":
                    clsCommonCommands.sendSQLCommand("INSERT INTO [" + frmVar.strRail + "].[dbo].[Tracks] ([Track], [District]) VALUES (@p0, @p1)", txtVal1.Text, dbcVal2.Text);
                    break;
                case "User":
                    // The row takes the hash from hashPassword, not the password, so that
                    // frmLogin's checkPassword can match it. The last two columns get fixed
                    // values.
                    clsCommonCommands.sendSQLCommand("INSERT INTO [JALVONORMaster].[dbo].[Users] VALUES (@p0, @p1, @p2, '1', '0')", txtVal1.Text, clsCommonCommands.hashPassword(dbcVal2.Text), frmVar.strRail);
                    break;
            }

            frmBuild frm = new frmBuild();
            frm.Show();
            Close();
        }

        private void InitializeComponent()
        {
            this.lblVal1 = new Label();
            this.lblVal2 = new Label();
            this.txtVal1 = new TextBox();
            this.dbcVal2 = new ComboBox();
            this.cmdOK = new Button();
            this.SuspendLayout();
            // 
            // lblVal1
            // 
            this.lblVal1.Location = new System.Drawing.Point(12, 15);
            this.lblVal1.Name = "lblVal1";
            this.lblVal1.Size = new System.Drawing.Size(62, 16);
            // 
            // txtVal1
            // 
            this.txtVal1.Location = new System.Drawing.Point(80, 12);
            this.txtVal1.Name = "txtVal1";
            this.txtVal1.Size = new System.Drawing.Size(200, 20);
            // 
            // lblVal2
            // 
            this.lblVal2.Location = new System.Drawing.Point(12, 41);
            this.lblVal2.Name = "lblVal2";
            this.lblVal2.Size = new System.Drawing.Size(62, 16);
            // 
            // dbcVal2
            // 
            this.dbcVal2.DropDownStyle = ComboBoxStyle.DropDown;
            this.dbcVal2.Location = new System.Drawing.Point(80, 38);
            this.dbcVal2.Name = "dbcVal2";
            this.dbcVal2.Size = new System.Drawing.Size(200, 21);
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(205, 65);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.Text = "OK";
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            // 
            // frmAdminDataValue
            // 
            this.ClientSize = new System.Drawing.Size(292, 100);
            this.Controls.Add(this.lblVal1);
            this.Controls.Add(this.txtVal1);
            this.Controls.Add(this.lblVal2);
            this.Controls.Add(this.dbcVal2);
            this.Controls.Add(this.cmdOK);
            this.Name = "frmAdminDataValue";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Add";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
