namespace _1TSeries
{
    partial class frmExamGroup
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.GrdCourceList = new System.Windows.Forms.DataGridView();
            this.ColNo = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColCourseName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColSubject = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColRange = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColOpen = new System.Windows.Forms.DataGridViewImageColumn();
            this.ColRule = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lbWelcome = new System.Windows.Forms.Label();
            this.pbClose = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.GrdCourceList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).BeginInit();
            this.SuspendLayout();
            // 
            // GrdCourceList
            // 
            this.GrdCourceList.AllowUserToAddRows = false;
            this.GrdCourceList.AllowUserToDeleteRows = false;
            this.GrdCourceList.AllowUserToResizeColumns = false;
            this.GrdCourceList.AllowUserToResizeRows = false;
            this.GrdCourceList.BackgroundColor = System.Drawing.Color.White;
            this.GrdCourceList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GrdCourceList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.GrdCourceList.ColumnHeadersHeight = 30;
            this.GrdCourceList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.GrdCourceList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColNo,
            this.ColCourseName,
            this.ColSubject,
            this.ColRange,
            this.ColOpen,
            this.ColRule});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("細明體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GrdCourceList.DefaultCellStyle = dataGridViewCellStyle2;
            this.GrdCourceList.Location = new System.Drawing.Point(14, 84);
            this.GrdCourceList.Margin = new System.Windows.Forms.Padding(4);
            this.GrdCourceList.Name = "GrdCourceList";
            this.GrdCourceList.ReadOnly = true;
            this.GrdCourceList.RowHeadersVisible = false;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GrdCourceList.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.GrdCourceList.RowTemplate.Height = 45;
            this.GrdCourceList.Size = new System.Drawing.Size(772, 400);
            this.GrdCourceList.TabIndex = 6;
            this.GrdCourceList.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GrdCourceList_CellMouseClick);
            this.GrdCourceList.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdCourceList_CellMouseEnter);
            this.GrdCourceList.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdCourceList_CellMouseLeave);
            this.GrdCourceList.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GrdCourceList_CellMouseMove);
            this.GrdCourceList.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.GrdCourceList_RowPostPaint);
            // 
            // ColNo
            // 
            this.ColNo.HeaderText = "No.";
            this.ColNo.Name = "ColNo";
            this.ColNo.ReadOnly = true;
            this.ColNo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ColNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ColNo.Visible = false;
            this.ColNo.Width = 5;
            // 
            // ColCourseName
            // 
            this.ColCourseName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微軟正黑體", 10F);
            this.ColCourseName.DefaultCellStyle = dataGridViewCellStyle4;
            this.ColCourseName.FillWeight = 200F;
            this.ColCourseName.HeaderText = "課程名稱";
            this.ColCourseName.MinimumWidth = 100;
            this.ColCourseName.Name = "ColCourseName";
            this.ColCourseName.ReadOnly = true;
            this.ColCourseName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ColSubject
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微軟正黑體", 12F);
            this.ColSubject.DefaultCellStyle = dataGridViewCellStyle5;
            this.ColSubject.HeaderText = "科目";
            this.ColSubject.MinimumWidth = 25;
            this.ColSubject.Name = "ColSubject";
            this.ColSubject.ReadOnly = true;
            this.ColSubject.Width = 50;
            // 
            // ColRange
            // 
            this.ColRange.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微軟正黑體", 10F);
            this.ColRange.DefaultCellStyle = dataGridViewCellStyle6;
            this.ColRange.FillWeight = 280F;
            this.ColRange.HeaderText = "範圍";
            this.ColRange.MinimumWidth = 150;
            this.ColRange.Name = "ColRange";
            this.ColRange.ReadOnly = true;
            this.ColRange.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // ColOpen
            // 
            this.ColOpen.Description = "1";
            this.ColOpen.FillWeight = 80F;
            this.ColOpen.HeaderText = "進入";
            this.ColOpen.Image = global::_1TSeries.Properties.Resources.offline_a04_btn_enter;
            this.ColOpen.MinimumWidth = 80;
            this.ColOpen.Name = "ColOpen";
            this.ColOpen.ReadOnly = true;
            this.ColOpen.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.ColOpen.Width = 85;
            // 
            // ColRule
            // 
            this.ColRule.HeaderText = "規則";
            this.ColRule.Name = "ColRule";
            this.ColRule.ReadOnly = true;
            this.ColRule.Visible = false;
            // 
            // lbWelcome
            // 
            this.lbWelcome.AutoSize = true;
            this.lbWelcome.BackColor = System.Drawing.Color.Transparent;
            this.lbWelcome.Font = new System.Drawing.Font("微軟正黑體", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.lbWelcome.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lbWelcome.Location = new System.Drawing.Point(23, 50);
            this.lbWelcome.Name = "lbWelcome";
            this.lbWelcome.Size = new System.Drawing.Size(512, 20);
            this.lbWelcome.TabIndex = 18;
            this.lbWelcome.Text = "【OOO】同學您好，您的教師目前開放的測驗如下，請選擇進入測驗：";
            this.lbWelcome.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmExamGroup_MouseDown);
            this.lbWelcome.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmExamGroup_MouseMove);
            this.lbWelcome.MouseUp += new System.Windows.Forms.MouseEventHandler(this.frmExamGroup_MouseUp);
            // 
            // pbClose
            // 
            this.pbClose.BackColor = System.Drawing.Color.Transparent;
            this.pbClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbClose.Location = new System.Drawing.Point(769, 5);
            this.pbClose.Name = "pbClose";
            this.pbClose.Size = new System.Drawing.Size(26, 26);
            this.pbClose.TabIndex = 19;
            this.pbClose.TabStop = false;
            this.pbClose.Click += new System.EventHandler(this.pbClose_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("微軟正黑體", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(12, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(96, 26);
            this.label2.TabIndex = 20;
            this.label2.Text = "測驗群組";
            // 
            // frmExamGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.BackgroundImage = global::_1TSeries.Properties.Resources.offline_c00_bg;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pbClose);
            this.Controls.Add(this.lbWelcome);
            this.Controls.Add(this.GrdCourceList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmExamGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "測驗群組";
            this.TransparencyKey = System.Drawing.SystemColors.MenuHighlight;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmExamGroup_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmExamGroup_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.frmExamGroup_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.GrdCourceList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.DataGridView GrdCourceList;
        private System.Windows.Forms.Label lbWelcome;
        private System.Windows.Forms.PictureBox pbClose;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColCourseName;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColSubject;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColRange;
        private System.Windows.Forms.DataGridViewImageColumn ColOpen;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColRule;
    }
}
