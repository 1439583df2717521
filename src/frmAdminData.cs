/*
 * Lets an administrator browse and edit one list in the current railroad database, chosen by the
 * static strType before the form is shown. frmAdminData_Load is wired to the Activated event, so
 * it fills DataGrid1 for that type each time the form gains focus. Remove calls it again after
 * deleting, so the grid matches the database. Add inserts railroads directly, stores content text
 * before opening frmContentProp, and prepares frmAdminDataValue for industries, tracks and users.
 * frmVar.strRail names the railroad database in the queries, while users sit in the master Users
 * table filtered by that name.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace JALVONOR
{
    public partial class frmAdminData : Form
    {
        /// <summary>
        /// These are the targets for Back: parentBuild is shown when set, otherwise parentMain.
        /// </summary>
        public frmBuild parentBuild;
        public frmMain parentMain;
        /// <summary>
        /// Because this field is static, it must be set before the form is activated. Its value
        /// ("Car", "Content", "Industry", "Railroad", "Track", "User" or "Key") picks the table in
        /// Load, Add and Remove. Any other value leaves the grid's data source unchanged.
        /// </summary>
        public static string strType;
        /// <summary>
        /// This static field holds the text entered in Add. The Content branch sets it before
        /// opening frmContentProp, and the Railroad branch inserts it.
        /// </summary>
        public static string strValue;

        public frmAdminData()
        {
            InitializeComponent();
        }

        private void cmdAdd_Click(object sender, EventArgs e)
        {
            DataSet dsOp;

            // Car and Key have no case here, so for them Add only repaints the grid.
            switch (strType)
            {
                case "Content":
                    InputBoxResult Retval = InputBox.Show("Enter new contents:", "Contents");

                    // A blank entry or a cancelled prompt adds nothing and keeps this form open.
                    if (Retval.ReturnCode == DialogResult.OK & Retval.Text != "")
                    {
                        strValue = Retval.Text;
                        frmContentProp frmCP = new frmContentProp();
                        frmCP.Show();
                        Close();
                    }
                    break;
                case "Industry":
                    frmAdminDataValue frmADI = new frmAdminDataValue();
                    frmADI.lblVal1.Text = "Industry:";
                    frmADI.lblVal2.Text = "District:";
                    // The districts already used by industries are offered as choices for the new
                    // row's district.
                    dsOp = clsCommonCommands.getDataSet("Select distinct [District] From [" + frmVar.strRail + "].[dbo].[Industries]");
                    frmADI.dbcVal2.DataSource = dsOp.Tables[0];
                    frmADI.dbcVal2.ValueMember = "District";
                    frmADI.Show();
                    // This branch hides the form instead of closing it, unlike the Track and User
                    // branches.
                    Hide();
                    break;
                case "Railroad":
                    InputBoxResult RetvalRail = InputBox.Show("Enter new railroad:", "Railroad");

                    if (RetvalRail.ReturnCode == DialogResult.OK & RetvalRail.Text != "")
                    {
                        strValue = RetvalRail.Text;
                        // Doubling single quotes keeps a name such as Lake's End from ending the
                        // SQL literal. The insert supplies a single value with no column list.
                        clsCommonCommands.sendSQLCommand("Insert into [" + frmVar.strRail + "].[dbo].[Railroads] VALUES ('" + strValue.Replace("'", "''") + "')");
                    }

                    break;
                case "Track":
                    frmAdminDataValue frmADT = new frmAdminDataValue();
                    frmADT.lblVal1.Text = "Track:";
                    frmADT.lblVal2.Text = "District:";
                    dsOp = clsCommonCommands.getDataSet("Select distinct [District] From [" + frmVar.strRail + "].[dbo].[Tracks]");
                    frmADT.dbcVal2.DataSource = dsOp.Tables[0];
                    frmADT.dbcVal2.ValueMember = "District";
                    frmADT.Show();
                    Close();
                    break;
                case "User":
                    frmAdminDataValue frmADU = new frmAdminDataValue();
                    frmADU.lblVal1.Text = "User:";
                    // No district list is loaded for users; the second field is relabelled for the
                    // password.
                    frmADU.lblVal2.Text = "Password:";
                    frmADU.Show();
                    Close();
                    break;
            }

            // Refresh only repaints the grid. The rows are re-queried by frmAdminData_Load when
            // this form is next activated.
            DataGrid1.Refresh();
        }

        private void cmdBack_Click(object sender, EventArgs e)
        {
            // The caller must set one of the two parent fields; if both are null, the else branch
            // throws NullReferenceException.
            if (!(parentBuild == null)) 
            {
                parentBuild.Show();
            }
            else 
            {
                parentMain.Show();
            }

            Close();
        }

        private void cmdRemove_Click(object sender, EventArgs e)
        {
            // Nothing is removed when no cell is selected, as in an empty grid.
            if (DataGrid1.CurrentCell == null) return;
            // Moving the current cell to column 0 of the same row makes the row's first column the
            // key, whichever cell was clicked. In the Industry grid, clicking the District cell
            // still deletes by Industry.
            DataGrid1.CurrentCell = DataGrid1[0, DataGrid1.CurrentCell.RowIndex];

            switch (strType)
            {
                // A car is deleted from Basic, Position, Inbound and Outbound in four separate
                // commands, each keyed by CarID.
                case "Car":
                    clsCommonCommands.sendSQLCommand("Delete From [" + frmVar.strRail + "].[dbo].[Basic] WHERE [CarID]='" + DataGrid1.CurrentCell.Value.ToString().Replace("'", "''") + "'");
                    clsCommonCommands.sendSQLCommand("Delete From [" + frmVar.strRail + "].[dbo].[Position] WHERE [CarID]='" + DataGrid1.CurrentCell.Value.ToString().Replace("'", "''") + "'");
                    clsCommonCommands.sendSQLCommand("Delete From [" + frmVar.strRail + "].[dbo].[Inbound] WHERE [CarID]='" + DataGrid1.CurrentCell.Value.ToString().Replace("'", "''") + "'");
                    clsCommonCommands.sendSQLCommand("Delete From [" + frmVar.strRail + "].[dbo].[Outbound] WHERE [CarID]='" + DataGrid1.CurrentCell.Value.ToString().Replace("'", "''") + "'");
                    break;
                    case "Content":
                    clsCommonCommands.sendSQLCommand("Delete From [" + frmVar.strRail + "].[dbo].[Contents] WHERE [Contents]='" + DataGrid1.CurrentCell.Value.ToString().Replace("'", "''") + "'");
                    break;
                    case "Industry":
                    clsCommonCommands.sendSQLCommand("Delete From [" + frmVar.strRail + "].[dbo].[Industries] WHERE [Industry]='" + DataGrid1.CurrentCell.Value.ToString().Replace("'", "''") + "'");
                    break;
                    case "Railroad":
                    clsCommonCommands.sendSQLCommand("Delete From [" + frmVar.strRail + "].[dbo].[Railroads] WHERE [Railroad]='" + DataGrid1.CurrentCell.Value.ToString().Replace("'", "''") + "'");
                    break;
                case "Track":
                    clsCommonCommands.sendSQLCommand("Delete From [" + frmVar.strRail + "].[dbo].[Tracks] WHERE [Track]='" + DataGrid1.CurrentCell.Value.ToString().Replace("'", "''") + "'");
                    break;
                // Users live in the shared master database, so the delete also matches [Database].
                // This keeps a same-named user of another railroad.
                case "User":
                    clsCommonCommands.sendSQLCommand("Delete From [JALVONORMaster].[dbo].[Users] WHERE [User]='" + DataGrid1.CurrentCell.Value.ToString().Replace("'", "''") + "' AND [Database]='" + frmVar.strRail + "'");
                    break;
                case "Key":
                    clsCommonCommands.sendSQLCommand("Delete From [" + frmVar.strRail + "].[dbo].[Keys] WHERE [Keys]='" + DataGrid1.CurrentCell.Value.ToString().Replace("'", "''") + "'");
                    break;
            }

            // Calling the handler directly re-queries the grid, so the deleted row disappears at
            // once.
            frmAdminData_Load(null, null);
        }

        /// <summary>
        /// This runs on every Activated event, so returning from a child form re-queries the list.
        /// </summary>
        private void frmAdminData_Load(object sender, EventArgs e)
        {
            DataSet dsOp;

            cmdRemove.Enabled = true;
            cmdBack.Enabled = true;

            switch (strType)
            {
                case "Car":
                    dsOp = clsCommonCommands.getDataSet("Select [CarID] From [" + frmVar.strRail + "].[dbo].[Basic]");
                    DataGrid1.DataSource = dsOp.Tables[0];
                    // Cars cannot be added from this form, so Add is disabled for this type.
                    cmdAdd.Enabled = false;
                    break;
                case "Content":
                    // The distinct keyword shows each content name once. The matching delete
                    // removes every row with that name.
                    dsOp = clsCommonCommands.getDataSet("Select distinct [Contents] From [" + frmVar.strRail + "].[dbo].[Contents]");
                    DataGrid1.DataSource = dsOp.Tables[0];
                    break;
                case "Industry":
                    dsOp = clsCommonCommands.getDataSet("Select distinct [Industry], [District] From [" + frmVar.strRail + "].[dbo].[Industries]");
                    DataGrid1.DataSource = dsOp.Tables[0];
                    break;
                case "Railroad":
                    dsOp = clsCommonCommands.getDataSet("Select * From [" + frmVar.strRail + "].[dbo].[Railroads]");
                    DataGrid1.DataSource = dsOp.Tables[0];
                    break;
                case "Track":
                    dsOp = clsCommonCommands.getDataSet("Select * From [" + frmVar.strRail + "].[dbo].[Tracks]");
                    DataGrid1.DataSource = dsOp.Tables[0];
                    break;
                case "User":
                    // Only users registered for the current railroad database are listed.
                    dsOp = clsCommonCommands.getDataSet("Select [User], [Password] FROM [JALVONORMaster].[dbo].[Users] WHERE [Database]='" + frmVar.strRail + "'");
                    DataGrid1.DataSource = dsOp.Tables[0];
                    break;
                case "Key":
                    dsOp = clsCommonCommands.getDataSet("Select * From [" + frmVar.strRail + "].[dbo].[Keys]");
                    DataGrid1.DataSource = dsOp.Tables[0];
                    break;
            }
        }
    }
}
