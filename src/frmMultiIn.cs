/*
 * Collects several inbound cars in numbered groups, one tab per group, stages them in the MultiIn
 * table, and then posts them into the Basic, Inbound and Position tables. The grid shows the CarID
 * and GroupID of the selected tab's group. Apply saves newly typed cars and stamps every row that
 * has no group with the detail fields and the tab's number. The radio buttons choose whether
 * destinations come from Industries, Tracks or Railroads and how the district is filled in. Finish
 * hands off to setData through the timer, which posts every grouped car, empties MultiIn and
 * returns to parentForm; Exit empties MultiIn without posting.
 */
namespace JALVONOR
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmMultiIn : Form
    {
        private DataGridView dtaCars;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Button cmdAdd;
        private TabControl tabSelect;
        private TabPage tabPage1;
        public TextBox lblDistrict;
        public ComboBox cboIntention;
        public ComboBox cboContents;
        private Label label4;
        private Label lblType;
        public ComboBox cboDest;
        private Label label6;
        private RadioButton optHold;
        private RadioButton optIndustry;
        private Label label3;
        private RadioButton optOut;
        private Button cmdCancel;
        private Button cmdCreate;
        private Button cmdToday;
        private Button cmdYesterday;
        public MaskedTextBox txtDate;
        private Label label2;
        public ComboBox cboArrival;
        private Label label1;
        private Button cmdRemoveTab;
        private Button cmdNewTab;
        private Timer tmrShowBox;
        private GroupBox fraProc;
        private Label label5;
        /// <summary>
        /// Must be set by the caller before Exit or Finish, since both call Show on it before
        /// closing.
        /// </summary>
        public frmBuild parentForm;
        private SqlDataAdapter da;
        private DataSet sDs;
        private DataTable sTable;
        private SqlCommandBuilder cb;
        /// <summary>
        /// Query for the grid's rows; it starts on group '1' to match the designer's single tab "1"
        /// and is rewritten with the selected tab's text on each tab change.
        /// </summary>
        private string tableSource = "SELECT [CarID], [GroupID] from [" + frmVar.strRail + "].[dbo].[MultiIn] WHERE [GroupID]='1'";
        /// <summary>
        /// Per-row buffers used only inside setData's read loop.
        /// </summary>
        private string strID;
        private string strCont;
        private string strDest;
        private string strDist;
        private string strInt;
        private string strArr;
        private string strDate;
        /// <summary>
        /// Shared by updateTable, which opens and closes it around each refill.
        /// </summary>
        private SqlConnection conn = new SqlConnection(frmSplash.ConnectString());

        /// <summary>
        /// Loads group 1 before the form shows; the command builder gives the adapter the insert
        /// and update commands that cmdCreate_Click's Update call relies on.
        /// </summary>
        public frmMultiIn() {
            this.InitializeComponent();
            this.da = new SqlDataAdapter(this.tableSource, frmSplash.ConnectString());
            this.cb = new SqlCommandBuilder(this.da);
            this.sDs = new DataSet();
            this.da.Fill(this.sDs, "Main");
            this.sTable = this.sDs.Tables["Main"];
        }

        /// <summary>
        /// Finds the district for the chosen destination by reading every row and stopping at the
        /// first match. If an industry is listed with more than one district, the first row read
        /// wins, and no ORDER BY fixes which row that is. Outbound needs no lookup here, because
        /// optOut_CheckedChanged already wrote "Outbound".
        /// </summary>
        private void cboDest_SelectedIndexChanged(object sender, EventArgs e) {
            if (this.optIndustry.Checked) {
                SqlConnection connection = new SqlConnection(frmSplash.ConnectString());
                SqlCommand command = new SqlCommand();
                SqlDataReader reader = null;
                command.Connection = connection;
                command.CommandText = "SELECT distinct [Industry], [District] FROM [" + frmVar.strRail + "].[dbo].[Industries]";
                connection.Open();
                reader = command.ExecuteReader();
                while (reader.Read()) {
                    if (reader["Industry"].ToString() == this.cboDest.Text) {
                        this.lblDistrict.Text = reader["District"].ToString();
                        break;
                    }
                }
                connection.Close();
            }
            if (this.optHold.Checked) {
                SqlConnection connection = new SqlConnection(frmSplash.ConnectString());
                SqlCommand command = new SqlCommand();
                SqlDataReader reader = null;
                command.Connection = connection;
                command.CommandText = "SELECT * FROM [" + frmVar.strRail + "].[dbo].[Tracks]";
                connection.Open();
                reader = command.ExecuteReader();
                while (reader.Read()) {
                    if (reader["Track"].ToString() == this.cboDest.Text) {
                        this.lblDistrict.Text = reader["District"].ToString();
                        break;
                    }
                }
                connection.Close();
            }
        }

        /// <summary>
        /// Only shows the processing frame and starts the timer. The work runs from the timer's
        /// Tick, one 1000 ms interval later, so the frame is already on screen before setData
        /// blocks the form.
        /// </summary>
        private void cmdAdd_Click(object sender, EventArgs e) {
            if (MessageBox.Show("Completeing this operation will erase all data not bound by parameters\n\nContinue?", "Alert", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes) {
                return;
            }
            this.fraProc.Visible = true;
            this.tmrShowBox.Enabled = true;
        }

        /// <summary>
        /// Deletes every staged row in all groups, applied or not, then returns to the parent form.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e) {
            if (MessageBox.Show("Exiting will cause all data to be erased!\n\nContinue?", "Alert", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes) {
                return;
            }
            clsCommonCommands.sendSQLCommand("DELETE FROM [" + frmVar.strRail + "].[dbo].[MultiIn]");
            this.parentForm.Show();
            this.Close();
        }

        private void cmdCreate_Click(object sender, EventArgs e) {
            // All five fields must be filled in, the date's mask completely. The district is not
            // checked, and it is blank until a destination with a known district is picked.
            if ((this.cboContents.Text != "") && (this.cboDest.Text != "") && (this.cboIntention.Text != "") && (this.cboArrival.Text != "") && this.txtDate.MaskCompleted) {
                // Writes the car IDs typed into the grid. Rows left without a GroupID are stored
                // with NULL, and the UPDATE below gives exactly those rows this tab's details.
                this.da.Update(this.sTable);
                // Group numbers are 1-based, so on the second tab (index 1) the rows get "2". This
                // matches the tab text used in the grid queries only because tabs are always added
                // and removed at the end.
                int index = this.tabSelect.SelectedIndex + 1;
                this.sendParamCommand("UPDATE [" + frmVar.strRail + "].[dbo].[MultiIn] SET [Contents]=@p0, [Destination]=@p1, [District]=@p2, [Intention]=@p3, [ArrivedFrom]=@p4, [Date]=@p5, [GroupID]=@p6 WHERE [GroupID] IS NULL", this.cboContents.Text, this.cboDest.Text, this.lblDistrict.Text, this.cboIntention.Text, this.cboArrival.Text, this.txtDate.Text, index.ToString());
                this.updateTable();
            } else {
                MessageBox.Show("Make sure all data is entered.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Adding the tab and selecting it already runs tabSelect_SelectedIndexChanged, which
        /// resets the fields and refreshes the grid for the new group.
        /// </summary>
        private void cmdNewTab_Click(object sender, EventArgs e) {
            this.tabSelect.TabPages.Add(Convert.ToString(this.tabSelect.TabCount + 1));
            this.tabSelect.SelectedIndex = this.tabSelect.TabCount - 1;
            this.tableSource = "SELECT [CarID], [GroupID] FROM [" + frmVar.strRail + "].[dbo].[MultiIn] WHERE [GroupID] = '" + this.tabSelect.SelectedTab.Text + "'";
            this.updateTable();
        }

        /// <summary>
        /// Clears the rows first, so Fill shows only the current group's cars instead of adding
        /// them to the previous group's.
        /// </summary>
        private void updateTable() {
            this.sDs.Tables["Main"].Rows.Clear();
            this.conn.Open();
            this.da.SelectCommand = new SqlCommand(this.tableSource, this.conn);
            this.da.Fill(this.sDs, "Main");
            this.conn.Close();
            this.sTable = this.sDs.Tables["Main"];
            this.dtaCars.DataSource = this.sDs.Tables["Main"];
        }

        private void sendParamCommand(string commandText, params string[] values) {
            using (SqlConnection connection = new SqlConnection(frmSplash.ConnectString()))
            using (SqlCommand command = new SqlCommand(commandText, connection)) {
                for (int i = 0; i < values.Length; i++) {
                    command.Parameters.AddWithValue("@p" + i, values[i] ?? string.Empty);
                }
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        private void cmdRemoveTab_Click(object sender, EventArgs e) {
            if (this.tabSelect.TabCount != 1) {
                // No prompt appears when the last tab is already selected. Otherwise only a "No"
                // answer cancels, and the last tab is still the one removed.
                if (((this.tabSelect.SelectedIndex + 1) != this.tabSelect.TabCount) && (MessageBox.Show("Are you sure you want to delete the last tab? (" + this.tabSelect.TabCount.ToString() + ")?", "Alert", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)) {
                    return;
                }
                this.tabSelect.TabPages.RemoveAt(this.tabSelect.TabCount - 1);
                // TabCount has already dropped by one, so TabCount + 1 is the removed tab's
                // number. For example, with tabs 1–3, removing tab 3 leaves a count of 2 and
                // deletes GroupID '3'.
                clsCommonCommands.sendSQLCommand(string.Concat(new object[] { "DELETE FROM [", frmVar.strRail, "].[dbo].[MultiIn] WHERE [GroupID]='", this.tabSelect.TabCount + 1, "'" }));
                this.tabSelect.SelectedIndex = 0;
                // Called directly because setting SelectedIndex to 0 raises no event when index 0
                // was already selected, and the fields would then not be reset.
                this.tabSelect_SelectedIndexChanged(null, null);
            } else {
                MessageBox.Show("You are already at the minimum amount of tabs!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void cmdToday_Click(object sender, EventArgs e) {
            DateTime now = DateTime.Now;
            // The invariant "d" pattern gives a two-digit month, a two-digit day and a four-digit
            // year separated by slashes. This fills all ten positions of the 00/00/0000 mask, so
            // MaskCompleted holds for Apply.
            this.txtDate.Text = now.ToString("d", System.Globalization.DateTimeFormatInfo.InvariantInfo);
        }

        private void cmdYesterday_Click(object sender, EventArgs e) {
            DateTime time = DateTime.Now.AddDays(-1.0);
            this.txtDate.Text = time.ToString("d", System.Globalization.DateTimeFormatInfo.InvariantInfo);
        }

        /// <summary>
        /// tabSelect_SelectedIndexChanged later sets SelectedIndex to 0 on cboContents,
        /// cboIntention and cboArrival. Each list therefore needs at least one entry.
        /// </summary>
        private void frmMultiIn_Load(object sender, EventArgs e) {
            this.dtaCars.DataSource = this.sDs.Tables["Main"];
            DataSet dataSet = clsCommonCommands.getDataSet("SELECT distinct [Contents] FROM [" + frmVar.strRail + "].[dbo].[Contents] ORDER BY [Contents]");
            this.cboContents.DataSource = dataSet.Tables[0];
            this.cboContents.ValueMember = "Contents";
            DataSet set2 = clsCommonCommands.getDataSet("SELECT * FROM [" + frmVar.strRail + "].[dbo].[Railroads] ORDER BY [Railroad]");
            this.cboArrival.DataSource = set2.Tables[0];
            this.cboArrival.ValueMember = "Railroad";
            string[] items = new string[] { "Intchg", "LI/EO", "LI/LO", "EI/LO", "Hold" };
            this.cboIntention.Items.AddRange(items);
        }

        private void optHold_CheckedChanged(object sender, EventArgs e) {
            // DataSource is cleared before Items.Clear because WinForms rejects changes to Items
            // while a data source is bound.
            this.cboDest.DataSource = null;
            this.cboDest.ValueMember = null;
            this.cboDest.Items.Clear();
            this.lblDistrict.Text = "";
            DataSet dataSet = clsCommonCommands.getDataSet("SELECT distinct [Track] FROM [" + frmVar.strRail + "].[dbo].[Tracks] ORDER BY [Track]");
            this.cboDest.DataSource = dataSet.Tables[0];
            this.cboDest.ValueMember = "Track";
        }

        private void optIndustry_CheckedChanged(object sender, EventArgs e) {
            this.cboDest.DataSource = null;
            this.cboDest.ValueMember = null;
            this.cboDest.Items.Clear();
            this.lblDistrict.Text = "";
            DataSet dataSet = clsCommonCommands.getDataSet("SELECT distinct [Industry] FROM [" + frmVar.strRail + "].[dbo].[Industries] ORDER BY [Industry]");
            this.cboDest.DataSource = dataSet.Tables[0];
            this.cboDest.ValueMember = "Industry";
        }

        private void optOut_CheckedChanged(object sender, EventArgs e) {
            this.cboDest.DataSource = null;
            this.cboDest.ValueMember = null;
            this.cboDest.Items.Clear();
            // Outbound destinations are railroads with no district lookup, so the district box
            // holds this fixed text.
            this.lblDistrict.Text = "Outbound";
            DataSet dataSet = clsCommonCommands.getDataSet("SELECT * FROM [" + frmVar.strRail + "].[dbo].[Railroads] ORDER BY [Railroad]");
            this.cboDest.DataSource = dataSet.Tables[0];
            this.cboDest.ValueMember = "Railroad";
        }

        /// <summary>
        /// Unapplied rows (GroupID NULL) are deleted first, so only cars given details through
        /// Apply are posted. Each staged row produces one insert into each of Basic, Inbound and
        /// Position. These inserts use positional VALUES lists, so they depend on those tables'
        /// column order. The reader keeps its own connection open while sendParamCommand opens a
        /// separate one for each insert.
        /// </summary>
        private void setData() {
            clsCommonCommands.sendSQLCommand("DELETE FROM [" + frmVar.strRail + "].[dbo].[MultiIn] WHERE [GroupID] IS NULL");
            SqlConnection connection = new SqlConnection(frmSplash.ConnectString());
            SqlCommand command = new SqlCommand();
            SqlDataReader reader = null;
            command.Connection = connection;
            command.CommandText = "Select * From [" + frmVar.strRail + "].[dbo].[MultiIn]";
            connection.Open();
            reader = command.ExecuteReader();
            while (reader.Read()) {
                this.strID = reader["CarID"].ToString();
                this.strCont = reader["Contents"].ToString();
                this.strDest = reader["Destination"].ToString();
                this.strDist = reader["District"].ToString();
                this.strInt = reader["Intention"].ToString();
                this.strArr = reader["ArrivedFrom"].ToString();
                this.strDate = reader["Date"].ToString();
                this.sendParamCommand("INSERT INTO [" + frmVar.strRail + "].[dbo].[Basic] VALUES (@p0, @p1, '', @p2, @p3, @p4, @p5, 'Inbound', '0', @p6, '1', '0')", this.strID, this.strDate, this.strCont, this.strDest, this.strDist, this.strArr, this.strInt);
                this.sendParamCommand("INSERT INTO [" + frmVar.strRail + "].[dbo].[Inbound] VALUES (@p0, @p1, @p2, @p3, @p4, @p5, '', '', 'Yes', @p6)", this.strArr, this.strDate, this.strDest, this.strDist, this.strCont, this.strInt, this.strID);
                this.sendParamCommand("INSERT INTO [" + frmVar.strRail + "].[dbo].[Position] VALUES (@p0, 'Inbound', '0', '', '0', '00:00', '1/1/2001', @p1)", this.strArr, this.strID);
            }
            connection.Close();
            // Once every row is copied, the staging table is emptied for all groups.
            clsCommonCommands.sendSQLCommand("DELETE FROM [" + frmVar.strRail + "].[dbo].[MultiIn]");
            MessageBox.Show("Finished!", "Alert");
            this.fraProc.Visible = false;
            this.parentForm.Show();
            this.Close();
        }

        private void tabSelect_SelectedIndexChanged(object sender, EventArgs e) {
            // Uses the tab's text as the GroupID, which equals SelectedIndex + 1 as long as tabs
            // change only at the end.
            this.tableSource = "SELECT [CarID], [GroupID] FROM [" + frmVar.strRail + "].[dbo].[MultiIn] WHERE [GroupID]='" + this.tabSelect.SelectedTab.Text + "'";
            this.updateTable();
            this.cboContents.SelectedIndex = 0;
            // Unchecking the option that was checked raises its CheckedChanged handler, which
            // refills cboDest. The clearing below must therefore come after these three lines.
            this.optIndustry.Checked = false;
            this.optOut.Checked = false;
            this.optHold.Checked = false;
            this.cboDest.ValueMember = null;
            this.cboDest.DataSource = null;
            this.cboDest.Items.Clear();
            this.lblDistrict.Text = "";
            this.cboIntention.SelectedIndex = 0;
            this.cboArrival.SelectedIndex = 0;
            this.txtDate.Text = "";
        }

        private void tmrShowBox_Tick(object sender, EventArgs e) {
            // Disabled first so the one-second timer fires setData only once.
            this.tmrShowBox.Enabled = false;
            base.Cursor = Cursors.AppStarting;
            this.setData();
        }

        #region Designer Generated Code
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // components holds tmrShowBox, so disposing it also disposes the timer.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMultiIn));
            this.dtaCars = new System.Windows.Forms.DataGridView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdCreate = new System.Windows.Forms.Button();
            this.cmdToday = new System.Windows.Forms.Button();
            this.cmdYesterday = new System.Windows.Forms.Button();
            this.txtDate = new System.Windows.Forms.MaskedTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboArrival = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDistrict = new System.Windows.Forms.TextBox();
            this.cboIntention = new System.Windows.Forms.ComboBox();
            this.cboContents = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.cboDest = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.optHold = new System.Windows.Forms.RadioButton();
            this.optIndustry = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.optOut = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmdRemoveTab = new System.Windows.Forms.Button();
            this.cmdNewTab = new System.Windows.Forms.Button();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.tabSelect = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tmrShowBox = new System.Windows.Forms.Timer(this.components);
            this.fraProc = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dtaCars)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabSelect.SuspendLayout();
            this.fraProc.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtaCars
            // 
            this.dtaCars.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dtaCars.Location = new System.Drawing.Point(22, 40);
            this.dtaCars.Name = "dtaCars";
            this.dtaCars.Size = new System.Drawing.Size(281, 438);
            this.dtaCars.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmdCancel);
            this.groupBox1.Controls.Add(this.cmdCreate);
            this.groupBox1.Controls.Add(this.cmdToday);
            this.groupBox1.Controls.Add(this.cmdYesterday);
            this.groupBox1.Controls.Add(this.txtDate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cboArrival);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.lblDistrict);
            this.groupBox1.Controls.Add(this.cboIntention);
            this.groupBox1.Controls.Add(this.cboContents);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.lblType);
            this.groupBox1.Controls.Add(this.cboDest);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.optHold);
            this.groupBox1.Controls.Add(this.optIndustry);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.optOut);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Location = new System.Drawing.Point(319, 25);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(206, 463);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Details for Input";
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(136, 290);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(64, 35);
            this.cmdCancel.TabIndex = 27;
            this.cmdCancel.Text = "Exit";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdCreate
            // 
            this.cmdCreate.Location = new System.Drawing.Point(9, 290);
            this.cmdCreate.Name = "cmdCreate";
            this.cmdCreate.Size = new System.Drawing.Size(64, 35);
            this.cmdCreate.TabIndex = 26;
            this.cmdCreate.Text = "Apply";
            this.cmdCreate.UseVisualStyleBackColor = true;
            this.cmdCreate.Click += new System.EventHandler(this.cmdCreate_Click);
            // 
            // cmdToday
            // 
            this.cmdToday.Location = new System.Drawing.Point(93, 243);
            this.cmdToday.Name = "cmdToday";
            this.cmdToday.Size = new System.Drawing.Size(75, 23);
            this.cmdToday.TabIndex = 25;
            this.cmdToday.Text = "Today";
            this.cmdToday.UseVisualStyleBackColor = true;
            this.cmdToday.Click += new System.EventHandler(this.cmdToday_Click);
            // 
            // cmdYesterday
            // 
            this.cmdYesterday.Location = new System.Drawing.Point(93, 214);
            this.cmdYesterday.Name = "cmdYesterday";
            this.cmdYesterday.Size = new System.Drawing.Size(75, 23);
            this.cmdYesterday.TabIndex = 24;
            this.cmdYesterday.Text = "Yesterday";
            this.cmdYesterday.UseVisualStyleBackColor = true;
            this.cmdYesterday.Click += new System.EventHandler(this.cmdYesterday_Click);
            // 
            // txtDate
            // 
            this.txtDate.Location = new System.Drawing.Point(93, 188);
            this.txtDate.Mask = "00/00/0000";
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(99, 20);
            this.txtDate.TabIndex = 23;
            this.txtDate.ValidatingType = typeof(System.DateTime);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 191);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 22;
            this.label2.Text = "DateArrived:";
            // 
            // cboArrival
            // 
            this.cboArrival.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboArrival.FormattingEnabled = true;
            this.cboArrival.Location = new System.Drawing.Point(93, 161);
            this.cboArrival.Name = "cboArrival";
            this.cboArrival.Size = new System.Drawing.Size(99, 21);
            this.cboArrival.TabIndex = 21;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 161);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "ArrivedFrom:";
            // 
            // lblDistrict
            // 
            this.lblDistrict.Location = new System.Drawing.Point(93, 107);
            this.lblDistrict.Name = "lblDistrict";
            this.lblDistrict.ReadOnly = true;
            this.lblDistrict.Size = new System.Drawing.Size(99, 20);
            this.lblDistrict.TabIndex = 15;
            // 
            // cboIntention
            // 
            this.cboIntention.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIntention.FormattingEnabled = true;
            this.cboIntention.Location = new System.Drawing.Point(93, 133);
            this.cboIntention.Name = "cboIntention";
            this.cboIntention.Size = new System.Drawing.Size(99, 21);
            this.cboIntention.TabIndex = 19;
            // 
            // cboContents
            // 
            this.cboContents.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboContents.FormattingEnabled = true;
            this.cboContents.Location = new System.Drawing.Point(93, 13);
            this.cboContents.Name = "cboContents";
            this.cboContents.Size = new System.Drawing.Size(99, 21);
            this.cboContents.TabIndex = 17;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 110);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "District:";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(6, 83);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(63, 13);
            this.lblType.TabIndex = 9;
            this.lblType.Text = "Destination:";
            // 
            // cboDest
            // 
            this.cboDest.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDest.FormattingEnabled = true;
            this.cboDest.Location = new System.Drawing.Point(93, 79);
            this.cboDest.Name = "cboDest";
            this.cboDest.Size = new System.Drawing.Size(99, 21);
            this.cboDest.TabIndex = 10;
            this.cboDest.SelectedIndexChanged += new System.EventHandler(this.cboDest_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 136);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(51, 13);
            this.label6.TabIndex = 18;
            this.label6.Text = "Intention:";
            // 
            // optHold
            // 
            this.optHold.AutoSize = true;
            this.optHold.Location = new System.Drawing.Point(8, 63);
            this.optHold.Name = "optHold";
            this.optHold.Size = new System.Drawing.Size(65, 17);
            this.optHold.TabIndex = 14;
            this.optHold.TabStop = true;
            this.optHold.Text = "For Hold";
            this.optHold.UseVisualStyleBackColor = true;
            this.optHold.CheckedChanged += new System.EventHandler(this.optHold_CheckedChanged);
            // 
            // optIndustry
            // 
            this.optIndustry.AutoSize = true;
            this.optIndustry.Location = new System.Drawing.Point(8, 40);
            this.optIndustry.Name = "optIndustry";
            this.optIndustry.Size = new System.Drawing.Size(80, 17);
            this.optIndustry.TabIndex = 11;
            this.optIndustry.TabStop = true;
            this.optIndustry.Text = "For Industry";
            this.optIndustry.UseVisualStyleBackColor = true;
            this.optIndustry.CheckedChanged += new System.EventHandler(this.optIndustry_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "Contents";
            // 
            // optOut
            // 
            this.optOut.AutoSize = true;
            this.optOut.Location = new System.Drawing.Point(99, 40);
            this.optOut.Name = "optOut";
            this.optOut.Size = new System.Drawing.Size(90, 17);
            this.optOut.TabIndex = 12;
            this.optOut.TabStop = true;
            this.optOut.Text = "For Outbound";
            this.optOut.UseVisualStyleBackColor = true;
            this.optOut.CheckedChanged += new System.EventHandler(this.optOut_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cmdRemoveTab);
            this.groupBox2.Controls.Add(this.cmdNewTab);
            this.groupBox2.Location = new System.Drawing.Point(6, 357);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(186, 100);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Tabbing Options";
            // 
            // cmdRemoveTab
            // 
            this.cmdRemoveTab.Location = new System.Drawing.Point(116, 33);
            this.cmdRemoveTab.Name = "cmdRemoveTab";
            this.cmdRemoveTab.Size = new System.Drawing.Size(64, 35);
            this.cmdRemoveTab.TabIndex = 28;
            this.cmdRemoveTab.Text = "-";
            this.cmdRemoveTab.UseVisualStyleBackColor = true;
            this.cmdRemoveTab.Click += new System.EventHandler(this.cmdRemoveTab_Click);
            // 
            // cmdNewTab
            // 
            this.cmdNewTab.Location = new System.Drawing.Point(6, 33);
            this.cmdNewTab.Name = "cmdNewTab";
            this.cmdNewTab.Size = new System.Drawing.Size(64, 35);
            this.cmdNewTab.TabIndex = 27;
            this.cmdNewTab.Text = "+";
            this.cmdNewTab.UseVisualStyleBackColor = true;
            this.cmdNewTab.Click += new System.EventHandler(this.cmdNewTab_Click);
            // 
            // cmdAdd
            // 
            this.cmdAdd.Location = new System.Drawing.Point(4, 494);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(521, 36);
            this.cmdAdd.TabIndex = 2;
            this.cmdAdd.Text = "Finish";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // tabSelect
            // 
            this.tabSelect.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabSelect.Controls.Add(this.tabPage1);
            this.tabSelect.Location = new System.Drawing.Point(12, 12);
            this.tabSelect.Name = "tabSelect";
            this.tabSelect.SelectedIndex = 0;
            this.tabSelect.Size = new System.Drawing.Size(301, 476);
            this.tabSelect.TabIndex = 3;
            this.tabSelect.SelectedIndexChanged += new System.EventHandler(this.tabSelect_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(293, 447);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tmrShowBox
            // 
            this.tmrShowBox.Interval = 1000;
            this.tmrShowBox.Tick += new System.EventHandler(this.tmrShowBox_Tick);
            // 
            // fraProc
            // 
            this.fraProc.Controls.Add(this.label5);
            this.fraProc.Location = new System.Drawing.Point(12, 216);
            this.fraProc.Name = "fraProc";
            this.fraProc.Size = new System.Drawing.Size(513, 100);
            this.fraProc.TabIndex = 4;
            this.fraProc.TabStop = false;
            this.fraProc.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Modern No. 20", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(66, 36);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(404, 29);
            this.label5.TabIndex = 0;
            this.label5.Text = "PROCESSING...PLEASE WAIT";
            // 
            // frmMultiIn
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(537, 536);
            this.Controls.Add(this.fraProc);
            this.Controls.Add(this.dtaCars);
            this.Controls.Add(this.tabSelect);
            this.Controls.Add(this.cmdAdd);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMultiIn";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Multi-Car Input";
            this.Load += new System.EventHandler(this.frmMultiIn_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dtaCars)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.tabSelect.ResumeLayout(false);
            this.fraProc.ResumeLayout(false);
            this.fraProc.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

    }
}
