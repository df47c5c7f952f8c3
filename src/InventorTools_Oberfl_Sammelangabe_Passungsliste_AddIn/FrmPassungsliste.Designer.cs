namespace InventorTools_Oberfl_Sammelangabe_Passungsliste_AddIn
{
    partial class FrmPassungsliste
    {
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Verwendete Ressourcen bereinigen.
		/// </summary>
		/// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Windows Form-Designer generierter Code

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
        {
            rbLinksMitte = new System.Windows.Forms.RadioButton();
            rbRechtsMitte = new System.Windows.Forms.RadioButton();
            rbLinksUnten = new System.Windows.Forms.RadioButton();
            rbMitteUnten = new System.Windows.Forms.RadioButton();
            grpBlatt = new System.Windows.Forms.GroupBox();
            rbUnten = new System.Windows.Forms.RadioButton();
            rbOben = new System.Windows.Forms.RadioButton();
            grpTexthöhe = new System.Windows.Forms.GroupBox();
            chkTableHeaderBold = new System.Windows.Forms.CheckBox();
            txtToleranceHeight = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            txtDimensionHeight = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            lblTexthöheSpaltenkopf = new System.Windows.Forms.Label();
            txtTableHeaderHeight = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            lblTexthöheMaß = new System.Windows.Forms.Label();
            lblTexthöheTol = new System.Windows.Forms.Label();
            lblSpaltenkopf = new System.Windows.Forms.Label();
            txtTableHeaderTolerance = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            txtTableHeaderDimension = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            grpSpalten = new System.Windows.Forms.GroupBox();
            txtWidthColumnTol = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            txtWidthColumnDimension = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            lblSpaltenbreite = new System.Windows.Forms.Label();
            lblAnpassen = new System.Windows.Forms.Label();
            lblBemaßung = new System.Windows.Forms.Label();
            btnSchliessen = new Syncfusion.WinForms.Controls.SfButton();
            btnPlatzieren = new Syncfusion.WinForms.Controls.SfButton();
            grpName = new System.Windows.Forms.GroupBox();
            txtNameTable = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            panelMain = new System.Windows.Forms.Panel();
            lblHelp = new System.Windows.Forms.Label();
            btnMinimieren = new Syncfusion.WinForms.Controls.SfButton();
            btnClose = new Syncfusion.WinForms.Controls.SfButton();
            lblTitel = new System.Windows.Forms.Label();
            lblLinkHelp = new System.Windows.Forms.LinkLabel();
            panelBottom = new System.Windows.Forms.Panel();
            flowLayoutButtons = new System.Windows.Forms.FlowLayoutPanel();
            btnPDF = new Syncfusion.WinForms.Controls.SfButton();
            chkToSaveNewConfiguration = new Syncfusion.Windows.Forms.Tools.CheckBoxAdv();
            panelContent = new System.Windows.Forms.Panel();
            tableLayoutMain = new System.Windows.Forms.TableLayoutPanel();
            grpPos = new System.Windows.Forms.GroupBox();
            chkAdjustPosition = new Syncfusion.Windows.Forms.Tools.CheckBoxAdv();
            pictureBox1 = new System.Windows.Forms.PictureBox();
            flowLayoutOptions = new System.Windows.Forms.FlowLayoutPanel();
            grpBlatt.SuspendLayout();
            grpTexthöhe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txtToleranceHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtDimensionHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtTableHeaderHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtTableHeaderTolerance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtTableHeaderDimension)).BeginInit();
            grpSpalten.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txtWidthColumnTol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(txtWidthColumnDimension)).BeginInit();
            grpName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(txtNameTable)).BeginInit();
            panelMain.SuspendLayout();
            panelBottom.SuspendLayout();
            flowLayoutButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(chkToSaveNewConfiguration)).BeginInit();
            panelContent.SuspendLayout();
            tableLayoutMain.SuspendLayout();
            grpPos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(chkAdjustPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
            flowLayoutOptions.SuspendLayout();
            SuspendLayout();
            // 
            // rbLinksMitte
            // 
            rbLinksMitte.Anchor = (System.Windows.Forms.AnchorStyles)ResourceArrays.GetInt(56);
            rbLinksMitte.AutoSize = true;
            rbLinksMitte.BackColor = System.Drawing.Color.Transparent;
            rbLinksMitte.Checked = true;
            rbLinksMitte.Location = new System.Drawing.Point(ResourceArrays.GetInt(57), ResourceArrays.GetInt(58));
            rbLinksMitte.Name = ResourceStrings.GetString(36101);
            rbLinksMitte.Size = new System.Drawing.Size(ResourceArrays.GetInt(18), ResourceArrays.GetInt(59));
            rbLinksMitte.TabIndex = 0;
            rbLinksMitte.TabStop = true;
            rbLinksMitte.UseVisualStyleBackColor = false;
            // 
            // rbRechtsMitte
            // 
            rbRechtsMitte.Anchor = (System.Windows.Forms.AnchorStyles)ResourceArrays.GetInt(56);
            rbRechtsMitte.AutoSize = true;
            rbRechtsMitte.BackColor = System.Drawing.Color.Transparent;
            rbRechtsMitte.Location = new System.Drawing.Point(ResourceArrays.GetInt(60), ResourceArrays.GetInt(58));
            rbRechtsMitte.Name = ResourceStrings.GetString(37276);
            rbRechtsMitte.Size = new System.Drawing.Size(ResourceArrays.GetInt(18), ResourceArrays.GetInt(59));
            rbRechtsMitte.TabIndex = 1;
            rbRechtsMitte.UseVisualStyleBackColor = false;
            // 
            // rbLinksUnten
            // 
            rbLinksUnten.Anchor = (System.Windows.Forms.AnchorStyles)ResourceArrays.GetInt(56);
            rbLinksUnten.AutoSize = true;
            rbLinksUnten.BackColor = System.Drawing.Color.Transparent;
            rbLinksUnten.Location = new System.Drawing.Point(ResourceArrays.GetInt(61), ResourceArrays.GetInt(62));
            rbLinksUnten.Name = ResourceStrings.GetString(37260);
            rbLinksUnten.Size = new System.Drawing.Size(ResourceArrays.GetInt(18), ResourceArrays.GetInt(59));
            rbLinksUnten.TabIndex = 2;
            rbLinksUnten.UseVisualStyleBackColor = false;
            // 
            // rbMitteUnten
            // 
            rbMitteUnten.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            rbMitteUnten.AutoSize = true;
            rbMitteUnten.BackColor = System.Drawing.Color.Transparent;
            rbMitteUnten.Location = new System.Drawing.Point(ResourceArrays.GetInt(63), ResourceArrays.GetInt(63));
            rbMitteUnten.Name = ResourceStrings.GetString(37311);
            rbMitteUnten.Size = new System.Drawing.Size(ResourceArrays.GetInt(18), ResourceArrays.GetInt(59));
            rbMitteUnten.TabIndex = 3;
            rbMitteUnten.UseVisualStyleBackColor = false;
            // 
            // grpBlatt
            // 
            grpBlatt.Controls.Add(rbUnten);
            grpBlatt.Controls.Add(rbOben);
            grpBlatt.Location = new System.Drawing.Point(3, 3);
            grpBlatt.Name = ResourceStrings.GetString(37014);
            grpBlatt.Size = new System.Drawing.Size(ResourceArrays.GetInt(64), ResourceArrays.GetInt(11));
            grpBlatt.TabIndex = 1;
            grpBlatt.TabStop = false;
            grpBlatt.Text = ResourceStrings.GetString(37039);
            // 
            // rbUnten
            // 
            rbUnten.Appearance = System.Windows.Forms.Appearance.Button;
            rbUnten.Image = Properties.Resources.Video;
            rbUnten.Location = new System.Drawing.Point(ResourceArrays.GetInt(65), ResourceArrays.GetInt(66));
            rbUnten.Name = ResourceStrings.GetString(37078);
            rbUnten.Size = new System.Drawing.Size(ResourceArrays.GetInt(67), ResourceArrays.GetInt(68));
            rbUnten.TabIndex = 1;
            // 
            // rbOben
            // 
            rbOben.Appearance = System.Windows.Forms.Appearance.Button;
            rbOben.Checked = true;
            rbOben.Image = Properties.Resources._dimIcon32;
            rbOben.Location = new System.Drawing.Point(6, ResourceArrays.GetInt(69));
            rbOben.Name = ResourceStrings.GetString(37058);
            rbOben.Size = new System.Drawing.Size(ResourceArrays.GetInt(67), ResourceArrays.GetInt(68));
            rbOben.TabIndex = 0;
            rbOben.TabStop = true;
            // 
            // grpTexthöhe
            // 
            grpTexthöhe.Anchor = (System.Windows.Forms.AnchorStyles)ResourceArrays.GetInt(70);
            grpTexthöhe.Controls.Add(chkTableHeaderBold);
            grpTexthöhe.Controls.Add(txtToleranceHeight);
            grpTexthöhe.Controls.Add(txtDimensionHeight);
            grpTexthöhe.Controls.Add(lblTexthöheSpaltenkopf);
            grpTexthöhe.Controls.Add(txtTableHeaderHeight);
            grpTexthöhe.Controls.Add(lblTexthöheMaß);
            grpTexthöhe.Controls.Add(lblTexthöheTol);
            grpTexthöhe.Location = new System.Drawing.Point(ResourceArrays.GetInt(71), 3);
            grpTexthöhe.Name = ResourceStrings.GetString(36215);
            grpTexthöhe.Size = new System.Drawing.Size(ResourceArrays.GetInt(72), ResourceArrays.GetInt(41));
            grpTexthöhe.TabIndex = 3;
            grpTexthöhe.TabStop = false;
            grpTexthöhe.Text = ResourceStrings.GetString(36193);
            // 
            // chkTableHeaderBold
            // 
            chkTableHeaderBold.Appearance = System.Windows.Forms.Appearance.Button;
            chkTableHeaderBold.Checked = true;
            chkTableHeaderBold.CheckState = System.Windows.Forms.CheckState.Checked;
            chkTableHeaderBold.Font = new System.Drawing.Font(ResourceStrings.GetString(36299), ResourceArrays.GetFloat(0), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            chkTableHeaderBold.Location = new System.Drawing.Point(ResourceArrays.GetInt(73), ResourceArrays.GetInt(69));
            chkTableHeaderBold.Name = ResourceStrings.GetString(36145);
            chkTableHeaderBold.Size = new System.Drawing.Size(ResourceArrays.GetInt(74), ResourceArrays.GetInt(75));
            chkTableHeaderBold.TabIndex = 2;
            chkTableHeaderBold.Text = ResourceStrings.GetString(36131);
            chkTableHeaderBold.TextAlign = (System.Drawing.ContentAlignment)ResourceArrays.GetInt(76);
            chkTableHeaderBold.UseVisualStyleBackColor = true;
            // 
            // txtToleranceHeight
            // 
            txtToleranceHeight.BeforeTouchSize = new System.Drawing.Size(ResourceArrays.GetInt(77), ResourceArrays.GetInt(78));
            txtToleranceHeight.Location = new System.Drawing.Point(ResourceArrays.GetInt(79), ResourceArrays.GetInt(80));
            txtToleranceHeight.Name = ResourceStrings.GetString(36133);
            txtToleranceHeight.Size = new System.Drawing.Size(ResourceArrays.GetInt(77), ResourceArrays.GetInt(78));
            txtToleranceHeight.TabIndex = 6;
            txtToleranceHeight.Text = ResourceStrings.GetString(36185);
            // 
            // txtDimensionHeight
            // 
            txtDimensionHeight.BeforeTouchSize = new System.Drawing.Size(ResourceArrays.GetInt(77), ResourceArrays.GetInt(78));
            txtDimensionHeight.Location = new System.Drawing.Point(ResourceArrays.GetInt(79), ResourceArrays.GetInt(81));
            txtDimensionHeight.Name = ResourceStrings.GetString(36190);
            txtDimensionHeight.Size = new System.Drawing.Size(ResourceArrays.GetInt(77), ResourceArrays.GetInt(78));
            txtDimensionHeight.TabIndex = 4;
            txtDimensionHeight.Text = ResourceStrings.GetString(36174);
            // 
            // lblTexthöheSpaltenkopf
            // 
            lblTexthöheSpaltenkopf.AutoSize = true;
            lblTexthöheSpaltenkopf.Location = new System.Drawing.Point(6, ResourceArrays.GetInt(82));
            lblTexthöheSpaltenkopf.Name = ResourceStrings.GetString(37329);
            lblTexthöheSpaltenkopf.Size = new System.Drawing.Size(ResourceArrays.GetInt(83), ResourceArrays.GetInt(59));
            lblTexthöheSpaltenkopf.TabIndex = 5;
            lblTexthöheSpaltenkopf.Text = ResourceStrings.GetString(37334);
            // 
            // txtTableHeaderHeight
            // 
            txtTableHeaderHeight.BeforeTouchSize = new System.Drawing.Size(ResourceArrays.GetInt(77), ResourceArrays.GetInt(78));
            txtTableHeaderHeight.Location = new System.Drawing.Point(ResourceArrays.GetInt(79), ResourceArrays.GetInt(69));
            txtTableHeaderHeight.Name = ResourceStrings.GetString(37323);
            txtTableHeaderHeight.Size = new System.Drawing.Size(ResourceArrays.GetInt(77), ResourceArrays.GetInt(78));
            txtTableHeaderHeight.TabIndex = 1;
            txtTableHeaderHeight.Text = ResourceStrings.GetString(36174);
            // 
            // lblTexthöheMaß
            // 
            lblTexthöheMaß.AutoSize = true;
            lblTexthöheMaß.Location = new System.Drawing.Point(6, ResourceArrays.GetInt(84));
            lblTexthöheMaß.Name = ResourceStrings.GetString(37344);
            lblTexthöheMaß.Size = new System.Drawing.Size(ResourceArrays.GetInt(85), ResourceArrays.GetInt(59));
            lblTexthöheMaß.TabIndex = 3;
            lblTexthöheMaß.Text = ResourceStrings.GetString(37359);
            // 
            // lblTexthöheTol
            // 
            lblTexthöheTol.AutoSize = true;
            lblTexthöheTol.Location = new System.Drawing.Point(6, ResourceArrays.GetInt(78));
            lblTexthöheTol.Name = ResourceStrings.GetString(37148);
            lblTexthöheTol.Size = new System.Drawing.Size(ResourceArrays.GetInt(86), ResourceArrays.GetInt(59));
            lblTexthöheTol.TabIndex = 0;
            lblTexthöheTol.Text = ResourceStrings.GetString(37463);
            // 
            // lblSpaltenkopf
            // 
            lblSpaltenkopf.AutoSize = true;
            lblSpaltenkopf.Location = new System.Drawing.Point(5, ResourceArrays.GetInt(84));
            lblSpaltenkopf.Name = ResourceStrings.GetString(37453);
            lblSpaltenkopf.Size = new System.Drawing.Size(ResourceArrays.GetInt(87), ResourceArrays.GetInt(59));
            lblSpaltenkopf.TabIndex = 2;
            lblSpaltenkopf.Text = ResourceStrings.GetString(37490);
            // 
            // txtTableHeaderTolerance
            // 
            txtTableHeaderTolerance.BeforeTouchSize = new System.Drawing.Size(ResourceArrays.GetInt(77), ResourceArrays.GetInt(78));
            txtTableHeaderTolerance.Location = new System.Drawing.Point(ResourceArrays.GetInt(88), ResourceArrays.GetInt(89));
            txtTableHeaderTolerance.Name = ResourceStrings.GetString(37480);
            txtTableHeaderTolerance.Size = new System.Drawing.Size(ResourceArrays.GetInt(77), ResourceArrays.GetInt(78));
            txtTableHeaderTolerance.TabIndex = 7;
            txtTableHeaderTolerance.Text = ResourceStrings.GetString(37791);
            // 
            // txtTableHeaderDimension
            // 
            txtTableHeaderDimension.BeforeTouchSize = new System.Drawing.Size(ResourceArrays.GetInt(77), ResourceArrays.GetInt(78));
            txtTableHeaderDimension.Location = new System.Drawing.Point(ResourceArrays.GetInt(88), ResourceArrays.GetInt(81));
            txtTableHeaderDimension.Name = ResourceStrings.GetString(37762);
            txtTableHeaderDimension.Size = new System.Drawing.Size(ResourceArrays.GetInt(77), ResourceArrays.GetInt(78));
            txtTableHeaderDimension.TabIndex = 3;
            txtTableHeaderDimension.Text = ResourceStrings.GetString(37523);
            // 
            // grpSpalten
            // 
            grpSpalten.Anchor = (System.Windows.Forms.AnchorStyles)ResourceArrays.GetInt(70);
            grpSpalten.Controls.Add(txtWidthColumnTol);
            grpSpalten.Controls.Add(txtTableHeaderTolerance);
            grpSpalten.Controls.Add(txtWidthColumnDimension);
            grpSpalten.Controls.Add(lblSpaltenbreite);
            grpSpalten.Controls.Add(lblAnpassen);
            grpSpalten.Controls.Add(lblSpaltenkopf);
            grpSpalten.Controls.Add(lblBemaßung);
            grpSpalten.Controls.Add(txtTableHeaderDimension);
            grpSpalten.Location = new System.Drawing.Point(ResourceArrays.GetInt(71), ResourceArrays.GetInt(90));
            grpSpalten.Name = ResourceStrings.GetString(37526);
            tableLayoutMain.SetRowSpan(grpSpalten, 2);
            grpSpalten.Size = new System.Drawing.Size(ResourceArrays.GetInt(72), ResourceArrays.GetInt(91));
            grpSpalten.TabIndex = 4;
            grpSpalten.TabStop = false;
            grpSpalten.Text = ResourceStrings.GetString(37504);
            // 
            // txtWidthColumnTol
            // 
            txtWidthColumnTol.BeforeTouchSize = new System.Drawing.Size(ResourceArrays.GetInt(77), ResourceArrays.GetInt(78));
            txtWidthColumnTol.Location = new System.Drawing.Point(ResourceArrays.GetInt(88), ResourceArrays.GetInt(80));
            txtWidthColumnTol.Name = ResourceStrings.GetString(37559);
            txtWidthColumnTol.Size = new System.Drawing.Size(ResourceArrays.GetInt(77), ResourceArrays.GetInt(78));
            txtWidthColumnTol.TabIndex = 5;
            txtWidthColumnTol.Text = ResourceStrings.GetString(37643);
            // 
            // txtWidthColumnDimension
            // 
            txtWidthColumnDimension.BeforeTouchSize = new System.Drawing.Size(ResourceArrays.GetInt(77), ResourceArrays.GetInt(78));
            txtWidthColumnDimension.Location = new System.Drawing.Point(ResourceArrays.GetInt(88), ResourceArrays.GetInt(69));
            txtWidthColumnDimension.Name = ResourceStrings.GetString(37681);
            txtWidthColumnDimension.Size = new System.Drawing.Size(ResourceArrays.GetInt(77), ResourceArrays.GetInt(78));
            txtWidthColumnDimension.TabIndex = 1;
            txtWidthColumnDimension.Text = ResourceStrings.GetString(37669);
            // 
            // lblSpaltenbreite
            // 
            lblSpaltenbreite.AutoSize = true;
            lblSpaltenbreite.Location = new System.Drawing.Point(5, ResourceArrays.GetInt(82));
            lblSpaltenbreite.Name = ResourceStrings.GetString(37675);
            lblSpaltenbreite.Size = new System.Drawing.Size(ResourceArrays.GetInt(62), ResourceArrays.GetInt(59));
            lblSpaltenbreite.TabIndex = 4;
            lblSpaltenbreite.Text = ResourceStrings.GetString(37712);
            // 
            // lblAnpassen
            // 
            lblAnpassen.Location = new System.Drawing.Point(5, ResourceArrays.GetInt(89));
            lblAnpassen.Name = ResourceStrings.GetString(37705);
            lblAnpassen.Size = new System.Drawing.Size(ResourceArrays.GetInt(92), ResourceArrays.GetInt(93));
            lblAnpassen.TabIndex = 6;
            lblAnpassen.Text = ResourceStrings.GetString(37748);
            // 
            // lblBemaßung
            // 
            lblBemaßung.AutoSize = true;
            lblBemaßung.Location = new System.Drawing.Point(5, ResourceArrays.GetInt(78));
            lblBemaßung.Name = ResourceStrings.GetString(37544);
            lblBemaßung.Size = new System.Drawing.Size(ResourceArrays.GetInt(61), ResourceArrays.GetInt(59));
            lblBemaßung.TabIndex = 0;
            lblBemaßung.Text = ResourceStrings.GetString(37585);
            // 
            // btnSchliessen
            // 
            btnSchliessen.AccessibleName = ResourceStrings.GetString(37570);
            btnSchliessen.Anchor = (System.Windows.Forms.AnchorStyles)ResourceArrays.GetInt(56);
            btnSchliessen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnSchliessen.Font = new System.Drawing.Font(ResourceStrings.GetString(37579), ResourceArrays.GetFloat(1));
            btnSchliessen.Location = new System.Drawing.Point(ResourceArrays.GetInt(94), 4);
            btnSchliessen.Name = ResourceStrings.GetString(37629);
            btnSchliessen.Size = new System.Drawing.Size(ResourceArrays.GetInt(64), ResourceArrays.GetInt(95));
            btnSchliessen.TabIndex = 5;
            btnSchliessen.Text = ResourceStrings.GetString(37611);
            btnSchliessen.UseVisualStyleBackColor = true;
            btnSchliessen.Click += new System.EventHandler(this.btnSchliessen_Click);
            // 
            // btnPlatzieren
            // 
            btnPlatzieren.AccessibleName = ResourceStrings.GetString(37570);
            btnPlatzieren.Anchor = (System.Windows.Forms.AnchorStyles)ResourceArrays.GetInt(56);
            btnPlatzieren.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnPlatzieren.Font = new System.Drawing.Font(ResourceStrings.GetString(37579), ResourceArrays.GetFloat(1));
            btnPlatzieren.Location = new System.Drawing.Point(ResourceArrays.GetInt(96), 4);
            btnPlatzieren.Name = ResourceStrings.GetString(37396);
            btnPlatzieren.Size = new System.Drawing.Size(ResourceArrays.GetInt(97), ResourceArrays.GetInt(95));
            btnPlatzieren.TabIndex = 6;
            btnPlatzieren.Text = ResourceStrings.GetString(37378);
            btnPlatzieren.UseVisualStyleBackColor = true;
            btnPlatzieren.Click += new System.EventHandler(this.BtnPlatzieren_Click);
            // 
            // grpName
            // 
            grpName.Controls.Add(txtNameTable);
            grpName.Location = new System.Drawing.Point(ResourceArrays.GetInt(98), 3);
            grpName.Name = ResourceStrings.GetString(37391);
            grpName.Size = new System.Drawing.Size(ResourceArrays.GetInt(99), ResourceArrays.GetInt(11));
            grpName.TabIndex = 2;
            grpName.TabStop = false;
            grpName.Text = ResourceStrings.GetString(37433);
            // 
            // txtNameTable
            // 
            txtNameTable.BeforeTouchSize = new System.Drawing.Size(ResourceArrays.GetInt(77), ResourceArrays.GetInt(78));
            txtNameTable.Location = new System.Drawing.Point(7, ResourceArrays.GetInt(100));
            txtNameTable.Name = ResourceStrings.GetString(37416);
            txtNameTable.Size = new System.Drawing.Size(ResourceArrays.GetInt(86), ResourceArrays.GetInt(78));
            txtNameTable.TabIndex = 0;
            txtNameTable.Text = ResourceStrings.GetString(36325);
            // 
            // panelMain
            // 
            panelMain.BackColor = System.Drawing.SystemColors.Control;
            panelMain.Controls.Add(lblHelp);
            panelMain.Controls.Add(btnMinimieren);
            panelMain.Controls.Add(btnClose);
            panelMain.Controls.Add(lblTitel);
            panelMain.Controls.Add(lblLinkHelp);
            panelMain.Dock = System.Windows.Forms.DockStyle.Top;
            panelMain.Location = new System.Drawing.Point(0, 0);
            panelMain.Name = ResourceStrings.GetString(36905);
            panelMain.Size = new System.Drawing.Size(ResourceArrays.GetInt(101), ResourceArrays.GetInt(102));
            panelMain.TabIndex = ResourceArrays.GetInt(103);
            // 
            // lblHelp
            // 
            lblHelp.AutoSize = true;
            lblHelp.Location = new System.Drawing.Point(ResourceArrays.GetInt(70), ResourceArrays.GetInt(81));
            lblHelp.Margin = new System.Windows.Forms.Padding(6);
            lblHelp.Name = ResourceStrings.GetString(36949);
            lblHelp.Size = new System.Drawing.Size(ResourceArrays.GetInt(104), ResourceArrays.GetInt(59));
            lblHelp.TabIndex = ResourceArrays.GetInt(105);
            lblHelp.Text = ResourceStrings.GetString(36954);
            // 
            // btnMinimieren
            // 
            btnMinimieren.AccessibleName = ResourceStrings.GetString(37570);
            btnMinimieren.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnMinimieren.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnMinimieren.Font = new System.Drawing.Font(ResourceStrings.GetString(37125), ResourceArrays.GetFloat(2), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnMinimieren.Location = new System.Drawing.Point(ResourceArrays.GetInt(106), 3);
            btnMinimieren.Name = ResourceStrings.GetString(37170);
            btnMinimieren.Size = new System.Drawing.Size(ResourceArrays.GetInt(75), ResourceArrays.GetInt(75));
            btnMinimieren.TabIndex = 1;
            btnMinimieren.Text = ResourceStrings.GetString(37154);
            btnMinimieren.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            btnClose.AccessibleName = ResourceStrings.GetString(37570);
            btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnClose.Font = new System.Drawing.Font(ResourceStrings.GetString(37125), ResourceArrays.GetFloat(2), System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            btnClose.Location = new System.Drawing.Point(ResourceArrays.GetInt(107), 3);
            btnClose.Name = ResourceStrings.GetString(37158);
            btnClose.Size = new System.Drawing.Size(ResourceArrays.GetInt(75), ResourceArrays.GetInt(75));
            btnClose.TabIndex = 2;
            btnClose.Text = ResourceStrings.GetString(37207);
            btnClose.UseVisualStyleBackColor = true;
            // 
            // lblTitel
            // 
            lblTitel.AutoSize = true;
            lblTitel.Font = new System.Drawing.Font(ResourceStrings.GetString(36299), ResourceArrays.GetFloat(3), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblTitel.ForeColor = System.Drawing.Color.FromArgb(ResourceArrays.GetInt(38), ResourceArrays.GetInt(39), ResourceArrays.GetInt(40));
            lblTitel.Location = new System.Drawing.Point(3, 9);
            lblTitel.Name = ResourceStrings.GetString(37847);
            lblTitel.Size = new System.Drawing.Size(ResourceArrays.GetInt(108), ResourceArrays.GetInt(109));
            lblTitel.TabIndex = 0;
            lblTitel.Text = ResourceStrings.GetString(37827);
            // 
            // lblLinkHelp
            // 
            lblLinkHelp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblLinkHelp.AutoSize = true;
            lblLinkHelp.Location = new System.Drawing.Point(ResourceArrays.GetInt(110), ResourceArrays.GetInt(17));
            lblLinkHelp.Margin = new System.Windows.Forms.Padding(0);
            lblLinkHelp.Name = ResourceStrings.GetString(37886);
            lblLinkHelp.Size = new System.Drawing.Size(ResourceArrays.GetInt(111), ResourceArrays.GetInt(59));
            lblLinkHelp.TabIndex = ResourceArrays.GetInt(76);
            lblLinkHelp.TabStop = true;
            lblLinkHelp.Text = ResourceStrings.GetString(37653);
            lblLinkHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LblLinkHelp_LinkClicked);
            // 
            // panelBottom
            // 
            panelBottom.BackColor = System.Drawing.SystemColors.Control;
            panelBottom.Controls.Add(flowLayoutButtons);
            panelBottom.Controls.Add(chkToSaveNewConfiguration);
            panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelBottom.Location = new System.Drawing.Point(0, ResourceArrays.GetInt(112));
            panelBottom.Name = ResourceStrings.GetString(36943);
            panelBottom.Size = new System.Drawing.Size(ResourceArrays.GetInt(101), ResourceArrays.GetInt(113));
            panelBottom.TabIndex = ResourceArrays.GetInt(114);
            // 
            // flowLayoutButtons
            // 
            flowLayoutButtons.Anchor = (System.Windows.Forms.AnchorStyles)ResourceArrays.GetInt(56);
            flowLayoutButtons.Controls.Add(btnSchliessen);
            flowLayoutButtons.Controls.Add(btnPlatzieren);
            flowLayoutButtons.Controls.Add(btnPDF);
            flowLayoutButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            flowLayoutButtons.Location = new System.Drawing.Point(ResourceArrays.GetInt(115), 6);
            flowLayoutButtons.Name = ResourceStrings.GetString(36980);
            flowLayoutButtons.Size = new System.Drawing.Size(ResourceArrays.GetInt(116), ResourceArrays.GetInt(117));
            flowLayoutButtons.TabIndex = ResourceArrays.GetInt(118);
            // 
            // btnPDF
            // 
            btnPDF.AccessibleName = ResourceStrings.GetString(37570);
            btnPDF.Anchor = (System.Windows.Forms.AnchorStyles)ResourceArrays.GetInt(56);
            btnPDF.Font = new System.Drawing.Font(ResourceStrings.GetString(37579), ResourceArrays.GetFloat(1));
            btnPDF.Location = new System.Drawing.Point(ResourceArrays.GetInt(119), 3);
            btnPDF.Name = ResourceStrings.GetString(36973);
            btnPDF.Size = new System.Drawing.Size(ResourceArrays.GetInt(75), ResourceArrays.GetInt(75));
            btnPDF.Style.Image = Properties.Resources._dimIcon16;
            btnPDF.TabIndex = ResourceArrays.GetInt(120);
            btnPDF.UseVisualStyleBackColor = true;
            btnPDF.Click += new System.EventHandler(this.btnPDF_Click);
            // 
            // chkToSaveNewConfiguration
            // 
            chkToSaveNewConfiguration.AccessibilityEnabled = true;
            chkToSaveNewConfiguration.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            chkToSaveNewConfiguration.AutoSize = true;
            chkToSaveNewConfiguration.BeforeTouchSize = new System.Drawing.Size(ResourceArrays.GetInt(121), ResourceArrays.GetInt(69));
            chkToSaveNewConfiguration.Location = new System.Drawing.Point(8, ResourceArrays.GetInt(18));
            chkToSaveNewConfiguration.Name = ResourceStrings.GetString(37211);
            chkToSaveNewConfiguration.Size = new System.Drawing.Size(ResourceArrays.GetInt(121), ResourceArrays.GetInt(69));
            chkToSaveNewConfiguration.TabIndex = 5;
            chkToSaveNewConfiguration.Text = ResourceStrings.GetString(37240);
            // 
            // panelContent
            // 
            panelContent.BackColor = System.Drawing.SystemColors.Window;
            panelContent.Controls.Add(tableLayoutMain);
            panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            panelContent.Location = new System.Drawing.Point(0, ResourceArrays.GetInt(102));
            panelContent.Name = ResourceStrings.GetString(38550);
            panelContent.Size = new System.Drawing.Size(ResourceArrays.GetInt(101), ResourceArrays.GetInt(122));
            panelContent.TabIndex = ResourceArrays.GetInt(123);
            // 
            // tableLayoutMain
            // 
            tableLayoutMain.ColumnCount = 2;
            tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, ResourceArrays.GetFloat(4)));
            tableLayoutMain.Controls.Add(grpPos, 0, 0);
            tableLayoutMain.Controls.Add(grpTexthöhe, 1, 0);
            tableLayoutMain.Controls.Add(flowLayoutOptions, 0, 2);
            tableLayoutMain.Controls.Add(grpSpalten, 1, 1);
            tableLayoutMain.Location = new System.Drawing.Point(ResourceArrays.GetInt(124), 6);
            tableLayoutMain.Name = ResourceStrings.GetString(36115);
            tableLayoutMain.RowCount = 3;
            tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, ResourceArrays.GetFloat(4)));
            tableLayoutMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutMain.Size = new System.Drawing.Size(ResourceArrays.GetInt(107), ResourceArrays.GetInt(125));
            tableLayoutMain.TabIndex = 5;
            // 
            // grpPos
            // 
            grpPos.Controls.Add(chkAdjustPosition);
            grpPos.Controls.Add(rbLinksMitte);
            grpPos.Controls.Add(rbRechtsMitte);
            grpPos.Controls.Add(rbMitteUnten);
            grpPos.Controls.Add(rbLinksUnten);
            grpPos.Controls.Add(pictureBox1);
            grpPos.Location = new System.Drawing.Point(3, 3);
            grpPos.Name = ResourceStrings.GetString(37070);
            tableLayoutMain.SetRowSpan(grpPos, 2);
            grpPos.Size = new System.Drawing.Size(ResourceArrays.GetInt(126), ResourceArrays.GetInt(127));
            grpPos.TabIndex = 0;
            grpPos.TabStop = false;
            grpPos.Text = ResourceStrings.GetString(37114);
            // 
            // chkAdjustPosition
            // 
            chkAdjustPosition.AccessibilityEnabled = true;
            chkAdjustPosition.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            chkAdjustPosition.AutoSize = true;
            chkAdjustPosition.BeforeTouchSize = new System.Drawing.Size(ResourceArrays.GetInt(128), ResourceArrays.GetInt(69));
            chkAdjustPosition.Enabled = false;
            chkAdjustPosition.Location = new System.Drawing.Point(6, ResourceArrays.GetInt(129));
            chkAdjustPosition.Name = ResourceStrings.GetString(36882);
            chkAdjustPosition.Size = new System.Drawing.Size(ResourceArrays.GetInt(128), ResourceArrays.GetInt(69));
            chkAdjustPosition.TabIndex = 4;
            chkAdjustPosition.Text = ResourceStrings.GetString(36873);
            // 
            // pictureBox1
            // 
            pictureBox1.Anchor = (System.Windows.Forms.AnchorStyles)ResourceArrays.GetInt(70);
            pictureBox1.Image = Properties.Resources._32x32;
            pictureBox1.Location = new System.Drawing.Point(6, ResourceArrays.GetInt(69));
            pictureBox1.Name = ResourceStrings.GetString(37816);
            pictureBox1.Size = new System.Drawing.Size(ResourceArrays.GetInt(130), ResourceArrays.GetInt(131));
            pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // flowLayoutOptions
            // 
            flowLayoutOptions.Anchor = (System.Windows.Forms.AnchorStyles)ResourceArrays.GetInt(18);
            flowLayoutOptions.Controls.Add(grpBlatt);
            flowLayoutOptions.Controls.Add(grpName);
            flowLayoutOptions.Location = new System.Drawing.Point(0, ResourceArrays.GetInt(132));
            flowLayoutOptions.Margin = new System.Windows.Forms.Padding(0);
            flowLayoutOptions.Name = ResourceStrings.GetString(37796);
            flowLayoutOptions.Size = new System.Drawing.Size(ResourceArrays.GetInt(133), ResourceArrays.GetInt(134));
            flowLayoutOptions.TabIndex = 1;
            // 
            // FrmPassungsliste
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(ResourceArrays.GetFloat(5), ResourceArrays.GetFloat(5));
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            CancelButton = btnSchliessen;
            ClientSize = new System.Drawing.Size(ResourceArrays.GetInt(101), ResourceArrays.GetInt(135));
            Controls.Add(panelContent);
            Controls.Add(panelBottom);
            Controls.Add(panelMain);
            Font = new System.Drawing.Font(ResourceStrings.GetString(36299), ResourceArrays.GetFloat(0), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            ForeColor = System.Drawing.Color.FromArgb(ResourceArrays.GetInt(136), ResourceArrays.GetInt(137), ResourceArrays.GetInt(138));
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = ResourceStrings.GetString(36338);
            Text = ResourceStrings.GetString(36325);
            HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmMain_HelpButtonClicked);
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            Load += new System.EventHandler(this.FrmMain_Load);
            HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FrmMain_HelpRequested);
            grpBlatt.ResumeLayout(false);
            grpTexthöhe.ResumeLayout(false);
            grpTexthöhe.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(txtToleranceHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtDimensionHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtTableHeaderHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtTableHeaderTolerance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtTableHeaderDimension)).EndInit();
            grpSpalten.ResumeLayout(false);
            grpSpalten.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(txtWidthColumnTol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(txtWidthColumnDimension)).EndInit();
            grpName.ResumeLayout(false);
            grpName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(txtNameTable)).EndInit();
            panelMain.ResumeLayout(false);
            panelMain.PerformLayout();
            panelBottom.ResumeLayout(false);
            flowLayoutButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(chkToSaveNewConfiguration)).EndInit();
            panelContent.ResumeLayout(false);
            tableLayoutMain.ResumeLayout(false);
            grpPos.ResumeLayout(false);
            grpPos.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(chkAdjustPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
            flowLayoutOptions.ResumeLayout(false);
            ResumeLayout(false);

        }

		#endregion

		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.RadioButton rbLinksMitte;
		private System.Windows.Forms.RadioButton rbRechtsMitte;
		private System.Windows.Forms.RadioButton rbLinksUnten;
		private System.Windows.Forms.RadioButton rbMitteUnten;
		private System.Windows.Forms.RadioButton rbOben;
		private System.Windows.Forms.RadioButton rbUnten;
		private System.Windows.Forms.GroupBox grpBlatt;
		private System.Windows.Forms.GroupBox grpTexthöhe;
		private System.Windows.Forms.CheckBox chkTableHeaderBold;
		private Syncfusion.Windows.Forms.Tools.TextBoxExt txtToleranceHeight;
		private Syncfusion.Windows.Forms.Tools.TextBoxExt txtDimensionHeight;
		private System.Windows.Forms.Label lblTexthöheSpaltenkopf;
		private Syncfusion.Windows.Forms.Tools.TextBoxExt txtTableHeaderHeight;
		private System.Windows.Forms.Label lblTexthöheMaß;
		private System.Windows.Forms.Label lblTexthöheTol;
		private System.Windows.Forms.Label lblSpaltenkopf;
		private Syncfusion.Windows.Forms.Tools.TextBoxExt txtTableHeaderTolerance;
		private Syncfusion.Windows.Forms.Tools.TextBoxExt txtTableHeaderDimension;
		private System.Windows.Forms.GroupBox grpSpalten;
		private Syncfusion.Windows.Forms.Tools.TextBoxExt txtWidthColumnTol;
		private Syncfusion.Windows.Forms.Tools.TextBoxExt txtWidthColumnDimension;
		private System.Windows.Forms.Label lblSpaltenbreite;
		private System.Windows.Forms.Label lblAnpassen;
		private System.Windows.Forms.Label lblBemaßung;
		private Syncfusion.WinForms.Controls.SfButton btnSchliessen;
		private System.Windows.Forms.GroupBox grpName;
		private Syncfusion.Windows.Forms.Tools.TextBoxExt txtNameTable;
		private System.Windows.Forms.Panel panelMain;
		private System.Windows.Forms.Label lblHelp;
		private Syncfusion.WinForms.Controls.SfButton btnMinimieren;
		private Syncfusion.WinForms.Controls.SfButton btnClose;
		private System.Windows.Forms.Label lblTitel;
		private System.Windows.Forms.LinkLabel lblLinkHelp;
		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.Panel panelContent;
		private System.Windows.Forms.GroupBox grpPos;
		private Syncfusion.WinForms.Controls.SfButton btnPDF;
		public Syncfusion.WinForms.Controls.SfButton btnPlatzieren;
		private Syncfusion.Windows.Forms.Tools.CheckBoxAdv chkAdjustPosition;
		private Syncfusion.Windows.Forms.Tools.CheckBoxAdv chkToSaveNewConfiguration;
		private System.Windows.Forms.TableLayoutPanel tableLayoutMain;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutOptions;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutButtons;
	}
}
