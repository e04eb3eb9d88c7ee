namespace WindowsApplication3
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.PSID1 = new System.Windows.Forms.Label();
            this.USID1 = new System.Windows.Forms.Label();
            this.DID1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.id1 = new System.Windows.Forms.Label();
            this.id2 = new System.Windows.Forms.Label();
            this.id3 = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.button3 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.import = new System.Windows.Forms.GroupBox();
            this.button7 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.button4 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Dealer_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Showroom_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Emp_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Enddate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Sales = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Invoice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.setup = new System.Windows.Forms.GroupBox();
            this.button5 = new System.Windows.Forms.Button();
            this.Employee_iD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Employee_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MondayS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MondayE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TuesdayS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TuesdayE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WednesdayS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WednesdayE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ThursdayS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ThursdayE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FridayS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FridayE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SaturdayS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SaturdayE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SundayS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SundayE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.import.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.setup.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(6, 370);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 35);
            this.button1.TabIndex = 0;
            this.button1.Text = "Save Configuration";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(141, 368);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(100, 37);
            this.button2.TabIndex = 1;
            this.button2.Text = "Cancel";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(120, 40);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 20);
            this.textBox1.TabIndex = 2;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // textBox2
            // 
            this.textBox2.Enabled = false;
            this.textBox2.Location = new System.Drawing.Point(120, 96);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(100, 20);
            this.textBox2.TabIndex = 3;
            this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            // 
            // textBox3
            // 
            this.textBox3.Enabled = false;
            this.textBox3.Location = new System.Drawing.Point(120, 144);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(100, 20);
            this.textBox3.TabIndex = 4;
            this.textBox3.TextChanged += new System.EventHandler(this.textBox3_TextChanged);
            // 
            // comboBox1
            // 
            this.comboBox1.Enabled = false;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(120, 199);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 21);
            this.comboBox1.TabIndex = 5;
            // 
            // PSID1
            // 
            this.PSID1.AutoSize = true;
            this.PSID1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PSID1.Location = new System.Drawing.Point(6, 142);
            this.PSID1.Name = "PSID1";
            this.PSID1.Size = new System.Drawing.Size(96, 20);
            this.PSID1.TabIndex = 8;
            this.PSID1.Text = "Password :";
            // 
            // USID1
            // 
            this.USID1.AutoSize = true;
            this.USID1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.USID1.Location = new System.Drawing.Point(5, 94);
            this.USID1.Name = "USID1";
            this.USID1.Size = new System.Drawing.Size(108, 20);
            this.USID1.TabIndex = 7;
            this.USID1.Text = "User Name :";
            // 
            // DID1
            // 
            this.DID1.AutoSize = true;
            this.DID1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DID1.Location = new System.Drawing.Point(5, 38);
            this.DID1.Name = "DID1";
            this.DID1.Size = new System.Drawing.Size(96, 20);
            this.DID1.TabIndex = 6;
            this.DID1.Text = "Dealer ID :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(5, 197);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(103, 20);
            this.label1.TabIndex = 9;
            this.label1.Text = "Showroom :";
            // 
            // id1
            // 
            this.id1.AutoSize = true;
            this.id1.Location = new System.Drawing.Point(108, 73);
            this.id1.Name = "id1";
            this.id1.Size = new System.Drawing.Size(0, 13);
            this.id1.TabIndex = 10;
            // 
            // id2
            // 
            this.id2.AutoSize = true;
            this.id2.Location = new System.Drawing.Point(99, 131);
            this.id2.Name = "id2";
            this.id2.Size = new System.Drawing.Size(0, 13);
            this.id2.TabIndex = 11;
            // 
            // id3
            // 
            this.id3.AutoSize = true;
            this.id3.Location = new System.Drawing.Point(99, 174);
            this.id3.Name = "id3";
            this.id3.Size = new System.Drawing.Size(0, 13);
            this.id3.TabIndex = 13;
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.RootFolder = System.Environment.SpecialFolder.Personal;
            // 
            // button3
            // 
            this.button3.Enabled = false;
            this.button3.Location = new System.Drawing.Point(83, 305);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 2;
            this.button3.Text = "Browse ...";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 274);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 13);
            this.label2.TabIndex = 3;
            this.label2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label2_MouseMove);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(5, 239);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(142, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "File For Import : ";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // import
            // 
            this.import.Controls.Add(this.button7);
            this.import.Controls.Add(this.button6);
            this.import.Controls.Add(this.dataGridView2);
            this.import.Controls.Add(this.button4);
            this.import.Controls.Add(this.dataGridView1);
            this.import.Location = new System.Drawing.Point(12, 12);
            this.import.Name = "import";
            this.import.Size = new System.Drawing.Size(772, 444);
            this.import.TabIndex = 15;
            this.import.TabStop = false;
            this.import.Text = "import";
            this.import.Visible = false;
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(484, 394);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(75, 23);
            this.button7.TabIndex = 4;
            this.button7.Text = "button7";
            this.button7.UseVisualStyleBackColor = true;
            this.button7.Visible = false;
            this.button7.Click += new System.EventHandler(this.button7_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(352, 393);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(99, 35);
            this.button6.TabIndex = 3;
            this.button6.Text = "Import S";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // dataGridView2
            // 
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Employee_iD,
            this.Employee_Name,
            this.MondayS,
            this.MondayE,
            this.TuesdayS,
            this.TuesdayE,
            this.WednesdayS,
            this.WednesdayE,
            this.ThursdayS,
            this.ThursdayE,
            this.FridayS,
            this.FridayE,
            this.SaturdayS,
            this.SaturdayE,
            this.SundayS,
            this.SundayE});
            this.dataGridView2.Location = new System.Drawing.Point(6, 19);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new System.Drawing.Size(742, 368);
            this.dataGridView2.TabIndex = 2;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(221, 393);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(100, 35);
            this.button4.TabIndex = 1;
            this.button4.Text = "Import";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Visible = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Dealer_id,
            this.Showroom_id,
            this.Emp_id,
            this.startdate,
            this.Enddate,
            this.Sales,
            this.Invoice});
            this.dataGridView1.Location = new System.Drawing.Point(6, 25);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(742, 362);
            this.dataGridView1.TabIndex = 0;
            // 
            // Dealer_id
            // 
            this.Dealer_id.HeaderText = "Dealer_id";
            this.Dealer_id.Name = "Dealer_id";
            // 
            // Showroom_id
            // 
            this.Showroom_id.HeaderText = "Showroom_id";
            this.Showroom_id.Name = "Showroom_id";
            // 
            // Emp_id
            // 
            this.Emp_id.HeaderText = "Emp_id";
            this.Emp_id.Name = "Emp_id";
            // 
            // startdate
            // 
            this.startdate.HeaderText = "startdate";
            this.startdate.Name = "startdate";
            // 
            // Enddate
            // 
            this.Enddate.HeaderText = "Enddate";
            this.Enddate.Name = "Enddate";
            // 
            // Sales
            // 
            this.Sales.HeaderText = "Sales";
            this.Sales.Name = "Sales";
            // 
            // Invoice
            // 
            this.Invoice.HeaderText = "Invoice";
            this.Invoice.Name = "Invoice";
            // 
            // setup
            // 
            this.setup.Controls.Add(this.button5);
            this.setup.Controls.Add(this.label2);
            this.setup.Controls.Add(this.id3);
            this.setup.Controls.Add(this.DID1);
            this.setup.Controls.Add(this.id2);
            this.setup.Controls.Add(this.label3);
            this.setup.Controls.Add(this.USID1);
            this.setup.Controls.Add(this.id1);
            this.setup.Controls.Add(this.label1);
            this.setup.Controls.Add(this.button1);
            this.setup.Controls.Add(this.button3);
            this.setup.Controls.Add(this.button2);
            this.setup.Controls.Add(this.textBox1);
            this.setup.Controls.Add(this.PSID1);
            this.setup.Controls.Add(this.textBox2);
            this.setup.Controls.Add(this.comboBox1);
            this.setup.Controls.Add(this.textBox3);
            this.setup.Location = new System.Drawing.Point(12, 12);
            this.setup.Name = "setup";
            this.setup.Size = new System.Drawing.Size(269, 444);
            this.setup.TabIndex = 16;
            this.setup.TabStop = false;
            this.setup.Text = "setup";
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(47, 339);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(151, 23);
            this.button5.TabIndex = 14;
            this.button5.Text = "Exemple CSV File Create";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Visible = false;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // Employee_iD
            // 
            this.Employee_iD.HeaderText = "Employee_iD";
            this.Employee_iD.Name = "Employee_iD";
            // 
            // Employee_Name
            // 
            this.Employee_Name.HeaderText = "Employee_Name";
            this.Employee_Name.Name = "Employee_Name";
            // 
            // MondayS
            // 
            this.MondayS.HeaderText = "Monday Start";
            this.MondayS.Name = "MondayS";
            // 
            // MondayE
            // 
            this.MondayE.HeaderText = "Monday End";
            this.MondayE.Name = "MondayE";
            // 
            // TuesdayS
            // 
            this.TuesdayS.HeaderText = "Tuesday Start";
            this.TuesdayS.Name = "TuesdayS";
            // 
            // TuesdayE
            // 
            this.TuesdayE.HeaderText = "Tuesday End";
            this.TuesdayE.Name = "TuesdayE";
            // 
            // WednesdayS
            // 
            this.WednesdayS.HeaderText = "Wednesday Start";
            this.WednesdayS.Name = "WednesdayS";
            // 
            // WednesdayE
            // 
            this.WednesdayE.HeaderText = "Wednesday End";
            this.WednesdayE.Name = "WednesdayE";
            // 
            // ThursdayS
            // 
            this.ThursdayS.HeaderText = "Thursday Start";
            this.ThursdayS.Name = "ThursdayS";
            // 
            // ThursdayE
            // 
            this.ThursdayE.HeaderText = "Thursday End";
            this.ThursdayE.Name = "ThursdayE";
            // 
            // FridayS
            // 
            this.FridayS.HeaderText = "Friday Start";
            this.FridayS.Name = "FridayS";
            // 
            // FridayE
            // 
            this.FridayE.HeaderText = "Friday End";
            this.FridayE.Name = "FridayE";
            // 
            // SaturdayS
            // 
            this.SaturdayS.HeaderText = "Saturday Start";
            this.SaturdayS.Name = "SaturdayS";
            // 
            // SaturdayE
            // 
            this.SaturdayE.HeaderText = "Saturday End";
            this.SaturdayE.Name = "SaturdayE";
            // 
            // SundayS
            // 
            this.SundayS.HeaderText = "Sunday Start";
            this.SundayS.Name = "SundayS";
            // 
            // SundayE
            // 
            this.SundayE.HeaderText = "Sunday End";
            this.SundayE.Name = "SundayE";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(793, 468);
            this.Controls.Add(this.setup);
            this.Controls.Add(this.import);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Scheduler Import";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.import.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.setup.ResumeLayout(false);
            this.setup.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label PSID1;
        private System.Windows.Forms.Label USID1;
        private System.Windows.Forms.Label DID1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label id1;
        private System.Windows.Forms.Label id2;
        private System.Windows.Forms.Label id3;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox import;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.GroupBox setup;
        private System.Windows.Forms.DataGridViewTextBoxColumn Dealer_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Showroom_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn Emp_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn startdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Enddate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Sales;
        private System.Windows.Forms.DataGridViewTextBoxColumn Invoice;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Employee_iD;
        private System.Windows.Forms.DataGridViewTextBoxColumn Employee_Name;
        private System.Windows.Forms.DataGridViewTextBoxColumn MondayS;
        private System.Windows.Forms.DataGridViewTextBoxColumn MondayE;
        private System.Windows.Forms.DataGridViewTextBoxColumn TuesdayS;
        private System.Windows.Forms.DataGridViewTextBoxColumn TuesdayE;
        private System.Windows.Forms.DataGridViewTextBoxColumn WednesdayS;
        private System.Windows.Forms.DataGridViewTextBoxColumn WednesdayE;
        private System.Windows.Forms.DataGridViewTextBoxColumn ThursdayS;
        private System.Windows.Forms.DataGridViewTextBoxColumn ThursdayE;
        private System.Windows.Forms.DataGridViewTextBoxColumn FridayS;
        private System.Windows.Forms.DataGridViewTextBoxColumn FridayE;
        private System.Windows.Forms.DataGridViewTextBoxColumn SaturdayS;
        private System.Windows.Forms.DataGridViewTextBoxColumn SaturdayE;
        private System.Windows.Forms.DataGridViewTextBoxColumn SundayS;
        private System.Windows.Forms.DataGridViewTextBoxColumn SundayE;
    }
}
