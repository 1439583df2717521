/*
 * A fixed, centered dialog whose progress bar the caller moves on by one per addStep call; its
 * FormClosing handler cancels every close, by the user or by code, until the caller sets endme to
 * true.
 */
using System.Windows.Forms;

namespace JALVONOR
{
    /// <summary>
    /// Progress while a new railroad's database and tables are made.
    /// </summary>
    public class frmRegCreate : Form
    {
        private ProgressBar prgCreate;
        private Label label1;
        /// <summary>
        /// Until this is true the window stays open against the user's close.
        /// </summary>
        public bool endme;

        public frmRegCreate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Moves the progress bar on by one step.
        /// </summary>
        public void addStep()
        {
            // After 23 calls the bar is full and stays there.
            prgCreate.PerformStep();
        }

        private void frmRegCreate_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = !endme;
        }

        private void InitializeComponent()
        {
            this.prgCreate = new ProgressBar();
            this.label1 = new Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Text = "Creating your railroad...";
            // 
            // prgCreate
            // 
            this.prgCreate.Location = new System.Drawing.Point(12, 29);
            this.prgCreate.Maximum = 23;
            this.prgCreate.Name = "prgCreate";
            this.prgCreate.Size = new System.Drawing.Size(300, 23);
            this.prgCreate.Step = 1;
            // 
            // frmRegCreate
            // 
            this.ClientSize = new System.Drawing.Size(324, 64);
            this.Controls.Add(this.prgCreate);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "frmRegCreate";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Creating Railroad";
            this.FormClosing += new FormClosingEventHandler(this.frmRegCreate_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
