namespace JALVONOR
{
	partial class frmAI
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAI));
			this.dtaAvail = new System.Windows.Forms.DataGridView();
			this.fraAvail = new System.Windows.Forms.GroupBox();
			this.imgBut = new System.Windows.Forms.ImageList(this.components);
			this.cmdRight = new System.Windows.Forms.Button();
			this.cmdLeft = new System.Windows.Forms.Button();
			this.dtaBox = new System.Windows.Forms.DataGridView();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdLookUp = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cboIntention = new System.Windows.Forms.ComboBox();
			this.tabSel = new System.Windows.Forms.TabControl();
			this.tabBox = new System.Windows.Forms.TabPage();
			this.tabTank = new System.Windows.Forms.TabPage();
			this.dtaTank = new System.Windows.Forms.DataGridView();
			this.tabFlat = new System.Windows.Forms.TabPage();
			this.dtaFlat = new System.Windows.Forms.DataGridView();
			this.tabGon = new System.Windows.Forms.TabPage();
			this.dtaGon = new System.Windows.Forms.DataGridView();
			this.tabHop = new System.Windows.Forms.TabPage();
			this.dtaHop = new System.Windows.Forms.DataGridView();
			this.tabAll = new System.Windows.Forms.TabPage();
			this.dtaAll = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.dtaAvail)).BeginInit();
			this.fraAvail.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtaBox)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.tabSel.SuspendLayout();
			this.tabBox.SuspendLayout();
			this.tabTank.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtaTank)).BeginInit();
			this.tabFlat.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtaFlat)).BeginInit();
			this.tabGon.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtaGon)).BeginInit();
			this.tabHop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtaHop)).BeginInit();
			this.tabAll.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dtaAll)).BeginInit();
			this.SuspendLayout();
			// 
			// dtaAvail
			// 
			this.dtaAvail.AllowUserToAddRows = false;
			this.dtaAvail.AllowUserToDeleteRows = false;
			this.dtaAvail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dtaAvail.Location = new System.Drawing.Point(6, 19);
			this.dtaAvail.Name = "dtaAvail";
			this.dtaAvail.ReadOnly = true;
			this.dtaAvail.Size = new System.Drawing.Size(290, 320);
			this.dtaAvail.TabIndex = 0;
			// 
			// fraAvail
			// 
			this.fraAvail.Controls.Add(this.dtaAvail);
			this.fraAvail.Location = new System.Drawing.Point(12, 12);
			this.fraAvail.Name = "fraAvail";
			this.fraAvail.Size = new System.Drawing.Size(302, 346);
			this.fraAvail.TabIndex = 1;
			this.fraAvail.TabStop = false;
			// 
			// imgBut
			// 
			this.imgBut.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgBut.ImageStream")));
			this.imgBut.TransparentColor = System.Drawing.Color.Transparent;
			this.imgBut.Images.SetKeyName(0, "DLeft.gif");
			this.imgBut.Images.SetKeyName(1, "DRight.gif");
			this.imgBut.Images.SetKeyName(2, "Left.gif");
			this.imgBut.Images.SetKeyName(3, "Right.gif");
			// 
			// cmdRight
			// 
			this.cmdRight.BackgroundImage = global::JALVONOR.Properties.Resources.Right;
			this.cmdRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.cmdRight.ImageIndex = 3;
			this.cmdRight.Location = new System.Drawing.Point(320, 60);
			this.cmdRight.Name = "cmdRight";
			this.cmdRight.Size = new System.Drawing.Size(81, 76);
			this.cmdRight.TabIndex = 2;
			this.cmdRight.UseVisualStyleBackColor = true;
			this.cmdRight.EnabledChanged += new System.EventHandler(this.cmdRight_EnabledChanged);
			this.cmdRight.Click += new System.EventHandler(this.cmdRight_Click);
			// 
			// cmdLeft
			// 
			this.cmdLeft.BackgroundImage = global::JALVONOR.Properties.Resources.DLeft;
			this.cmdLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.cmdLeft.Enabled = false;
			this.cmdLeft.ImageIndex = 3;
			this.cmdLeft.Location = new System.Drawing.Point(320, 142);
			this.cmdLeft.Name = "cmdLeft";
			this.cmdLeft.Size = new System.Drawing.Size(81, 76);
			this.cmdLeft.TabIndex = 3;
			this.cmdLeft.UseVisualStyleBackColor = true;
			this.cmdLeft.EnabledChanged += new System.EventHandler(this.cmdLeft_EnabledChanged);
			this.cmdLeft.Click += new System.EventHandler(this.cmdLeft_Click);
			// 
			// dtaBox
			// 
			this.dtaBox.AllowUserToAddRows = false;
			this.dtaBox.AllowUserToDeleteRows = false;
			this.dtaBox.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dtaBox.Location = new System.Drawing.Point(10, 6);
			this.dtaBox.Name = "dtaBox";
			this.dtaBox.ReadOnly = true;
			this.dtaBox.Size = new System.Drawing.Size(252, 308);
			this.dtaBox.TabIndex = 4;
			this.dtaBox.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtaBox_CellContentClick);
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(320, 224);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(81, 23);
			this.cmdOK.TabIndex = 5;
			this.cmdOK.Text = "Inbound";
			this.cmdOK.UseVisualStyleBackColor = true;
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(320, 253);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(81, 23);
			this.cmdCancel.TabIndex = 6;
			this.cmdCancel.Text = "Cancel";
			this.cmdCancel.UseVisualStyleBackColor = true;
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// cmdLookUp
			// 
			this.cmdLookUp.Location = new System.Drawing.Point(320, 282);
			this.cmdLookUp.Name = "cmdLookUp";
			this.cmdLookUp.Size = new System.Drawing.Size(81, 23);
			this.cmdLookUp.TabIndex = 7;
			this.cmdLookUp.Text = "Type-Search";
			this.cmdLookUp.UseVisualStyleBackColor = true;
			this.cmdLookUp.Click += new System.EventHandler(this.cmdLookUp_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cboIntention);
			this.groupBox2.Location = new System.Drawing.Point(320, 311);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(81, 44);
			this.groupBox2.TabIndex = 8;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Intention";
			// 
			// cboIntention
			// 
			this.cboIntention.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboIntention.FormattingEnabled = true;
			this.cboIntention.Location = new System.Drawing.Point(3, 16);
			this.cboIntention.Name = "cboIntention";
			this.cboIntention.Size = new System.Drawing.Size(72, 21);
			this.cboIntention.TabIndex = 0;
			// 
			// tabSel
			// 
			this.tabSel.Controls.Add(this.tabBox);
			this.tabSel.Controls.Add(this.tabTank);
			this.tabSel.Controls.Add(this.tabFlat);
			this.tabSel.Controls.Add(this.tabGon);
			this.tabSel.Controls.Add(this.tabHop);
			this.tabSel.Controls.Add(this.tabAll);
			this.tabSel.Location = new System.Drawing.Point(407, 12);
			this.tabSel.Name = "tabSel";
			this.tabSel.SelectedIndex = 0;
			this.tabSel.Size = new System.Drawing.Size(276, 346);
			this.tabSel.TabIndex = 9;
			// 
			// tabBox
			// 
			this.tabBox.Controls.Add(this.dtaBox);
			this.tabBox.Location = new System.Drawing.Point(4, 22);
			this.tabBox.Name = "tabBox";
			this.tabBox.Padding = new System.Windows.Forms.Padding(3);
			this.tabBox.Size = new System.Drawing.Size(268, 320);
			this.tabBox.TabIndex = 0;
			this.tabBox.Text = "Boxcar";
			this.tabBox.UseVisualStyleBackColor = true;
			this.tabBox.Enter += new System.EventHandler(this.tabBox_Click);
			// 
			// tabTank
			// 
			this.tabTank.Controls.Add(this.dtaTank);
			this.tabTank.Location = new System.Drawing.Point(4, 22);
			this.tabTank.Name = "tabTank";
			this.tabTank.Padding = new System.Windows.Forms.Padding(3);
			this.tabTank.Size = new System.Drawing.Size(268, 320);
			this.tabTank.TabIndex = 1;
			this.tabTank.Text = "Tank";
			this.tabTank.UseVisualStyleBackColor = true;
			this.tabTank.Enter += new System.EventHandler(this.tabTank_Click);
			// 
			// dtaTank
			// 
			this.dtaTank.AllowUserToAddRows = false;
			this.dtaTank.AllowUserToDeleteRows = false;
			this.dtaTank.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dtaTank.Location = new System.Drawing.Point(8, 6);
			this.dtaTank.Name = "dtaTank";
			this.dtaTank.ReadOnly = true;
			this.dtaTank.Size = new System.Drawing.Size(252, 308);
			this.dtaTank.TabIndex = 5;
			this.dtaTank.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtaTank_CellContentClick);
			// 
			// tabFlat
			// 
			this.tabFlat.Controls.Add(this.dtaFlat);
			this.tabFlat.Location = new System.Drawing.Point(4, 22);
			this.tabFlat.Name = "tabFlat";
			this.tabFlat.Size = new System.Drawing.Size(268, 320);
			this.tabFlat.TabIndex = 2;
			this.tabFlat.Text = "Flat";
			this.tabFlat.UseVisualStyleBackColor = true;
			this.tabFlat.Enter += new System.EventHandler(this.tabFlat_Click);
			// 
			// dtaFlat
			// 
			this.dtaFlat.AllowUserToAddRows = false;
			this.dtaFlat.AllowUserToDeleteRows = false;
			this.dtaFlat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dtaFlat.Location = new System.Drawing.Point(8, 6);
			this.dtaFlat.Name = "dtaFlat";
			this.dtaFlat.ReadOnly = true;
			this.dtaFlat.Size = new System.Drawing.Size(252, 308);
			this.dtaFlat.TabIndex = 5;
			this.dtaFlat.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtaFlat_CellContentClick);
			// 
			// tabGon
			// 
			this.tabGon.Controls.Add(this.dtaGon);
			this.tabGon.Location = new System.Drawing.Point(4, 22);
			this.tabGon.Name = "tabGon";
			this.tabGon.Size = new System.Drawing.Size(268, 320);
			this.tabGon.TabIndex = 3;
			this.tabGon.Text = "Gondola";
			this.tabGon.UseVisualStyleBackColor = true;
			this.tabGon.Enter += new System.EventHandler(this.tabGon_Click);
			// 
			// dtaGon
			// 
			this.dtaGon.AllowUserToAddRows = false;
			this.dtaGon.AllowUserToDeleteRows = false;
			this.dtaGon.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dtaGon.Location = new System.Drawing.Point(8, 6);
			this.dtaGon.Name = "dtaGon";
			this.dtaGon.ReadOnly = true;
			this.dtaGon.Size = new System.Drawing.Size(252, 308);
			this.dtaGon.TabIndex = 5;
			this.dtaGon.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtaGon_CellContentClick);
			// 
			// tabHop
			// 
			this.tabHop.Controls.Add(this.dtaHop);
			this.tabHop.Location = new System.Drawing.Point(4, 22);
			this.tabHop.Name = "tabHop";
			this.tabHop.Size = new System.Drawing.Size(268, 320);
			this.tabHop.TabIndex = 4;
			this.tabHop.Text = "Hopper";
			this.tabHop.UseVisualStyleBackColor = true;
			this.tabHop.Enter += new System.EventHandler(this.tabHop_Click);
			// 
			// dtaHop
			// 
			this.dtaHop.AllowUserToAddRows = false;
			this.dtaHop.AllowUserToDeleteRows = false;
			this.dtaHop.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dtaHop.Location = new System.Drawing.Point(8, 6);
			this.dtaHop.Name = "dtaHop";
			this.dtaHop.ReadOnly = true;
			this.dtaHop.Size = new System.Drawing.Size(252, 308);
			this.dtaHop.TabIndex = 5;
			this.dtaHop.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtaHop_CellContentClick);
			// 
			// tabAll
			// 
			this.tabAll.Controls.Add(this.dtaAll);
			this.tabAll.Location = new System.Drawing.Point(4, 22);
			this.tabAll.Name = "tabAll";
			this.tabAll.Size = new System.Drawing.Size(268, 320);
			this.tabAll.TabIndex = 5;
			this.tabAll.Text = "All";
			this.tabAll.UseVisualStyleBackColor = true;
			this.tabAll.Enter += new System.EventHandler(this.tabAll_Click);
			// 
			// dtaAll
			// 
			this.dtaAll.AllowUserToAddRows = false;
			this.dtaAll.AllowUserToDeleteRows = false;
			this.dtaAll.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dtaAll.Location = new System.Drawing.Point(8, 6);
			this.dtaAll.Name = "dtaAll";
			this.dtaAll.ReadOnly = true;
			this.dtaAll.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dtaAll.Size = new System.Drawing.Size(252, 308);
			this.dtaAll.TabIndex = 5;
			this.dtaAll.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtaAll_CellContentClick);
			// 
			// frmAI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(689, 362);
			this.Controls.Add(this.tabSel);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.cmdLookUp);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.cmdLeft);
			this.Controls.Add(this.cmdRight);
			this.Controls.Add(this.fraAvail);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmAI";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Auto-Inbound";
			this.Load += new System.EventHandler(this.frmAI_Load);
			((System.ComponentModel.ISupportInitialize)(this.dtaAvail)).EndInit();
			this.fraAvail.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dtaBox)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.tabSel.ResumeLayout(false);
			this.tabBox.ResumeLayout(false);
			this.tabTank.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dtaTank)).EndInit();
			this.tabFlat.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dtaFlat)).EndInit();
			this.tabGon.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dtaGon)).EndInit();
			this.tabHop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dtaHop)).EndInit();
			this.tabAll.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dtaAll)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.DataGridView dtaAvail;
		private System.Windows.Forms.GroupBox fraAvail;
		private System.Windows.Forms.Button cmdRight;
		private System.Windows.Forms.ImageList imgBut;
		private System.Windows.Forms.Button cmdLeft;
		private System.Windows.Forms.DataGridView dtaBox;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdLookUp;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox cboIntention;
		private System.Windows.Forms.TabControl tabSel;
		private System.Windows.Forms.TabPage tabBox;
		private System.Windows.Forms.TabPage tabTank;
		private System.Windows.Forms.DataGridView dtaTank;
		private System.Windows.Forms.TabPage tabFlat;
		private System.Windows.Forms.DataGridView dtaFlat;
		private System.Windows.Forms.TabPage tabGon;
		private System.Windows.Forms.DataGridView dtaGon;
		private System.Windows.Forms.TabPage tabHop;
		private System.Windows.Forms.DataGridView dtaHop;
		private System.Windows.Forms.TabPage tabAll;
		private System.Windows.Forms.DataGridView dtaAll;
	}
}
