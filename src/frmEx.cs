/*
 * Shows an exception's text read-only. On Continue the form closes and carries out the step named
 * by Response. For ShowBuildTrain, the one value, it closes Parent and opens a new Build window,
 * so Parent must be set before Continue.
 */
using System;
using System.Windows.Forms;

namespace JALVONOR
{
    /// <summary>
    /// Shows an exception's text; Continue closes it and goes on as Response says.
    /// </summary>
    public class frmEx : Form
    {
        public enum ContinueType
        {
            ShowBuildTrain
        }

        private TextBox txtException;
        private Button cmdContinue;
        /// <summary>
        /// Defaults to ShowBuildTrain, since that is the enum's only value, 0.
        /// </summary>
        public ContinueType Response;
        /// <summary>
        /// The form that met the exception.
        /// </summary>
        public new Form Parent;

        public frmEx()
        {
            InitializeComponent();
        }

        public void setException(string text)
        {
            txtException.Text = text;
        }

        private void cmdContinue_Click(object sender, EventArgs e)
        {
            Close();
            switch (Response)
            {
                case ContinueType.ShowBuildTrain:
                    Parent.Close();
                    frmBuild frm = new frmBuild();
                    frm.Show();
                    break;
            }
        }

        private void InitializeComponent()
        {
            this.txtException = new TextBox();
            this.cmdContinue = new Button();
            this.SuspendLayout();
            // 
            // txtException
            // 
            this.txtException.Location = new System.Drawing.Point(12, 12);
            this.txtException.Multiline = true;
            this.txtException.Name = "txtException";
            this.txtException.ReadOnly = true;
            this.txtException.ScrollBars = ScrollBars.Both;
            this.txtException.Size = new System.Drawing.Size(460, 200);
            // 
            // cmdContinue
            // 
            this.cmdContinue.Location = new System.Drawing.Point(397, 218);
            this.cmdContinue.Name = "cmdContinue";
            this.cmdContinue.Size = new System.Drawing.Size(75, 23);
            this.cmdContinue.Text = "Continue";
            this.cmdContinue.Click += new EventHandler(this.cmdContinue_Click);
            // 
            // frmEx
            // 
            this.ClientSize = new System.Drawing.Size(484, 253);
            this.Controls.Add(this.txtException);
            this.Controls.Add(this.cmdContinue);
            this.Name = "frmEx";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "An Error Occurred";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
