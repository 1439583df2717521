/*
 * Registers a new account, or creates a new railroad, against a SQL Server instance reached
 * through frmSplash.ConnectString(). The radio buttons choose the account type, and their
 * CheckedChanged handlers swap the railroad field between a combo box of existing railroads and a
 * free-text box. cmdNext_Click first rejects a user name already in the master Users table. It
 * then follows the chosen branch, checking a one-use key where one is needed, inserting the user
 * row and deleting the key. Creating a railroad also builds a new database and its tables, showing
 * a frmRegCreate window while the statements run. On success or Cancel the form shows parentLogin
 * again.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace JALVONOR {
    public class frmRegister : Form {
        /// <summary>
        /// Login form to return to. It must be assigned before Cancel or any successful
        /// registration, because those paths call Show on it.
        /// </summary>
        public frmLogin parentLogin;
        /// <summary>
        /// strUserKey holds the key typed into the input box during one attempt; the key branches
        /// clear it to "" when they finish.
        /// </summary>
        private string strUserKey, strKey;
        /// <summary>
        /// pass records whether the typed key matched a stored key; Duplicate records whether the
        /// user name is already taken. Both are reset at the start of each check.
        /// </summary>
        private bool pass, Duplicate;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton optNew;
        private System.Windows.Forms.RadioButton optAdmin;
        private System.Windows.Forms.RadioButton optYardOp;
        private System.Windows.Forms.RadioButton optPub;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtRail;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtPass;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdNext;
        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.ComboBox dtaRail;
        /// <summary>
        /// The typed master dataset, binding source and adapter feed dtaRail with the rows of the
        /// master Railroads table.
        /// </summary>
        private JALVONORMasterDataSet jalvoNorMasterDataSet;
        private System.Windows.Forms.BindingSource railroadsBindingSource;
        private JALVONOR.JALVONORMasterDataSetTableAdapters.RailroadsTableAdapter railroadsTableAdapter;
        System.ComponentModel.IContainer components = null;

        public frmRegister() {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Hara
        /// becomes O''Hara; null becomes "".
        /// </summary>
        private static string sqlValue(string value) {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Doubles each closing bracket so a name can sit inside [ ] as an identifier, e.g. A]B
        /// becomes A]]B; null becomes "".
        /// </summary>
        private static string sqlName(string name) {
            return name == null ? "" : name.Replace("]", "]]");
        }

        /// <summary>
        /// Unlike the success paths, Cancel also re-runs the login form's Load handler directly
        /// before closing this form.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e) {
            parentLogin.Show();
            parentLogin.frmLogin_Load(null, null);
            this.Close();
        }

        /// <summary>
        /// Runs when the form loads; ClearBeforeFill is set in the designer, so Fill replaces any
        /// earlier rows.
        /// </summary>
        private void frmRegister_Load(object sender, EventArgs e) {
            this.railroadsTableAdapter.Fill(this.jalvoNorMasterDataSet.Railroads);
            // new bool() is false. The designer checks optPub, so this assignment clears it and
            // raises optPub_CheckedChanged, which enables the information group and Next.
            this.optPub.Checked = new bool();
        }

        /// <summary>
        /// Only one radio button in groupBox1 can be checked at a time, so at most one of the four
        /// branches below does its work. Each query opens its own connection and closes it after
        /// reading.
        /// </summary>
        private void cmdNext_Click(object sender, EventArgs e) {
            if (this.txtUser.Text != "" && this.txtPass.Text != "") {
                SqlConnection SQLConn = new SqlConnection(frmSplash.ConnectString());
                SqlCommand SQLComm = new SqlCommand();
                SqlDataReader SQLReader = null;

                SQLComm.Connection = SQLConn;
                SQLConn.Open();

                // Reset before each attempt so an earlier match cannot block a new name.
                Duplicate = false;

                // Reads every user row and compares names in C# with ordinal, case-sensitive
                // equality, stopping at the first match. "Sam" and "sam" therefore count as
                // different names.
                SQLComm.CommandText = "SELECT * FROM [JALVONORMaster].[dbo].[Users]";
                SQLReader = SQLComm.ExecuteReader();

                while (SQLReader.Read()) {
                    if (SQLReader["User"].ToString() == this.txtUser.Text) {
                        Duplicate = true;
                        break;
                    }
                }

                // Closing the connection also ends the open reader before any later command runs.
                SQLConn.Close();

                if (Duplicate) {
                    MessageBox.Show("Username taken.  Please select another.",
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Keeps the name selected for retyping and clears the password.
                    this.txtUser.SelectAll();
                    this.txtPass.Text = "";
                } else {
                    // Public accounts need no key; the user row is stored with level '1' and the
                    // railroad name shown in dtaRail.
                    if (this.optPub.Checked == true) {
                        if (this.dtaRail.Text != "") {
                            // Values are user name, hashed password, railroad, level and '0', in
                            // that order, each escaped by sqlValue.
                            clsCommonCommands.sendSQLCommand("INSERT INTO [JALVONORMaster].[dbo].[Users] VALUES ('" + sqlValue(this.txtUser.Text) + "', '" + sqlValue(clsCommonCommands.hashPassword(this.txtPass.Text)) + "', '" + sqlValue(this.dtaRail.Text) + "', '1', '0')");

                            MessageBox.Show("User successfully created!", "Alert");
                            parentLogin.Show();
                            this.Close();
                        } else {
                            MessageBox.Show("Select a railroad.",
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }

                    // Yard operators need a key from the chosen railroad's own Keys table; any row
                    // of that table is accepted, whatever its Level.
                    if (this.optYardOp.Checked == true) {
                        if (this.dtaRail.Text != "") {
                            // Any return code other than OK skips the branch with no message.
                            InputBoxResult userKey = InputBox.Show("Enter key defined by your administrator:", "Key Required");
                            if (userKey.ReturnCode == DialogResult.OK) {
                                strUserKey = userKey.Text;

                                SQLConn = new SqlConnection(frmSplash.ConnectString());
                                SQLComm = new SqlCommand();
                                SQLReader = null;

                                SQLComm.Connection = SQLConn;
                                SQLConn.Open();

                                // The key table lives in the database named after the railroad,
                                // e.g. choosing Valley reads [Valley].[dbo].[Keys].
                                SQLComm.CommandText = "SELECT * FROM [" + sqlName(this.dtaRail.Text) + "].[dbo].[Keys]";
                                SQLReader = SQLComm.ExecuteReader();

                                pass = false;

                                while (SQLReader.Read()) {
                                    // The key must match exactly, including case.
                                    if (strUserKey == SQLReader["Keys"].ToString()) {
                                        pass = true;
                                        break;
                                    }
                                }

                                SQLConn.Close();

                                if (pass) {
                                    // Level '2' is stored for a yard operator.
                                    clsCommonCommands.sendSQLCommand("INSERT INTO [JALVONORMaster].[dbo].[Users] VALUES ('" + sqlValue(this.txtUser.Text) + "', '" + sqlValue(clsCommonCommands.hashPassword(this.txtPass.Text)) + "', '" + sqlValue(this.dtaRail.Text) + "', '2', '0')");
                                    // Deletes every Keys row holding this value, so the key cannot
                                    // register a second account.
                                    clsCommonCommands.sendSQLCommand("DELETE FROM [" + sqlName(this.dtaRail.Text) + "].[dbo].[Keys] WHERE [Keys] = '" + sqlValue(strUserKey) + "'");

                                    MessageBox.Show("User successfully created!", "Alert");
                                    parentLogin.Show();
                                    this.Close();
                                } else {
                                    MessageBox.Show("The key you entered was not correct.",
                                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }

                                // Clears the key and flag whether the key matched or not.
                                strUserKey = "";
                                pass = false;
                            }
                        } else {
                            MessageBox.Show("Select a railroad.",
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }

                    // Administrators follow the same steps as yard operators, but only keys whose
                    // Level is '3' are read, and the user row gets level '3'.
                    if (this.optAdmin.Checked == true) {
                        if (this.dtaRail.Text != "") {
                            InputBoxResult userKey = InputBox.Show("Enter key defined by your administrator:", "Key Required");
                            if (userKey.ReturnCode == DialogResult.OK) {
                                strUserKey = userKey.Text;

                                SQLConn = new SqlConnection(frmSplash.ConnectString());
                                SQLComm = new SqlCommand();
                                SQLReader = null;

                                SQLComm.Connection = SQLConn;
                                SQLConn.Open();

                                // A key with any other Level is never read here, so it is reported
                                // as not correct.
                                SQLComm.CommandText = "SELECT * FROM [" + sqlName(this.dtaRail.Text) + "].[dbo].[Keys] WHERE [Level] = '3'";
                                SQLReader = SQLComm.ExecuteReader();

                                pass = false;

                                while (SQLReader.Read()) {
                                    if (strUserKey == SQLReader["Keys"].ToString()) {
                                        pass = true;
                                        break;
                                    }
                                }

                                SQLConn.Close();

                                if (pass) {
                                    clsCommonCommands.sendSQLCommand("INSERT INTO [JALVONORMaster].[dbo].[Users] VALUES ('" + sqlValue(this.txtUser.Text) + "', '" + sqlValue(clsCommonCommands.hashPassword(this.txtPass.Text)) + "', '" + sqlValue(this.dtaRail.Text) + "', '3', '0')");
                                    // The used key is removed from the railroad's Keys table, as
                                    // in the yard operator branch.
                                    clsCommonCommands.sendSQLCommand("DELETE FROM [" + sqlName(this.dtaRail.Text) + "].[dbo].[Keys] WHERE [Keys] = '" + sqlValue(strUserKey) + "'");

                                    MessageBox.Show("User successfully created!", "Alert");
                                    parentLogin.Show();
                                    this.Close();
                                } else {
                                    MessageBox.Show("The key you entered was not correct.",
                                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                }

                                strUserKey = "";
                                pass = false;
                            }
                        }
                    }

                    // A new railroad needs a key from the master NewKey table and a name typed
                    // into txtRail rather than picked from dtaRail.
                    if (this.optNew.Checked == true) {
                        if (this.txtRail.Text != "") {
                            InputBoxResult result = InputBox.Show("Enter key defined from owner:", "Key Required");
                            // Cancel leaves the handler at once; any other return code goes on to
                            // the key check.
                            if (result.ReturnCode == DialogResult.Cancel) {
                                return;
                            } else {
                                strUserKey = result.Text;

                                SQLConn = new SqlConnection(frmSplash.ConnectString());
                                SQLComm = new SqlCommand();
                                SQLReader = null;

                                SQLComm.Connection = SQLConn;
                                SQLConn.Open();

                                // Keys for new railroads are stored in the master database in the
                                // column Key.
                                SQLComm.CommandText = "SELECT * FROM [JALVONORMaster].[dbo].[NewKey]";
                                SQLReader = SQLComm.ExecuteReader();

                                pass = false;

                                while (SQLReader.Read()) {
                                    if (strUserKey == SQLReader["Key"].ToString()) {
                                        pass = true;
                                        break;
                                    }
                                }

                                SQLConn.Close();

                                // duplicateDatabasesPass runs first, even when the key failed.
                                // Creation goes ahead only when the name is unused and the key
                                // matched.
                                if (duplicateDatabasesPass(this.txtRail.Text) && pass == true) {
                                    // The progress window is shown and this form disabled so no
                                    // input reaches it while the statements run; endme stays false
                                    // until the work is done.
                                    frmRegCreate theCreationForm = new frmRegCreate();
                                    theCreationForm.endme = false;
                                    theCreationForm.Show();
                                    this.Enabled = false;

                                    // The new database takes the typed name, e.g. Valley creates
                                    // [Valley]; every table below is created inside it.
                                    clsCommonCommands.sendSQLCommand("CREATE DATABASE [" + sqlName(this.txtRail.Text) + "]");
                                    theCreationForm.addStep();
                                    // DoEvents lets pending window messages, such as repaints of
                                    // the progress window, be handled between the blocking SQL
                                    // calls.
                                    System.Windows.Forms.Application.DoEvents();

                                    // Create table statements

                                    clsCommonCommands.sendSQLCommand("CREATE TABLE [" + sqlName(this.txtRail.Text) + "].[dbo].[Basic] " +
                                        "(CarID varchar(10), DateMoved date, Status varchar(10), Contents varchar(30), Industry varchar(30), IndustryDistrict varchar(30), CurrentLocation varchar(30), LocationDistrict varchar(30), Position numeric(18,0), Intention varchar(10), Inbound numeric(1, 0), Outbound numeric(1, 0))");
                                    // Each statement is followed by one addStep call on the
                                    // progress window, 23 calls in all from the database through
                                    // the final insert.
                                    theCreationForm.addStep();
                                    System.Windows.Forms.Application.DoEvents();

                                    clsCommonCommands.sendSQLCommand("CREATE TABLE [" + sqlName(this.txtRail.Text) + "].[dbo].[CarTypes] " +
                                        "(CarID varchar(10), Type varchar(2))");
                                    theCreationForm.addStep();
                                    System.Windows.Forms.Application.DoEvents();

                                    clsCommonCommands.sendSQLCommand("CREATE TABLE [" + sqlName(this.txtRail.Text) + "].[dbo].[ChangeLog] " +
                                        "(IDAffected varchar(10), Operation varchar(50), Date varchar(10), [User] varchar(20))");
                                    theCreationForm.addStep();
                                    System.Windows.Forms.Application.DoEvents();

                                    clsCommonCommands.sendSQLCommand("CREATE TABLE [" + sqlName(this.txtRail.Text) + "].[dbo].[Contents] " +
                                        "(Contents varchar(40), Type varchar(2))");
                                    theCreationForm.addStep();
                                    System.Windows.Forms.Application.DoEvents();

                                    clsCommonCommands.sendSQLCommand("CREATE TABLE [" + sqlName(this.txtRail.Text) + "].[dbo].[InbCarCom] " +
                                        "(CarID varchar(10), Commodity varchar(40))");
                                    theCreationForm.addStep();
                                    System.Windows.Forms.Application.DoEvents();

                                    clsCommonCommands.sendSQLCommand("CREATE TABLE [" + sqlName(this.txtRail.Text) + "].[dbo].[Inbound] " +
                                        "(ArrivedFrom varchar(10), DateArrived date, Industry varchar(30), IndustryDistrict varchar(30), ArrivalContents varchar(30), Intention varchar(10), TrackPlaced varchar(30), TrackDistrict varchar(30), [Current] varchar(3), CarID varchar(10))");
                                    theCreationForm.addStep();
                                    System.Windows.Forms.Application.DoEvents();

                                    clsCommonCommands.sendSQLCommand("CREATE TABLE [" + sqlName(this.txtRail.Text) + "].[dbo].[Industries] " +
                                        "(Industry varchar(30), District varchar(30), Commodity varchar(40))");
                                    theCreationForm.addStep();
                                    System.Windows.Forms.Application.DoEvents();

                                    // A key whose Level is '3' registers an administrator; any key registers a yard operator.
                                    clsCommonCommands.sendSQLCommand("CREATE TABLE [" + sqlName(this.txtRail.Text) + "].[dbo].[Keys] " +
                                        "(Keys varchar(30), [Level] varchar(1))");
                                    theCreationForm.addStep();
                                    System.Windows.Forms.Application.DoEvents();

                                    clsCommonCommands.sendSQLCommand("CREATE TABLE [" + sqlName(this.txtRail.Text) + "].[dbo].[LookType] " +
                                        "(CarID varchar(10), Type varchar(3))");
                                    theCreationForm.addStep();
                                    System.Windows.Forms.Application.DoEvents();

                                    clsCommonCommands.sendSQLCommand("CREATE TABLE [" + sqlName(this.txtRail.Text) + "].[dbo].[MultiIn] " +
                                        "(CarID varchar(10), Contents varchar(40), Destination varchar(30), District varchar(30), Intention varchar(10), ArrivedFrom varchar(10), Date varchar(10), GroupID numeric(2, 0))");
                                    theCreationForm.addStep();
                                    System.Windows.Forms.Application.DoEvents();

                                    // The table name and its single column name are bracketed, so
                                    // both are used as literal identifiers.
                                    clsCommonCommands.sendSQLCommand("CREATE TABLE [" + sqlName(this.txtRail.Text) + "].[dbo].[Null] " +
                                        "([<Null>] nchar(10))");
                                    theCreationForm.addStep();
                                    System.Windows.Forms.Application.DoEvents();

                                    clsCommonCommands.sendSQLCommand("CREATE TABLE [" + sqlName(this.txtRail.Text) + "].[dbo].[Ordered] " +
                                        "(CarID varchar(10), DateMoved date, Contents varchar(30), Industry varchar(30), IndustryDistrict varchar(30), CurrentLocation varchar(30), LocationDistrict varchar(30))");
                                    theCreationForm.addStep();
                                    System.Windows.Forms.Application.DoEvents();

                                    clsCommonCommands.sendSQLCommand("CREATE TABLE [" + sqlName(this.txtRail.Text) + "].[dbo].[OtbCars] " +
                                        "(CarID varchar(10), Track varchar(30), District varchar(30), Position numeric(18, 0))");
                                    theCreationForm.addStep();
                                    System.Windows.Forms.Application.DoEvents();

                                    clsCommonCommands.sendSQLCommand("CREATE TABLE [" + sqlName(this.txtRail.Text) + "].[dbo].[Outbound] " +
                                        "(DeliveredTo varchar(10), DateDelivered date, DeliveryContents varchar(30), [Current] varchar(1), CarID varchar(10))");
                                    theCreationForm.addStep();
                                    System.Windows.Forms.Application.DoEvents();

                                    clsCommonCommands.sendSQLCommand("CREATE TABLE [" + sqlName(this.txtRail.Text) + "].[dbo].[Position] " +
                                        "(CurrentLocation varchar(30), District varchar(30), Position numeric(18, 0), Status varchar(10), Spot numeric(1, 0), SpotTime varchar(8), SpotDate date, CarID varchar(30))");
                                    theCreationForm.addStep();
                                    System.Windows.Forms.Application.DoEvents();

                                    clsCommonCommands.sendSQLCommand("CREATE TABLE [" + sqlName(this.txtRail.Text) + "].[dbo].[Railroads] " +
                                        "(Railroad varchar(30))");
                                    theCreationForm.addStep();
                                    System.Windows.Forms.Application.DoEvents();

                                    clsCommonCommands.sendSQLCommand("CREATE TABLE [" + sqlName(this.txtRail.Text) + "].[dbo].[ToSpot] " +
                                        "(CarID varchar(10), Industry varchar(30), District varchar(30))");
                                    theCreationForm.addStep();
                                    System.Windows.Forms.Application.DoEvents();

                                    clsCommonCommands.sendSQLCommand("CREATE TABLE [" + sqlName(this.txtRail.Text) + "].[dbo].[Tracks] " +
                                        "(Track varchar(30), District varchar(30))");
                                    theCreationForm.addStep();
                                    System.Windows.Forms.Application.DoEvents();

                                    // Deletes the used key from NewKey, so the key creates only
                                    // one railroad.
                                    clsCommonCommands.sendSQLCommand("DELETE FROM [JALVONORMaster].[dbo].[NewKey] WHERE [Key]='" + sqlValue(strUserKey) + "'");
                                    theCreationForm.addStep();
                                    System.Windows.Forms.Application.DoEvents();

                                    // The person creating the railroad is stored as level '3' for
                                    // it, the same level the administrator branch gives.
                                    clsCommonCommands.sendSQLCommand("INSERT INTO [JALVONORMaster].[dbo].[Users] VALUES ('" + sqlValue(this.txtUser.Text) + "', '" + sqlValue(clsCommonCommands.hashPassword(this.txtPass.Text)) + "', '" + sqlValue(this.txtRail.Text) + "', '3', '0')");
                                    theCreationForm.addStep();
                                    System.Windows.Forms.Application.DoEvents();

                                    // Adding the name to the master Railroads table lists it in
                                    // dtaRail for later registrations and makes
                                    // duplicateDatabasesPass reject the name from now on.
                                    clsCommonCommands.sendSQLCommand("INSERT INTO [JALVONORMaster].[dbo].[Railroads] VALUES ('" + sqlValue(this.txtRail.Text) + "')");
                                    theCreationForm.addStep();
                                    System.Windows.Forms.Application.DoEvents();

                                    // Seeds the new Contents table with one row, 'Empty' with an
                                    // empty type.
                                    clsCommonCommands.sendSQLCommand("INSERT INTO [" + sqlName(this.txtRail.Text) + "].[dbo].[Contents] VALUES ('Empty', '')");
                                    theCreationForm.addStep();
                                    System.Windows.Forms.Application.DoEvents();

                                    // endme is set to true before Close, then this form is enabled
                                    // again.
                                    theCreationForm.endme = true;
                                    theCreationForm.Close();
                                    this.Enabled = true;

                                    MessageBox.Show("Your railroad has been created!", "Alert");
                                    parentLogin.Show();
                                    this.Close();
                                } else {
                                    // Reaching here with pass true means the key matched, so the
                                    // name check must have failed.
                                    if (pass == true) {
                                        MessageBox.Show("Railroad name already exists!  Try modifying the name.",
                                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        pass = false;
                                    } else {
                                        MessageBox.Show("The key you entered is not valid.  Please try again or acquire a key from the server administrator.\n\nDon't know how?  Simple email support@railyard-help.example",
                                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        pass = false;
                                    }
                                }
                            }
                        } else {
                            MessageBox.Show("Enter a railroad name.",
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
            } else {
                MessageBox.Show("Enter a username and password.",
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Returns true when no row of the master Railroads table equals RRName exactly, and false
        /// at the first match. It reads that list rather than the server's databases. With Valley
        /// stored, "Valley" gives false and "valley" gives true.
        /// </summary>
        private bool duplicateDatabasesPass(string RRName) {
            SqlConnection SQLConn = new SqlConnection(frmSplash.ConnectString());
            SqlCommand SQLComm = new SqlCommand();
            SqlDataReader SQLReader = null;
            SQLComm.Connection = SQLConn;

            SQLConn.Open();

            SQLComm.CommandText = "SELECT * FROM [JALVONORMaster].[dbo].[Railroads]";
            SQLReader = SQLComm.ExecuteReader();

            bool pass = true;

            while (SQLReader.Read()) {
                if (SQLReader["Railroad"].ToString() == RRName) {
                    pass = false;
                    break;
                }
            }

            SQLConn.Close();

            return pass;
        }

        /// <summary>
        /// CheckedChanged fires when the option is cleared as well as when it is set. Unlike the
        /// yard operator and public handlers, this one keeps the typed user name and password.
        /// </summary>
        private void optAdmin_CheckedChanged(object sender, EventArgs e) {
            this.groupBox2.Enabled = true;
            this.dtaRail.Enabled = true;
            this.cmdNext.Enabled = true;
            this.txtRail.Visible = false;
            this.dtaRail.Visible = true;
            this.txtRail.Text = "";
            // Selects the first railroad, or none when the list is empty: 3 items give Math.Min(0,
            // 2) = 0, and 0 items give Math.Min(0, -1) = -1.
            this.dtaRail.SelectedIndex = Math.Min(0, this.dtaRail.Items.Count - 1);
        }

        /// <summary>
        /// Shows the railroad combo box in place of the text box and clears both credentials.
        /// </summary>
        private void optYardOp_CheckedChanged(object sender, EventArgs e) {
            this.groupBox2.Enabled = true;
            this.dtaRail.Enabled = true;
            this.cmdNext.Enabled = true;
            this.txtRail.Visible = false;
            this.dtaRail.Visible = true;
            this.txtRail.Text = "";
            this.dtaRail.SelectedIndex = Math.Min(0, this.dtaRail.Items.Count - 1);
            this.txtUser.Text = "";
            this.txtPass.Text = "";
        }

        /// <summary>
        /// Same layout as the yard operator option; it also runs from frmRegister_Load when that
        /// handler clears this option.
        /// </summary>
        private void optPub_CheckedChanged(object sender, EventArgs e) {
            this.groupBox2.Enabled = true;
            this.dtaRail.Enabled = true;
            this.cmdNext.Enabled = true;
            this.txtRail.Visible = false;
            this.dtaRail.Visible = true;
            this.txtRail.Text = "";
            this.dtaRail.SelectedIndex = Math.Min(0, this.dtaRail.Items.Count - 1);
            this.txtUser.Text = "";
            this.txtPass.Text = "";
        }

        /// <summary>
        /// Shows the free-text railroad box in place of the combo box. dtaRail is still enabled but
        /// hidden, and its selection is left as it was.
        /// </summary>
        private void optNew_CheckedChanged(object sender, EventArgs e) {
            this.groupBox2.Enabled = true;
            this.dtaRail.Enabled = true;
            this.cmdNext.Enabled = true;
            this.txtRail.Visible = true;
            this.dtaRail.Visible = false;
            this.txtRail.Text = "";
            this.txtUser.Text = "";
            this.txtPass.Text = "";
        }

        /// <summary>
        /// Disposes the designer's component container, which owns railroadsBindingSource, then the
        /// form itself.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. groupBox2 and Next start disabled and Public starts checked. txtRail
        /// and dtaRail occupy the same place, and only one of them is visible at a time. dtaRail is
        /// a drop-down list bound to the Railroads rows with Railroad as both display and value
        /// member, so its Text is the chosen railroad's name.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRegister));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.optNew = new System.Windows.Forms.RadioButton();
            this.optAdmin = new System.Windows.Forms.RadioButton();
            this.optYardOp = new System.Windows.Forms.RadioButton();
            this.optPub = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtRail = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtPass = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dtaRail = new System.Windows.Forms.ComboBox();
            this.cmdNext = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.jalvoNorMasterDataSet = new JALVONORMasterDataSet();
            this.railroadsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.railroadsTableAdapter = new JALVONOR.JALVONORMasterDataSetTableAdapters.RailroadsTableAdapter();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jalvoNorMasterDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.railroadsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.optNew);
            this.groupBox1.Controls.Add(this.optAdmin);
            this.groupBox1.Controls.Add(this.optYardOp);
            this.groupBox1.Controls.Add(this.optPub);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(116, 111);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Type of Account";
            // 
            // optNew
            // 
            this.optNew.AutoSize = true;
            this.optNew.Location = new System.Drawing.Point(6, 88);
            this.optNew.Name = "optNew";
            this.optNew.Size = new System.Drawing.Size(89, 17);
            this.optNew.TabIndex = 3;
            this.optNew.Text = "New Railroad";
            this.optNew.UseVisualStyleBackColor = true;
            this.optNew.CheckedChanged += new System.EventHandler(this.optNew_CheckedChanged);
            // 
            // optAdmin
            // 
            this.optAdmin.AutoSize = true;
            this.optAdmin.Location = new System.Drawing.Point(6, 65);
            this.optAdmin.Name = "optAdmin";
            this.optAdmin.Size = new System.Drawing.Size(85, 17);
            this.optAdmin.TabIndex = 2;
            this.optAdmin.Text = "Administrator";
            this.optAdmin.UseVisualStyleBackColor = true;
            this.optAdmin.CheckedChanged += new System.EventHandler(this.optAdmin_CheckedChanged);
            // 
            // optYardOp
            // 
            this.optYardOp.AutoSize = true;
            this.optYardOp.Location = new System.Drawing.Point(6, 42);
            this.optYardOp.Name = "optYardOp";
            this.optYardOp.Size = new System.Drawing.Size(91, 17);
            this.optYardOp.TabIndex = 1;
            this.optYardOp.Text = "Yard Operator";
            this.optYardOp.UseVisualStyleBackColor = true;
            this.optYardOp.CheckedChanged += new System.EventHandler(this.optYardOp_CheckedChanged);
            // 
            // optPub
            // 
            this.optPub.AutoSize = true;
            this.optPub.Checked = true;
            this.optPub.Location = new System.Drawing.Point(6, 19);
            this.optPub.Name = "optPub";
            this.optPub.Size = new System.Drawing.Size(54, 17);
            this.optPub.TabIndex = 0;
            this.optPub.TabStop = true;
            this.optPub.Text = "Public";
            this.optPub.UseVisualStyleBackColor = true;
            this.optPub.CheckedChanged += new System.EventHandler(this.optPub_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtRail);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtPass);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtUser);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.dtaRail);
            this.groupBox2.Enabled = false;
            this.groupBox2.Location = new System.Drawing.Point(134, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(331, 111);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Information";
            // 
            // txtRail
            // 
            this.txtRail.Location = new System.Drawing.Point(75, 65);
            this.txtRail.Name = "txtRail";
            this.txtRail.Size = new System.Drawing.Size(250, 20);
            this.txtRail.TabIndex = 5;
            this.txtRail.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Railroad:";
            // 
            // txtPass
            // 
            this.txtPass.Location = new System.Drawing.Point(75, 39);
            this.txtPass.Name = "txtPass";
            this.txtPass.Size = new System.Drawing.Size(250, 20);
            this.txtPass.TabIndex = 3;
            this.txtPass.UseSystemPasswordChar = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Password:";
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(75, 13);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(250, 20);
            this.txtUser.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "User Name:";
            // 
            // dtaRail
            // 
            this.dtaRail.DataSource = this.railroadsBindingSource;
            this.dtaRail.DisplayMember = "Railroad";
            this.dtaRail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dtaRail.Enabled = false;
            this.dtaRail.FormattingEnabled = true;
            this.dtaRail.Location = new System.Drawing.Point(75, 64);
            this.dtaRail.Name = "dtaRail";
            this.dtaRail.Size = new System.Drawing.Size(250, 21);
            this.dtaRail.TabIndex = 5;
            this.dtaRail.ValueMember = "Railroad";
            // 
            // cmdNext
            // 
            this.cmdNext.Enabled = false;
            this.cmdNext.Location = new System.Drawing.Point(399, 129);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(66, 22);
            this.cmdNext.TabIndex = 3;
            this.cmdNext.Text = "Next";
            this.cmdNext.UseVisualStyleBackColor = true;
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(327, 129);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(66, 22);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // jalvoNorMasterDataSet
            // 
            this.jalvoNorMasterDataSet.DataSetName = "JALVONORMasterDataSet";
            this.jalvoNorMasterDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // railroadsBindingSource
            // 
            this.railroadsBindingSource.DataMember = "Railroads";
            this.railroadsBindingSource.DataSource = this.jalvoNorMasterDataSet;
            // 
            // railroadsTableAdapter
            // 
            this.railroadsTableAdapter.ClearBeforeFill = true;
            // 
            // frmRegister
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 158);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdNext);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRegister";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Register";
            this.Load += new System.EventHandler(this.frmRegister_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jalvoNorMasterDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.railroadsBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
