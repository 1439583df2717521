/*
 * Checks a user name and password against the master Users table. On a match it stores that row's
 * Database in frmVar.strRail and opens the main window. This form is hidden, not closed, because
 * it is the form Application.Run runs and closing it would end the program. Exit ends it directly.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace JALVONOR
{
    /// <summary>
    /// The first window: logs a user in to the railroad that the master's Users table gives.
    /// </summary>
    public class frmLogin : Form
    {
        private Label label1;
        private Label label2;
        private TextBox txtUser;
        private TextBox txtPass;
        private Button cmdLogin;
        private Button cmdRegister;
        private Button cmdExit;

        public frmLogin()
        {
            InitializeComponent();
        }

        public void frmLogin_Load(object sender, EventArgs e)
        {
            txtUser.Text = "";
            txtPass.Text = "";
        }

        private void cmdLogin_Click(object sender, EventArgs e)
        {
            if (txtUser.Text == "" || txtPass.Text == "")
            {
                MessageBox.Show("Enter a username and password.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            DataSet dsUser = clsCommonCommands.getDataSet("SELECT [Password], [Database] FROM [JALVONORMaster].[dbo].[Users] WHERE [User]=@p0", txtUser.Text);
            // Every row for the name is tried, so with duplicate names any of their passwords logs
            // in, to the matching row's database. No rows falls through to the error.
            foreach (DataRow row in dsUser.Tables[0].Rows)
            {
                if (clsCommonCommands.checkPassword(txtPass.Text, row["Password"].ToString()))
                {
                    frmVar.strRail = row["Database"].ToString();
                    Hide();
                    frmMain frm = new frmMain();
                    frm.Show();
                    return;
                }
            }

            MessageBox.Show("Incorrect username or password.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            // Only the password is cleared, so the name stays for a retry.
            txtPass.Text = "";
        }

        private void cmdRegister_Click(object sender, EventArgs e)
        {
            frmRegister frm = new frmRegister();
            frm.parentLogin = this;
            frm.Show();
            Hide();
        }

        private void cmdExit_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtUser = new TextBox();
            this.txtPass = new TextBox();
            this.cmdLogin = new Button();
            this.cmdRegister = new Button();
            this.cmdExit = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "User Name:";
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(81, 12);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(200, 20);
            this.txtUser.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.Text = "Password:";
            // 
            // txtPass
            // 
            this.txtPass.Location = new System.Drawing.Point(81, 38);
            this.txtPass.Name = "txtPass";
            this.txtPass.Size = new System.Drawing.Size(200, 20);
            this.txtPass.TabIndex = 1;
            this.txtPass.UseSystemPasswordChar = true;
            // 
            // cmdLogin
            // 
            this.cmdLogin.Location = new System.Drawing.Point(44, 68);
            this.cmdLogin.Name = "cmdLogin";
            this.cmdLogin.Size = new System.Drawing.Size(75, 23);
            this.cmdLogin.TabIndex = 2;
            this.cmdLogin.Text = "Log In";
            this.cmdLogin.Click += new EventHandler(this.cmdLogin_Click);
            // 
            // cmdRegister
            // 
            this.cmdRegister.Location = new System.Drawing.Point(125, 68);
            this.cmdRegister.Name = "cmdRegister";
            this.cmdRegister.Size = new System.Drawing.Size(75, 23);
            this.cmdRegister.TabIndex = 3;
            this.cmdRegister.Text = "Register";
            this.cmdRegister.Click += new EventHandler(this.cmdRegister_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.Location = new System.Drawing.Point(206, 68);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(75, 23);
            this.cmdExit.TabIndex = 4;
            this.cmdExit.Text = "Exit";
            this.cmdExit.Click += new EventHandler(this.cmdExit_Click);
            // 
            // frmLogin
            // 
            this.AcceptButton = this.cmdLogin;
            this.ClientSize = new System.Drawing.Size(293, 103);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPass);
            this.Controls.Add(this.cmdLogin);
            this.Controls.Add(this.cmdRegister);
            this.Controls.Add(this.cmdExit);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "frmLogin";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "JALVONOR Log In";
            this.Load += new EventHandler(this.frmLogin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
