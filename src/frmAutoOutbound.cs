/*
 * Runs the automatic outbound behind a small progress window. Load sizes the progress bar to the
 * number of industries and starts a 500 ms timer. The first tick turns the timer off and calls
 * inbCars once, so the window appears before the long work starts. inbCars gives each car spotted
 * at each industry a randomly chosen railroad from Railroads, writes that railroad and the car's
 * contents to Basic, resets its Position row, and finally reopens frmBuild. industries and
 * contents must both be set before Show.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace JALVONOR
{
    public class frmAutoOutbound : Form
    {
        #region Designer code
        private System.ComponentModel.IContainer components = null;

        private Label label1;
        private ProgressBar prgBar;
        private Label label2;
        private Label lblInd;
        private Label lblCar;
        private Label label4;
        private Label lblLoc;
        private Label label5;
        private Timer tmrStarter;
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
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAutoOutbound));
            this.label1 = new Label();
            this.prgBar = new ProgressBar();
            this.label2 = new Label();
            this.lblInd = new Label();
            this.lblCar = new Label();
            this.label4 = new Label();
            this.lblLoc = new Label();
            this.label5 = new Label();
            this.tmrStarter = new Timer(this.components);
            this.SuspendLayout(); 
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Progress:";
            // 
            // prgBar
            // 
            this.prgBar.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.prgBar.Location = new System.Drawing.Point(15, 25);
            this.prgBar.Name = "prgBar";
            this.prgBar.Size = new System.Drawing.Size(350, 23);
            this.prgBar.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Industry:";
            // 
            // lblInd
            // 
            this.lblInd.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.lblInd.AutoSize = true;
            this.lblInd.Location = new System.Drawing.Point(65, 51);
            this.lblInd.Name = "lblInd";
            this.lblInd.Size = new System.Drawing.Size(52, 13);
            this.lblInd.TabIndex = 3;
            this.lblInd.Text = "Starting...";
            // 
            // lblCar
            // 
            this.lblCar.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.lblCar.AutoSize = true;
            this.lblCar.Location = new System.Drawing.Point(65, 64);
            this.lblCar.Name = "lblCar";
            this.lblCar.Size = new System.Drawing.Size(0, 13);
            this.lblCar.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(26, 13);
            this.label4.TabIndex = 4;
            this.label4.Text = "Car:";
            // 
            // lblLoc
            // 
            this.lblLoc.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.lblLoc.AutoSize = true;
            this.lblLoc.Location = new System.Drawing.Point(65, 77);
            this.lblLoc.Name = "lblLoc";
            this.lblLoc.Size = new System.Drawing.Size(0, 13);
            this.lblLoc.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 77);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "O/B To:";
            // 
            // tmrStarter
            // 
            this.tmrStarter.Interval = 500;
            this.tmrStarter.Tick += new EventHandler(this.tmrStarter_Tick);
            // 
            // frmAutoOutbound
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(377, 101);
            this.Controls.Add(this.lblLoc);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblCar);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblInd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.prgBar);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAutoOutbound";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Outbounding...";
            this.Load += new EventHandler(this.frmAutoOutbound_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        public List<string> industries;
        /// <summary>
        /// Indexed by a running count over all cars of all industries, not per industry.
        /// </summary>
        public List<string> contents;

        public frmAutoOutbound()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles single quotes for use inside a SQL literal; null comes back as null, which
        /// string concatenation turns into an empty literal ''.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private void frmAutoOutbound_Load(object sender, EventArgs e)
        {
            prgBar.Maximum = industries.Count;
            tmrStarter.Enabled = true;
        }

        private void tmrStarter_Tick(object sender, EventArgs e)
        {
            // Disabled before the work starts so that the DoEvents calls inside inbCars cannot
            // dispatch another Tick and begin a second run.
            tmrStarter.Enabled = false;
            inbCars();
        }

        private void inbCars()
        {
            // All work runs on the UI thread, so DoEvents is what lets the labels and progress bar
            // repaint between steps.
            Application.DoEvents();
            lblInd.Text = "Getting list of R/D Railroads...";
            DataSet rrList = clsCommonCommands.getDataSet("SELECT [Railroad] FROM [" + frmVar.strRail + "].[dbo].[Railroads]");
            int rrCount = rrList.Tables[0].Rows.Count;
            List<string> rrs = new List<string>();
            foreach (DataRow row in rrList.Tables[0].Rows)
            {
                rrs.Add(row[0].ToString());
            }
            // Starts at -1 and is raised before each use, so the first car reads contents[0]; it
            // is never reset, so with two cars at the first industry the first car of the second
            // industry reads contents[2].
            int j = -1;
            Random randomGen = new Random();
            for (int i = 0; i < industries.Count; i++)
            {
                string ind = industries[i];
                // Raised before the industry is processed, so after the last industry Value equals
                // the Maximum set in Load.
                prgBar.Value += 1;
                lblInd.Text = ind;
                Application.DoEvents();
                DataSet datOutbound = clsCommonCommands.getDataSet("SELECT [CarID] FROM [" + frmVar.strRail + "].[dbo].[Position] WHERE [SpotDate]<>'1/1/2001' AND " +
                                                                                                        "[CurrentLocation]='" + SqlText(ind) + "' ORDER BY [CurrentLocation]");
                foreach (DataRow row in datOutbound.Tables[0].Rows)
                {
                    j++;
                    string car = row[0].ToString();
                    lblCar.Text = car;
                    Application.DoEvents();
                    // The upper bound is exclusive: with three railroads rr is 0, 1 or 2.
                    int rr = randomGen.Next(0, rrs.Count);
                    string rrName = rrs[rr];
                    lblLoc.Text = rrName;
                    Application.DoEvents();
                    clsCommonCommands.sendSQLCommand("UPDATE [" + frmVar.strRail + "].[dbo].[Basic] SET [Status]='', " +
                                                                    "[Contents]='" + SqlText(contents[j]) + "', [Industry]='" + SqlText(rrName) + "', " +
                                                                    "[IndustryDistrict]='Outbound' WHERE [CarID]='" + SqlText(car) + "'");
                    // Setting SpotDate to '1/1/2001' drops the car from the SpotDate<>'1/1/2001'
                    // queries used here and in frmAutoOutContent.
                    clsCommonCommands.sendSQLCommand("UPDATE [" + frmVar.strRail + "].[dbo].[Position] SET [Status]='', " +
                                                                    "[Spot]='0', [SpotTime]='00:00', [SpotDate]='1/1/2001' " +
                                                                    "WHERE [CarID]='" + SqlText(car) + "'");
                }
            }

            MessageBox.Show("Cars Inbounded!");
            frmBuild newForm = new frmBuild();
            newForm.Show();
            this.Close();
        }
    }
}
