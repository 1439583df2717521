/*
 * Lets the user sort the cars at the location picked in DynaSel into car types and then inbound
 * them. The CarTypes table holds the working state: Load copies in the location's outbound cars
 * with a blank Type, the right and left buttons write or clear a type code for one car, and the
 * grids are refilled from AvailableString and TakenString after each change. Each tab's Enter
 * handler replaces TakenString, so the arrow buttons always refresh the grid of the selected tab.
 * cmdOK_Click then matches each typed car to Contents, Industries and a random industry, writes
 * the move into Basic, Position, Inbound and Outbound, and empties the CarTypes and InbCarCom
 * tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

namespace JALVONOR
{
	public partial class frmAI : Form
	{
		/// <summary>
		/// Shown again when the form closes through Cancel or a completed inbound, so it must be
		/// set before either button is used.
		/// </summary>
		public frmBuild parentBuild;
		/// <summary>
		/// Inbound date exactly as typed into the input box; it is not parsed and is written as
		/// text into Basic and Inbound.
		/// </summary>
		string strDate;
        /// <summary>
        /// AvailableString selects cars whose Type is blank. TakenString is reset by each tab's
        /// Enter handler to that tab's type code, and the arrow buttons rerun it to refresh the
        /// current tab's grid.
        /// </summary>
        string AvailableString, TakenString;
        /// <summary>
        /// Its dbcOpt.Text is used as the location name in Load and cmdOK_Click, so this must be
        /// set before the form loads.
        /// </summary>
        public frmDynaSel DynaSel;

		public frmAI()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, e.g.
        /// O'Brien becomes O''Brien; null gives an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Empties the CarTypes working table so the next Load starts from the location's cars
        /// alone, then returns to the parent form.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            clsCommonCommands.sendSQLCommand("DELETE FROM [" + frmVar.strRail + "].[dbo].[CarTypes]");
            parentBuild.Show();
            Close();
        }

        /// <summary>
        /// Returns the selected car of the current tab's grid to the available list by blanking its
        /// Type, then refreshes that grid and the available grid.
        /// </summary>
        private void cmdLeft_Click(object sender, EventArgs e)
        {
            try
            {
                DataSet ds = new DataSet();

                // Cases must match the tab captions set in the designer; a caption with no case
                // only refreshes the available grid.
                switch (tabSel.SelectedTab.Text)
                {
                    case ("Boxcar"):
                        clsCommonCommands.sendSQLCommand("UPDATE [" + frmVar.strRail + "].[dbo].[CarTypes] SET [Type]='' WHERE [CarID]='" + SqlText(dtaBox.CurrentCell.Value.ToString()) + "'");
                        //update taken box
                        ds = clsCommonCommands.getDataSet(TakenString);
                        dtaBox.DataSource = ds.Tables[0];
                        break;
                    case ("Tank"):
                        clsCommonCommands.sendSQLCommand("UPDATE [" + frmVar.strRail + "].[dbo].[CarTypes] SET [Type]='' WHERE [CarID]='" + SqlText(dtaTank.CurrentCell.Value.ToString()) + "'");
                        //update taken box
                        ds = clsCommonCommands.getDataSet(TakenString);
                        dtaTank.DataSource = ds.Tables[0];
                        break;
                    case ("Flat"):
                        clsCommonCommands.sendSQLCommand("UPDATE [" + frmVar.strRail + "].[dbo].[CarTypes] SET [Type]='' WHERE [CarID]='" + SqlText(dtaFlat.CurrentCell.Value.ToString()) + "'");
                        //update taken box
                        ds = clsCommonCommands.getDataSet(TakenString);
                        dtaFlat.DataSource = ds.Tables[0];
                        break;
                    case ("Gondola"):
                        clsCommonCommands.sendSQLCommand("UPDATE [" + frmVar.strRail + "].[dbo].[CarTypes] SET [Type]='' WHERE [CarID]='" + SqlText(dtaGon.CurrentCell.Value.ToString()) + "'");
                        //update taken box
                        ds = clsCommonCommands.getDataSet(TakenString);
                        dtaGon.DataSource = ds.Tables[0];
                        break;
                    case ("Hopper"):
                        clsCommonCommands.sendSQLCommand("UPDATE [" + frmVar.strRail + "].[dbo].[CarTypes] SET [Type]='' WHERE [CarID]='" + SqlText(dtaHop.CurrentCell.Value.ToString()) + "'");
                        //update taken box
                        ds = clsCommonCommands.getDataSet(TakenString);
                        dtaHop.DataSource = ds.Tables[0];
                        break;
                    case ("All"):
                        dtaAll.CurrentCell = dtaAll[0, dtaAll.CurrentCell.RowIndex];
                        clsCommonCommands.sendSQLCommand("UPDATE [" + frmVar.strRail + "].[dbo].[CarTypes] SET [Type]='' WHERE [CarID]='" + SqlText(dtaBox.CurrentCell.Value.ToString()) + "'");
                        //update taken box
                        ds = clsCommonCommands.getDataSet(TakenString);
                        dtaAll.DataSource = ds.Tables[0];
                        break;
                }

                //update avail box
                ds = clsCommonCommands.getDataSet(AvailableString);
                // Runs for every tab, so the available grid always shows the car that was just
                // released.
                dtaAvail.DataSource = ds.Tables[0];

                //dispose of unmanaged memory and close stuff
                ds.Dispose();
            }
            catch (System.Exception ex)
            {
                // An empty grid leaves CurrentCell null, so dereferencing it lands here and asks
                // for a selection; any other exception ends the handler with no message.
                if (ex.GetType().ToString() == "System.NullReferenceException")
                {
                    MessageBox.Show("Select a car.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }

        /// <summary>
        /// Hands the current rail name to the external LookUp.exe through lu.txt in the program
        /// folder.
        /// </summary>
        private void cmdLookUp_Click(object sender, EventArgs e)
        {
            // The file is overwritten on each click, so it holds only the latest rail name.
            StreamWriter swr = new StreamWriter(Application.StartupPath + "\\" + "lu.txt");
            swr.WriteLine(frmVar.strRail);
            swr.Close();

            ProcessStartInfo LookUpInfo = new ProcessStartInfo();
            LookUpInfo.FileName = "LookUp.exe";
            LookUpInfo.WindowStyle = ProcessWindowStyle.Normal;
            // The process is not waited on, so this form stays usable while LookUp runs.
            Process LookUpWindow = Process.Start(LookUpInfo);
        }

        /// <summary>
        /// Inbounds every car that has a type code in CarTypes, after asking for an intention, a
        /// confirmation and a date.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e)
        {
            // The intention is copied into Basic and Inbound, so nothing is done until one is
            // chosen.
            if (cboIntention.Text != "")
            {
                int Insert1Count = 0;

                SqlConnection CountConnection = new SqlConnection(frmSplash.ConnectString());
                SqlCommand CountCommand = new SqlCommand();
                SqlDataReader CountReader = null;

                CountCommand.Connection = CountConnection;
                CountConnection.Open();
                CountCommand.CommandText = "SELECT * FROM [" + frmVar.strRail + "].[dbo].[CarTypes] WHERE [Type] <> ''";
                CountReader = CountCommand.ExecuteReader();

                // Counts typed cars one row at a time; this number is what the user confirms,
                // though cars skipped later are included in it.
                while (CountReader.Read())
                {
                    Insert1Count++;
                }

                CountReader = null;
                CountConnection.Close();

                if (DialogResult.Yes == MessageBox.Show("Are you sure you want to inbound " + Insert1Count + " cars?", "Auto-Inbound", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    this.Cursor = Cursors.WaitCursor;
                    // Lets the wait cursor paint before the input box blocks the form.
                    Application.DoEvents();

                    InputBoxResult Date = InputBox.Show("Enter Inbound Date: (Format: 1/1/2001)", "Auto-Inbound");

                    // A cancelled or blank date leaves every table untouched; only the cursor is
                    // reset below.
                    if ((Date.ReturnCode == DialogResult.OK) && (Date.Text != ""))
                    {
                        strDate = Date.Text;

                        // Three connections are used because the outer car reader stays open while
                        // other queries are read, and a SqlConnection without multiple active
                        // result sets allows only one open reader.
                        SqlConnection CarConnection = new SqlConnection(frmSplash.ConnectString());  //CarID 
                        SqlCommand CarCommand = new SqlCommand();
                        SqlDataReader CarReader = null;

                        CarCommand.Connection = CarConnection;
                        CarCommand.CommandText = "SELECT * FROM [" + frmVar.strRail + "].[dbo].[CarTypes] WHERE [Type] <> ''";
                        CarConnection.Open();

                        SqlConnection ContConnection = new SqlConnection(frmSplash.ConnectString());  //Contents
                        SqlCommand ContCommand = new SqlCommand();
                        SqlDataReader ContReader = null;

                        ContCommand.Connection = ContConnection;
                        ContConnection.Open();

                        SqlConnection IndConnection = new SqlConnection(frmSplash.ConnectString());  //Industry
                        SqlCommand IndCommand = new SqlCommand();
                        SqlDataReader IndReader = null;

                        IndCommand.Connection = IndConnection;
                        IndConnection.Open();

                        CarReader = CarCommand.ExecuteReader();                      
                        // First pass: for every typed car in CarTypes, add one InbCarCom row (CarID,
                        // Contents) for each Contents row whose Type equals the car's type. A car
                        // whose type has no Contents rows gets no InbCarCom rows, so the second
                        // pass never sees it and it is not inbounded.
                        while (CarReader.Read())
                        {
                            // The whole Contents table is read for each car and matched in code;
                            // the comparison is exact, so type codes must match in case and
                            // spacing.
                            IndCommand.CommandText = "SELECT * FROM [" + frmVar.strRail + "].[dbo].[Contents]";
                            IndReader = IndCommand.ExecuteReader();

                            while (IndReader.Read())
                            {
                                if (CarReader["Type"].ToString() == IndReader["Type"].ToString())
                                {
                                    clsCommonCommands.sendSQLCommand("INSERT INTO [" + frmVar.strRail + "].[dbo].[InbCarCom] VALUES ('" + SqlText(CarReader["CarID"]) + "', '" + SqlText(IndReader["Contents"]) + "')");
                                }
                            }

                            IndReader.Close();

                            // Keeps the window responsive during the long nested scan.
                            Application.DoEvents();
                        }

                        CarReader.Close();
                        // IndReader is still null here when no car had a type, hence the
                        // null-conditional close.
                        IndReader?.Close();

                        // Returns each car that got at least one InbCarCom row once, however many
                        // commodities it has.
                        CarCommand.CommandText = "SELECT CarID FROM (SELECT DISTINCT CarID, Commodity FROM " + frmVar.strRail + ".dbo.InbCarCom) AS SUB GROUP BY CarID";
                        CarReader = CarCommand.ExecuteReader();     

                        // IndList collects the industries that can receive this car; it is cleared
                        // at the end of each iteration and is already empty when a car is skipped.
                        List<string> IndList = new List<string>();
                        Random rand = new Random();

                        while (CarReader.Read())
                        {
                            ContCommand.CommandText = "SELECT [Commodity] FROM [" + frmVar.strRail + "].[dbo].[InbCarCom] WHERE [CarID]='" + SqlText(CarReader["CarID"]) + "'";
                            ContReader = ContCommand.ExecuteReader();

                            IndCommand.CommandText = "SELECT * FROM [" + frmVar.strRail + "].[dbo].[Industries]";

                            // For each commodity the car can carry, scans all Industries rows and
                            // adds each matching industry name once.
                            while (ContReader.Read())
                            {
                                IndReader = IndCommand.ExecuteReader();

                                while (IndReader.Read())
                                {
                                    if(ContReader["Commodity"].ToString() == IndReader["Commodity"].ToString())
                                    {
                                        if(false == IndList.Contains(IndReader["Industry"].ToString()))
                                        {
                                            IndList.Add(IndReader["Industry"].ToString());
                                        }
                                    }

                                    Application.DoEvents();
                                }

                                IndReader.Close();
                            }

                            ContReader.Close();
                            IndReader.Close();

                            // The car's staging rows are removed before the choice is made, so a
                            // skipped car also leaves none behind.
                            clsCommonCommands.sendSQLCommand("DELETE FROM [" + frmVar.strRail + "].[dbo].[InbCarCom] WHERE [CarID]='" + SqlText(CarReader["CarID"]) + "'");

                            // A car whose commodities no industry receives is not inbounded.
                            if (IndList.Count == 0)
                            {
                                continue;
                            }

                            // Picks an industry uniformly: with IndList holding A and B,
                            // rand.Next(0, 2) returns 0 or 1, so each has an even chance.
                            int i = rand.Next(0, IndList.Count);
                            string Industry = IndList[i];

                            List<string> ContList = new List<string>();

                            // ContList cannot be empty, since the chosen industry came from at
                            // least one Industries row.
                            IndCommand.CommandText = "SELECT * FROM [" + frmVar.strRail + "].[dbo].[Industries] WHERE [Industry]='" + SqlText(Industry) + "'";
                            IndReader = IndCommand.ExecuteReader();

                            while (IndReader.Read())
                            {
                                ContList.Add(IndReader["Commodity"].ToString());
                            }

                            IndReader.Close();

                            // Contents are drawn from every commodity the chosen industry lists,
                            // not only those matched to the car's type above.
                            i = rand.Next(0, ContList.Count);

                            string Contents = ContList[i];
                            string District;

                            i = 0;

                            // Only the first row's District is read, so all rows of one industry
                            // are taken to share a district.
                            IndCommand.CommandText = "SELECT [District] FROM [" + frmVar.strRail + "].[dbo].[Industries] WHERE [Industry]='" + SqlText(Industry) + "'";
                            IndReader = IndCommand.ExecuteReader();
                            IndReader.Read();
                            District = IndReader["District"].ToString();
                            IndReader.Close();

                            // Marks the car as inbound at the selected location with position 0
                            // and the chosen contents, industry, date and intention.
                            clsCommonCommands.sendSQLCommand("UPDATE [" + frmVar.strRail + "].[dbo].[Basic] SET [DateMoved] = '" + SqlText(strDate) + "', [Status]='', [Contents]='" + SqlText(Contents) + "', [Industry]='" + SqlText(Industry) + "', [IndustryDistrict]='" + SqlText(District) + "', [CurrentLocation]='" + SqlText(DynaSel.dbcOpt.Text) + "', [LocationDistrict]='Inbound', [Position]='0', [Intention]='" + SqlText(cboIntention.Text) + "', [Inbound]='1', [Outbound]='0' WHERE [CarID]='" + SqlText(CarReader["CarID"]) + "'");
                            // Resets the car's spot fields to fixed values for its new inbound
                            // position.
                            clsCommonCommands.sendSQLCommand("UPDATE [" + frmVar.strRail + "].[dbo].[Position] SET [CurrentLocation]='" + SqlText(DynaSel.dbcOpt.Text) + "', [District]='Inbound', [Position]='0', [Status]='', [Spot]='0', [SpotTime]='00:00', [SpotDate]='1/1/2001' WHERE [CarID]='" + SqlText(CarReader["CarID"]) + "'");

                            bool inbound = false;

                            // Any existing Inbound row for the car is updated rather than a second
                            // one inserted.
                            IndCommand.CommandText = "SELECT * FROM [" + frmVar.strRail + "].[dbo].[Inbound] WHERE [CarID]='" + SqlText(CarReader["CarID"]) + "'";
                            IndReader = IndCommand.ExecuteReader();
                            while (IndReader.Read())
                            {
                                inbound = true;
                            }

                            if (inbound == true)
                            {
                                clsCommonCommands.sendSQLCommand("UPDATE [" + frmVar.strRail + "].[dbo].[Inbound] SET [ArrivedFrom]='" + SqlText(DynaSel.dbcOpt.Text) + "', [DateArrived]='" + SqlText(strDate) + "', [Industry]='" + SqlText(Industry) + "', [IndustryDistrict]='" + SqlText(District) + "', [ArrivalContents]='" + SqlText(Contents) + "', [Intention]='" + SqlText(cboIntention.Text) + "', [TrackPlaced]='', [TrackDistrict]='' WHERE [CarID]='" + SqlText(CarReader["CarID"].ToString()) + "'");
                            }
                            else
                            {
                                // Values are positional, so they depend on the Inbound table's
                                // column order with CarID last.
                                clsCommonCommands.sendSQLCommand("INSERT INTO [" + frmVar.strRail + "].[dbo].[Inbound] VALUES ('" + SqlText(DynaSel.dbcOpt.Text) + "', '" + SqlText(strDate) + "', '" + SqlText(Industry) + "', '" + SqlText(District) + "', '" + SqlText(Contents) + "', '" + SqlText(cboIntention.Text) + "', '', '', '', '" + SqlText(CarReader["CarID"]) + "')");

                            }

                            // Clears the car's Current flag in Outbound now that it is inbound.
                            clsCommonCommands.sendSQLCommand("UPDATE [" + frmVar.strRail + "].[dbo].[Outbound] SET [Current]='0' WHERE [CarID]='" + SqlText(CarReader["CarID"]) + "'");

                            IndReader.Close();

                            IndList.Clear();
                            ContList.Clear();
                        }

                        CarConnection.Close();
                        ContConnection.Close();
                        IndConnection.Close();

                        // Both working tables are emptied so the next run starts from a fresh copy
                        // of the location's cars.
                        clsCommonCommands.sendSQLCommand("DELETE FROM [" + frmVar.strRail + "].[dbo].[CarTypes]");
                        clsCommonCommands.sendSQLCommand("DELETE FROM [" + frmVar.strRail + "].[dbo].[InbCarCom]");
                        MessageBox.Show("Cars inbounded!", "Alert");

                        parentBuild.Show();
                        Close();
                    }

                    // Also reached after a cancelled date, so the cursor never stays busy.
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                MessageBox.Show("Select intention.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Gives the selected available car the type code of the current tab and refreshes both
        /// grids.
        /// </summary>
        private void cmdRight_Click(object sender, EventArgs e)
        {
            try
            {
                DataSet ds = new DataSet();

                // Codes written per tab: Boxcar XM, Tank T, Flat F, Gondola G, Hopper LO; the tab
                // Enter handlers query the same codes. The All tab has no case because it disables
                // this button.
                switch (tabSel.SelectedTab.Text)
                {
                    case ("Boxcar"):
                        clsCommonCommands.sendSQLCommand("UPDATE [" + frmVar.strRail + "].[dbo].[CarTypes] SET [Type]='XM' WHERE [CarID]='" + SqlText(dtaAvail.CurrentCell.Value.ToString()) + "'");
                        //Update available Box
                        ds = clsCommonCommands.getDataSet(AvailableString);
                        dtaAvail.DataSource = ds.Tables[0];
                        //update taken Box
                        ds = clsCommonCommands.getDataSet(TakenString);
                        dtaBox.DataSource = ds.Tables[0];
                        break;
                    case ("Tank"):
                        clsCommonCommands.sendSQLCommand("UPDATE [" + frmVar.strRail + "].[dbo].[CarTypes] SET [Type]='T' WHERE [CarID]='" + SqlText(dtaAvail.CurrentCell.Value.ToString()) + "'");
                        //Update available Box
                        ds = clsCommonCommands.getDataSet(AvailableString);
                        dtaAvail.DataSource = ds.Tables[0];
                        //update taken Box
                        ds = clsCommonCommands.getDataSet(TakenString);
                        dtaTank.DataSource = ds.Tables[0];
                        break;
                    case ("Flat"):
                        clsCommonCommands.sendSQLCommand("UPDATE [" + frmVar.strRail + "].[dbo].[CarTypes] SET [Type]='F' WHERE [CarID]='" + SqlText(dtaAvail.CurrentCell.Value.ToString()) + "'");
                        //Update available Box
                        ds = clsCommonCommands.getDataSet(AvailableString);
                        dtaAvail.DataSource = ds.Tables[0];
                        //update taken Box
                        ds = clsCommonCommands.getDataSet(TakenString);
                        dtaFlat.DataSource = ds.Tables[0];
                        break;
                    case ("Gondola"):
                        clsCommonCommands.sendSQLCommand("UPDATE [" + frmVar.strRail + "].[dbo].[CarTypes] SET [Type]='G' WHERE [CarID]='" + SqlText(dtaAvail.CurrentCell.Value.ToString()) + "'");
                        //Update available Box
                        ds = clsCommonCommands.getDataSet(AvailableString);
                        dtaAvail.DataSource = ds.Tables[0];
                        //update taken Box
                        ds = clsCommonCommands.getDataSet(TakenString);
                        dtaGon.DataSource = ds.Tables[0];
                        break;
                    case ("Hopper"):
                        clsCommonCommands.sendSQLCommand("UPDATE [" + frmVar.strRail + "].[dbo].[CarTypes] SET [Type]='LO' WHERE [CarID]='" + SqlText(dtaAvail.CurrentCell.Value.ToString()) + "'");
                        //Update available Box
                        ds = clsCommonCommands.getDataSet(AvailableString);
                        dtaAvail.DataSource = ds.Tables[0];
                        //update taken Box
                        ds = clsCommonCommands.getDataSet(TakenString);
                        dtaHop.DataSource = ds.Tables[0];
                        break;
                }
            }
            catch (System.Exception ex)
            {
                // Reached when no available car is selected; other exceptions end the handler with
                // no message.
                if (ex.GetType().ToString() == "System.NullReferenceException")
                {
                    MessageBox.Show("Select a car.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
        }

        /// <summary>
        /// Wired to CellClick, so clicking any cell, not only its content, enables the left button
        /// for that tab.
        /// </summary>
        private void dtaBox_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            cmdLeft.Enabled = true;
        }

        private void dtaTank_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            cmdLeft.Enabled = true;
        }

        private void dtaFlat_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            cmdLeft.Enabled = true;
        }

        private void dtaGon_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            cmdLeft.Enabled = true;
        }

        private void dtaHop_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            cmdLeft.Enabled = true;
        }

        /// <summary>
        /// Cars cannot be released from the All tab's grid, so a click there keeps the left button
        /// disabled.
        /// </summary>
        private void dtaAll_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            cmdLeft.Enabled = false;
        }

		/// <summary>
		/// Builds the working list for the selected location and fills the grids; DynaSel must be
		/// set before this runs.
		/// </summary>
		private void frmAI_Load(object sender, EventArgs e)
		{
            // The Boxcar grid is filled first because that tab is selected at start and its Enter
            // handler has not run yet.
            TakenString = "Select [CarID] From [" + frmVar.strRail + "].[dbo].[CarTypes] WHERE [Type]='XM'";
            //fill taken box
            DataSet ds = clsCommonCommands.getDataSet(TakenString);
            dtaBox.DataSource = ds.Tables[0];

            //change group box title
            fraAvail.Text = DynaSel.dbcOpt.Text + "'s Cars";

            //insert all cars that are at current location
            clsCommonCommands.sendSQLCommand("INSERT INTO [" + frmVar.strRail + "].[dbo].[CarTypes] SELECT [CarID], [Outbound] From [" + frmVar.strRail + "].[dbo].[Basic] WHERE [CurrentLocation]='" + SqlText(DynaSel.dbcOpt.Text) + "' AND [LocationDistrict]='Outbound'");
            //reset type column to blank
            clsCommonCommands.sendSQLCommand("UPDATE [" + frmVar.strRail + "].[dbo].[CarTypes] SET [Type]='' WHERE [CarID]<>''");

            // The rows just inserted have had Type blanked, so every car at the location starts in
            // this available list.
            AvailableString = "SELECT [CarID] FROM [" + frmVar.strRail + "].[dbo].[CarTypes] WHERE [Type]=''";
            //fill available box
            ds = clsCommonCommands.getDataSet(AvailableString);
            dtaAvail.DataSource = ds.Tables[0];

            ds = null;
			
			//populate Intention Combo Box
            cboIntention.Items.Add("LI/EO");
            // These strings are stored as the intention in Basic and Inbound.
            cboIntention.Items.Add("LI/LO");
            cboIntention.Items.Add("EI/LO");
		}

        /// <summary>
        /// Runs on Enter; points TakenString at boxcars and refills this grid. The left button
        /// stays off until a car in the grid is clicked.
        /// </summary>
        private void tabBox_Click(object sender, EventArgs e)
        {
            TakenString = "Select [CarID] From [" + frmVar.strRail + "].[dbo].[CarTypes] WHERE [Type]='XM'";
            //fill taken box
            DataSet ds = clsCommonCommands.getDataSet(TakenString);
            dtaBox.DataSource = ds.Tables[0];

            ds = null;

            cmdLeft.Enabled = false;
            cmdRight.Enabled = true;
        }

        /// <summary>
        /// Same as the Boxcar tab, for type code T.
        /// </summary>
        private void tabTank_Click(object sender, EventArgs e)
        {
            TakenString = "Select [CarID] From [" + frmVar.strRail + "].[dbo].[CarTypes] WHERE [Type]='T'";
            //fill taken box
            DataSet ds = clsCommonCommands.getDataSet(TakenString);
            dtaTank.DataSource = ds.Tables[0];

            ds = null;

            cmdLeft.Enabled = false;
            cmdRight.Enabled = true;
        }

        /// <summary>
        /// Same as the Boxcar tab, for type code F.
        /// </summary>
        private void tabFlat_Click(object sender, EventArgs e)
        {
            TakenString = "Select [CarID] From [" + frmVar.strRail + "].[dbo].[CarTypes] WHERE [Type]='F'";
            //fill taken box
            DataSet ds = clsCommonCommands.getDataSet(TakenString);
            dtaFlat.DataSource = ds.Tables[0];

            ds = null;

            cmdLeft.Enabled = false;
            cmdRight.Enabled = true;
        }

        /// <summary>
        /// Same as the Boxcar tab, for type code G.
        /// </summary>
        private void tabGon_Click(object sender, EventArgs e)
        {
            TakenString = "Select [CarID] From [" + frmVar.strRail + "].[dbo].[CarTypes] WHERE [Type]='G'";
            //fill taken box
            DataSet ds = clsCommonCommands.getDataSet(TakenString);
            dtaGon.DataSource = ds.Tables[0];

            ds = null;

            cmdLeft.Enabled = false;
            cmdRight.Enabled = true;
        }

        /// <summary>
        /// Same as the Boxcar tab, for type code LO.
        /// </summary>
        private void tabHop_Click(object sender, EventArgs e)
        {
            TakenString = "Select [CarID] From [" + frmVar.strRail + "].[dbo].[CarTypes] WHERE [Type]='LO'";
            //fill taken box
            DataSet ds = clsCommonCommands.getDataSet(TakenString);
            dtaHop.DataSource = ds.Tables[0];

            ds = null;

            cmdLeft.Enabled = false;
            cmdRight.Enabled = true;
        }

        /// <summary>
        /// Shows every typed car with all CarTypes columns, and disables both arrow buttons so
        /// nothing is assigned or released from this tab.
        /// </summary>
        private void tabAll_Click(object sender, EventArgs e)
        {
            TakenString = "Select * From [" + frmVar.strRail + "].[dbo].[CarTypes] WHERE [Type]<>''";
            //fill taken box
            DataSet ds = clsCommonCommands.getDataSet(TakenString);
            dtaAll.DataSource = ds.Tables[0];

            ds = null;

            cmdLeft.Enabled = false;
            cmdRight.Enabled = false;
        }

        /// <summary>
        /// Swaps in the dimmed image while the button is disabled and the normal one when it is
        /// enabled.
        /// </summary>
        private void cmdRight_EnabledChanged(object sender, EventArgs e)
        {
            if(cmdRight.Enabled == false)
            {
                cmdRight.BackgroundImage = JALVONOR.Properties.Resources.DRight;
            }
            else
            {
                cmdRight.BackgroundImage = JALVONOR.Properties.Resources.Right;
            }
        }

        /// <summary>
        /// Same as the right button, using the left-arrow images.
        /// </summary>
        private void cmdLeft_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdLeft.Enabled == false)
            {
                cmdLeft.BackgroundImage = JALVONOR.Properties.Resources.DLeft;
            }
            else
            {
                cmdLeft.BackgroundImage = JALVONOR.Properties.Resources.Left;
            }
        }
    }
}
