/*
 * Lets the user choose a contents value for each car spotted at a set of industries before those
 * cars are sent outbound. Load reads the distinct Contents values. Then, for each entry in inds,
 * it reads the car IDs at that location whose SpotDate is not '1/1/2001', and adds one grid row
 * per car with a combo box set to "Empty". Submit gathers the chosen values in row order and
 * passes them, with inds, to frmAutoOutbound; Cancel opens frmBuild instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace JALVONOR
{
    public class frmAutoOutContent : Form
    {
        #region Designer code
        private DataGridView dataGridView1;
        private Button cmdSub;
        private Button cmdCancel;
        private DataGridViewTextBoxColumn ID;
        private DataGridViewTextBoxColumn ind;
        private DataGridViewComboBoxColumn content;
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
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmAutoOutContent));
            this.dataGridView1 = new DataGridView();
            this.cmdSub = new Button();
            this.cmdCancel = new Button();
            this.ID = new DataGridViewTextBoxColumn();
            this.ind = new DataGridViewTextBoxColumn();
            this.content = new DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout(); 
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 
                                                                                                        8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 
                                                                                                        ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.ID,
            this.ind,
            this.content});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif",
                                                                                                    8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 
                                                                                                    ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif",
                                                                                                    8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 
                                                                                                    ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(455, 248);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            // 
            // cmdSub
            // 
            this.cmdSub.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.cmdSub.Location = new System.Drawing.Point(369, 254);
            this.cmdSub.Name = "cmdSub";
            this.cmdSub.Size = new System.Drawing.Size(75, 23);
            this.cmdSub.TabIndex = 1;
            this.cmdSub.Text = "Submit";
            this.cmdSub.UseVisualStyleBackColor = true;
            this.cmdSub.Click += new EventHandler(this.button1_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.cmdCancel.Location = new System.Drawing.Point(288, 254);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new EventHandler(this.button2_Click);
            // 
            // ID
            // 
            this.ID.HeaderText = "Car ID";
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            this.ID.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // ind
            // 
            this.ind.HeaderText = "Industry";
            this.ind.Name = "ind";
            this.ind.ReadOnly = true;
            this.ind.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // content
            // 
            this.content.HeaderText = "Contents";
            this.content.Name = "content";
            // 
            // frmAutoOutContent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(456, 281);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdSub);
            this.Controls.Add(this.dataGridView1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmAutoOutContent";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Auto Outbound Contents";
            this.Load += new EventHandler(this.frmAutoOutContent_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Industries to list; must be assigned before the form is shown, because Load loops over
        /// it.
        /// </summary>
        public List<string> inds;

        public frmAutoOutContent()
        {
            InitializeComponent();
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Row order follows the order in which Load added cars, industry by industry, and
        /// frmAutoOutbound reads the list by a running car index, so each value's position is what
        /// ties it to a car.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            List<string> indContents = new List<string>();
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // Cells[2] is the Contents combo column.
                indContents.Add(dataGridView1.Rows[i].Cells[2].Value.ToString());
            }

            frmAutoOutbound newForm = new frmAutoOutbound();
            newForm.industries = inds;
            newForm.contents = indContents;
            this.Close();
            newForm.Show();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            frmBuild newForm = new frmBuild();
            newForm.Show();
            this.Close();
        }

        private void frmAutoOutContent_Load(object sender, EventArgs e)
        {
            List<string> distinct = new List<string>();
            DataSet datDist = clsCommonCommands.getDataSet("SELECT DISTINCT [Contents] FROM [" + frmVar.strRail + "].[dbo].[Contents]");
            foreach (DataRow row in datDist.Tables[0].Rows)
            {
                distinct.Add(row[0].ToString());
            }
            for (int i = 0; i < inds.Count; i++)
            {
                // Doubling single quotes keeps a name such as Mill's End inside the SQL string
                // literal, as Mill''s End.
                DataSet array1 = clsCommonCommands.getDataSet("SELECT [CarID] FROM [" + frmVar.strRail + "].[dbo].[Position] WHERE [SpotDate]<>'1/1/2001' AND [CurrentLocation]='" + (inds[i] == null ? null : inds[i].Replace("'", "''")) + "'");
                foreach (DataRow row in array1.Tables[0].Rows)
                {
                    DataGridViewTextBoxCell id = new DataGridViewTextBoxCell();
                    id.Value = row[0].ToString();
                    DataGridViewTextBoxCell ind = new DataGridViewTextBoxCell();
                    ind.Value = inds[i];
                    DataGridViewComboBoxCell content = new DataGridViewComboBoxCell();
                    // Each row gets its own combo cell holding the full list of distinct values.
                    content.Items.AddRange(distinct.ToArray());
                    content.Value = "Empty";
                    DataGridViewRow dgvRow = new DataGridViewRow();
                    dgvRow.Cells.AddRange(id, ind, content);
                    this.dataGridView1.Rows.Add(dgvRow);
                }
            }
        }
    }
}
