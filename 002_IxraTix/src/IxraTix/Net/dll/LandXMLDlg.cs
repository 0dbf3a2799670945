/*
 * Reads a LandXML survey file into m_myxml with XmlSerializer, logs its main sections into rchLog,
 * and from the loaded CgPoint list writes text files: a .llh latitude/longitude/height file, an
 * .xyz coordinate file, or the .xyz that goes with a Pregeo export built by PregeoDlg. Import has
 * to run first, because btnImporta_Click sets m_Eseguito and m_PregeoOK, and the export buttons
 * check both. Separator, format, codes file, short-name and lat/lon choices are read from HKCU
 * through RegManager on Load and written back after imports and exports. The "Modifica" buttons
 * open the written files in the editor at m_notepadPath, or in notepad.exe when that path is
 * missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics;
using System.Text;
using IeSUtilNet;
using Microsoft.Win32;


namespace IxraTix.Net.dll
{
	/// <summary>
	/// Modeless state is kept in fields: m_myxml and the flags come from the last import, and the
	/// m_*File/m_xyzPath paths come from the last exports, which the open buttons reuse.
	/// </summary>
	public class LandXMLDlg : Form {
		/// <summary>
		/// Each value adds a trailing field to the name, coordinate and height fields: none, the
		/// point code, the description, or code and description joined by a dash.
		/// </summary>
		private enum EExportFormat {
			NameCoords,
			NameCoordsCode,
			NameCoordsDescr,
			NameCoordsCodeDescr,
		}

		/// <summary>
		/// Set by the caller. It is checked with File.Exists before a Pregeo export and passed on
		/// to PregeoDlg.m_provName.
		/// </summary>
		public string m_Province;

		/// <summary>
		/// Null until the first import deserializes a file, then replaced by each later import.
		/// </summary>
		private LandXML m_myxml;
		private RegManager m_regMan;
		/// <summary>
		/// True after a complete import. It is reset when a new file is chosen and stops the
		/// exports when false.
		/// </summary>
		private bool m_Eseguito;
		/// <summary>
		/// Copied from ckbBreve at the start of each export. When true, EsportaTxt strips "GPS" and
		/// leading zeros from point names.
		/// </summary>
		private bool m_bSemplifica = false;
		/// <summary>
		/// Starts true on each import and is cleared when the Survey or HexagonLandXML section is
		/// absent, which blocks the Pregeo export.
		/// </summary>
		private bool m_PregeoOK = false;
		/// <summary>
		/// Path of the codes file. txtCodici.Text is copied here before loading or opening it.
		/// </summary>
		public string m_Codici = "";

		private string m_Separatore = "";
		private string m_xmlName = "";
		private string m_xyzName = "";
		private string m_xyzPath = "";
		private string m_PregeoFile = "";
		private string m_LatLonFile = "";
		private string m_xyzFile = "";
		/// <summary>
		/// Fixed editor path. Every open action falls back to notepad.exe when this file does not
		/// exist.
		/// </summary>
		private string m_notepadPath = @"C:\Program Files (x86)\Notepad++\notepad++.exe";
		private string m_Semplifica = "";
		private string m_Formato = "";

		/// <summary>
		/// Maps an upper-cased point code to its description. It is created empty in Load and
		/// refilled by LoadCodici, so exports depend on Load having run.
		/// </summary>
		private Dictionary<string, string> m_CodiciDescr;

		private System.ComponentModel.IContainer components = null;
		private Button btnImporta;
		private Button btnFileDlg;
		private Label label1;
		private Button btnChiudi;
		public RichTextBox rchLog;
		private Button btnEsportaPregeo;
		private Button btnEsportaTxt;
		public TextBox tbXmlName;
		private Button btnApriPregeo;
		private Button btnAprixyz;
		private Button btnEsplora;
		private ComboBox cmbSepara;
		private Label label2;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private CheckBox ckbBreve;
		private Label label3;
		private ComboBox cmbFormato;
		private CheckBox chkFileCodici;
		private TextBox txtCodici;
		private Button btnCodici;
		private GroupBox groupBox3;
		private Button btnApriLatLon;
		private CheckBox ckbLatLong;

		public LandXMLDlg() {
			InitializeComponent();
		}

		/// <summary>
		/// Each stored setting is applied only when RegManager.get reports it found. Otherwise the
		/// designer defaults stay.
		/// </summary>
		private void LandXMLDlg_Load(object sender, EventArgs e) {
			m_regMan = new RegManager();
			if (m_regMan.get(RegManager.RegEntries.HKCU_Software, @"LandXML", null, @"XmlName", ref m_xmlName, true)) {
				// A saved XML path is shown only if the file still exists, so a moved or deleted
				// file leaves the box empty.
				if (File.Exists(m_xmlName)) {
					tbXmlName.Text = m_xmlName;
				} else {
					m_xmlName = "";
				}
			}

			if (m_regMan.get(RegManager.RegEntries.HKCU_Software, @"LandXML", @"Esportaxyz", @"Separatore", ref m_Separatore, true)) {
				cmbSepara.SelectedItem = m_Separatore;
			}

			m_Semplifica = string.Empty;
			if (m_regMan.get(RegManager.RegEntries.HKCU_Software, @"LandXML", @"Esportaxyz", @"NomeBreve", ref m_Semplifica, true)) {
				ckbBreve.Checked = m_bSemplifica = (m_Semplifica == @"1");
			}

			// With no stored format, the first combo item ("n,x,y,z") is selected and remembered.
			if (m_regMan.get(RegManager.RegEntries.HKCU_Software, @"LandXML", @"Esportaxyz", @"Formato", ref m_Formato, true)) {
				cmbFormato.SelectedItem = m_Formato;
			} else {
				cmbFormato.SelectedIndex = 0;
				m_Formato = cmbFormato.SelectedItem.ToString();
			}

			string _tmp = string.Empty;
			if (m_regMan.get(RegManager.RegEntries.HKCU_Software, @"LandXML", @"Esportaxyz", @"UsaFileCodici", ref _tmp, true)) {
				chkFileCodici.Checked = _tmp.Trim() == "1";
			}

			string _tmp_codici = string.Empty;
			if (m_regMan.get(RegManager.RegEntries.HKCU_Software, @"LandXML", @"Esportaxyz", @"PercorsoFileCodici", ref _tmp_codici, true) &&
				!string.IsNullOrEmpty(_tmp_codici)) {
				m_Codici = _tmp_codici;
			}
			if (!string.IsNullOrWhiteSpace(m_Codici)) {
				txtCodici.Text = m_Codici;
			}
			m_CodiciDescr = new Dictionary<string, string>();

			// Starts as "1", but only a value found in the registry changes ckbLatLong, which the
			// designer leaves checked.
			string breveLatLong = "1";
			if (m_regMan.get(RegManager.RegEntries.HKCU_Software, @"LandXML", @"Esportaxyz", @"CreaLatLong", ref breveLatLong, true)) {
				ckbLatLong.Checked = breveLatLong.Trim() == "1";
			}
		}

		/// <summary>
		/// Each right-click builds a fresh one-item menu. The previous menu is disposed so that
		/// menus do not pile up on the control.
		/// </summary>
		private void rchLog_MouseUp(object sender, MouseEventArgs e) {
			//If user right clicked
			if (e.Button == MouseButtons.Right) {
				//Create ContextMenu
				var contextMenuStrip1 = new ContextMenuStrip();
				var menuItemCopy = new ToolStripMenuItem(@"Copia");

				//Add handler menu item Click
				menuItemCopy.Click += new EventHandler(CopyAction);

				//Add menu items to ContextMenu
				contextMenuStrip1.Items.Add(menuItemCopy);

				//Set ContextMenu, releasing the one made at the previous right-click
				rchLog.ContextMenuStrip?.Dispose();
				rchLog.ContextMenuStrip = contextMenuStrip1;
			}
		}

		private void CutAction(object sender, EventArgs e) {
			rchLog.Cut();
		}

		private void PasteAction(object sender, EventArgs e) {
			if (Clipboard.ContainsText()) {
				rchLog.Text += Clipboard.GetText(TextDataFormat.Text);
			}
		}

		private void CopyAction(object sender, EventArgs e) {
			if (!string.IsNullOrEmpty(rchLog.SelectedText)) {
				Clipboard.SetText(rchLog.SelectedText);
			}
		}


		/// <summary>
		/// SelectionColor is set before AppendText so that the appended text takes that color. Only
		/// the exact, case-sensitive type "error" gives red.
		/// </summary>
		private void UpdateLog(String msg, String type = @"") {
			//We can style text by some type
			if (type.Equals(@"error")) {
				rchLog.SelectionColor = Color.Red;
				rchLog.AppendText(msg + "\n");
			} else {
				rchLog.SelectionColor = Color.Black;
				rchLog.AppendText(msg + "\n");
			}
		}

		/// <summary>
		/// Writes one line per point of the imported file using the format chosen in cmbFormato;
		/// the enum order must match the combo items, since the selected index is cast straight to
		/// EExportFormat. The form is disabled while writing and re-enabled afterwards; a file that
		/// cannot be created is logged and gives false, with the form left enabled.
		/// </summary>
		private bool EsportaTxt(string fName, string separatore) {
			// Creating and closing the file first turns a locked or bad path into a logged failure
			// instead of an exception from the writer below.
			try { File.CreateText(fName).Close(); }
			catch {
				UpdateLog(@"Errore: impossibile creare il file " + fName, @"error");
				return false;
			}
			EnableFormControls(false);
			var pt_name = @"";
			// "Virgola" in any case gives a comma. Any other value, "Spazio" included, gives a
			// single space.
			var separatoreCampi = separatore.Equals(@"Virgola", StringComparison.InvariantCultureIgnoreCase) ? @"," : @" ";
			string pt_cod = string.Empty;
			string pt_desc = string.Empty;
			EExportFormat formato = (EExportFormat)cmbFormato.SelectedIndex;
			using(var sfile = new StreamWriter(fName)) {
				var sb = new StringBuilder();
				foreach (CgPoint pt in m_myxml.CgPoint ?? new CgPoint[0]){
					if (m_bSemplifica) {
						// Example: "GPS0012" becomes "0012" and then "12". A name made only of
						// zeros after "GPS" ends up empty.
						pt_name = pt.name.Replace(@"GPS", @"").TrimStart('0');
					} else {
						pt_name = pt.name;
					}
					// pt.Value is split on single spaces, and fields 0, 1 and 2 are used. A point
					// with fewer than three fields is logged and left out of the file.
					string[] _valori = pt.Value.Split(' ');
					if (_valori.Length < 3) {
						//Coordinate incomplete...skippo
						string msg = string.Format(@"Punto {0}: Coordinate incomplete ({1}) - Punto saltato.", pt.name, pt.Value);
						UpdateLog(msg, "error");
					} else {
						if (separatoreCampi == " ") {
							// With the space separator, the name is wrapped in double quotes so
							// that it stays one field.
							pt_name = @"""" + pt_name + @"""";
						}
						//n,x,y,z
						sb.AppendFormat(@"{1}{0}{2}{0}{3}{0}{4}", separatoreCampi, pt_name, _valori[1], _valori[0], _valori[2]);
						//n,x,y,z,cod,desc
						switch (formato)
						{
							case EExportFormat.NameCoords:
								pt_cod = string.Empty;
								pt_desc = string.Empty;
								break;
							case EExportFormat.NameCoordsCode:
								pt_cod = (pt.code ?? string.Empty).Trim().ToUpper();
								pt_desc = string.Empty;
								break;
							case EExportFormat.NameCoordsDescr:
								pt_cod = string.Empty;
								pt_desc = (pt.desc ?? string.Empty).Trim();
								break;
							case EExportFormat.NameCoordsCodeDescr:
								pt_cod = (pt.code ?? string.Empty).Trim().ToUpper();
								pt_desc = (pt.desc ?? string.Empty).Trim();
								break;
						}
						// With the codes file on, a known code replaces any XML description with
						// the file's description, even in the "codice" format. That format then
						// writes "CODE-description". An unknown code is logged and keeps the XML
						// text.
						if (pt_cod != string.Empty) {
							if (chkFileCodici.Checked) {
								if (m_CodiciDescr.TryGetValue(pt_cod, out var descr)) {
									pt_desc = descr;
								} else {
									var msg = string.Format(@"Punto {0}: codice {1} non presente nel file dei codici.", pt.name, pt.code);
									UpdateLog(msg, "error");
								}
							}
						} else if (formato == EExportFormat.NameCoordsCode || formato == EExportFormat.NameCoordsCodeDescr) {
							if (chkFileCodici.Checked) {
								var msg = string.Format(@"Punto {0}: codice non presente nel file XML.", pt.name);
								UpdateLog(msg, "error");
							}
							pt_cod = "NC";
							// TryGetValue sets pt_desc to null when the key is missing, so the
							// next line restores an empty string for the checks below.
							if (pt_desc == string.Empty && formato == EExportFormat.NameCoordsCodeDescr && !m_CodiciDescr.TryGetValue(pt_cod, out pt_desc)) {
								pt_desc = string.Empty;
							}
						}
						// The description formats never write an empty description. The point is
						// logged and gets "Nessuna descr.".
						if (pt_desc == string.Empty && (formato == EExportFormat.NameCoordsDescr || formato == EExportFormat.NameCoordsCodeDescr)) {
							var msg = string.Format(@"Punto {0}: descrizione non presente nel file XML.", pt.name);
							UpdateLog(msg, "error");
							pt_desc = @"Nessuna descr.";
						}
						// The trailing field is quoted: code "TR" with description "Albero" gives
						// ,"TR-Albero". A description alone is written as it is. In format
						// NameCoords both parts are empty, so nothing is added.
						if (pt_cod != string.Empty || pt_desc != string.Empty) {
							if (pt_desc != string.Empty) {
								pt_cod = pt_cod == string.Empty ? pt_desc : pt_cod + "-" + pt_desc;
							}
							sb.AppendFormat(@"{0}""{1}""", separatoreCampi, pt_cod);
						}
						// One line per point. The builder is cleared so that the next point starts
						// empty.
						sfile.WriteLine(sb.ToString());
						sb.Clear();
					}
				}
			}
			EnableFormControls(true);
			return true;
		}

		/// <summary>
		/// Returns false without writing when ckbLatLong is off or the name or separator is blank.
		/// It reads ckbBreve directly rather than m_bSemplifica, and writes name, latitude,
		/// longitude and ellipsoidHeight for each CgPoint.
		/// </summary>
		private bool CreaFileLatLong(string fName, string separatore) {
			bool ok = false;
			var pt_name = @"";
			var separatoreCampi = separatore.Equals(@"Virgola", StringComparison.InvariantCultureIgnoreCase) ? @"," : @" ";
			if (!ckbLatLong.Checked || string.IsNullOrWhiteSpace(fName) || string.IsNullOrWhiteSpace(separatore)) {
				return false;
			}
			try { File.CreateText(fName).Close(); }
			catch {
				UpdateLog(@"Errore: impossibile creare il file " + fName, @"");
				return false;
			}
			using (var sfile = new StreamWriter(fName)) {
				UpdateLog(@"================ Creazione file Lat-Long ================", @"");
				UpdateLog(@"Percorso completo file: " + fName, @"");
				UpdateLog(@"Separatore: " + separatore, @"");
				UpdateLog(@"Semplifica nome punto: " + (ckbBreve.Checked  ? "Si" : "No"), @"");

				// With no CgPoint section, the created file stays empty and the method returns
				// false, which the log and the caller report as not created.
				if (m_myxml.CgPoint != null) {
					foreach (CgPoint pt in m_myxml.CgPoint) {
						if (ckbBreve.Checked) {
							pt_name = pt.name.Replace(@"GPS", @"").TrimStart('0');
						} else {
							pt_name = pt.name;
						}
						if (separatoreCampi == " ") {
							pt_name = @"""" + pt_name + @"""";
						}
						sfile.WriteLine($"{pt_name}{separatoreCampi}{pt.latitude}{separatoreCampi}{pt.longitude}{separatoreCampi}{pt.ellipsoidHeight}");
					}
					sfile.Close();
					ok = true;
				}
			}
			UpdateLog(@"---", @"");
			// Logs the file name followed by "creato" or "non creato".
			UpdateLog($@"File '{System.IO.Path.GetFileName(fName)}' {(ok ? string.Empty : @"non")} creato", @"");
			return ok;
		}

		/// <summary>
		/// Only an .xml pick is accepted. It clears the log and m_Eseguito, so the exports wait for
		/// a new import of this file.
		/// </summary>
		private void btnFileDlg_Click(object sender, EventArgs e) {
			using (OpenFileDialog dlg = new OpenFileDialog()) {
				dlg.Filter = "XML Files (*.xml)|*.xml";
				dlg.FilterIndex = 0;
				dlg.DefaultExt = "xml";
				if (!string.IsNullOrWhiteSpace(tbXmlName.Text)) {
					dlg.InitialDirectory = System.IO.Path.GetDirectoryName(tbXmlName.Text);
				}

				// nella casella di testo trovo il percorso correnete
				if (dlg.ShowDialog() == DialogResult.OK) {
					if (!(Path.GetExtension(dlg.FileName).Equals(@".xml", StringComparison.OrdinalIgnoreCase))) {
						MessageBox.Show(@"Selezionare un file con estensione xml!", @"Selezione file", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					m_xmlName = dlg.FileName;
					tbXmlName.Text = m_xmlName;
					m_Eseguito = false;
					rchLog.Clear();
				}
			}
		}

		/// <summary>
		/// Opens the selected XML in the editor. Nothing happens when the file is missing.
		/// </summary>
		private void tbXmlName_MouseDoubleClick(object sender, MouseEventArgs e) {
			if (string.IsNullOrEmpty(tbXmlName.Text)) {
				return;
			}
			string _xmlName = tbXmlName.Text;
			if (File.Exists(_xmlName)) {
				if (File.Exists(m_notepadPath)) {
					//Open the specified file
					Process.Start(m_notepadPath, _xmlName);
				} else {
					Process.Start(@"notepad.exe", _xmlName);
				}
			}
		}

		private void btnImporta_Click(object sender, EventArgs e) {
			rchLog.Font = new Font(@"Courier New", 8f);
			// A repeat import asks for confirmation, because it replaces m_myxml and the state
			// that the exports read.
			if (m_Eseguito) {
				if (MessageBox.Show( "E' presente una precedente importazione.\n"+
									"Continuando sarà sostituita con la nuova.\n"+
									"Procedere?", "Esecuzione", MessageBoxButtons.YesNo) == DialogResult.No) {
					return;
				}
			}
			rchLog.Clear();
			// m_xmlName is checked rather than the text box. Load and the file dialog keep the two
			// in step.
			if (!File.Exists(m_xmlName)) {
				UpdateLog("Selezionare un file da importare", @"error");
				return;
			}

			// The separator is needed here because a successful import creates the .llh file with
			// it.
			if (cmbSepara.SelectedItem == null) {
				UpdateLog("Selezionare un Separatore", @"error");
				return;
			}
			try {
				string _Str;
				XmlSerializer myserial = new XmlSerializer(typeof(LandXML));
				using (XmlTextReader reader = new XmlTextReader(m_xmlName)) {
					// Namespace processing is turned off so that element names are matched as
					// written. A null resolver stops the reader from fetching external resources.
					reader.Namespaces = false;
					reader.XmlResolver = null;
					m_myxml = (LandXML)myserial.Deserialize(reader);
				}
				// Provisional. Each missing optional section below clears it again.
				m_PregeoOK = true;

				// Only the first entry of each section is logged (ElementAt(0)). Missing nested
				// elements throw and reach the catch below.
				if (m_myxml.CoordinateSystem != null) {
					UpdateLog(@"================ Sistema di coordinate ================", @"");
					UpdateLog("Nome: " + m_myxml.CoordinateSystem.ElementAt(0).name, @"");
					UpdateLog(
						"Datum: H=" + m_myxml.CoordinateSystem.ElementAt(0).horizontalDatum +
						" V=" + m_myxml.CoordinateSystem.ElementAt(0).verticalDatum, @"");
					UpdateLog("Nome ellisoide: " + m_myxml.CoordinateSystem.ElementAt(0).ellipsoidName, @"");
					UpdateLog("Sistema di proiezione delle coordinate: " + m_myxml.CoordinateSystem.ElementAt(0).projectedCoordinateSystemName, @"");
				}
				//==================================================================================
				if (m_myxml.Application != null) {
					UpdateLog(@"================Dettagli applicazione==================", @"");
					UpdateLog("Nome: " + m_myxml.Application.ElementAt(0).name, @"");
					UpdateLog("Produttore: " + m_myxml.Application.ElementAt(0).manufacturer, @"");
					UpdateLog("URL produttore: " + m_myxml.Application.ElementAt(0).manufacturerURL, @"");
				}
				//==================================================================================
				if (m_myxml.CgPoint != null) {
					UpdateLog(@"====================== CgPoints =======================", @"");
					_Str = "Trovati " + m_myxml.CgPoint.Count() + " CgPoint";
					UpdateLog(_Str, @"");
				}
				//==================================================================================
				//Sezioni facoltative LandXML!
				if (m_myxml.Survey != null) {
					_Str = "============== Rilievo: " + m_myxml.Survey.ElementAt(0).SurveyHeader.ElementAt(0).name + " =================";
					UpdateLog(_Str, @"");
					_Str = "Dettagli ricevitore GPS: " + "\n"
						+ "-id: " + m_myxml.Survey.ElementAt(0).Equipment.ElementAt(0).GPSReceiverDetails.ElementAt(0).id
						+ " -Autore: " + m_myxml.Survey.ElementAt(0).Equipment.ElementAt(0).GPSReceiverDetails.ElementAt(0).manufacturer;
					UpdateLog(_Str, @"");
					_Str = "Setup GPS: " + "\n"
						+ "-id: " + m_myxml.Survey.ElementAt(0).GPSSetup.ElementAt(0).id
						+ " -Altezza antenna: " + m_myxml.Survey.ElementAt(0).GPSSetup.ElementAt(0).antennaHeight
						+ " -Nome stazione: " + m_myxml.Survey.ElementAt(0).GPSSetup.ElementAt(0).stationName;
					UpdateLog(_Str, @"");
					_Str = "Posizione GPS: " + "\n"
						+ "-Punto di riferimento: "+m_myxml.Survey.ElementAt(0).GPSSetup.ElementAt(0).GPSPosition.ElementAt(0).pntRef
						+ " -wgs Latitudine: "+m_myxml.Survey.ElementAt(0).GPSSetup.ElementAt(0).GPSPosition.ElementAt(0).wgsLatitude
						+ " \n" + "-wgs Longitudine: "+m_myxml.Survey.ElementAt(0).GPSSetup.ElementAt(0).GPSPosition.ElementAt(0).wgsLongitude
						+ " -wgs Altezza: " + m_myxml.Survey.ElementAt(0).GPSSetup.ElementAt(0).GPSPosition.ElementAt(0).wgsHeight;
					UpdateLog(_Str, @"");
					_Str = "Posizione bersaglio: "
						+ m_myxml.Survey.ElementAt(0).GPSSetup.ElementAt(0).GPSPosition.ElementAt(0).TargetPoint.ElementAt(0).Value + "\n"
						+ "-Nome: "
						+ m_myxml.Survey.ElementAt(0).GPSSetup.ElementAt(0).GPSPosition.ElementAt(0).TargetPoint.ElementAt(0).name;
					UpdateLog(_Str, @"");
				} else {
					m_PregeoOK = false;
				}
				// This block reads the second Survey entry. A file with only one entry makes
				// ElementAt(1) throw, and the whole import is reported as failed.
				if (m_myxml.Survey != null) {
					_Str = "============== Rilievo: " + m_myxml.Survey.ElementAt(1).SurveyHeader.ElementAt(0).name + " =================";
					UpdateLog(_Str, @"");

					_Str = "Dettagli ricevitore GPS: " + "\n"
						+ "-id: " + m_myxml.Survey.ElementAt(1).Equipment.ElementAt(0).GPSReceiverDetails.ElementAt(0).id + " \n"
						+ "-Produttore: " + m_myxml.Survey.ElementAt(1).Equipment.ElementAt(0).GPSReceiverDetails.ElementAt(0).manufacturer + " \n"
						+ "-Modello: " + m_myxml.Survey.ElementAt(1).Equipment.ElementAt(0).GPSReceiverDetails.ElementAt(0).model + " \n"
						+ "-Numero si serie: " + m_myxml.Survey.ElementAt(1).Equipment.ElementAt(0).GPSReceiverDetails.ElementAt(0).serialNumber;
					UpdateLog(_Str, @"");

					int NumGPSSetup = m_myxml.Survey.ElementAt(1).GPSSetup.Count();
					_Str = "Trovati: " + NumGPSSetup + " GPSSetup";
					UpdateLog(_Str, @"");
					// Without GPSVector, the method returns before setting m_Eseguito, saving the
					// path or creating the .llh file. m_Eseguito keeps its earlier value.
					if (m_myxml.Survey.ElementAt(1).GPSVector == null) {
						_Str = $"Manca la sezione 'Survey / GPSVector'\n  Impossibile processare il file!";
						UpdateLog(_Str, @"");
						return;
					}

					int NumGPSVector = m_myxml.Survey.ElementAt(1).GPSVector.Count();
					_Str = "Trovati: " + NumGPSVector + " GPSVector";
					UpdateLog(_Str, @"");
				} else {
					m_PregeoOK = false;
				}
				// The point count shown here comes from the HexagonLandXML Point list, not from
				// CgPoint.
				if (m_myxml.HexagonLandXML != null) {
					UpdateLog(@"===================== ExagonLand ======================", @"");
					_Str = "Sistema coordinate: "
						+ m_myxml.HexagonLandXML.ElementAt(0).CoordinateSystem.ElementAt(0).name
						+ "," + m_myxml.HexagonLandXML.ElementAt(0).CoordinateSystem.ElementAt(0).type + "\n"
						+ "Ellissoide: " + m_myxml.HexagonLandXML.ElementAt(0).CoordinateSystem.ElementAt(0).Ellipsoid.ElementAt(0).name;
					UpdateLog(_Str, @"");
					_Str = "Trovati: "
						+ "\n" + m_myxml.HexagonLandXML.ElementAt(0).Point.Count() + " Point "
						+ "\n" + m_myxml.HexagonLandXML.ElementAt(0).Survey.ElementAt(0).GPSSetup.Count() + " GPSSetup";
					UpdateLog(_Str, @"");
				} else {
					m_PregeoOK = false;
				}
				rchLog.ScrollToCaret();
				// Marks a complete import and stores the path so that Load offers it again.
				m_Eseguito = true;
				m_xmlName = tbXmlName.Text;
				m_regMan.set(RegManager.RegEntries.HKCU_Software, @"LandXML", null, @"XmlName", m_xmlName, RegistryValueKind.String);
			} catch (Exception verr) {
				MessageBox.Show(verr.Message, @"Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
				UpdateLog(" ", @"");
				UpdateLog(" Errore nella lettura del file xml " + verr.Message, @"error");
				return;
			}

			// The lat/lon choice is saved after every successful import, whether the box is on or
			// off.
			m_regMan.set(RegManager.RegEntries.HKCU_Software, @"LandXML", @"Esportaxyz", @"CreaLatLong", ckbLatLong.Checked ? "1" : "0", RegistryValueKind.String);
			if (ckbLatLong.Checked) {
				m_LatLonFile = m_xmlName;
				// The extension is swapped: "C:\rilievi\zona.xml" becomes "C:\rilievi\zona.llh".
				var ei = m_LatLonFile.LastIndexOf(Path.GetExtension(m_LatLonFile));
				m_LatLonFile = m_LatLonFile.Remove(ei) + ".llh";
				if (!CreaFileLatLong(m_LatLonFile, cmbSepara.SelectedItem.ToString())) {
					UpdateLog(" ", "");
					UpdateLog(" Errore in fase di creazione del file Lat/Lon " + m_LatLonFile, @"error");
				}
			}
			// Paths from earlier exports are cleared so that the open buttons do not show files
			// from a previous import.
			m_PregeoFile = "";
			m_xyzFile = "";
			m_xyzPath = "";
			UpdateLog(" ", "");
		}

		private void btnChiudi_Click(object sender, EventArgs e) {
			Close();
		}

		/// <summary>
		/// Checks run in order: import done, Pregeo sections present, provinces file present.
		/// PregeoDlg then does the export and reports its .dat path.
		/// </summary>
		private void btnEsportaPregeo_Click(object sender, EventArgs e) {
			if (ckbBreve.Checked) {
				m_bSemplifica = true;
			} else {
				m_bSemplifica = false;
			}

			if (!m_Eseguito) {
				MessageBox.Show("Non è presente una importazione.\nImpossibile eseguire l'esportazione.", @"Esportazione Pregeo",
					    MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			if (!m_PregeoOK) {
				MessageBox.Show("Il documento non contiene i dati\nnecessari per l'esportazione.", @"Esportazione Pregeo",
					    MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			if (!File.Exists(m_Province)) {
				MessageBox.Show("File delle province non trovato.\nImpossibile eseguire l'esportazione.", @"Esportazione Pregeo",
					    MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			using var _Prg_dlg = new PregeoDlg();
			if (m_Eseguito) {
				if (m_bSemplifica) {
					m_Semplifica = "1";
				} else {
					m_Semplifica = "0";
				}
				m_regMan.set(RegManager.RegEntries.HKCU_Software, @"LandXML",
					    @"Esportaxyz", @"NomeBreve", m_Semplifica, RegistryValueKind.String);

				_Prg_dlg.m_myxml = m_myxml;
				_Prg_dlg.m_rchLog = rchLog;
				_Prg_dlg.m_provName = m_Province;
				// PregeoDlg writes into this form's rchLog, so its messages mix with this dialog's
				// log.
				_Prg_dlg.m_bSemplifica = m_bSemplifica;
				//Visualizzo il dialog...il più lo fa _Prg_dlg
				if (_Prg_dlg.ShowDialog() != DialogResult.OK)
					return;
			}
			m_PregeoFile = _Prg_dlg.m_PregeoFile;
			// The companion file swaps ".dat" for ".xyz", e.g. zona.dat becomes zona.xyz. It is
			// always written with the space separator. LoadCodici is not called here, so
			// m_CodiciDescr holds what the last text export loaded, or nothing.
			m_xyzFile = m_PregeoFile.Replace(@".dat", @".xyz");
			if (!EsportaTxt(m_xyzFile, @"Spazio")) {
				return;
			}
			string _Msg = string.Format("File di testo associato:\n{0}", m_xyzFile);
			UpdateLog(_Msg, @"");
			rchLog.ScrollToCaret();
		}

		/// <summary>
		/// The codes file is loaded before the import check, so codes-file errors show even with no
		/// import. A save dialog then picks the .xyz path.
		/// </summary>
		private void btnEsportaTxt_Click(object sender, EventArgs e) {
			if (ckbBreve.Checked) {
				m_bSemplifica = true;
			} else {
				m_bSemplifica = false;
			}

			m_Codici = txtCodici.Text;
			if (!LoadCodici()) {
				return;
			}

			if (!m_Eseguito) {
				MessageBox.Show("Non è presente una importazione.\nImpossibile eseguire l'esportazione.", @"Esportazione Testo",
					    MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// Separator, codes-file use, path and format are saved only when an export is actually
			// attempted after a valid import.
			m_Separatore = cmbSepara.SelectedItem.ToString();
			m_regMan.set(RegManager.RegEntries.HKCU_Software, @"LandXML", @"Esportaxyz", @"Separatore", m_Separatore, RegistryValueKind.String);
			m_regMan.set(RegManager.RegEntries.HKCU_Software, @"LandXML", @"Esportaxyz", @"UsaFileCodici", chkFileCodici.Checked ? "1" : "0", RegistryValueKind.String);
			m_regMan.set(RegManager.RegEntries.HKCU_Software, @"LandXML", @"Esportaxyz", @"PercorsoFileCodici", txtCodici.Text, RegistryValueKind.String);
			m_regMan.set(RegManager.RegEntries.HKCU_Software, @"LandXML", @"Esportaxyz", @"Formato", cmbFormato.SelectedItem.ToString(), RegistryValueKind.String);

			if (m_bSemplifica) {
				m_Semplifica = "1";
			} else {
				m_Semplifica = "0";
			}
			m_regMan.set(RegManager.RegEntries.HKCU_Software, @"LandXML",
				    @"Esportaxyz", @"NomeBreve", m_Semplifica, RegistryValueKind.String);

			// The suggested name is the XML name with .xyz, in the XML's folder. m_xyzPath gets
			// the full path only after a valid save choice.
			m_xyzName = Path.GetFileNameWithoutExtension(m_xmlName);
			m_xyzPath = Path.GetFileName(m_xmlName);
			string _xyzName;

			// Specificare il percorso del file in cui deve essere
			// salvato l'xyz
			using (var dlg_save = new SaveFileDialog())
			{
				_xyzName = string.Format(@"{0}.xyz", m_xyzName);
				dlg_save.InitialDirectory = Path.GetDirectoryName(m_xmlName);
				dlg_save.FileName = _xyzName;
				dlg_save.Filter = "xyz files (*.xyz)|*.xyz";

				if (dlg_save.ShowDialog() != DialogResult.OK) {
					return;
				}

				// The .xyz extension is required. A different one aborts without writing.
				if (!(Path.GetExtension(dlg_save.FileName).Equals(@".xyz", StringComparison.OrdinalIgnoreCase))) {
					MessageBox.Show(@"Il file deve avere estensione .xyz", @"Errore estensione file", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				m_xyzPath = dlg_save.FileName;
				UpdateLog(@"=================== Esporta xyz ====================", @"");
				if (!EsportaTxt(m_xyzPath, cmbSepara.SelectedItem.ToString())) {
					return;
				}
				UpdateLog(string.Format("Creato file .xyz:\n{0}", m_xyzPath), @"");
				rchLog.ScrollToCaret();
			}
		}

		/// <summary>
		/// Opens the Pregeo file and then its .xyz companion, each only if it exists.
		/// </summary>
		private void btnApriPregeo_Click(object sender, EventArgs e) {
			if (string.IsNullOrEmpty(m_PregeoFile)) {
				MessageBox.Show("Nessun file Pregeo da visualizzare!", @"Errore!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (File.Exists(m_PregeoFile)) {
				if (File.Exists(m_notepadPath)) {
					//Open the specified file
					Process.Start(m_notepadPath, m_PregeoFile);
				} else {
					Process.Start(@"notepad.exe", m_PregeoFile);
				}
			}
			if (File.Exists(m_xyzFile)) {
				//Open the specified file
				if (File.Exists(m_notepadPath)) {
					//Open the specified file
					Process.Start(m_notepadPath, m_xyzFile);
				} else {
					Process.Start(@"notepad.exe", m_xyzFile);
				}
			}
		}

		/// <summary>
		/// Opens the last exported .xyz, which btnImporta_Click clears on each new import.
		/// </summary>
		private void btnAprixyz_Click(object sender, EventArgs e) {
			if (string.IsNullOrEmpty(m_xyzPath)) {
				MessageBox.Show("Nessun file xyz da visualizzare!", @"Errore!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			if (File.Exists(m_xyzPath)) {
				if (File.Exists(m_notepadPath)) {
					//Open the specified file
					Process.Start(m_notepadPath, m_xyzPath);
				} else {
					Process.Start(@"notepad.exe", m_xyzPath);
				}
			}
		}


		/// <summary>
		/// Opens the XML's folder, or the HOMEPATH variable, which holds a path without a drive
		/// letter.
		/// </summary>
		private void btnEsplora_Click(object sender, EventArgs e) {
			string _Path;

			if (File.Exists(m_xmlName)) {
				_Path = Path.GetDirectoryName(m_xmlName);
			} else {
				_Path = Environment.GetEnvironmentVariable(@"HOMEPATH");
			}

			Process.Start(@"explorer", _Path);
		}

		/// <summary>
		/// The whole form is disabled, with a wait cursor, so that no control can start another
		/// action while EsportaTxt writes.
		/// </summary>
		private void EnableFormControls(bool enable) {
			UseWaitCursor = !enable;
			Enabled = enable;
		}

		/// <summary>
		/// Returns true at once when the codes file is off, leaving the table as it was. Each
		/// useful line is "CODE description…": blank lines and lines starting with ";" are skipped,
		/// and the code must be followed by a description to count.
		/// </summary>
		private bool LoadCodici()
		{
			if (!chkFileCodici.Checked) {
				return true;
			}
			if (string.IsNullOrWhiteSpace(m_Codici)) {
				MessageBox.Show(@"Selezionare il file dei codici", @"Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (!File.Exists(m_Codici)) {
				MessageBox.Show(@"File dei codici non trovato", @"Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			m_CodiciDescr.Clear();
			foreach(var x in File.ReadAllLines(m_Codici)
					.Where(x => x.Trim() != string.Empty && !x.TrimStart().StartsWith(@";"))
					.Select(x => {
						// The line is split on spaces only, with runs collapsed. Example: "tr
						// Albero  alto" gives code "tr" and description "Albero alto". Tabs stay
						// inside tokens.
						var xx = x.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries).ToList();
						var cod = xx.FirstOrDefault();
						string descr = string.Empty;
						if (!string.IsNullOrWhiteSpace(cod)) {
							xx.RemoveAt(0);
							descr = string.Join(@" ", xx);
						}
						return new { Cod = cod, Descr = descr};
					})
					.AsParallel().AsOrdered()) {
				if (!string.IsNullOrWhiteSpace(x.Cod) && !string.IsNullOrWhiteSpace(x.Descr)) {
					// Keys are upper-cased to match the upper-cased point codes in EsportaTxt.
					m_CodiciDescr[x.Cod.ToUpper()] = x.Descr;
				}
			}

			return true;
		}

		/// <summary>
		/// Only the browse button follows the checkbox. The path box stays as it is.
		/// </summary>
		private void chkFileCodici_CheckedChanged(object sender, EventArgs e)
		{
			btnCodici.Enabled = chkFileCodici.Checked;
		}

		/// <summary>
		/// The dialog starts in the codes file's folder, or else in the XML's folder.
		/// </summary>
		private void btnCodici_Click(object sender, EventArgs e)
		{
			string initDir = string.IsNullOrEmpty(txtCodici.Text) ? null : System.IO.Path.GetDirectoryName(txtCodici.Text);
			if (string.IsNullOrEmpty(initDir) && !string.IsNullOrEmpty(tbXmlName.Text)) {
				initDir = System.IO.Path.GetDirectoryName(tbXmlName.Text);
			}
			using(OpenFileDialog dlg = new OpenFileDialog() {
					Filter = @"Tutti i file (*.*)|*.*",
					FilterIndex = 0,
					InitialDirectory = initDir
			}) {
				if (dlg.ShowDialog() == DialogResult.OK) {
					m_Codici = dlg.FileName;
					txtCodici.Text = m_Codici;
				}
			}
		}

		/// <summary>
		/// Opens the codes file in the editor, or reports that it is missing.
		/// </summary>
		private void txtCodici_DoubleClick(object sender, EventArgs e)
		{
			m_Codici = txtCodici.Text;
			if (string.IsNullOrEmpty(m_Codici)) {
				MessageBox.Show(@"Nessun file dei codici da visualizzare!", @"Errore!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (File.Exists(m_Codici)) {
				if (File.Exists(m_notepadPath)) {
					//Open the specified file
					Process.Start(m_notepadPath, m_Codici);
				} else {
					Process.Start(@"notepad.exe", m_Codici);
				}
				return;
			}
			MessageBox.Show(@"File dei codici non trovato", @"Errore!", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Opens the .llh file made by the last import, if there is one.
		/// </summary>
		private void btnApriLatLon_Click(object sender, EventArgs e) {
			if (string.IsNullOrEmpty(m_LatLonFile)) {
				MessageBox.Show("Nessun file Lat/Lon da visualizzare!", @"Errore!", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (File.Exists(m_LatLonFile)) {
				if (File.Exists(m_notepadPath)) {
					//Open the specified file
					Process.Start(m_notepadPath, m_LatLonFile);
				} else {
					Process.Start(@"notepad.exe", m_LatLonFile);
				}
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. The cmbFormato item order must follow EExportFormat, and the
		/// cmbSepara strings "Spazio" and "Virgola" are the values compared by the export methods.
		/// chkFileCodici and ckbLatLong start checked.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LandXMLDlg));
			btnImporta = new Button();
			tbXmlName = new TextBox();
			btnFileDlg = new Button();
			label1 = new Label();
			rchLog = new RichTextBox();
			btnChiudi = new Button();
			btnEsportaPregeo = new Button();
			btnEsportaTxt = new Button();
			btnApriPregeo = new Button();
			btnAprixyz = new Button();
			ckbBreve = new CheckBox();
			btnEsplora = new Button();
			cmbSepara = new ComboBox();
			label2 = new Label();
			groupBox1 = new GroupBox();
			groupBox2 = new GroupBox();
			btnCodici = new Button();
			txtCodici = new TextBox();
			chkFileCodici = new CheckBox();
			label3 = new Label();
			cmbFormato = new ComboBox();
			groupBox3 = new GroupBox();
			btnApriLatLon = new Button();
			ckbLatLong = new CheckBox();
			groupBox1.SuspendLayout();
			groupBox2.SuspendLayout();
			groupBox3.SuspendLayout();
			SuspendLayout();
			// btnImporta
			btnImporta.BackColor = SystemColors.ControlLight;
			btnImporta.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
			btnImporta.ForeColor = SystemColors.ControlText;
			btnImporta.Location = new System.Drawing.Point(15, 670);
			btnImporta.Name = "btnImporta";
			btnImporta.Size = new System.Drawing.Size(85, 31);
			btnImporta.TabIndex = 0;
			btnImporta.Text = "Importa";
			btnImporta.UseVisualStyleBackColor = false;
			btnImporta.Click += new EventHandler(btnImporta_Click);
			// tbXmlName
			tbXmlName.Location = new System.Drawing.Point(15, 31);
			tbXmlName.Name = "tbXmlName";
			tbXmlName.ReadOnly = true;
			tbXmlName.Size = new System.Drawing.Size(760, 20);
			tbXmlName.TabIndex = 1;
			tbXmlName.MouseDoubleClick += new MouseEventHandler(tbXmlName_MouseDoubleClick);
			// btnFileDlg
			btnFileDlg.BackColor = SystemColors.Control;
			btnFileDlg.Cursor = Cursors.Hand;
			btnFileDlg.FlatStyle = FlatStyle.Popup;
			btnFileDlg.ForeColor = SystemColors.Desktop;
			btnFileDlg.Location = new System.Drawing.Point(781, 31);
			btnFileDlg.Name = "btnFileDlg";
			btnFileDlg.Size = new System.Drawing.Size(29, 20);
			btnFileDlg.TabIndex = 2;
			btnFileDlg.Text = "...";
			btnFileDlg.UseVisualStyleBackColor = false;
			btnFileDlg.Click += new EventHandler(btnFileDlg_Click);
			// label1
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(12, 9);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(84, 13);
			label1.TabIndex = 3;
			label1.Text = "File da importare";
			// rchLog
			rchLog.BackColor = SystemColors.ControlLightLight;
			rchLog.Location = new System.Drawing.Point(15, 56);
			rchLog.Name = "rchLog";
			rchLog.ReadOnly = true;
			rchLog.Size = new System.Drawing.Size(795, 540);
			rchLog.TabIndex = 9999;
			rchLog.TabStop = false;
			rchLog.Text = "";
			rchLog.MouseUp += new MouseEventHandler(rchLog_MouseUp);
			// btnChiudi
			btnChiudi.BackColor = SystemColors.ControlLight;
			btnChiudi.Location = new System.Drawing.Point(668, 670);
			btnChiudi.Name = "btnChiudi";
			btnChiudi.Size = new System.Drawing.Size(142, 31);
			btnChiudi.TabIndex = 10000;
			btnChiudi.Text = "Chiudi";
			btnChiudi.UseVisualStyleBackColor = false;
			btnChiudi.Click += new EventHandler(btnChiudi_Click);
			// btnEsportaPregeo
			btnEsportaPregeo.BackColor = SystemColors.ControlLight;
			btnEsportaPregeo.Location = new System.Drawing.Point(4, 17);
			btnEsportaPregeo.Name = "btnEsportaPregeo";
			btnEsportaPregeo.Size = new System.Drawing.Size(55, 44);
			btnEsportaPregeo.TabIndex = 10001;
			btnEsportaPregeo.Text = "Esporta";
			btnEsportaPregeo.UseVisualStyleBackColor = false;
			btnEsportaPregeo.Click += new EventHandler(btnEsportaPregeo_Click);
			// btnEsportaTxt
			btnEsportaTxt.Location = new System.Drawing.Point(408, 17);
			btnEsportaTxt.Name = "btnEsportaTxt";
			btnEsportaTxt.Size = new System.Drawing.Size(83, 44);
			btnEsportaTxt.TabIndex = 10002;
			btnEsportaTxt.Text = "Esporta";
			btnEsportaTxt.UseVisualStyleBackColor = true;
			btnEsportaTxt.Click += new EventHandler(btnEsportaTxt_Click);
			// btnApriPregeo
			btnApriPregeo.Location = new System.Drawing.Point(4, 70);
			btnApriPregeo.Name = "btnApriPregeo";
			btnApriPregeo.Size = new System.Drawing.Size(55, 23);
			btnApriPregeo.TabIndex = 10003;
			btnApriPregeo.Text = "Modifica";
			btnApriPregeo.UseVisualStyleBackColor = true;
			btnApriPregeo.Click += new EventHandler(btnApriPregeo_Click);
			// btnAprixyz
			btnAprixyz.Location = new System.Drawing.Point(408, 70);
			btnAprixyz.Name = "btnAprixyz";
			btnAprixyz.Size = new System.Drawing.Size(83, 23);
			btnAprixyz.TabIndex = 10004;
			btnAprixyz.Text = "Modifica";
			btnAprixyz.UseVisualStyleBackColor = true;
			btnAprixyz.Click += new EventHandler(btnAprixyz_Click);
			// ckbBreve
			ckbBreve.Location = new System.Drawing.Point(668, 602);
			ckbBreve.Name = "ckbBreve";
			ckbBreve.Size = new System.Drawing.Size(142, 30);
			ckbBreve.TabIndex = 10010;
			ckbBreve.Text = "Semplifica nome punti";
			ckbBreve.TextAlign = ContentAlignment.MiddleCenter;
			ckbBreve.UseVisualStyleBackColor = false;
			// btnEsplora
			btnEsplora.BackColor = SystemColors.ControlLight;
			btnEsplora.Location = new System.Drawing.Point(668, 633);
			btnEsplora.Name = "btnEsplora";
			btnEsplora.Size = new System.Drawing.Size(142, 30);
			btnEsplora.TabIndex = 10005;
			btnEsplora.Text = "Esplora risorse";
			btnEsplora.UseVisualStyleBackColor = false;
			btnEsplora.Click += new EventHandler(btnEsplora_Click);
			// cmbSepara
			cmbSepara.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbSepara.FormattingEnabled = true;
			cmbSepara.Items.AddRange(new object[] { "Spazio", "Virgola" });
			cmbSepara.Location = new System.Drawing.Point(291, 17);
			cmbSepara.Name = "cmbSepara";
			cmbSepara.Size = new System.Drawing.Size(71, 21);
			cmbSepara.TabIndex = 10006;
			cmbSepara.Tag = "";
			// label2
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(226, 23);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(59, 13);
			label2.TabIndex = 10007;
			label2.Text = "Separatore";
			// groupBox1
			groupBox1.Controls.Add(btnEsportaPregeo);
			groupBox1.Controls.Add(btnApriPregeo);
			groupBox1.Location = new System.Drawing.Point(106, 602);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(62, 100);
			groupBox1.TabIndex = 10008;
			groupBox1.TabStop = false;
			groupBox1.Text = "Pregeo";
			// groupBox2
			groupBox2.Controls.Add(btnCodici);
			groupBox2.Controls.Add(txtCodici);
			groupBox2.Controls.Add(chkFileCodici);
			groupBox2.Controls.Add(label3);
			groupBox2.Controls.Add(cmbFormato);
			groupBox2.Controls.Add(label2);
			groupBox2.Controls.Add(btnAprixyz);
			groupBox2.Controls.Add(btnEsportaTxt);
			groupBox2.Controls.Add(cmbSepara);
			groupBox2.Location = new System.Drawing.Point(171, 602);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new System.Drawing.Size(494, 100);
			groupBox2.TabIndex = 10009;
			groupBox2.TabStop = false;
			groupBox2.Text = "Esportazione Testo";
			// btnCodici
			btnCodici.BackColor = SystemColors.ControlLight;
			btnCodici.Location = new System.Drawing.Point(368, 71);
			btnCodici.Name = "btnCodici";
			btnCodici.Size = new System.Drawing.Size(34, 23);
			btnCodici.TabIndex = 10004;
			btnCodici.Text = "...";
			btnCodici.UseVisualStyleBackColor = false;
			btnCodici.Click += new EventHandler(btnCodici_Click);
			// txtCodici
			txtCodici.Location = new System.Drawing.Point(6, 73);
			txtCodici.Name = "txtCodici";
			txtCodici.ReadOnly = true;
			txtCodici.Size = new System.Drawing.Size(356, 20);
			txtCodici.TabIndex = 10012;
			txtCodici.DoubleClick += new EventHandler(txtCodici_DoubleClick);
			// chkFileCodici
			chkFileCodici.AutoSize = true;
			chkFileCodici.Checked = true;
			chkFileCodici.CheckState = CheckState.Checked;
			chkFileCodici.Location = new System.Drawing.Point(9, 53);
			chkFileCodici.Name = "chkFileCodici";
			chkFileCodici.Size = new System.Drawing.Size(156, 17);
			chkFileCodici.TabIndex = 10011;
			chkFileCodici.Text = "Utilizza i codici punto da file";
			chkFileCodici.TextAlign = ContentAlignment.MiddleCenter;
			chkFileCodici.UseVisualStyleBackColor = false;
			chkFileCodici.CheckedChanged += new EventHandler(chkFileCodici_CheckedChanged);
			// label3
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(6, 23);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(45, 13);
			label3.TabIndex = 10009;
			label3.Text = "Formato";
			// cmbFormato
			cmbFormato.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbFormato.FormattingEnabled = true;
			cmbFormato.Items.AddRange(new object[] { "n,x,y,z", "n,x,y,z,codice", "n,x,y,z,descrizione", "n,x,y,z,codice-descrizione" });
			cmbFormato.Location = new System.Drawing.Point(57, 17);
			cmbFormato.Name = "cmbFormato";
			cmbFormato.Size = new System.Drawing.Size(163, 21);
			cmbFormato.TabIndex = 10008;
			cmbFormato.Tag = "";
			// groupBox3
			groupBox3.Controls.Add(btnApriLatLon);
			groupBox3.Controls.Add(ckbLatLong);
			groupBox3.Location = new System.Drawing.Point(12, 602);
			groupBox3.Name = "groupBox3";
			groupBox3.Size = new System.Drawing.Size(92, 62);
			groupBox3.TabIndex = 10012;
			groupBox3.TabStop = false;
			groupBox3.Text = "Lat/Lon";
			// btnApriLatLon
			btnApriLatLon.Location = new System.Drawing.Point(7, 33);
			btnApriLatLon.Name = "btnApriLatLon";
			btnApriLatLon.Size = new System.Drawing.Size(77, 23);
			btnApriLatLon.TabIndex = 10013;
			btnApriLatLon.Text = "Modifica";
			btnApriLatLon.UseVisualStyleBackColor = true;
			btnApriLatLon.Click += new EventHandler(btnApriLatLon_Click);
			// ckbLatLong
			ckbLatLong.Checked = true;
			ckbLatLong.CheckState = CheckState.Checked;
			ckbLatLong.Location = new System.Drawing.Point(7, 12);
			ckbLatLong.Name = "ckbLatLong";
			ckbLatLong.Size = new System.Drawing.Size(77, 24);
			ckbLatLong.TabIndex = 10012;
			ckbLatLong.Text = "Creazione";
			ckbLatLong.UseVisualStyleBackColor = true;
			// LandXMLDlg
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			BackColor = SystemColors.Control;
			ClientSize = new System.Drawing.Size(822, 711);
			Controls.Add(groupBox3);
			Controls.Add(ckbBreve);
			Controls.Add(btnEsplora);
			Controls.Add(btnChiudi);
			Controls.Add(rchLog);
			Controls.Add(label1);
			Controls.Add(btnFileDlg);
			Controls.Add(tbXmlName);
			Controls.Add(btnImporta);
			Controls.Add(groupBox1);
			Controls.Add(groupBox2);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Icon = (Icon)resources.GetObject("$this.Icon");
			MaximizeBox = false;
			Name = "LandXMLDlg";
			StartPosition = FormStartPosition.CenterScreen;
			Text = "Importazione LandXML";
			Load += new EventHandler(LandXMLDlg_Load);
			groupBox1.ResumeLayout(false);
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			groupBox3.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
