/*
 * Shows the current railroad's Basic table and keeps the clicked row's CarID for Set Outbound. Set
 * Outbound and Remove Cars hide this window and open their forms. Build opens beside it. Closing
 * this window exits the application.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace JALVONOR
{
    /// <summary>
    /// The railroad's cars. Closing it ends the program.
    /// </summary>
    public class frmMain : Form
    {
        private DataGridView dtaCars;
        private Button cmdOutbound;
        private Button cmdRemove;
        private Button cmdBuild;
        /// <summary>
        /// The CarID of the row last clicked.
        /// </summary>
        public string CurrentID;
        public new bool Closed;

        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wired to Activated, so the list is the current Basic table whenever the user comes
        /// back. A changed table is shown anew and a car clicked in the old list is no longer
        /// current; an unchanged one stays, with the click that activated the window.
        /// </summary>
        public void frmMain_Load(object sender, EventArgs e)
        {
            DataTable cars = clsCommonCommands.getDataSet("SELECT * FROM [" + frmVar.strRail + "].[dbo].[Basic]").Tables[0];
            DataTable shown = dtaCars.DataSource as DataTable;
            // Compares the tables row by row and value by value. For example, 12 rows against 12
            // with one changed value fails All and rebinds, as does any change in the row count.
            if (shown != null && shown.Rows.Count == cars.Rows.Count &&
                Enumerable.Range(0, cars.Rows.Count).All(i => cars.Rows[i].ItemArray.SequenceEqual(shown.Rows[i].ItemArray)))
            {
                return;
            }
            CurrentID = null;
            dtaCars.DataSource = cars;
        }

        private void dtaCars_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Needs a CarID column in Basic. Header clicks, with RowIndex -1, are ignored.
                CurrentID = dtaCars.Rows[e.RowIndex].Cells["CarID"].Value.ToString();
            }
        }

        private void cmdOutbound_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(CurrentID))
            {
                MessageBox.Show("Select a car.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Clears the build-mode flag so that Build windows show no outbound label for this
            // car-level outbound.
            frmBuild.Outbound = false;
            frmSetOutbound frm = new frmSetOutbound();
            frm.parentMainForm = this;
            frm.Show();
            Hide();
        }

        private void cmdRemove_Click(object sender, EventArgs e)
        {
            // Car mode for the shared admin form, replacing any type that Build set.
            frmAdminData.strType = "Car";
            frmAdminData frm = new frmAdminData();
            frm.parentMain = this;
            frm.Show();
            Hide();
        }

        private void cmdBuild_Click(object sender, EventArgs e)
        {
            frmBuild frm = new frmBuild();
            frm.Show();
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        private void InitializeComponent()
        {
            this.dtaCars = new DataGridView();
            this.cmdOutbound = new Button();
            this.cmdRemove = new Button();
            this.cmdBuild = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dtaCars)).BeginInit();
            this.SuspendLayout();
            // 
            // dtaCars
            // 
            this.dtaCars.AllowUserToAddRows = false;
            this.dtaCars.AllowUserToDeleteRows = false;
            this.dtaCars.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtaCars.Location = new System.Drawing.Point(12, 12);
            this.dtaCars.Name = "dtaCars";
            this.dtaCars.ReadOnly = true;
            this.dtaCars.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dtaCars.Size = new System.Drawing.Size(838, 306);
            this.dtaCars.TabIndex = 0;
            this.dtaCars.CellClick += new DataGridViewCellEventHandler(this.dtaCars_CellClick);
            // 
            // cmdOutbound
            // 
            this.cmdOutbound.Location = new System.Drawing.Point(12, 324);
            this.cmdOutbound.Name = "cmdOutbound";
            this.cmdOutbound.Size = new System.Drawing.Size(90, 23);
            this.cmdOutbound.TabIndex = 1;
            this.cmdOutbound.Text = "Set Outbound";
            this.cmdOutbound.Click += new EventHandler(this.cmdOutbound_Click);
            // 
            // cmdRemove
            // 
            this.cmdRemove.Location = new System.Drawing.Point(108, 324);
            this.cmdRemove.Name = "cmdRemove";
            this.cmdRemove.Size = new System.Drawing.Size(90, 23);
            this.cmdRemove.TabIndex = 2;
            this.cmdRemove.Text = "Remove Cars";
            this.cmdRemove.Click += new EventHandler(this.cmdRemove_Click);
            // 
            // cmdBuild
            // 
            this.cmdBuild.Location = new System.Drawing.Point(204, 324);
            this.cmdBuild.Name = "cmdBuild";
            this.cmdBuild.Size = new System.Drawing.Size(90, 23);
            this.cmdBuild.TabIndex = 3;
            this.cmdBuild.Text = "Build";
            this.cmdBuild.Click += new EventHandler(this.cmdBuild_Click);
            // 
            // frmMain
            // 
            this.ClientSize = new System.Drawing.Size(862, 360);
            this.Controls.Add(this.dtaCars);
            this.Controls.Add(this.cmdOutbound);
            this.Controls.Add(this.cmdRemove);
            this.Controls.Add(this.cmdBuild);
            this.Name = "frmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "JALVONOR";
            this.Activated += new EventHandler(this.frmMain_Load);
            this.FormClosed += new FormClosedEventHandler(this.frmMain_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.dtaCars)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
