/*
 * Records that the car selected in frmMain was delivered outbound to a railroad on a date, or,
 * while frmBuild.Outbound is set, only collects those two values for frmBuild. The railroad list
 * is bound from the Railroads table when the form is activated. In the frmMain path, Set Outbound
 * updates the car's Basic and Position rows, reads its Contents back from Basic, then updates or
 * inserts its Outbound row and reloads frmMain. In the frmBuild path it only hides itself, keeping
 * the public txtDate and cboDelivered alive, and reloads frmBuild. Cancel returns to the parent
 * that matches the mode.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace JALVONOR
{
    public class frmSetOutbound : Form
    {
        #region Designer definition
        private GroupBox groupBox1;
        private Button cmdToday;
        private Button cmdYesterday;
        private Label label2;
        private Label label1;
        public MaskedTextBox txtDate;
        private Button Command1;
        private Button Command2;
        public ComboBox cboDelivered;
        private IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmSetOutbound));
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.cboDelivered = new ComboBox();
            this.label2 = new Label();
            this.txtDate = new MaskedTextBox();
            this.cmdYesterday = new Button();
            this.cmdToday = new Button();
            this.Command1 = new Button();
            this.Command2 = new Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmdToday);
            this.groupBox1.Controls.Add(this.cmdYesterday);
            this.groupBox1.Controls.Add(this.txtDate);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cboDelivered);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(278, 97);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Outbound Information";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "DeliveredTo:";
            // 
            // cboDelivered
            // 
            this.cboDelivered.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboDelivered.FormattingEnabled = true;
            this.cboDelivered.Location = new System.Drawing.Point(90, 13);
            this.cboDelivered.Name = "cboDelivered";
            this.cboDelivered.Size = new System.Drawing.Size(174, 21);
            this.cboDelivered.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(78, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "DateDelivered:";
            // 
            // txtDate
            // 
            this.txtDate.Location = new System.Drawing.Point(90, 40);
            this.txtDate.Mask = "00/00/0000";
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(174, 20);
            this.txtDate.TabIndex = 3;
            this.txtDate.ValidatingType = typeof(System.DateTime);
            // 
            // cmdYesterday
            // 
            this.cmdYesterday.Location = new System.Drawing.Point(90, 66);
            this.cmdYesterday.Name = "cmdYesterday";
            this.cmdYesterday.Size = new System.Drawing.Size(75, 23);
            this.cmdYesterday.TabIndex = 1;
            this.cmdYesterday.Text = "Yesterday";
            this.cmdYesterday.UseVisualStyleBackColor = true;
            this.cmdYesterday.Click += new EventHandler(this.cmdYesterday_Click);
            // 
            // cmdToday
            // 
            this.cmdToday.Location = new System.Drawing.Point(189, 66);
            this.cmdToday.Name = "cmdToday";
            this.cmdToday.Size = new System.Drawing.Size(75, 23);
            this.cmdToday.TabIndex = 4;
            this.cmdToday.Text = "Today";
            this.cmdToday.UseVisualStyleBackColor = true;
            this.cmdToday.Click += new EventHandler(this.cmdToday_Click);
            // 
            // Command1
            // 
            this.Command1.Location = new System.Drawing.Point(11, 115);
            this.Command1.Name = "Command1";
            this.Command1.Size = new System.Drawing.Size(85, 23);
            this.Command1.TabIndex = 1;
            this.Command1.Text = "&Set Outbound";
            this.Command1.UseVisualStyleBackColor = true;
            this.Command1.Click += new EventHandler(this.Command1_Click);
            // 
            // Command2
            // 
            this.Command2.Location = new System.Drawing.Point(215, 115);
            this.Command2.Name = "Command2";
            this.Command2.Size = new System.Drawing.Size(75, 23);
            this.Command2.TabIndex = 2;
            this.Command2.Text = "&Cancel";
            this.Command2.UseVisualStyleBackColor = true;
            this.Command2.Click += new EventHandler(this.Command2_Click);
            // 
            // frmSetOutbound
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(305, 145);
            this.Controls.Add(this.Command2);
            this.Controls.Add(this.Command1);
            this.Controls.Add(this.groupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSetOutbound";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Set Outbound";
            this.Activated += new EventHandler(this.frmSetOutbound_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Contents of the current car, read from Basic and copied into its Outbound row.
        /// </summary>
        private string strContent;
        /// <summary>
        /// Used only when frmBuild.Outbound is true, while parentMainForm is used only when it is
        /// false; the caller must set the one that matches the mode.
        /// </summary>
        public frmBuild parentBuildForm;
        public frmMain parentMainForm;

        public frmSetOutbound()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles single quotes for a SQL literal; null passes through and concatenates as an
        /// empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// The invariant "d" pattern is MM/dd/yyyy, always ten characters with leading zeros, so it
        /// fills the 00/00/0000 mask and MaskCompleted becomes true.
        /// </summary>
        private void cmdToday_Click(object sender, EventArgs e)
        {
            this.txtDate.Text = DateTime.Now.ToString("d",
                                        System.Globalization.DateTimeFormatInfo.InvariantInfo);
        }

        private void cmdYesterday_Click(object sender, EventArgs e)
        {
            this.txtDate.Text = DateTime.Now.AddDays(-1.0).ToString("d",
                                        System.Globalization.DateTimeFormatInfo.InvariantInfo);
        }

        private void Command1_Click(object sender, EventArgs e)
        {
            if (!(frmBuild.Outbound))
            {
                // MaskCompleted only checks that every digit slot is filled; it does not check
                // that the text is a real date.
                if (!(cboDelivered.Text == "") && txtDate.MaskCompleted)
                {
                    // Marks the car outbound in Basic: the chosen railroad becomes its location,
                    // its position drops to 0, Inbound is set to 0 and Outbound to 1.
                    clsCommonCommands.sendSQLCommand("UPDATE [" + frmVar.strRail + "].[dbo].[Basic] SET " +
                                    "[DateMoved]='" + SqlText(txtDate.Text) + "', [Status]='', [CurrentLocation]='" +
                                    SqlText(cboDelivered.Text) + "', [LocationDistrict]='Outbound', " +
                                    "[Position]='0', [Intention]='', [Inbound]='0', [Outbound]='1' WHERE " +
                                    "[CarID]='" + SqlText(parentMainForm.CurrentID) + "'");

                    // Resets the Position row, including SpotDate '1/1/2001', the value that the
                    // automatic outbound queries exclude.
                    clsCommonCommands.sendSQLCommand("UPDATE [" + frmVar.strRail + "].[dbo].[Position] SET [CurrentLocation]='" +
                                    SqlText(cboDelivered.Text) + "', [District]='Outbound', [Position]='0', " +
                                    "[Status]='', [Spot]='0', [SpotTime]='00:00', [SpotDate]='1/1/2001' WHERE " +
                                    "[CarID]='" + SqlText(parentMainForm.CurrentID) + "'");

                    SqlConnection cnnOutbound = new SqlConnection(frmSplash.ConnectString());
                    SqlCommand cmdOutbound = new SqlCommand();
                    SqlDataReader reader = null;

                    cmdOutbound.Connection = cnnOutbound;

                    // Scans every Basic row on the client and stops at the first matching CarID,
                    // leaving the reader on that row for the Contents read below.
                    cmdOutbound.CommandText = "Select * From [" + frmVar.strRail + "].[dbo].[Basic]";
                    cnnOutbound.Open();
                    reader = cmdOutbound.ExecuteReader();
                    while (reader.Read())
                    {
                        if (reader["CarID"].ToString() == parentMainForm.CurrentID)
                        {
                            break;
                        }
                    }
                    strContent = reader["Contents"].ToString();
                    // The reader must be closed before the same connection runs the next command,
                    // since a connection without multiple active result sets allows only one open
                    // reader.
                    reader.Close();

                    cmdOutbound.CommandText = "Select * From [" + frmVar.strRail + "].[dbo].[Outbound]";
                    reader = cmdOutbound.ExecuteReader();
                    bool exists = false;

                    while (reader.Read())
                    {
                        if (reader["CarID"].ToString() == parentMainForm.CurrentID)
                        {
                            exists = true;
                            break;
                        }
                    }
                    reader.Close();
                    cnnOutbound.Close();

                    // exists picks exactly one of the update and the insert for this car's
                    // Outbound row.
                    if (exists)
                    {
                        clsCommonCommands.sendSQLCommand("UPDATE [" + frmVar.strRail + "].[dbo].[Outbound] SET " +
                                        "[DeliveredTo]='" + SqlText(cboDelivered.Text) + "', " +
                                        "[DateDelivered]='" + SqlText(txtDate.Text) + "', " +
                                        "[DeliveryContents]='" + SqlText(strContent) + "', " +
                                        "[Current]='1' WHERE " +
                                        "[CarID]='" + SqlText(parentMainForm.CurrentID) + "'");
                    }

                    if (!exists)
                    {
                        // VALUES names no columns, so it relies on the table's column order being
                        // DeliveredTo, DateDelivered, DeliveryContents, Current, CarID.
                        clsCommonCommands.sendSQLCommand("INSERT INTO [" + frmVar.strRail + "].[dbo].[Outbound] " +
                                                                            "VALUES ('" + SqlText(cboDelivered.Text) + "', " +
                                                                            "'" + SqlText(txtDate.Text) + "', '" + SqlText(strContent) + "', " +
                                                                            "'1', '" + SqlText(parentMainForm.CurrentID) + "')");
                    }

                    // frmMain's Load handler is called directly, with null arguments, to refresh
                    // it before it is shown again.
                    parentMainForm.Closed = true;
                    parentMainForm.frmMain_Load(null, null);
                    parentMainForm.Show();
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Check all values.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }

            if ((frmBuild.Outbound))
            {
                if (!(cboDelivered.Text == "") && txtDate.MaskCompleted)
                {
                    // Hide, not Close, so the entered railroad and date stay readable after
                    // frmBuild reloads.
                    this.Hide();
                    parentBuildForm.frmBuild_Load(null, null);
                    parentBuildForm.Show();
                }
                else
                {
                    MessageBox.Show("Check all values.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        private void Command2_Click(object sender, EventArgs e)
        {
            if (!(frmBuild.Outbound))
            {
                this.parentMainForm.Show();
                this.Close();
            }

            // Leaving build mode: the flag is cleared and frmBuild's reference to this form is
            // dropped before closing.
            if ((frmBuild.Outbound))
            {
                frmBuild.Outbound = false;
                parentBuildForm.Show();
                parentBuildForm.frmSetOutbound = null;
                this.Close();
            }
        }


        /// <summary>
        /// Wired to Activated, so it runs every time the form gains focus; once the combo is bound
        /// to a nonempty table it shows a railroad, and later activations skip the query.
        /// </summary>
        private void frmSetOutbound_Load(object sender, EventArgs e)
        {
            if (this.cboDelivered.Text == "")
            {
                DataSet datRail = clsCommonCommands.getDataSet("Select * From [" + frmVar.strRail + "].[dbo].[Railroads] ORDER BY [Railroad]");
                cboDelivered.DisplayMember = "Railroad";
                cboDelivered.DataSource = datRail.Tables[0];
                datRail.Dispose();
            }
        }
    }
}
