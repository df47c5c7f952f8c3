namespace InventorTools_Oberfl_Sammelangabe_Passungsliste_AddIn
{
    partial class frmStart
    {



        private System.ComponentModel.IContainer components = null;
        public bool MeldungBeiJedemStartZeigen;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private Syncfusion.Windows.Forms.Tools.RadioButtonAdv cbAnzeigenJa;
        private Syncfusion.Windows.Forms.Tools.RadioButtonAdv cbAnzeigenNein;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.Label label2;
        private Syncfusion.WinForms.Controls.SfButton btnSchliessen;
        #region Windows Form-Designer-generierter Code
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            label1 = new System.Windows.Forms.Label();
            pictureBox2 = new System.Windows.Forms.PictureBox();
            cbAnzeigenNein = new Syncfusion.Windows.Forms.Tools.RadioButtonAdv();
            cbAnzeigenJa = new Syncfusion.Windows.Forms.Tools.RadioButtonAdv();
            linkLabel2 = new System.Windows.Forms.LinkLabel();
            linkLabel1 = new System.Windows.Forms.LinkLabel();
            label2 = new System.Windows.Forms.Label();
            btnSchliessen = new Syncfusion.WinForms.Controls.SfButton();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbAnzeigenNein).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cbAnzeigenJa).BeginInit();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.Anchor = (System.Windows.Forms.AnchorStyles)ResourceArrays.GetInt(70);
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, ResourceArrays.GetFloat(4)));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.Controls.Add(pictureBox1, 0, 1);
            tableLayoutPanel1.Controls.Add(label1, 0, 0);
            tableLayoutPanel1.Controls.Add(pictureBox2, 2, 2);
            tableLayoutPanel1.Controls.Add(cbAnzeigenNein, 0, ResourceArrays.GetInt(45));
            tableLayoutPanel1.Controls.Add(cbAnzeigenJa, 0, ResourceArrays.GetInt(44));
            tableLayoutPanel1.Controls.Add(linkLabel2, 0, 4);
            tableLayoutPanel1.Controls.Add(linkLabel1, 0, 3);
            tableLayoutPanel1.Controls.Add(label2, 0, 2);
            tableLayoutPanel1.Controls.Add(btnSchliessen, 1, 3);
            tableLayoutPanel1.Location = new System.Drawing.Point(2, 2);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = ResourceArrays.GetInt(38);
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, ResourceArrays.GetFloat(4)));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(ResourceArrays.GetInt(140), ResourceArrays.GetInt(141));
            tableLayoutPanel1.TabIndex = 0;
            // 
            // pictureBox1
            // 
            pictureBox1.Anchor = (System.Windows.Forms.AnchorStyles)ResourceArrays.GetInt(70);
            tableLayoutPanel1.SetColumnSpan(pictureBox1, 3);
            pictureBox1.Image = Properties.Resources._20x20;
            pictureBox1.Location = new System.Drawing.Point(3, ResourceArrays.GetInt(105));
            pictureBox1.Margin = new System.Windows.Forms.Padding(3, 3, 3, ResourceArrays.GetInt(42));
            pictureBox1.Name = ResourceStrings.GetString(34265);
            pictureBox1.Size = new System.Drawing.Size(ResourceArrays.GetInt(142), ResourceArrays.GetInt(143));
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Arial", ResourceArrays.GetFloat(6), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label2.ForeColor = System.Drawing.Color.FromArgb(ResourceArrays.GetInt(11), ResourceArrays.GetInt(11), ResourceArrays.GetInt(11));
            label2.Location = new System.Drawing.Point(3, ResourceArrays.GetInt(147));
            label2.Margin = new System.Windows.Forms.Padding(3);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(ResourceArrays.GetInt(156), ResourceArrays.GetInt(74));
            label2.TabIndex = 1;
            label2.Text = "Hinweis";
            // 
            // pictureBox2
            // 
            pictureBox2.Anchor = (System.Windows.Forms.AnchorStyles)ResourceArrays.GetInt(145);
            pictureBox2.Image = Properties.Resources._dimIcon20;
            pictureBox2.Location = new System.Drawing.Point(ResourceArrays.GetInt(146), ResourceArrays.GetInt(147));
            pictureBox2.Name = "pictureBox2";
            tableLayoutPanel1.SetRowSpan(pictureBox2, ResourceArrays.GetInt(44));
            pictureBox2.Size = new System.Drawing.Size(ResourceArrays.GetInt(41), ResourceArrays.GetInt(148));
            pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox2.TabIndex = 2;
            pictureBox2.TabStop = false;
            // 
            // linkLabel1
            // 
            linkLabel1.AutoSize = true;
            linkLabel1.Font = new System.Drawing.Font("Arial", ResourceArrays.GetFloat(2));
            linkLabel1.LinkColor = System.Drawing.Color.FromArgb(ResourceArrays.GetInt(38), ResourceArrays.GetInt(39), ResourceArrays.GetInt(40));
            linkLabel1.Location = new System.Drawing.Point(ResourceArrays.GetInt(42), ResourceArrays.GetInt(155));
            linkLabel1.Margin = new System.Windows.Forms.Padding(ResourceArrays.GetInt(42), 3, 3, 3);
            linkLabel1.Name = "linkLabel1";
            linkLabel1.Size = new System.Drawing.Size(ResourceArrays.GetInt(143), ResourceArrays.GetInt(154));
            linkLabel1.TabIndex = 4;
            linkLabel1.TabStop = true;
            linkLabel1.Text = "Anleitungsvideos (Externer Link)";
            linkLabel1.LinkClicked += linkLabel1_LinkClicked;
            // 
            // btnSchliessen
            // 
            btnSchliessen.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            btnSchliessen.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnSchliessen.Font = new System.Drawing.Font("Arial", ResourceArrays.GetFloat(1));
            btnSchliessen.Location = new System.Drawing.Point(ResourceArrays.GetInt(157), ResourceArrays.GetInt(155));
            btnSchliessen.Name = "btnSchliessen";
            tableLayoutPanel1.SetRowSpan(btnSchliessen, 3);
            btnSchliessen.Size = new System.Drawing.Size(ResourceArrays.GetInt(111), ResourceArrays.GetInt(158));
            btnSchliessen.TabIndex = ResourceArrays.GetInt(15);
            btnSchliessen.Text = "Schließen";
            btnSchliessen.Click += btnSchliessen_Click;
            AcceptButton = btnSchliessen;
            // 
            // label1
            // 
            label1.AutoSize = true;
            tableLayoutPanel1.SetColumnSpan(label1, 2);
            label1.Font = new System.Drawing.Font("Arial", ResourceArrays.GetFloat(6), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label1.ForeColor = System.Drawing.Color.FromArgb(ResourceArrays.GetInt(11), ResourceArrays.GetInt(11), ResourceArrays.GetInt(11));
            label1.Location = new System.Drawing.Point(3, ResourceArrays.GetInt(44));
            label1.Margin = new System.Windows.Forms.Padding(3, ResourceArrays.GetInt(44), 3, 3);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(ResourceArrays.GetInt(144), ResourceArrays.GetInt(74));
            label1.TabIndex = 1;
            label1.Text = "Passungsliste";
            // 
            // cbAnzeigenJa
            // 
            cbAnzeigenJa.AccessibilityEnabled = true;
            cbAnzeigenJa.AutoSize = true;
            cbAnzeigenJa.BeforeTouchSize = new System.Drawing.Size(ResourceArrays.GetInt(151), ResourceArrays.GetInt(66));
            cbAnzeigenJa.Checked = true;
            cbAnzeigenJa.Location = new System.Drawing.Point(3, ResourceArrays.GetInt(152));
            cbAnzeigenJa.MetroColor = System.Drawing.Color.FromArgb(ResourceArrays.GetInt(114), ResourceArrays.GetInt(123), ResourceArrays.GetInt(150));
            cbAnzeigenJa.Name = "cbAnzeigenJa";
            cbAnzeigenJa.Size = new System.Drawing.Size(ResourceArrays.GetInt(151), ResourceArrays.GetInt(66));
            cbAnzeigenJa.TabIndex = 3;
            cbAnzeigenJa.Text = "Dialog beim nächsten Programmstart anzeigen";
            // 
            // cbAnzeigenNein
            // 
            cbAnzeigenNein.AccessibilityEnabled = true;
            cbAnzeigenNein.AutoSize = true;
            cbAnzeigenNein.BeforeTouchSize = new System.Drawing.Size(ResourceArrays.GetInt(126), ResourceArrays.GetInt(66));
            cbAnzeigenNein.Location = new System.Drawing.Point(3, ResourceArrays.GetInt(149));
            cbAnzeigenNein.MetroColor = System.Drawing.Color.FromArgb(ResourceArrays.GetInt(114), ResourceArrays.GetInt(123), ResourceArrays.GetInt(150));
            cbAnzeigenNein.Name = "cbAnzeigenNein";
            cbAnzeigenNein.Size = new System.Drawing.Size(ResourceArrays.GetInt(126), ResourceArrays.GetInt(66));
            cbAnzeigenNein.TabIndex = 3;
            cbAnzeigenNein.TabStop = false;
            cbAnzeigenNein.Text = "Nicht mehr anzeigen";
            // 
            // linkLabel2
            // 
            linkLabel2.AutoSize = true;
            linkLabel2.Font = new System.Drawing.Font("Arial", ResourceArrays.GetFloat(2));
            linkLabel2.LinkColor = System.Drawing.Color.FromArgb(ResourceArrays.GetInt(38), ResourceArrays.GetInt(39), ResourceArrays.GetInt(40));
            linkLabel2.Location = new System.Drawing.Point(ResourceArrays.GetInt(42), ResourceArrays.GetInt(153));
            linkLabel2.Margin = new System.Windows.Forms.Padding(ResourceArrays.GetInt(42), 3, 3, 3);
            linkLabel2.Name = "linkLabel2";
            linkLabel2.Size = new System.Drawing.Size(ResourceArrays.GetInt(97), ResourceArrays.GetInt(154));
            linkLabel2.TabIndex = 4;
            linkLabel2.TabStop = true;
            linkLabel2.Text = "Online Dokumentation (Interner Link)";
            linkLabel2.LinkClicked += linkLabel2_LinkClicked;
            // 
            // frmStart
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(ResourceArrays.GetFloat(5), ResourceArrays.GetFloat(5));
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(ResourceArrays.GetInt(159), ResourceArrays.GetInt(160));
            Controls.Add(tableLayoutPanel1);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmStart";
            Padding = new System.Windows.Forms.Padding(2, 2, 2, ResourceArrays.GetInt(44));
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Style.MdiChild.IconHorizontalAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            Style.MdiChild.IconVerticalAlignment = System.Windows.Forms.VisualStyles.VerticalAlignment.Center;
            Text = ResourceStrings.GetString(32776);
            Load += Form_Load;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbAnzeigenNein).EndInit();
            ((System.ComponentModel.ISupportInitialize)cbAnzeigenJa).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
