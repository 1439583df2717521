/*
 * Lists the current railroad's industries and hands each yard operation to its own form. Most
 * buttons hide this window and pass it to the next form. Auto-Outbound closes it instead. Change
 * Log waits on a modal selection and fills the grid with that date's log rows. The static Outbound
 * flag and the frmSetOutbound field let Load show a pending outbound's railroad and date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace JALVONOR
{
    /// <summary>
    /// The yard's operations: each button opens the form that does the work.
    /// </summary>
    public class frmBuild : Form
    {
        /// <summary>
        /// True while a Set Outbound in build mode collects its railroad and date.
        /// </summary>
        public static bool Outbound;
        /// <summary>
        /// Set only by Set Outbound here. A new Build window has none, so its label stays blank
        /// even while the static Outbound is true.
        /// </summary>
        public frmSetOutbound frmSetOutbound;
        private Button cmdInbound;
        private Button cmdEmpty;
        private Button cmdChLg;
        private Button cmdMultiIn;
        private Button cmdOutbound;
        private Button cmdAutoOut;
        private Button cmdTrans;
        private Button cmdEdit;
        private ComboBox cboEdit;
        private CheckedListBox lstInd;
        private Label lblOutbound;
        private Label label1;
        private DataGridView dtaLog;

        public frmBuild()
        {
            InitializeComponent();
        }

        public void frmBuild_Load(object sender, EventArgs e)
        {
            // Cleared before filling so a repeated Load does not list industries twice. DISTINCT
            // gives one entry per name.
            lstInd.Items.Clear();
            DataSet dsInd = clsCommonCommands.getDataSet("SELECT DISTINCT [Industry] FROM [" + frmVar.strRail + "].[dbo].[Industries] ORDER BY [Industry]");
            foreach (DataRow row in dsInd.Tables[0].Rows)
            {
                lstInd.Items.Add(row[0].ToString());
            }

            if (Outbound && frmSetOutbound != null)
            {
                lblOutbound.Text = "Outbound to " + frmSetOutbound.cboDelivered.Text + " on " + frmSetOutbound.txtDate.Text;
            }
            else
            {
                lblOutbound.Text = "";
            }
        }

        /// <summary>
        /// Used by Auto-Inbound and Set to Empty. The selection form gets the operation and this
        /// window as parentBuild, and this window is hidden, not closed.
        /// </summary>
        private void showDynaSel(string strOp)
        {
            frmDynaSel frm = new frmDynaSel();
            frm.strOp = strOp;
            frm.parentBuild = this;
            frm.Show();
            Hide();
        }

        private void cmdInbound_Click(object sender, EventArgs e)
        {
            showDynaSel("Inbound");
        }

        private void cmdEmpty_Click(object sender, EventArgs e)
        {
            showDynaSel("Empty");
        }

        private void cmdChLg_Click(object sender, EventArgs e)
        {
            frmDynaSel frm = new frmDynaSel();
            frm.strOp = "ChLg";
            frm.parentBuild = this;
            // Select only hides the form; Cancel closes it. Mono enables the windows that
            // ShowDialog disabled only when the dialog closes, so the hidden form closes as OK.
            bool closed = false;
            // Tells hiding apart from closing: only a hide before FormClosed counts as Select.
            frm.FormClosed += (s, a) => closed = true;
            frm.VisibleChanged += (s, a) => { if (!frm.Visible && !closed) frm.DialogResult = DialogResult.OK; };
            // Only OK loads the log. The selection's dbcOpt text is the @p0 matched against Date,
            // and the grid shows every ChangeLog column.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                DataSet dsLog = clsCommonCommands.getDataSet("SELECT * FROM [" + frmVar.strRail + "].[dbo].[ChangeLog] WHERE [Date]=@p0", frm.dbcOpt.Text);
                dtaLog.DataSource = dsLog.Tables[0];
            }
        }

        private void cmdMultiIn_Click(object sender, EventArgs e)
        {
            frmMultiIn frm = new frmMultiIn();
            frm.parentForm = this;
            frm.Show();
            Hide();
        }

        private void cmdOutbound_Click(object sender, EventArgs e)
        {
            Outbound = true;
            frmSetOutbound = new frmSetOutbound();
            frmSetOutbound.parentBuildForm = this;
            frmSetOutbound.Show();
            Hide();
        }

        private void cmdAutoOut_Click(object sender, EventArgs e)
        {
            // Only checked industries are passed on. With none checked the list is empty and the
            // form still opens, with no reference back to this window.
            List<string> inds = new List<string>();
            foreach (object item in lstInd.CheckedItems)
            {
                inds.Add(item.ToString());
            }
            frmAutoOutContent frm = new frmAutoOutContent();
            frm.inds = inds;
            frm.Show();
            Close();
        }

        private void cmdTrans_Click(object sender, EventArgs e)
        {
            // Cancel returns quietly. Text that is not an int, such as "12a" or "", is refused
            // before the transfer view opens.
            InputBoxResult Retval = InputBox.Show("Enter the transfer's number:", "Transfer Report");
            if (Retval.ReturnCode != DialogResult.OK)
            {
                return;
            }
            int ID;
            if (!int.TryParse(Retval.Text, out ID))
            {
                MessageBox.Show("Enter a number.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            frmTransView frm = new frmTransView();
            frm.parentBuild = this;
            frm.ID = ID;
            frm.Show();
            Hide();
        }

        private void cmdEdit_Click(object sender, EventArgs e)
        {
            if (cboEdit.Text == "")
            {
                MessageBox.Show("Select what to edit.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The choice goes into the static frmAdminData.strType, which frmAdminDataValue later
            // reads to pick its insert.
            frmAdminData.strType = cboEdit.Text;
            frmAdminData frm = new frmAdminData();
            frm.parentBuild = this;
            frm.Show();
            Hide();
        }

        /// <summary>
        /// Creates a 120 by 23 button at x 12 and height y, wires it and adds it. The y values
        /// leave gaps for the Edit list and the industry list.
        /// </summary>
        private Button newButton(string name, string text, int y, EventHandler click)
        {
            Button cmd = new Button();
            cmd.Location = new System.Drawing.Point(12, y);
            cmd.Name = name;
            cmd.Size = new System.Drawing.Size(120, 23);
            cmd.Text = text;
            cmd.Click += click;
            Controls.Add(cmd);
            return cmd;
        }

        private void InitializeComponent()
        {
            this.lstInd = new CheckedListBox();
            this.cboEdit = new ComboBox();
            this.lblOutbound = new Label();
            this.label1 = new Label();
            this.dtaLog = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dtaLog)).BeginInit();
            this.SuspendLayout();
            this.cmdInbound = newButton("cmdInbound", "Auto-Inbound", 12, this.cmdInbound_Click);
            this.cmdEmpty = newButton("cmdEmpty", "Set to Empty", 41, this.cmdEmpty_Click);
            this.cmdChLg = newButton("cmdChLg", "Change Log", 70, this.cmdChLg_Click);
            this.cmdMultiIn = newButton("cmdMultiIn", "Multi-Car Input", 99, this.cmdMultiIn_Click);
            this.cmdOutbound = newButton("cmdOutbound", "Set Outbound", 128, this.cmdOutbound_Click);
            this.cmdTrans = newButton("cmdTrans", "Transfer Report", 157, this.cmdTrans_Click);
            this.cmdEdit = newButton("cmdEdit", "Edit", 213, this.cmdEdit_Click);
            this.cmdAutoOut = newButton("cmdAutoOut", "Auto-Outbound", 372, this.cmdAutoOut_Click);
            // 
            // cboEdit
            // 
            this.cboEdit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboEdit.Items.AddRange(new object[] { "Car", "Content", "Industry", "Railroad", "Track", "User", "Key" });
            this.cboEdit.Location = new System.Drawing.Point(12, 186);
            this.cboEdit.Name = "cboEdit";
            this.cboEdit.Size = new System.Drawing.Size(120, 21);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 245);
            this.label1.Name = "label1";
            this.label1.Text = "Industries:";
            // 
            // lstInd
            // 
            this.lstInd.CheckOnClick = true;
            this.lstInd.Location = new System.Drawing.Point(12, 262);
            this.lstInd.Name = "lstInd";
            this.lstInd.Size = new System.Drawing.Size(120, 104);
            // 
            // lblOutbound
            // 
            this.lblOutbound.Location = new System.Drawing.Point(144, 12);
            this.lblOutbound.Name = "lblOutbound";
            this.lblOutbound.Size = new System.Drawing.Size(500, 16);
            // 
            // dtaLog
            // 
            this.dtaLog.AllowUserToAddRows = false;
            this.dtaLog.AllowUserToDeleteRows = false;
            this.dtaLog.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtaLog.Location = new System.Drawing.Point(144, 34);
            this.dtaLog.Name = "dtaLog";
            this.dtaLog.ReadOnly = true;
            this.dtaLog.Size = new System.Drawing.Size(500, 361);
            // 
            // frmBuild
            // 
            this.ClientSize = new System.Drawing.Size(656, 407);
            this.Controls.Add(this.cboEdit);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lstInd);
            this.Controls.Add(this.lblOutbound);
            this.Controls.Add(this.dtaLog);
            this.Name = "frmBuild";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Build";
            this.Load += new EventHandler(this.frmBuild_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtaLog)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
