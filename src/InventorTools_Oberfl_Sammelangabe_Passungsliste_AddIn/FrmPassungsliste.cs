/*
 * Builds a fit table as a sketched symbol on the active drawing sheet, and keeps the dialog's
 * settings between runs. The constructor copies the fit workbook into a per-user folder and loads
 * it through Passung. This must succeed before any Passung.PassungAuslesen call. Load checks for a
 * drawing, restores the saved fields and looks for a table from an earlier run. The place button
 * reads the fits from the sheet's dimensions and redraws the symbol definition. It then inserts
 * the symbol near the title block and stores the chosen position on it, so the next Load can
 * select that position again. Closing saves all fields to the settings.
 */
using Inventor;
using IT2023Translate;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using CommonLib;

namespace InventorTools_Oberfl_Sammelangabe_Passungsliste_AddIn
{
	public partial class FrmPassungsliste : Form
	{
		#region Attribute
		/* private */
		private Inventor.Application _application = null;
		/// <summary>
		/// Units of the active document, set in Load. Every text box expression is evaluated with
		/// these units and rounded to their length display precision.
		/// </summary>
		private Inventor.UnitsOfMeasure _unitsOfMeasure = null;
		/// <summary>
		/// Set in Load from the application, and used to create every point of the table sketch and
		/// the insert position.
		/// </summary>
		private Inventor.TransientGeometry _transientGeometry = null;
		/// <summary>
		/// When true, a successful placement closes the form at once.
		/// </summary>
		private readonly bool _schließenNachAusführen;
		/// <summary>
		/// Full path of the per-user copy of the workbook, as returned by PrepareConfigurationFile.
		/// </summary>
		private readonly string _configurationPath;
		/// <summary>
		/// Set while the mouse button is held on the title bar panel or title label. MouseMove only
		/// moves the form while this is set.
		/// </summary>
		private bool _isDragging = false;
		/// <summary>
		/// Cursor position at MouseDown, relative to the control that was pressed. Each MouseMove
		/// moves the form by the cursor's offset from it.
		/// </summary>
		private System.Drawing.Point _startPoint = new System.Drawing.Point();
		#endregion Attribute

		#region Konstruktor
		/// <summary>
		/// Sets up the controls and applies the translated captions. It then places the workbook
		/// and loads it. When either step fails, the form closes before it is ever shown.
		/// </summary>
		public FrmPassungsliste(Inventor.Application _oApp, bool _schließenNachAusführen)
		{
			InitializeComponent();
			#region Übersetzen
			// Captions set in the designer are replaced here by translated texts. Anything set in
			// the designer afterwards is overwritten.
			chkAdjustPosition.Text = Translator.Translate(ResourceStrings.GetString(34275), ResourceArrays.GetInt(19), "", "");
			chkTableHeaderBold.Text = Translator.Translate(ResourceStrings.GetString(34051), ResourceArrays.GetInt(20), "", "");
			lblTexthöheSpaltenkopf.Text = Translator.Translate(ResourceStrings.GetString(34714), ResourceArrays.GetInt(21), "", "");
			lblTexthöheMaß.Text = Translator.Translate(ResourceStrings.GetString(34315), ResourceArrays.GetInt(22), "", "");
			lblTexthöheTol.Text = Translator.Translate(ResourceStrings.GetString(34443), ResourceArrays.GetInt(23), "", "");
			lblSpaltenbreite.Text = Translator.Translate(ResourceStrings.GetString(34375), ResourceArrays.GetInt(24), "", "");
			lblAnpassen.Text = Translator.Translate(ResourceStrings.GetString(33141), ResourceArrays.GetInt(25), "", "");
			lblSpaltenkopf.Text = Translator.Translate(ResourceStrings.GetString(34744), ResourceArrays.GetInt(26), "", "");
			lblBemaßung.Text = Translator.Translate(ResourceStrings.GetString(34343), ResourceArrays.GetInt(27), "", "");
			btnSchliessen.Text = Translator.Translate(ResourceStrings.GetString(34703), ResourceArrays.GetInt(28), "", "");
			btnPlatzieren.Text = Translator.Translate(ResourceStrings.GetString(34538), ResourceArrays.GetInt(29), "", "");
			chkToSaveNewConfiguration.Text = Translator.Translate(ResourceStrings.GetString(34428), ResourceArrays.GetInt(30), "", "");
			// The title is a fixed prefix followed by the translated part.
			lblTitel.Text = ResourceStrings.GetString(34245) + Translator.Translate(ResourceStrings.GetString(34293), ResourceArrays.GetInt(31), "", "");
			#endregion Übersetzen

			_application = _oApp;
			this._schließenNachAusführen = _schließenNachAusführen;
			// The copy has to exist before the check below, because the check tests the target
			// path and not the bundled file.
			_configurationPath = PrepareConfigurationFile();

			#region Überprüfung
			// PrepareConfigurationFile returns the target path even when no bundled file exists. A
			// missing copy is therefore caught here, and a message box owned by the Inventor main
			// window shows the path.
			if (!System.IO.File.Exists(_configurationPath))
			{
				MessageBoxAdv.Show(System.Windows.Forms.Control.FromHandle((IntPtr)_application.MainFrameHWND), Translator.Translate(ResourceStrings.GetString(34053), ResourceArrays.GetInt(32), _configurationPath, ""), this.Text, MessageBoxButtons.OK, (MessageBoxIcon)ResourceArrays.GetInt(33));
				Close();
				return;
			}

			// A workbook that fails to load also closes the form. Passung reports its own
			// errors.
			if (!Passung.PassungslisteEinlesen(_configurationPath))
				Close();
			#endregion Überprüfung
		}
		#endregion Konstruktor

		#region Properties
		/// <summary>
		/// Per-user folder for the workbook: a directory taken from an environment variable, plus a
		/// prefix and the Inventor language code. Each UI language gets its own folder. The path is
		/// built again on every access.
		/// </summary>
		public string ConfigurationPath => System.IO.Path.Combine(System.Environment.GetEnvironmentVariable(ResourceStrings.GetString(33485)), ResourceStrings.GetString(33206) + _application.LanguageCode);
		#endregion Properties

		/// <summary>
		/// Copies the workbook that ships next to the add-in assembly into ConfigurationPath. The
		/// file name is translated, so each language can use its own workbook. An existing copy is
		/// never overwritten, so a user's edits survive. The target path is returned in every case.
		/// </summary>
		private string PrepareConfigurationFile()
		{
			string _fileName = Translator.Translate(ResourceStrings.GetString(34142), ResourceArrays.GetInt(31), "", "") + ResourceStrings.GetString(34124);
			// The assembly location is converted to a local path through Uri, and the bundled
			// workbook sits in that folder.
			string _source = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(new Uri(System.Reflection.Assembly.GetAssembly(typeof(FrmPassungsliste)).Location).LocalPath), _fileName);
			string _target = System.IO.Path.Combine(ConfigurationPath, _fileName);
			// The copy is skipped when there is nothing to copy or the user already has a copy.
			// Both cases return the target path unchanged.
			if (!System.IO.File.Exists(_source) || System.IO.File.Exists(_target))
				return _target;
			// CreateDirectory runs only when the folder is missing, so File.Copy below always has
			// a target folder.
			if (!System.IO.Directory.Exists(ConfigurationPath))
				System.IO.Directory.CreateDirectory(ConfigurationPath);
			System.IO.File.Copy(_source, _target);
			return _target;
		}

		#region Ereignisbehandlung
		/// <summary>
		/// Runs once the form is loaded. Without an active drawing it closes at once. Otherwise it
		/// owns the form to Inventor, wires the custom title bar, picks a screen position, restores
		/// the saved fields and looks for an existing table.
		/// </summary>
		private void FrmMain_Load(object sender, EventArgs e)
		{
			#region Überprüfung
			if (_application.ActiveDocumentType != DocumentTypeEnum.kDrawingDocumentObject)
			{
				// Nothing was loaded yet, so closing must not save the fields over the settings.
				this.FormClosing -= FrmMain_FormClosing;
				this.Close();
				return;
			}
			#endregion

			// These two are cached for BtnPlatzieren, which relies on Load having run.
			_unitsOfMeasure = _application.ActiveDocument.UnitsOfMeasure;
			_transientGeometry = _application.TransientGeometry;
			DrawingDocument _oDoc = (DrawingDocument)_application.ActiveDocument;
			// Setting GWLP_WNDPARENT makes the Inventor main window the owner of this borderless
			// form, so the form stays above it and is minimized with it.
			User32DllHelper.SetWindowLongPtr64(this.Handle, User32DllHelper.GWLParameter.GWLP_WNDPARENT, (IntPtr)_application.MainFrameHWND);

			this.AutoScaleMode = AutoScaleMode.Dpi;

			#region Verschieben der Form
			// The form has no border, so panelMain and lblTitel act as the title bar. All three
			// mouse events go to both controls so a drag can start on either one.
			panelMain.MouseDown += lblTitel_MouseDown;
			panelMain.MouseMove += lblTitel_MouseMove;
			panelMain.MouseUp += lblTitel_MouseUp;
			lblTitel.MouseDown += lblTitel_MouseDown;
			lblTitel.MouseMove += lblTitel_MouseMove;
			lblTitel.MouseUp += lblTitel_MouseUp;
			#endregion

			#region Onhover
			btnClose.MouseEnter += btnClose_MouseEnter;
			btnClose.MouseLeave += btnClose_MouseLeave;
			btnClose.Click += btnClose_Click;
			btnMinimieren.MouseEnter += btnMinimieren_MouseEnter;
			btnMinimieren.MouseLeave += btnMinimieren_MouseLeave;
			btnMinimieren.Click += btnMinimieren_Click;
			lblLinkHelp.Click += lblLinkHelp_Click;
			#endregion

			#region Position Form
			this.Padding = new Padding(4);
			this.BackColor = System.Drawing.Color.FromArgb(ResourceArrays.GetInt(38), ResourceArrays.GetInt(39), ResourceArrays.GetInt(40));
			// The last saved location is only reused if it lies inside the working area of some
			// screen. This keeps the form from opening off-screen after a monitor is removed.
			System.Drawing.Point _letztePosition = Properties.Settings.Default.Passungsliste_LetztePos;
			bool _sichtbar = false;
			foreach (Screen _screen in Screen.AllScreens)
			{
				if (_screen.WorkingArea.Contains(_letztePosition))
				{
					_sichtbar = true;
					break;
				}
			}
			if (!_sichtbar)
			{
				// Fallback position: the Inventor window's top-left corner shifted by the same
				// offset on both axes.
				_letztePosition = new System.Drawing.Point(_application.Left + ResourceArrays.GetInt(41), _application.Top + ResourceArrays.GetInt(41));
			}
			this.Location = _letztePosition;
			#endregion

			btnMinimieren.Visible = false;
			// Each of the five size fields gets a validator built on the document's units. These
			// are the fields that are later evaluated with GetValueFromExpression.
			new ExpressionTextBoxValidator(_unitsOfMeasure, txtTableHeaderHeight);
			new ExpressionTextBoxValidator(_unitsOfMeasure, txtDimensionHeight);
			new ExpressionTextBoxValidator(_unitsOfMeasure, txtToleranceHeight);
			new ExpressionTextBoxValidator(_unitsOfMeasure, txtWidthColumnDimension);
			new ExpressionTextBoxValidator(_unitsOfMeasure, txtWidthColumnTol);
			InitializeFields();
			// Runs after the saved settings are loaded, so the table is looked up under the saved
			// name. When a table from an earlier run is found, the place button gets a different
			// label and the position stored on the table is restored.
			if (SymbolVorhanden(_oDoc.ActiveSheet))
				btnPlatzieren.Text = Translator.Translate(ResourceStrings.GetString(34162), ResourceArrays.GetInt(35), "", "");
		}

		/// <summary>
		/// Looks on the given sheet for a symbol named table name + separator + sheet name. If one
		/// is found, chkAdjustPosition is enabled and checked, and its Tag holds the symbol's
		/// position and drawn bounds. The position button stored on the symbol is also selected
		/// again. Any exception, including a missing definition, counts as not found.
		/// </summary>
		public bool SymbolVorhanden(Sheet oSheet)
		{
			string _name = txtNameTable.Text + ResourceStrings.GetString(34144) + oSheet.Name;
			bool _gefunden = false;
			try
			{
				// Looking up the definition by name throws when it does not exist, and the catch
				// below then returns false without going through the placed symbols.
				_ = ((DrawingDocument)oSheet.Parent).SketchedSymbolDefinitions[_name];

				foreach (SketchedSymbol _ss in oSheet.SketchedSymbols)
				{
					if (_ss.Name == _name)
					{
						_gefunden = true;
						chkAdjustPosition.Enabled = true;
						chkAdjustPosition.Checked = true;
						// The old position and the old definition's bounds are used by
						// BtnPlatzieren to keep the table anchored when its size changes.
						chkAdjustPosition.Tag = new Tuple<Point2d, Box2d>(_ss.Position, GetBox(_ss.Definition));//Punkt und Box

						if (_ss.AttributeSets.NameIsUsed[ResourceStrings.GetString(34146)])
						{
							AttributeSet _oAttribSet = _ss.AttributeSets[ResourceStrings.GetString(34146)];
							if (_oAttribSet.NameIsUsed[ResourceStrings.GetString(34156)])
							{
								// The stored value is used as a control name and searched for in
								// every nested control. Only the first match is checked, and it is
								// cast to RadioButton.
								string _pos = (string)_oAttribSet[ResourceStrings.GetString(34156)].Value;
								System.Windows.Forms.Control[] ctrls = this.Controls.Find(_pos, true);
								if (ctrls.Length != 0)
									((RadioButton)ctrls[0]).Checked = true;
							}
						}
						break;
					}
				}
			}
			catch { };
			return _gefunden;
		}

		/// <summary>
		/// Computes the bounding box of every sketch line endpoint in the definition. Text boxes
		/// are not measured. Min and max start from two values read from ResourceArrays, and a
		/// sketch with no lines returns a box made of just those values.
		/// </summary>
		private Box2d GetBox(SketchedSymbolDefinition _ss)
		{
			double _minX = ResourceArrays.GetDouble(26);
			double _minY = ResourceArrays.GetDouble(26);
			double _maxX = ResourceArrays.GetDouble(27);
			double _maxY = ResourceArrays.GetDouble(27);
			foreach (SketchLine _sl in _ss.Sketch.SketchLines)
			{
				_minX = Math.Min(_minX, _sl.StartSketchPoint.Geometry.X);
				_minX = Math.Min(_minX, _sl.EndSketchPoint.Geometry.X);
				_minY = Math.Min(_minY, _sl.StartSketchPoint.Geometry.Y);
				_minY = Math.Min(_minY, _sl.EndSketchPoint.Geometry.Y);

				_maxX = Math.Max(_maxX, _sl.StartSketchPoint.Geometry.X);
				_maxX = Math.Max(_maxX, _sl.EndSketchPoint.Geometry.X);
				_maxY = Math.Max(_maxY, _sl.StartSketchPoint.Geometry.Y);
				_maxY = Math.Max(_maxY, _sl.EndSketchPoint.Geometry.Y);
			}
			Box2d _b = _application.TransientGeometry.CreateBox2d();
			_b.MinPoint = _application.TransientGeometry.CreatePoint2d(_minX, _minY);
			_b.MaxPoint = _application.TransientGeometry.CreatePoint2d(_maxX, _maxY);
			return _b;
		}

		/// <summary>
		/// Starts a drag. e.Location is relative to the pressed control, which moves together with
		/// the form.
		/// </summary>
		private void lblTitel_MouseDown(object sender, MouseEventArgs e)
		{
			this._isDragging = true;
			this._startPoint = e.Location;
		}

		private void lblTitel_MouseMove(object sender, MouseEventArgs e)
		{
			if (!this._isDragging)
				return;
			// Moves the form by the cursor's offset from the start point. Example: start (10,5),
			// cursor now at (15,8), so the form moves 5 right and 3 down. Update repaints at once
			// so the drag does not lag.
			this.Location = new System.Drawing.Point(this.Location.X - this._startPoint.X + e.X, this.Location.Y - this._startPoint.Y + e.Y);
			this.Update();
		}

		private void lblTitel_MouseUp(object sender, MouseEventArgs e)
		{
			this._isDragging = false;
		}

		private void btnMinimieren_MouseEnter(object sender, EventArgs e)
		{
			btnMinimieren.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			btnMinimieren.ForeColor = System.Drawing.Color.DarkRed;
		}

		private void btnMinimieren_MouseLeave(object sender, EventArgs e)
		{
			btnMinimieren.BackColor = System.Drawing.SystemColors.Control;
			btnMinimieren.ForeColor = System.Drawing.SystemColors.ControlText;
		}

		private void btnMinimieren_Click(object sender, EventArgs e)
		{
			// btnMinimieren is hidden in Load, so this only runs if it is made visible again.
			WindowState = FormWindowState.Minimized;
		}

		private void btnClose_MouseEnter(object sender, EventArgs e)
		{
			btnClose.ForeColor = System.Drawing.Color.White;
			btnClose.BackColor = System.Drawing.Color.DarkRed;
		}

		private void btnClose_MouseLeave(object sender, EventArgs e)
		{
			btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
			btnClose.BackColor = System.Drawing.SystemColors.Control;
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			// Closing goes through FormClosing, so the fields are saved.
			this.Close();
		}

		private void lblLinkHelp_Click(object sender, EventArgs e)
		{
			// Opens the resource string through the shell, so its file type or protocol decides
			// which program opens it.
			Process.Start(new ProcessStartInfo
			{
				FileName = ResourceStrings.GetString(35459),
				UseShellExecute = true
			});
		}

		/// <summary>
		/// Builds the fit table. It collects one entry per distinct nominal size and fit label from
		/// the linear and diameter dimensions on the active sheet. Then it deletes any table of the
		/// same name on this sheet, draws a new symbol definition with a header row and one row per
		/// entry, and inserts it. The layout comes from the position buttons or from the earlier
		/// table's position.
		/// </summary>
		public void BtnPlatzieren_Click(object sender, EventArgs e)
		{
			#region Überprüfung
			if (_application.ActiveDocumentType != DocumentTypeEnum.kDrawingDocumentObject)
				return;
			#endregion

			DrawingDocument _oDoc = (DrawingDocument)_application.ActiveDocument;
			Sheet _oSheet = _oDoc.ActiveSheet;
			// Holds the entries that were resolved. Fits that Passung cannot resolve from the hole
			// and shaft fields go to _nichtGefunden and are reported together.
			List<ToleranceEntry> _einträge = new List<ToleranceEntry>();

			string _toleranceformel = ResourceStrings.GetString(35537);
			int _toleranceformelLength = _toleranceformel.Length;
			List<string> _nichtGefunden = new List<string>();
			// Each dimension is handled inside its own try, so one dimension that throws is
			// skipped and the rest are still read.
			foreach (DrawingDimension _ddim in _oSheet.DrawingDimensions)
			{
				try
				{
					if (!(_ddim is LinearGeneralDimension || _ddim is DiameterGeneralDimension))
						continue;
					double obererGrenzwert = ResourceArrays.GetDouble(1);
					double untererGrenzwert = ResourceArrays.GetDouble(1);
					// The model value is multiplied by a factor and rounded to the document's
					// display precision. This same rounded value is the nominal size in lookups,
					// duplicate checks and the table text.
					double _nennmaß = Math.Round(_ddim.ModelValue * ResourceArrays.GetDouble(28), _unitsOfMeasure.LengthDisplayPrecision);
					// For the two tolerance types tested here, the fit is read from the separate
					// hole and shaft strings. Both are checked, so one dimension can add two
					// entries.
					if ((int)_ddim.Tolerance.ToleranceType == ResourceArrays.GetInt(46) || (int)_ddim.Tolerance.ToleranceType == ResourceArrays.GetInt(47))
					{
						// Strings of length 0 or 1 are skipped, so an empty hole or shaft field
						// adds nothing and is not reported.
						if (_ddim.Tolerance.HoleTolerance.Length > 1)
						{
							if (Passung.PassungAuslesen(_nennmaß, _ddim.Tolerance.HoleTolerance, out obererGrenzwert, out untererGrenzwert))
							{
								addList(_einträge, _nennmaß, _ddim.Tolerance.HoleTolerance, obererGrenzwert, untererGrenzwert);
							}
							else
							{
								// The unresolved fit is reported as nominal size, separator and
								// fit string.
								_nichtGefunden.Add(_nennmaß.ToString() + ResourceStrings.GetString(35525) + _ddim.Tolerance.HoleTolerance);
							}
						}
						if (_ddim.Tolerance.ShaftTolerance.Length > 1)
						{
							if (Passung.PassungAuslesen(_nennmaß, _ddim.Tolerance.ShaftTolerance, out obererGrenzwert, out untererGrenzwert))
							{
								addList(_einträge, _nennmaß, _ddim.Tolerance.ShaftTolerance, obererGrenzwert, untererGrenzwert);
							}
							else
							{
								_nichtGefunden.Add(_nennmaß.ToString() + ResourceStrings.GetString(35525) + _ddim.Tolerance.ShaftTolerance);
							}
						}
					}
					else if (_ddim.Text.FormattedText.Length > _toleranceformelLength && _ddim.Text.FormattedText.Contains(_toleranceformel))
					{
						string _toleranceInDimension = _ddim.Text.FormattedText;
						// Keeps only the text after the tolerance marker, so PassungAuslesen gets
						// just the fit label. Texts without the marker, or not longer than it, are
						// never cut here.
						_toleranceInDimension = _toleranceInDimension.Substring(_toleranceInDimension.IndexOf(_toleranceformel) + _toleranceformelLength);
						// Text after the marker may contain a fit that Passung does not know. Such
						// a fit is dropped without a report, unlike the hole and shaft case.
						_toleranceInDimension = _toleranceInDimension.Trim();
						if (Passung.PassungAuslesen(_nennmaß, _toleranceInDimension, out obererGrenzwert, out untererGrenzwert))
						{
							addList(_einträge, _nennmaß, _toleranceInDimension, obererGrenzwert, untererGrenzwert);
						}
					}
				}
				catch
				{ };
			}
			// Unresolved fits are shown in one warning, one per line. Placement still goes ahead
			// with the entries that were found.
			if (_nichtGefunden.Count > 0)
				MessageBoxAdv.Show(this, Translator.Translate(ResourceStrings.GetString(35568), ResourceArrays.GetInt(48), "", "") + ResourceStrings.GetString(35365) + string.Join(System.Environment.NewLine, _nichtGefunden), this.Text, MessageBoxButtons.OK, (MessageBoxIcon)ResourceArrays.GetInt(11));

			// Without any entry no symbol is created. An existing table stays untouched, because
			// deletion only happens below.
			if (_einträge.Count == 0)
			{
				MessageBoxAdv.Show(this, Translator.Translate(ResourceStrings.GetString(35368), ResourceArrays.GetInt(49), "", "") + ResourceStrings.GetString(35525) + Translator.Translate(ResourceStrings.GetString(35425), ResourceArrays.GetInt(50), "", ""), this.Text, MessageBoxButtons.OK, (MessageBoxIcon)ResourceArrays.GetInt(11));
				return;
			}

			// Rows are sorted by ascending nominal size. Rows with the same nominal size keep no
			// guaranteed order, because List.Sort is not stable.
			_einträge.Sort((a, b) => a.Nominal.CompareTo(b.Nominal));

			#region Startposition
			// The sketch origin is the sheet size divided by a factor. All table geometry is built
			// relative to this point.
			double _startX = _oSheet.Width / ResourceArrays.GetDouble(29);
			double _startY = _oSheet.Height / ResourceArrays.GetDouble(29);
			#endregion

			#region Löschen, falls Symbol bereits vorhanden
			SketchedSymbolDefinition _oSm = null;
			// Name of the symbol definition: table name, separator and sheet name. This keeps one
			// table per sheet for a given table name.
			string _name = txtNameTable.Text + ResourceStrings.GetString(35830) + _oSheet.Name;
			try
			{
				// If the definition does not exist, this lookup throws and the catch skips the
				// deletion. Otherwise every placed symbol with that name on this sheet is deleted
				// before the definition itself.
				_oSm = _oDoc.SketchedSymbolDefinitions[_name];
				foreach (SketchedSymbol _ss in _oSheet.SketchedSymbols)
				{
					if (_ss.Name == _name)
						_ss.Delete();
				}
				_oSm.Delete();
			}
			catch
			{ };
			#endregion

			Point2d _p1 = null;
			Point2d _p2 = null;
			try
			{
				// The whole definition is drawn inside one edit session. If any step throws, the
				// catch shows an error and leaves the edit without saving.
				_oSm = _oDoc.SketchedSymbolDefinitions.Add(_name);
				_oSm.Edit(out DrawingSketch _ds);
				double _texthöheSpaltenkopf = Math.Round((double)_unitsOfMeasure.GetValueFromExpression(txtTableHeaderHeight.Text, ResourceStrings.GetString(35832)), _unitsOfMeasure.LengthDisplayPrecision);
				double _texthöheMaß = Math.Round((double)_unitsOfMeasure.GetValueFromExpression(txtDimensionHeight.Text, ResourceStrings.GetString(35832)), _unitsOfMeasure.LengthDisplayPrecision);
				double _texthöheTol = Math.Round((double)_unitsOfMeasure.GetValueFromExpression(txtToleranceHeight.Text, ResourceStrings.GetString(35832)), _unitsOfMeasure.LengthDisplayPrecision);
				// The row height comes from the tolerance text height, but is raised to a multiple
				// of the dimension text height when that is larger. This makes each row fit the
				// taller of its two texts.
				double _zeilenhöhe = ResourceArrays.GetDouble(29) * _texthöheTol * ResourceArrays.GetDouble(3);
				if (_texthöheMaß * ResourceArrays.GetDouble(30) > _zeilenhöhe)
					_zeilenhöhe = _texthöheMaß * ResourceArrays.GetDouble(30);
				double _kopfhöhe = _texthöheSpaltenkopf * ResourceArrays.GetDouble(29);
				// With rbOben checked, row and header heights are multiplied by a factor from
				// ResourceArrays. This changes the direction or scale in which rows are stacked
				// from the start point.
				if (rbOben.Checked)
				{
					_zeilenhöhe *= ResourceArrays.GetDouble(18);
					_kopfhöhe *= ResourceArrays.GetDouble(18);
				}
				double _spaltenbreiteMaß = Math.Round((double)_unitsOfMeasure.GetValueFromExpression(txtWidthColumnDimension.Text, ResourceStrings.GetString(35832)), _unitsOfMeasure.LengthDisplayPrecision);
				double _spaltenbreiteTol = Math.Round((double)_unitsOfMeasure.GetValueFromExpression(txtWidthColumnTol.Text, ResourceStrings.GetString(35832)), _unitsOfMeasure.LengthDisplayPrecision);

				double _posX = _startX;
				double _posY = _startY;
				TextBoxes _textBoxes = _ds.TextBoxes;
				SketchLines _sketchLines = _ds.SketchLines;

				#region Erste Zeile einfügen
				// Top border, spanning both columns: dimension width plus tolerance width.
				_p1 = _transientGeometry.CreatePoint2d(_posX, _posY);
				_p2 = _transientGeometry.CreatePoint2d(_posX + _spaltenbreiteMaß + _spaltenbreiteTol, _posY);
				_sketchLines.AddByTwoPoints(_p1, _p2);
				_p1 = _transientGeometry.CreatePoint2d(_posX, _posY);
				_p2 = _transientGeometry.CreatePoint2d(_posX + _spaltenbreiteMaß, _posY + _kopfhöhe);
				// The header text is formatted text assembled from fixed pieces, the header
				// height, the bold flag as a bool string and the header caption.
				string _tm = ResourceStrings.GetString(35837) + _texthöheSpaltenkopf.ToString() + ResourceStrings.GetString(35585) + chkTableHeaderBold.Checked.ToString() + ResourceStrings.GetString(35595) + txtTableHeaderDimension.Text + ResourceStrings.GetString(35596);
				Inventor.TextBox _textbox = _textBoxes.AddByRectangle(_p1, _p2, _tm);
				_textbox.HorizontalJustification = (HorizontalTextAlignmentEnum)ResourceArrays.GetInt(51);
				_textbox.VerticalJustification = (VerticalTextAlignmentEnum)ResourceArrays.GetInt(52);
				// The same two points are shifted right by the dimension column width to frame the
				// tolerance header cell. _p2 then sits at the table's right edge.
				_p1.X += _spaltenbreiteMaß;
				_p2.X = _p1.X + _spaltenbreiteTol;
				_tm = ResourceStrings.GetString(35837) + _texthöheSpaltenkopf.ToString() + ResourceStrings.GetString(35585) + chkTableHeaderBold.Checked.ToString() + ResourceStrings.GetString(35595) + txtTableHeaderTolerance.Text + ResourceStrings.GetString(35596);
				_textbox = _textBoxes.AddByRectangle(_p1, _p2, _tm);
				_textbox.HorizontalJustification = (HorizontalTextAlignmentEnum)ResourceArrays.GetInt(51);
				_textbox.VerticalJustification = (VerticalTextAlignmentEnum)ResourceArrays.GetInt(52);
				_p1.X = _posX;
				_p1.Y = _posY + _kopfhöhe;
				// The line under the header runs from the left edge to the right edge. The
				// following rows start at the bottom of the header.
				_sketchLines.AddByTwoPoints(_p1, _p2);
				_posY += _kopfhöhe;
				#endregion Erste Zeile einfügen

				#region Zeilen einfügen
				// Each row draws its nominal-size-and-fit cell, then its limits cell, then the
				// line below it. _posY moves down by one row height each time.
				for (int x = 0; x < _einträge.Count; x++)
				{
					_p1 = _transientGeometry.CreatePoint2d(_posX, _posY);
					_p2 = _transientGeometry.CreatePoint2d(_posX + _spaltenbreiteMaß, _posY + _zeilenhöhe);
					_tm = ResourceStrings.GetString(35837) + _texthöheMaß.ToString() + ResourceStrings.GetString(35595) + _einträge[x].Nominal.ToString() + ResourceStrings.GetString(35525) + _einträge[x].Label + ResourceStrings.GetString(35596);
					_textbox = _textBoxes.AddByRectangle(_p1, _p2, _tm);
					_textbox.HorizontalJustification = (HorizontalTextAlignmentEnum)ResourceArrays.GetInt(51);
					_textbox.VerticalJustification = (VerticalTextAlignmentEnum)ResourceArrays.GetInt(52);
					// The limits text is the upper limit, a separator, then the lower limit. Both
					// were already divided by the factor in addList.
					string _grenzmaße = _einträge[x].UpperLimit.ToString() + ResourceStrings.GetString(35647) + _einträge[x].LowerLimit.ToString();
					_p1.X += _spaltenbreiteMaß;
					_p2.X = _p1.X + _spaltenbreiteTol;
					_tm = ResourceStrings.GetString(35837) + _texthöheTol.ToString() + ResourceStrings.GetString(35595) + _grenzmaße + ResourceStrings.GetString(35596);
					_textbox = _textBoxes.AddByRectangle(_p1, _p2, _tm);
					_textbox.HorizontalJustification = (HorizontalTextAlignmentEnum)ResourceArrays.GetInt(51);
					_textbox.VerticalJustification = (VerticalTextAlignmentEnum)ResourceArrays.GetInt(52);
					_p1.X = _posX;
					_p1.Y = _posY + _zeilenhöhe;
					_sketchLines.AddByTwoPoints(_p1, _p2);
					_posY += _zeilenhöhe;
				}
				#endregion Zeilen einfügen

				#region Linien um die Tabelle legen
				// After the last row, _p2.Y is the bottom of the table. The three vertical lines
				// run from the top at startY to there: at the left edge, after the dimension
				// column and at the right edge.
				_p1.X = _startX;
				_p1.Y = _startY;
				_p2.X = _startX;
				_sketchLines.AddByTwoPoints(_p1, _p2);
				_p1.X += _spaltenbreiteMaß;
				_p2.X += _spaltenbreiteMaß;
				_sketchLines.AddByTwoPoints(_p1, _p2);
				_p1.X += _spaltenbreiteTol;
				_p2.X += _spaltenbreiteTol;
				_sketchLines.AddByTwoPoints(_p1, _p2);
				// Ending the edit with true keeps the drawn sketch in the definition.
				_oSm.ExitEdit(true);
				#endregion Linien um die Tabelle legen
			}
			catch
			{
				MessageBoxAdv.Show(this, Translator.Translate(ResourceStrings.GetString(35651), ResourceArrays.GetInt(53), "", ""), this.Text, MessageBoxButtons.OK, (MessageBoxIcon)ResourceArrays.GetInt(33));
				try
				{
					// ExitEdit(false) throws away the partly drawn sketch. If _oSm is null or not
					// in edit mode, the inner catch absorbs that.
					_oSm.ExitEdit(false);
				}
				catch
				{ };
				return;
			}

			#region Symbol auf's Blatt ziehen
			// At this point _p2.X is the right edge, so the width is the sum of both column
			// widths, and the height spans the header plus all rows. Example: columns 30 and 20,
			// header 5, three rows of 4 give width 50 and height 17.
			double _width = _p2.X - _startX;
			double _height = Math.Abs(_p2.Y - _startY);

			TitleBlock _blatttisch = _oSheet.TitleBlock;
			Point2d _posB = _transientGeometry.CreatePoint2d(ResourceArrays.GetDouble(1), ResourceArrays.GetDouble(1));
			string _adjustPosition = "";
			// Without a title block, the symbol is inserted at the default point built above and
			// an empty position value is stored.
			if (_blatttisch != null)
			{
				Point2d _tempPosSym = null;
				if (chkAdjustPosition.Enabled)
				{
					if (chkAdjustPosition.Checked)
					{
						if (chkAdjustPosition.Tag != null)
						{
							Tuple<Point2d, Box2d> _tupel = (Tuple<Point2d, Box2d>)chkAdjustPosition.Tag;
							_tempPosSym = _tupel.Item1;
							Box2d _tempBox = _tupel.Item2;
							Box2d _box = GetBox(_oSm);
							// Size change of the new definition compared with the old one. The old
							// position is shifted by this difference divided by a factor, so the
							// table stays anchored when it grows or shrinks. When the difference
							// is 0, the old position is kept as it is.
							double _t1 = _box.MaxPoint.X - _box.MinPoint.X - (_tempBox.MaxPoint.X - _tempBox.MinPoint.X);
							double _t2 = _box.MaxPoint.Y - _box.MinPoint.Y - (_tempBox.MaxPoint.Y - _tempBox.MinPoint.Y);
							//Wenn die Abmessungen größer sind, so muss die Position angepaßt werden
							_tempPosSym.X += _t1 / ResourceArrays.GetDouble(29);
							_tempPosSym.Y += _t2 / ResourceArrays.GetDouble(29);
						}
					}
				}
				// For each position button, a stored key is chosen and the insert point is derived
				// from the title block's range box and the table size. When an earlier table was
				// found and adjustment is checked, that table's position is used instead.
				if (rbLinksMitte.Checked)
				{
					_adjustPosition = ResourceStrings.GetString(34972);
					if (_tempPosSym == null)
					{
						_posB.X = _blatttisch.RangeBox.MinPoint.X + (ResourceArrays.GetDouble(31) * _width);
						_posB.Y = _blatttisch.RangeBox.MaxPoint.Y + (ResourceArrays.GetDouble(31) * _height);
					}
					else
						_posB = _tempPosSym;
				}
				else if (rbRechtsMitte.Checked)
				{
					_adjustPosition = ResourceStrings.GetString(34952);
					if (_tempPosSym == null)
					{
						_posB.X = _blatttisch.RangeBox.MaxPoint.X - (ResourceArrays.GetDouble(31) * _width);
						_posB.Y = _blatttisch.RangeBox.MaxPoint.Y + (ResourceArrays.GetDouble(31) * _height);
					}
					else
						_posB = _tempPosSym;
				}
				else if (rbLinksUnten.Checked)
				{
					_adjustPosition = ResourceStrings.GetString(34996);
					if (_tempPosSym == null)
					{
						_posB.X = _blatttisch.RangeBox.MinPoint.X - (ResourceArrays.GetDouble(31) * _width);
						_posB.Y = _blatttisch.RangeBox.MinPoint.Y + (ResourceArrays.GetDouble(31) * _height);
					}
					else
						_posB = _tempPosSym;
				}
				else if (rbMitteUnten.Checked)
				{
					_adjustPosition = ResourceStrings.GetString(34976);
					if (_tempPosSym == null)
					{
						// This choice ignores the title block bounds and uses the sheet size
						// divided by the same factor as the sketch origin.
						_posB.X = _oSheet.Width / ResourceArrays.GetDouble(29);
						_posB.Y = _oSheet.Height / ResourceArrays.GetDouble(29);
					}
					else
						_posB = _tempPosSym;
				}
			}

			// Inserts the new definition on the active sheet at the chosen point. The two numbers
			// passed here are read from ResourceArrays.
			SketchedSymbol _oS = _oSheet.SketchedSymbols.Add(_oSm, _posB, ResourceArrays.GetDouble(1), ResourceArrays.GetDouble(16), Type.Missing);

			//Attribute setzen
			AttributeSet _oAtt = null;
			// The attribute set and its position value are reused if present and created
			// otherwise, so repeated placement keeps a single value. SymbolVorhanden reads it back
			// to select the position button again.
			if (_oS.AttributeSets.NameIsUsed[ResourceStrings.GetString(34988)])
				_oAtt = _oS.AttributeSets[ResourceStrings.GetString(34988)];
			else
				_oAtt = _oS.AttributeSets.Add(ResourceStrings.GetString(34988), false);
			if (_oAtt.NameIsUsed[ResourceStrings.GetString(35030)])
				_oAtt[ResourceStrings.GetString(35030)].Value = _adjustPosition;
			else
				_oAtt.Add(ResourceStrings.GetString(35030), (ValueTypeEnum)ResourceArrays.GetInt(8), _adjustPosition);

			if (_schließenNachAusführen)
				this.Close();
			#endregion Symbol auf's Blatt ziehen
		}

		/// <summary>
		/// Adds one table row for a nominal size and fit label. Both limits are divided by a factor
		/// from ResourceArrays. If a row with the same nominal size and label already exists, the
		/// new one is dropped, so the first occurrence wins. The nominal sizes are compared with
		/// exact equality, which works because they were rounded in the same way.
		/// </summary>
		private static void addList(List<ToleranceEntry> _einträge, double _nennmaß, string tolPassung, double _obererGrenzwert, double _untererGrenzwert)
		{
			ToleranceEntry _newValue = new ToleranceEntry();
			_newValue.Nominal = _nennmaß;
			_newValue.UpperLimit = _obererGrenzwert / ResourceArrays.GetDouble(32);
			_newValue.LowerLimit = _untererGrenzwert / ResourceArrays.GetDouble(32);
			_newValue.Label = tolPassung;
			if (_einträge.Count(Wert1 => Wert1.Nominal == _nennmaß && Wert1.Label == tolPassung) == 0)
				_einträge.Add(_newValue);
		}

		private void btnSchliessen_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Every close saves the fields, except when Load has detached this handler.
		/// </summary>
		private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			FieldSave();
		}

		/// <summary>
		/// Puts the default into each field first, then replaces it with the saved setting whenever
		/// that setting is not empty. A field that is cleared and saved therefore comes back as its
		/// default.
		/// </summary>
		private void InitializeFields()
		{
			#region Initialisieren der Felder
			string _position = ResourceStrings.GetString(36086);
			if (!string.IsNullOrEmpty(Properties.Settings.Default.Passungsliste_Blattposition))
				_position = Properties.Settings.Default.Passungsliste_Blattposition;
			// The saved position is a single suffix. Each position button whose name ends with it
			// is checked, and all others are unchecked. FieldSave stores the last character of the
			// name, so the buttons in grpPos need distinct last characters for the round trip to
			// pick the right one.
			foreach (RadioButton _rb in grpPos.Controls.OfType<RadioButton>())
			{
				if (_rb.Name.EndsWith(_position))
					_rb.Checked = true;
				else
					_rb.Checked = false;
			}
			// rbOben and rbUnten sit in grpBlatt, a different container from the position buttons,
			// so they form their own radio group and are set here directly.
			if (Properties.Settings.Default.Passungsliste_Blatt_ObenUnten)
			{
				rbOben.Checked = true;
				rbUnten.Checked = false;
			}
			else
			{
				rbOben.Checked = false;
				rbUnten.Checked = true;
			}
			txtNameTable.Text = Translator.Translate(ResourceStrings.GetString(36088), ResourceArrays.GetInt(31), "", "");
			if (!string.IsNullOrEmpty(Properties.Settings.Default.Passungsliste_NameSymbol))
				txtNameTable.Text = Properties.Settings.Default.Passungsliste_NameSymbol;
			txtTableHeaderHeight.Text = ResourceStrings.GetString(36070);
			if (!string.IsNullOrEmpty(Properties.Settings.Default.Passungsliste_TexthöheSpaltenkopf))
				txtTableHeaderHeight.Text = Properties.Settings.Default.Passungsliste_TexthöheSpaltenkopf;
			chkTableHeaderBold.Checked = Properties.Settings.Default.Passungsliste_SpaltenkopfBold;
			txtDimensionHeight.Text = ResourceStrings.GetString(36079);
			if (!string.IsNullOrEmpty(Properties.Settings.Default.Passungsliste_TexthöheMaß))
				txtDimensionHeight.Text = Properties.Settings.Default.Passungsliste_TexthöheMaß;
			txtToleranceHeight.Text = ResourceStrings.GetString(35860);
			if (!string.IsNullOrEmpty(Properties.Settings.Default.Passungsliste_TexthöheToleranz))
				txtToleranceHeight.Text = Properties.Settings.Default.Passungsliste_TexthöheToleranz;
			txtWidthColumnDimension.Text = ResourceStrings.GetString(35869);
			if (!string.IsNullOrEmpty(Properties.Settings.Default.Passungsliste_SpaltenbreiteMaß))
				txtWidthColumnDimension.Text = Properties.Settings.Default.Passungsliste_SpaltenbreiteMaß;
			txtWidthColumnTol.Text = ResourceStrings.GetString(35843);
			if (!string.IsNullOrEmpty(Properties.Settings.Default.Passungsliste_SpaltenbreiteTol))
				txtWidthColumnTol.Text = Properties.Settings.Default.Passungsliste_SpaltenbreiteTol;
			txtTableHeaderDimension.Text = Translator.Translate(ResourceStrings.GetString(35849), ResourceArrays.GetInt(54), "", "");
			if (!string.IsNullOrEmpty(Properties.Settings.Default.Passungsliste_TextSpaltenkopfMaß))
				txtTableHeaderDimension.Text = Properties.Settings.Default.Passungsliste_TextSpaltenkopfMaß;
			txtTableHeaderTolerance.Text = Translator.Translate(ResourceStrings.GetString(35852), ResourceArrays.GetInt(55), "", "");
			if (!string.IsNullOrEmpty(Properties.Settings.Default.Passungsliste_TextSpaltenkopfTol))
				txtTableHeaderTolerance.Text = Properties.Settings.Default.Passungsliste_TextSpaltenkopfTol;
			chkToSaveNewConfiguration.Checked = Properties.Settings.Default.Passungsliste_BeimSpeichern;
			#endregion
		}

		/// <summary>
		/// Writes every field and the current form location to the user settings and saves them.
		/// InitializeFields and the position check in Load read these values back on the next run.
		/// </summary>
		private void FieldSave()
		{
			#region Settings speichern
			foreach (RadioButton rb in grpPos.Controls.OfType<RadioButton>())
			{
				if (rb.Checked)
				{
					// Only the last character of the checked button's name is stored. If none is
					// checked, the earlier value stays.
					Properties.Settings.Default.Passungsliste_Blattposition = rb.Name.Substring(rb.Name.Length - 1);
					break;
				}
			}
			Properties.Settings.Default.Passungsliste_BeimSpeichern = chkToSaveNewConfiguration.Checked;
			Properties.Settings.Default.Passungsliste_Blatt_ObenUnten = rbOben.Checked;
			Properties.Settings.Default.Passungsliste_NameSymbol = txtNameTable.Text;
			Properties.Settings.Default.Passungsliste_TexthöheSpaltenkopf = txtTableHeaderHeight.Text;
			Properties.Settings.Default.Passungsliste_SpaltenkopfBold = chkTableHeaderBold.Checked;
			Properties.Settings.Default.Passungsliste_TexthöheMaß = txtDimensionHeight.Text;
			Properties.Settings.Default.Passungsliste_TexthöheToleranz = txtToleranceHeight.Text;
			Properties.Settings.Default.Passungsliste_SpaltenbreiteMaß = txtWidthColumnDimension.Text;
			Properties.Settings.Default.Passungsliste_SpaltenbreiteTol = txtWidthColumnTol.Text;
			Properties.Settings.Default.Passungsliste_TextSpaltenkopfMaß = txtTableHeaderDimension.Text;
			Properties.Settings.Default.Passungsliste_TextSpaltenkopfTol = txtTableHeaderTolerance.Text;
			Properties.Settings.Default.Passungsliste_LetztePos = this.Location;
			Properties.Settings.Default.Save();
			#endregion
		}

		private void FrmMain_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			Process.Start(new ProcessStartInfo
			{
				FileName = ResourceStrings.GetString(35891),
				UseShellExecute = true
			});
		}

		private void FrmMain_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			Process.Start(new ProcessStartInfo
			{
				FileName = ResourceStrings.GetString(35905),
				UseShellExecute = true
			});
			// Cancelling the event keeps the form from entering context help mode, and the cursor
			// is reset to the default.
			e.Cancel = true;
			this.Cursor = Cursors.Default;
		}

		private void btnPDF_Click(object sender, EventArgs e)
		{
			Process.Start(new ProcessStartInfo
			{
				FileName = ResourceStrings.GetString(35951),
				UseShellExecute = true
			});
		}

		private void LblLinkHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start(new ProcessStartInfo
			{
				FileName = ResourceStrings.GetString(36285),
				UseShellExecute = true,
			});
		}
		#endregion Ereignisbehandlung

		/// <summary>
		/// One row of the fit table: rounded nominal size, fit label, and the upper and lower
		/// limits after scaling in addList.
		/// </summary>
		private struct ToleranceEntry
		{
			public double Nominal;
			public string Label;
			public double UpperLimit;
			public double LowerLimit;
		}
	}
}
