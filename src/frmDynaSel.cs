/*
 * Shows one drop-down whose purpose is set by strOp before the form loads. "Inbound" picks an
 * outbound railroad and opens frmAI, "ChLg" picks a change-log date, and "Empty" marks inbound
 * cars empty for one railroad or all of them. frmDynaSel_Load sets the captions and binds dbcOpt
 * to the matching table, and cmdOK_Click acts on the chosen text. Cancel and the Empty action
 * return to parentBuild, so the caller must set it.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace JALVONOR
{
    public partial class frmDynaSel : Form
    {
        public frmBuild parentBuild;
        /// <summary>
        /// Load reads this value, so it has to be assigned before Show. Any other value leaves the
        /// drop-down unbound and Cancel inert.
        /// </summary>
        public string strOp;

        public frmDynaSel()
        {
            InitializeComponent();
        }

        private void cmdCancel_Click(System.Object sender, EventArgs e)
        {
            // Both branches return to parentBuild; for any other strOp, Cancel does nothing.
            if (strOp == "Inbound" | strOp == "ChLg" )
            {
                parentBuild.Show();
                Close();
            }
            else if (strOp == "Empty")
            {
                parentBuild.Show();
                Close();
            }
        }

        private void cmdOK_Click(System.Object sender, EventArgs e)
        {
            frmAI frmINB;
            
            // An empty selection shows an error and keeps the form open.
            if (dbcOpt.Text != "")
            {
                switch (strOp)
                {
                    case "Inbound":
                        frmINB = new frmAI();
                        // frmAI gets a reference to this form. The form is hidden rather than
                        // closed, so that reference still points to a live form holding its
                        // selection.
                        frmINB.DynaSel = this;
                        frmINB.parentBuild = parentBuild;
                        frmINB.Show();
                        Hide();
                        break;
                    case "ChLg":
                        // The chosen date stays in the public dbcOpt while the form is hidden.
                        Hide();
                        break;
                    case "Empty":
                        // Upper-casing lets any spelling of "all" reach the ALL case; for example,
                        // "all" becomes "ALL". The confirmation prompt shows the original text,
                        // but the WHERE clauses use the upper-cased one.
                        string strOpt = dbcOpt.Text.ToUpper();
                        if (MessageBox.Show("Are you sure you want to set all cars from '" + dbcOpt.Text + "' to empty?", "Alert", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            switch(strOpt)
                            {
                                case "ALL":
                                    // In the ALL case every Inbound row is emptied, but Basic rows
                                    // only where LocationDistrict is Inbound. Otherwise both
                                    // tables are filtered by the chosen railroad name.
                                    clsCommonCommands.sendSQLCommand("UPDATE [" + frmVar.strRail + "].[dbo].[Inbound] SET [ArrivalContents]='Empty'");
                                    clsCommonCommands.sendSQLCommand("UPDATE [" + frmVar.strRail + "].[dbo].[Basic] SET [Contents]='Empty' WHERE [LocationDistrict]='Inbound'");
                                    break;
                                default:
                                    clsCommonCommands.sendSQLCommand("UPDATE [" + frmVar.strRail + "].[dbo].[Inbound] SET [ArrivalContents]='Empty' WHERE [ArrivedFrom]='" + strOpt.Replace("'", "''") + "'");
                                    clsCommonCommands.sendSQLCommand("UPDATE [" + frmVar.strRail + "].[dbo].[Basic] SET [Contents]='Empty' WHERE [CurrentLocation]='" + strOpt.Replace("'", "''") + "'");
                                    break;

                            }
                        }
                        // The form returns to parentBuild whether or not the user confirmed.
                        parentBuild.Show();
                        Close();

                        break;
                }
            }
            else
            {
                MessageBox.Show("Select an option.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void frmDynaSel_Load(object sender, EventArgs e)
        {
            DataSet dsR = new DataSet();
            switch (strOp)
            {
                case "Inbound":
                    Text = "Auto-Inbound";
                    fraDisplay.Text = "Outbound Railroad";
                    cmdOK.Text = "Select";
                    dsR = clsCommonCommands.getDataSet("SELECT * FROM [" + frmVar.strRail + "].[dbo].[Railroads]");
                    dbcOpt.DataSource = dsR.Tables[0];
                    dbcOpt.ValueMember = "Railroad";
                    break;
                case "ChLg":
                    Text = "Change Log";
                    fraDisplay.Text = "ChangeDate";
                    cmdOK.Text = "Select";
                    dsR = clsCommonCommands.getDataSet("SELECT * FROM [" + frmVar.strRail + "].[dbo].[ChangeLog]");
                    dbcOpt.DataSource = dsR.Tables[0];
                    // Change-log entries are chosen by their Date column.
                    dbcOpt.ValueMember = "Date";
                    break;
                case "Empty":
                    Text = "Set to Empty";
                    fraDisplay.Text = "Select Railroad ('ALL' for all)";
                    cmdOK.Text = "Set";
                    dsR = clsCommonCommands.getDataSet("SELECT * FROM [" + frmVar.strRail + "].[dbo].[Railroads]");
                    dbcOpt.DataSource = dsR.Tables[0];
                    dbcOpt.ValueMember = "Railroad";
                    break;
            }
            // Focus goes to the drop-down so the choice can be typed or picked straight away.
            dbcOpt.Focus();
        }
    }
}
