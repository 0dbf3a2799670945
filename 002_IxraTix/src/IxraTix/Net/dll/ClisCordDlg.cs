/*
 * Loads, edits and saves a parameter file in INI form that holds general, planimetric, profile and
 * section settings, profile rows of measurements, and numbered section blocks. All of it goes
 * through one shared Parameters object, parametri, which is mirrored into text boxes, combo boxes
 * and a DevExpress grid. Loading runs btnSeleziona_Click, then updateParams(true), then
 * loadINIFile, which reads each key with a default and fills the controls, then processDatiProfilo
 * and processSezioni. Saving runs the other way: updateParams parses the controls back into
 * parametri, then writeFile rewrites every section. getAzimut, getZenitType and getDistance
 * convert between the one-letter codes kept in the file and the descriptions shown in the combo
 * boxes.
 */
namespace IxraTix.Net.dll {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using IeSUtilNet;
    using System.Text.RegularExpressions;
    using Microsoft.Win32;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.Data;
    using DevExpress.XtraEditors.Controls;

    using System.Globalization;


    /// <summary>
    /// Dialog per la visualizzazione dei profili e delle sezioni.
    /// </summary>
    /// <remarks>
    /// Formato file ini:
    /// [Parametri generali]
    /// [Parametri planimetria]
    /// [Parametri profilo]
    /// [Parametri sezioni]
    /// [Dati Profilo]
    /// [Sezione_1] ... [Sezione_n]
    /// </remarks>
    public class ClisCordDlg : Form {
        #region campi privati
        /// <summary>
        /// The one model every method reads and writes. updateParams(true) replaces it with a new
        /// instance, so the grid's DataSource is set to null there and bound again after a load, to
        /// avoid showing a list that is no longer the current one.
        /// </summary>
        private Parameters parametri;
        /// <summary>
        /// Created in CreateGridView rather than in InitializeComponent, and hosted in the content
        /// panel of tscProfilo.
        /// </summary>
        private DevExpress.XtraGrid.GridControl grdProfile;
        /// <summary>
        /// Main view of grdProfile. It is created in InitializeComponent, where its
        /// MasterRowExpanded handler is also wired, and gets its columns and options in
        /// CreateGridView.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView grdinfo;
        private IContainer components;
        private GroupBox grbFileIntestazione;
        private Button btnSalvaConNome;
        private Button btnCreaCopia;
        private Button btnSeleziona;
        private TextBox edtSeleziona;
        private GroupBox grbParametriGenerali;
        private Label lblData;
        private Label lblDescrizione;
        private Label lblTitolo;
        private TextBox edtTitolo;
        private TextBox edtDescrizione;
        private GroupBox grbOrigine;
        private Label lblX;
        private Label lblZ;
        private Label lblAlfa;
        private Label lblY;
        private TextBox edtZ;
        private TextBox edtAlfa;
        private TextBox edtY;
        private TextBox edtX;
        private GroupBox grbParamPlanimetrici;
        private Label lblAngoloAzimut;
        private Label lblGeometria;
        private Label lblScala;
        private Label lblAngoloBase;
        private TextBox edtAngoloBase;
        private TextBox edtScala;
        private ComboBox cmbAngoloAzimut;
        private ComboBox cmbGeometria;
        /// <summary>
        /// Shared by the INI selection and the header and legend pickers. Each caller sets Filter
        /// before ShowDialog, otherwise the filter from the previous use would stay.
        /// </summary>
        private OpenFileDialog fDlgSeleziona;
        private GroupBox grbDatiProfilo;
        private GroupBox grbSezioni;
        private Label lblTipoDistanza;
        private Label lblTipoZenit;
        private Label lblAngAzimut;
        private Label lblScalaY;
        private Label lblScalaX;
        private TextBox edtLegendFile;
        private TextBox edtHeaderFile;
        private Label lblLegendFile;
        private Label lblHeaderFile;
        private TextBox edtScalaY;
        private TextBox edtScalaX;
        private Label lblSezScalaY;
        private Label lblSezScalaX;
        private Label lblDistanzaMinima;
        private ComboBox cmbTipoZenitSez;
        private Label lblTipoDistanzaSez;
        private Label lblTipoZenitSez;
        private TextBox edtLegendFileSez;
        private TextBox edtHeaderFileSez;
        private TextBox edtSuffissoLayer;
        private TextBox edtDistanzaMinima;
        private TextBox edtScalaYSez;
        private TextBox edtScalaXSez;
        private Label lblLegendFileSez;
        private Label lblHeaderFileSez;
        private Label lblSuffissoLayer;
        private ComboBox cmbTipoDistanzaSez;
        private Button btnHeaderFile;
        private Button btnLegendFileSez;
        private Button btnSelHeaderFileSez;
        private Button btnLegendFile;
        private ComboBox cmbTipoDistanza;
        private ComboBox cmbTipoZenit;
        private ComboBox cmbAngAzimutProf;
        /// <summary>
        /// fDlgCopyFile serves Crea copia and fDlgSaveFile serves the save-as path. Both are set up
        /// anew before each use.
        /// </summary>
        private SaveFileDialog fDlgCopyFile;
        private SaveFileDialog fDlgSaveFile;
        private Button btnAnnulla;
        private Button btnOK;
        private Button btnSalva;
        private Button btnInserisciPolare;
        private Button btnSvuotaDati;
        private DateTimePicker dtpData;
        private ToolStripContainer tscProfilo;
        #endregion
        #region costruttore
        /// <summary>
        /// Costruttore, istanzia i componenti della finestra e crea la visualizazione grafica della griglia
        /// </summary>
        public ClisCordDlg() {
            // Must run first: fillComboBoxes and CreateGridView use the combo boxes, grdinfo and
            // tscProfilo that it creates.
            this.InitializeComponent();
            this.parametri = new Parameters();

            // The combo boxes get default selections here because updateParams calls
            // SelectedItem.ToString() on each of them, and a combo with nothing selected makes
            // that call fail.
            fillComboBoxes();
            CreateGridView();
        }
        /// <summary>
        /// Metodo per la visuallizzazione della griglia
        /// </summary>
        private void CreateGridView() {
            // Dock Fill makes the grid take up the whole content panel it is added to at the end
            // of this method.
            this.grdProfile = new DevExpress.XtraGrid.GridControl();
            this.grdProfile.Dock = System.Windows.Forms.DockStyle.Fill;

            // With auto-population off, binding parametri.datiProfilo shows only the columns added
            // below, in this order. A DatiProfilo member with no column here is not shown.
            this.grdinfo.OptionsBehavior.AutoPopulateColumns = false;
            DevExpress.XtraGrid.Columns.GridColumn colDa = new DevExpress.XtraGrid.Columns.GridColumn();
            colDa.Caption = "Da";
            colDa.FieldName = "da";
            // The station columns Da and A can't be edited in the grid. They change only through a
            // file load.
            colDa.OptionsColumn.ReadOnly = true;
            colDa.Visible = true;
            colDa.VisibleIndex = 0;
            this.grdinfo.Columns.Add(colDa);
            DevExpress.XtraGrid.Columns.GridColumn colA = new DevExpress.XtraGrid.Columns.GridColumn();
            colA.Caption = "A";
            colA.FieldName = "a";
            colA.OptionsColumn.ReadOnly = true;
            colA.Visible = true;
            colA.VisibleIndex = 1;
            this.grdinfo.Columns.Add(colA);
            // AddVisible appends editable columns after Da and A. Each field name must match a
            // DatiProfilo member for its cells to bind.
            this.grdinfo.Columns.AddVisible("azimut", "Azimut");
            this.grdinfo.Columns.AddVisible("zenit", "Zenit");
            this.grdinfo.Columns.AddVisible("distanza", "Distanza");
            this.grdinfo.Columns.AddVisible("codPunto", "Codice punto");
            this.grdinfo.Columns.AddVisible("descrizione", "Descrizione");

            this.grdinfo.Columns.AddVisible("polare", "Polare");

            // Filtering, grouping, the column menu and sorting are all off, so grid rows stay in
            // the order of parametri.datiProfilo. Grdinfo_ValidateRow relies on this, because it
            // uses the row handle as the list index.
            this.grdinfo.OptionsView.ShowAutoFilterRow = false;
            this.grdinfo.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.grdinfo.OptionsView.ShowGroupPanel = false;
            this.grdinfo.OptionsFilter.AllowFilterEditor = false;
            this.grdinfo.OptionsMenu.EnableColumnMenu = false;
            this.grdinfo.OptionsCustomization.AllowSort = false;
            this.grdinfo.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;
            this.grdinfo.OptionsView.ShowAutoFilterRow = false;

               // Rows are edited in a popup edit form, opened by double-click on the next line.
               // ValidateRow fires when the form's changes are committed.
               this.grdinfo.OptionsBehavior.EditingMode = DevExpress.XtraGrid.Views.Grid.GridEditingMode.EditForm;
            this.grdinfo.OptionsEditForm.ShowOnDoubleClick = DevExpress.Utils.DefaultBoolean.True;
            this.grdinfo.ValidateRow += Grdinfo_ValidateRow;
            this.grdinfo.InvalidRowException += Grdinfo_InvalidRowException;

            // grdinfo becomes the view the control displays. From then on, DataSource changes on
            // grdProfile show up through grdinfo's columns.
            this.grdProfile.MainView = grdinfo;

          
            // The grid is added at run time, so it appears in the profile group only after the
            // constructor has run.
            tscProfilo.ContentPanel.Controls.Add(this.grdProfile);
        }

        /// <summary>
        /// NoAction stops the grid from showing its own error dialog for a rejected row. The
        /// message box in Grdinfo_ValidateRow is then the only feedback the user sees.
        /// </summary>
        private void Grdinfo_InvalidRowException(object sender, DevExpress.XtraGrid.Views.Base.InvalidRowExceptionEventArgs e) {
            e.ExceptionMode = DevExpress.XtraEditors.Controls.ExceptionMode.NoAction;
        }

        /// <summary>
        /// Rejects any row whose distance is above 100: 100.5 is refused and 100 is accepted. For
        /// an accepted row, only distanza is copied into parametri.datiProfilo[e.RowHandle]. The
        /// handle works as a list index only while sorting and grouping stay disabled.
        /// </summary>
        private void Grdinfo_ValidateRow(object sender, DevExpress.XtraGrid.Views.Base.ValidateRowEventArgs e) {
            if ((e.Row as DatiProfilo).distanza > 100) {

                e.Valid = false;
                MessageBox.Show("La distanza deve essere inferiore a 100", "error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            } else {
                parametri.datiProfilo[e.RowHandle].distanza = (e.Row as DatiProfilo).distanza;
            }
        }

        /// <summary>
        /// Reshapes the detail grid shown when a profile row is expanded. Each RemoveAt shifts
        /// later columns one place left, so the four calls remove the columns that started at
        /// positions 0, 1, 3 and 6. Which columns survive therefore depends on the detail view's
        /// initial column order.
        /// </summary>
        private void grdinfo_MasterRowExpanded(object sender, DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventArgs e) {
            DevExpress.XtraGrid.Views.Grid.GridView view = ((sender as DevExpress.XtraGrid.Views.Grid.GridView).GetDetailView(e.RowHandle, e.RelationIndex)) as DevExpress.XtraGrid.Views.Grid.GridView;

            view.Columns.RemoveAt(0);
            view.Columns.RemoveAt(0);
            view.Columns.RemoveAt(1);
            view.Columns.RemoveAt(3);
            DevExpress.XtraGrid.Columns.GridColumn colDist = view.Columns[2];
            DevExpress.XtraGrid.Columns.GridColumn colPend = view.Columns[1];
            DevExpress.XtraGrid.Columns.GridColumn colZenit = view.Columns[3];

            DevExpress.XtraGrid.Columns.GridColumn colDesc = view.Columns[0];
            // The surviving columns are reordered to distance, slope, zenith unit and description,
            // and renamed to match.
            colDist.VisibleIndex = 0;
            colPend.VisibleIndex = 1;
            colZenit.VisibleIndex = 2;
            colDesc.VisibleIndex = 3;
            colDist.Caption = "Distanza";
            colPend.Caption = "Pendenza";
            colZenit.Caption = "Udm Zenit";
            colDesc.Caption = "Descrizione";

            for (int i = 0; i < view.RowCount; i++) {
                view.SetRowCellValue(i, "udmZenit", view.GetRowCellValue(i, "udmZenit").ToString());
            }
            // Runs last so the column widths fit the new captions and the rewritten cell text.
            view.BestFitColumns();
        }
        #endregion
        #region metodi per il riempimento delle combobox

        /// <summary>
        /// Items are cleared first, so a second call from clearForm does not add duplicate entries.
        /// Defaults are chosen through the code converters: "G" gives Centesimali, "%" gives
        /// Percentuale and "I" gives Inclinata, the same codes loadINIFile uses as defaults.
        /// </summary>
        private void fillComboBoxes() {
            //riempimento combobox Geometria
            cmbGeometria.Items.Clear();
            cmbGeometria.Items.Add("3D");
            cmbGeometria.Items.Add("2D");
            cmbGeometria.SelectedItem = "3D";
            //riempimento combobox Azimut
            cmbAngoloAzimut.Items.Clear();
            cmbAngoloAzimut.Items.Add("Centesimali");
            cmbAngoloAzimut.Items.Add("Sessadecimali");
            cmbAngoloAzimut.Items.Add("Radianti");
            cmbAngoloAzimut.SelectedItem = getAzimut("G");
            //riempimento combobox zenit sezioni
            cmbTipoZenitSez.Items.Clear();
            cmbTipoZenitSez.Items.Add("Centesimali");
            cmbTipoZenitSez.Items.Add("Sessadecimali");
            cmbTipoZenitSez.Items.Add("Radianti");
            cmbTipoZenitSez.Items.Add("Percentuale");
            // Only the zenith lists offer Percentuale. Azimuth units have no percent form, which
            // is why getAzimut has no "%" case.
            cmbTipoZenitSez.SelectedItem = getZenitType("%");
            //riempimento distanza sezioni
            cmbTipoDistanzaSez.Items.Clear();
            cmbTipoDistanzaSez.Items.Add("Orizzontale");
            cmbTipoDistanzaSez.Items.Add("Inclinata");
            cmbTipoDistanzaSez.SelectedItem = getDistance("I");

            //riempimento angolo azimut
            cmbAngAzimutProf.Items.Clear();
            cmbAngAzimutProf.Items.Add("Centesimali");
            cmbAngAzimutProf.Items.Add("Sessadecimali");
            cmbAngAzimutProf.Items.Add("Radianti");
            cmbAngAzimutProf.SelectedItem = getAzimut("G");
            //riempimento zenit profilo
            cmbTipoZenit.Items.Clear();
            cmbTipoZenit.Items.Add("Centesimali");
            cmbTipoZenit.Items.Add("Sessadecimali");
            cmbTipoZenit.Items.Add("Radianti");
            cmbTipoZenit.Items.Add("Percentuale");
            cmbTipoZenit.SelectedItem = getZenitType("%");
            //riempimento distanza profilo
            cmbTipoDistanza.Items.Clear();
            cmbTipoDistanza.Items.Add("Orizzontale");
            cmbTipoDistanza.Items.Add("Inclinata");
            cmbTipoDistanza.SelectedItem = getDistance("I");
        }
        #endregion
        #region metodi "btnSeleziona" e conversione di comandi da testo a combobox

        /// <summary>
        /// Order matters here. updateParams(true) drops the old parametri and unbinds the grid
        /// before loading, because processDatiProfilo and processSezioni only add to the lists.
        /// Without that reset, a second file's rows would be appended to the first file's.
        /// </summary>
        private void btnSeleziona_Click(object sender, EventArgs e) {
            // One filter entry accepts both .ini and .icc files.
            fDlgSeleziona.Filter = "INI|*.ini;*.icc";
            fDlgSeleziona.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
            if (fDlgSeleziona.ShowDialog() == DialogResult.OK) {
                var filename = fDlgSeleziona.FileName;
                edtSeleziona.Text = filename;
                updateParams(true);
                loadINIFile(filename);
                // The grid is bound only after a confirmed selection. Cancelling the dialog leaves
                // the current data and binding as they were.
                grdProfile.DataSource = parametri.datiProfilo;
                grdinfo.BestFitColumns();
            }
        }

        /// <summary>
        /// Converts in both directions: a code gives a description ("%" gives "Percentuale") and a
        /// description gives a code ("Radianti" gives "R"). Any other input, such as "X", is
        /// returned unchanged, unlike getAzimut and getDistance, which return an empty string.
        /// </summary>
        private string getZenitType(string _char) {
            string s = "";
            switch (_char) {
                case "G":
                    s = "Centesimali";
                    break;
                case "D":
                    s = "Sessadecimali";
                    break;
                case "R":
                    s = "Radianti";
                    break;
                case "%":
                    s = "Percentuale";
                    break;
                case "Centesimali":
                    s = "G";
                    break;
                case "Sessadecimali":
                    s = "D";
                    break;
                case "Radianti":
                    s = "R";
                    break;
                case "Percentuale":
                    s = "%";
                    break;
            }
            if (s == "")
                return _char;
            return s;
        }
        #endregion
        #region metodi per la copia di file(btnCopia) il salvataggio(btnSave)e lo svuotamento di tutti i campi(BtnEmpty)
        /// <summary>
        /// Metodo di utilità per la conversione tra codice e descrizione del tipo di distanza
        /// </summary>
        /// <param name="word">Stringa </param>
        /// <returns></returns>
        private string getDistance(string word) {
            // Converts in both directions between "I"/"O" and "Inclinata"/"Orizzontale". Any other
            // input, including lowercase codes, gives an empty string.
            string s = "";
            switch (word) {
                case "I":
                    s = "Inclinata";
                    break;
                case "O":
                    s = "Orizzontale";
                    break;
                case "Inclinata":
                    s = "I";
                    break;
                case "Orizzontale":
                    s = "O";
                    break;

            }

            return s;
        }
        /// <summary>
        /// Metodo di utilità per la conversione tra codice e descrizione dell'unità di misura dell'azimut
        /// </summary>
        /// <param name="word">Stringa</param>
        /// <returns></returns>
        private string getAzimut(string word) {
            // Same two-way mapping as getZenitType for G, D and R, but without the percent case.
            // An unknown input such as "%" gives an empty string.
            string s = "";
            switch (word) {
                case "G":
                    s = "Centesimali";
                    break;
                case "D":
                    s = "Sessadecimali";
                    break;
                case "R":
                    s = "Radianti";
                    break;
                case "Centesimali":
                    s = "G";
                    break;
                case "Sessadecimali":
                    s = "D";
                    break;
                case "Radianti":
                    s = "R";
                    break;
            }


            return s;
        }


        /// <summary>
        /// Replaces every comma with a dot, so "12,5" becomes "12.5". This lets en-US parsing read
        /// values typed with a comma, and makes values written by writeFile use a dot even when
        /// ToString() produces a comma under the current culture.
        /// </summary>
        private string commaToDot(string comp) {
            if (comp.Contains(","))
                return comp.Replace(",", ".");
            return comp;
        }
        #endregion
        #region metodi di gestione file

        /// <summary>
        /// Has two modes. With isClear, it replaces parametri with a new Parameters, unbinds the
        /// grid, reads no control and returns true. Otherwise it copies every control into
        /// parametri. If any parse fails (an empty box, a missing selection, a geometry item
        /// without digits), it shows one message and returns false. Fields assigned before the
        /// failure keep their new values. saveFileINI and btnSalva_Click write only on true.
        /// </summary>
        private bool updateParams(bool isClear = false) {

            // en-US fixes the dot as the decimal separator whatever the system locale. Because
            // commaToDot runs first, no comma is left for NumberStyles.Number to read as a
            // thousands separator.
            CultureInfo c = CultureInfo.CreateSpecificCulture("en-US");
            if (isClear) {
                parametri = new Parameters();
                grdProfile.DataSource = null;
                return true;
            } else {
                parametri.paramGenerali.titolo = edtTitolo.Text;
                parametri.paramGenerali.descrizione = edtDescrizione.Text;
                // The date is stored as the picker's text, in the current culture's short date
                // form, not as a DateTime.
                parametri.paramGenerali.data = dtpData.Text;
                try {
                    parametri.paramPlanimetria.X0 = double.Parse(commaToDot(edtX.Text), NumberStyles.Number, c);
                    parametri.paramPlanimetria.Y0 = double.Parse(commaToDot(edtY.Text), NumberStyles.Number, c);
                    parametri.paramPlanimetria.scala = double.Parse(commaToDot(edtScala.Text), NumberStyles.Number, c);
                    parametri.paramPlanimetria.angoloDirezioneOrig = double.Parse(commaToDot(edtAlfa.Text), NumberStyles.Number, c);
                    parametri.paramPlanimetria.angBase = double.Parse(commaToDot(edtAngoloBase.Text), NumberStyles.Number, c);
                    // Takes the first run of digits from the selected item: "3D" gives 3 and "2D"
                    // gives 2.
                    parametri.paramPlanimetria.geometria = Convert.ToInt32(Regex.Match(cmbGeometria.SelectedItem.ToString(), @"\d+").Value);
                    // Units are stored as codes: "Centesimali" is kept as "G", the form writeFile
                    // puts in the file.
                    parametri.paramPlanimetria.udmAngDirezione = getAzimut(cmbAngoloAzimut.SelectedItem.ToString());
                    parametri.paramProfilo.Z0 = double.Parse(commaToDot(edtZ.Text), NumberStyles.Number, c);
                    parametri.paramSezioni.ScalaX = double.Parse(commaToDot(edtScalaXSez.Text), NumberStyles.Number, c);
                    parametri.paramSezioni.ScalaY = double.Parse(commaToDot(edtScalaYSez.Text), NumberStyles.Number, c);
                    parametri.paramSezioni.MinBase = double.Parse(commaToDot(edtDistanzaMinima.Text), NumberStyles.Number, c);
                    parametri.paramSezioni.Distanza = getDistance(cmbTipoDistanzaSez.SelectedItem.ToString());
                    parametri.paramSezioni.udmZenit = getZenitType(cmbTipoZenitSez.SelectedItem.ToString());
                    parametri.paramSezioni.intestazione = edtHeaderFileSez.Text;
                    parametri.paramSezioni.legenda = edtLegendFileSez.Text;
                    parametri.paramSezioni.suffissoLayer = edtSuffissoLayer.Text;
                    parametri.paramProfilo.ScalaX = double.Parse(commaToDot(edtScalaX.Text), NumberStyles.Number, c);
                    parametri.paramProfilo.ScalaY = double.Parse(commaToDot(edtScalaY.Text), NumberStyles.Number, c);
                    parametri.paramProfilo.udmAzimut = getAzimut(cmbAngAzimutProf.SelectedItem.ToString());
                    parametri.paramProfilo.udmZenit = getZenitType(cmbTipoZenit.SelectedItem.ToString());
                    parametri.paramProfilo.distanza = getDistance(cmbTipoDistanza.SelectedItem.ToString());
                    parametri.paramProfilo.intestazione = edtHeaderFile.Text;
                    parametri.paramProfilo.legenda = edtLegendFile.Text;
                } catch (Exception) {
                    if (!isClear) {
                        System.Windows.Forms.MessageBox.Show("Ricontrolla i valori inseriti", "Errore", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return false;
                    }
                }
                return true;
            }
        }
        /// <summary>
        /// Metodo che scrive sul file in input i dati dei parametri attuali
        /// </summary>
        /// <param name="path">percorso file su cui scrivere</param>
        private void writeFile(string path) {
            // Writes key by key into the file at path, so a key this method doesn't write, in a
            // section it doesn't delete, keeps its old value. Header sections are overwritten in
            // place. "Dati Profilo" and every section whose name contains "Sezione" are deleted
            // and rebuilt, because their rigaN keys are numbered from the current lists.
            IniManager iniMan = new IniManager(path);
            string section = "Parametri generali";
            iniMan.Write(section, "Titolo", parametri.paramGenerali.titolo);
            iniMan.Write(section, "Data", parametri.paramGenerali.data);
            iniMan.Write(section, "Descrizione", parametri.paramGenerali.descrizione);
            section = "Parametri planimetria";
            iniMan.Write(section, "X", parametri.paramPlanimetria.X0);
            iniMan.Write(section, "Y", parametri.paramPlanimetria.Y0);
            iniMan.Write(section, "Scala", parametri.paramPlanimetria.scala);
            iniMan.Write(section, "Geometria", parametri.paramPlanimetria.geometria);
            iniMan.Write(section, "UdmAngDirezione", parametri.paramPlanimetria.udmAngDirezione);
            iniMan.Write(section, "AngoloDirezione", parametri.paramPlanimetria.angoloDirezioneOrig);
            iniMan.Write(section, "Angbase", parametri.paramPlanimetria.angBase);
            section = "Parametri profilo";
            iniMan.Write(section, "Z", parametri.paramProfilo.Z0);
            iniMan.Write(section, "ScalaX", parametri.paramProfilo.ScalaX);
            iniMan.Write(section, "ScalaY", parametri.paramProfilo.ScalaY);
            // No control edits this value. It is written exactly as it is held in parametri, for
            // example the value loadINIFile read, whose default is 1.
            iniMan.Write(section, "Inversione rilievo", parametri.paramProfilo.inversioneRilievo);
            iniMan.Write(section, "Udm Azimut", parametri.paramProfilo.udmAzimut);
            iniMan.Write(section, "Udm Zenit", parametri.paramProfilo.udmZenit);
            iniMan.Write(section, "Distanza", parametri.paramProfilo.distanza);
            iniMan.Write(section, "Intestazione", parametri.paramProfilo.intestazione);
            iniMan.Write(section, "Legenda", parametri.paramProfilo.legenda);
            section = "Parametri sezioni";
            iniMan.Write(section, "ScalaX", parametri.paramSezioni.ScalaX);
            iniMan.Write(section, "ScalaY", parametri.paramSezioni.ScalaY);
            iniMan.Write(section, "MinBase", parametri.paramSezioni.MinBase);
            iniMan.Write(section, "Distanza", parametri.paramSezioni.Distanza);
            iniMan.Write(section, "UdmZenit", parametri.paramSezioni.udmZenit);
            iniMan.Write(section, "Intestazione", parametri.paramSezioni.intestazione);
            iniMan.Write(section, "Legenda", parametri.paramSezioni.legenda);
            iniMan.Write(section, "SuffissoLayer", parametri.paramSezioni.suffissoLayer);
            section = "Dati Profilo";
            // Deleting the section first means a shorter list leaves no old rigaN keys behind. For
            // example, 5 rows saved over 8 would otherwise keep riga6 to riga8.
            iniMan.DeleteSection(section);
            int pSize = parametri.datiProfilo.Count;
            for (int i = 0; i < pSize; i++) {
                DatiProfilo datoProf = parametri.datiProfilo[i];
                // Each row becomes "da [*]a azimut zenit distanza codice ["descrizione"]". A polar
                // row with da P1, a P2, azimuth 12.5, zenith 98, distance 35.2, code 7 and
                // description muro is written as: P1 *P2 12.5 98 35.2 7 "muro". readDatiProfilo
                // strips the star again.
                string line = datoProf.da + " ";
                if (datoProf.polare) {
                    line += "*";
                }
                line += datoProf.a + " " + commaToDot(datoProf.azimut.ToString()) + " " + commaToDot(datoProf.zenit.ToString()) + " " + commaToDot(datoProf.distanza.ToString()) + " " + datoProf.codPunto;
                // The description is written only when it is non-empty, wrapped in quotes, so that
                // splitLine keeps its spaces as one token on reload.
                if (datoProf.descrizione != null && datoProf.descrizione != String.Empty) {
                    line += " \"" + datoProf.descrizione + "\"";
                }
                iniMan.Write(section, "riga" + (i + 1), line);
            }
            // Same reason as for "Dati Profilo", for every old section of the file: one left behind would
            // keep stale "rigaN" keys or point at a profile row that is gone.
            foreach (string vecchia in iniMan.ReadSections().Where(s => s.Contains("Sezione"))) {
                iniMan.DeleteSection(vecchia);
            }
            // Each section is written under its dictionary key, the name it was read with, such as
            // "Sezione_3". On reload, that name's digits tie the section back to profile row 3.
            foreach (string sezioneKey in parametri.sezioni.Keys) {
                int sSize = parametri.sezioni[sezioneKey].Count;
                for (int i = 0; i < sSize; i++) {
                    Sezione sez = parametri.sezioni[sezioneKey][i];
                    //Distanza
                    string fullLine = commaToDot(sez.distanza.ToString()) + " ";
                    fullLine += commaToDot(sez.zenit.ToString());
                    if (!sez.udmZenit.Equals(getZenitType(parametri.paramSezioni.udmZenit))) {
                        fullLine += getZenitType(sez.udmZenit);
                    }
                    fullLine += " " + sez.descrizione;
                    iniMan.Write(sezioneKey, "riga" + (i + 1), fullLine);
                }
            }
        }

        /// <summary>
        /// Returns without doing anything for an empty path (the save-as dialog was cancelled) or a
        /// folder that doesn't exist. If the control values don't parse, it also returns before
        /// touching the file. The path box is updated before writing, so a later Salva targets the
        /// same file.
        /// </summary>
        private void saveFileINI(string path) {
            if (path == null || path == "" || !Directory.Exists(Path.GetDirectoryName(path))) {
                return;
            }
            if (!updateParams())
                return;
            edtSeleziona.Text = path;
            writeFile(path);
        }
        #endregion

        #region gestione del file .ini
        /// <summary>
        /// Metodo che data una stringa in input restituisce un array di sottostringhe 
        /// separate prima di trovarsi ' ', se presente '"'.
        /// Ogni sottostringa è un elemento dell'array.
        /// </summary>
        /// <param name="line">la riga di testo da formattare in correlazione con le diverse label</param> 
        private string[] splitLine(string line) {
            // Splits on spaces, dropping empty entries, so repeated spaces collapse. Everything
            // from the first double quote onward is kept as one last element with its quotes. For
            // example, P1 P2 12 98 35 7 "muro a secco" gives six plain tokens followed by "muro a
            // secco" with its quotes.
            string[] arr;
            var index = line.IndexOf("\"");
            if (index != -1) {
                arr = line.Substring(0, index).Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                Array.Resize(ref arr, arr.Length + 1);
                arr[arr.Length - 1] = line.Substring(index);
            } else
                arr = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

            return arr;
        }

        /// <summary>
        /// Metodo che verifica la correttezza del formato del file .ini passato e ne
        /// estrapola i valori insieme alle relative sezioni, le scrive nelle TextBox
        /// e nei ComboBoxes corrispondenti
        /// </summary>
        /// <param name="path">percorso dalla directory del file .ini</param>
        private void loadINIFile(string path) {
            // Each Read passes a default that is used when the key is missing, so a file without a
            // section still loads with defaults. Values go into parametri first, then into the
            // controls. Numbers are shown with ToString() in the current culture, and updateParams
            // accepts the comma this may produce.
            try {
                IniManager iniMan = new IniManager(path);

                parametri.paramGenerali.titolo = iniMan.Read("Parametri generali", "Titolo", "Nessun titolo definito");
                parametri.paramGenerali.descrizione = iniMan.Read("Parametri generali", "Descrizione", "Nessuna descrizione definita");
                parametri.paramGenerali.data = iniMan.Read("Parametri generali", "Data", "01/01/1980");


                edtTitolo.Text = parametri.paramGenerali.titolo;
                edtDescrizione.Text = parametri.paramGenerali.descrizione;
                dtpData.Text = parametri.paramGenerali.data;

                parametri.paramPlanimetria.X0 = iniMan.Read("Parametri planimetria", "X", 0.0);
                parametri.paramPlanimetria.Y0 = iniMan.Read("Parametri planimetria", "Y", 0.0);
                parametri.paramPlanimetria.scala = iniMan.Read("Parametri planimetria", "Scala", 1000.0);
                parametri.paramPlanimetria.angoloDirezioneOrig = iniMan.Read("Parametri planimetria", "AngoloDirezione", 0.0);
                parametri.paramPlanimetria.angBase = iniMan.Read("Parametri planimetria", "AngBase", 90.0);
                parametri.paramPlanimetria.geometria = iniMan.Read("Parametri planimetria", "Geometria", 3);
                parametri.paramPlanimetria.udmAngDirezione = iniMan.Read("Parametri planimetria", "UdmAngDirezione", "G");
                parametri.paramProfilo.Z0 = iniMan.Read("Parametri profilo", "Z", 0.0);

                edtX.Text = parametri.paramPlanimetria.X0.ToString();
                edtY.Text = parametri.paramPlanimetria.Y0.ToString();
                edtAlfa.Text = parametri.paramPlanimetria.angoloDirezioneOrig.ToString();
                edtScala.Text = parametri.paramPlanimetria.scala.ToString();
                edtAngoloBase.Text = parametri.paramPlanimetria.angBase.ToString();
                // The combo item is rebuilt from the number: 3 becomes "3D". The stored code is
                // turned back into a description for the azimuth combo.
                cmbGeometria.SelectedItem = parametri.paramPlanimetria.geometria + "D";
                cmbAngoloAzimut.SelectedItem = getAzimut(parametri.paramPlanimetria.udmAngDirezione);
                edtZ.Text = parametri.paramProfilo.Z0.ToString();


                parametri.paramSezioni.ScalaX = iniMan.Read("Parametri sezioni", "ScalaX", 100.0);
                parametri.paramSezioni.ScalaY = iniMan.Read("Parametri sezioni", "ScalaY", 100.0);
                parametri.paramSezioni.MinBase = iniMan.Read("Parametri sezioni", "MinBase", 10.0);
                parametri.paramSezioni.Distanza = iniMan.Read("Parametri sezioni", "Distanza", "I");
                parametri.paramSezioni.udmZenit = iniMan.Read("Parametri sezioni", "UdmZenit", "%");
                parametri.paramSezioni.intestazione = iniMan.Read("Parametri sezioni", "Intestazione", "Rip30_Sez.int");
                parametri.paramSezioni.legenda = iniMan.Read("Parametri sezioni", "Legenda", "Rip30_Sez.tab");
                parametri.paramSezioni.suffissoLayer = iniMan.Read("Parametri sezioni", "SuffissoLayer", "");

                edtScalaXSez.Text = parametri.paramSezioni.ScalaX.ToString();
                edtScalaYSez.Text = parametri.paramSezioni.ScalaY.ToString();
                edtDistanzaMinima.Text = parametri.paramSezioni.MinBase.ToString();
                edtSuffissoLayer.Text = parametri.paramSezioni.suffissoLayer;
                edtHeaderFileSez.Text = parametri.paramSezioni.intestazione;
                edtLegendFileSez.Text = parametri.paramSezioni.legenda;
                cmbTipoZenitSez.SelectedItem = getZenitType(parametri.paramSezioni.udmZenit);
                cmbTipoDistanzaSez.SelectedItem = getDistance(parametri.paramSezioni.Distanza);



                parametri.paramProfilo.ScalaX = iniMan.Read("Parametri profilo", "ScalaX", 1000.0);
                parametri.paramProfilo.ScalaY = iniMan.Read("Parametri profilo", "ScalaY", 200.0);
                parametri.paramProfilo.inversioneRilievo = iniMan.Read("Parametri profilo", "Inversione rilievo", 1);
                parametri.paramProfilo.udmAzimut = iniMan.Read("Parametri profilo", "Udm Azimut", "G");
                parametri.paramProfilo.udmZenit = iniMan.Read("Parametri profilo", "Udm Zenit", "%");
                parametri.paramProfilo.distanza = iniMan.Read("Parametri profilo", "Distanza", "I");
                parametri.paramProfilo.intestazione = iniMan.Read("Parametri profilo", "Intestazione", "Rip30_Prof.int");
                parametri.paramProfilo.legenda = iniMan.Read("Parametri profilo", "Legenda", "Rip30_Prof.tab");

                edtScalaX.Text = parametri.paramProfilo.ScalaX.ToString();
                edtScalaY.Text = parametri.paramProfilo.ScalaY.ToString();
                // Header and legend are read again from the file rather than from parametri. The
                // keys and defaults match the lines above, so the boxes show the same values.
                edtHeaderFile.Text = iniMan.Read("Parametri profilo", "Intestazione", "Rip30_Prof.int");
                edtLegendFile.Text = iniMan.Read("Parametri profilo", "Legenda", "Rip30_Prof.tab");
                cmbAngAzimutProf.SelectedItem = getAzimut(parametri.paramProfilo.udmAzimut);
                cmbTipoZenit.SelectedItem = getZenitType(parametri.paramProfilo.udmZenit);
                cmbTipoDistanza.SelectedItem = getDistance(parametri.paramProfilo.distanza);

                // Profile rows must be loaded before sections, because processSezioni looks up
                // datiProfilo by section number and copies that row's azimuth.
                processDatiProfilo(path, iniMan);
                processSezioni(iniMan);
            } catch (Exception) {
                // Any read or parse failure ends here. Rows and fields loaded before the failure
                // stay in place, but the path box is emptied, so Salva asks for a name instead of
                // overwriting the file with only part of it.
                edtSeleziona.Text = "";
                MessageBox.Show("Il file selezionato non è valido");
            }
        }
        #endregion
        #region metodi di creazione oggetti

        /// <summary>
        /// Metodo per settare i dati da leggere
        /// </summary>
        /// <param name="valore">Valore da convertire e da elaborare</param>
        /// <param name="index">L'id dal quale viene estratto il dato</param>
        /// <returns></returns>
        private Sezione readSezione(string valore, int index) {
            // Section N belongs to profile row N, stored at list index N-1: "Sezione_3" takes its
            // azimuth from datiProfilo[2]. If the second token contains %, D, G or R, its last
            // character is the unit and the rest is the value, so "-12.5%" gives Percentuale and
            // -12.5. Otherwise the section default unit applies. Only the third token becomes the
            // description.
            CultureInfo c = CultureInfo.CreateSpecificCulture("en-US");
            string[] splittedVal = splitLine(valore);
            Sezione s = new Sezione();
            // The point name is the section number as text, for example "3".
            s.nomePtRil = index.ToString();
            s.distanza = double.Parse(commaToDot(splittedVal[0]), NumberStyles.Number, c);
            s.azimut = parametri.datiProfilo[index - 1].azimut;
            //se il campo contiene '%', 'G','R',... sa che c'è l'udm del campo zenit
            if (splittedVal[1].Contains("%") || splittedVal[1].Contains("D") || splittedVal[1].Contains("G") || splittedVal[1].Contains("R")) {
                var temp = splittedVal[1].Trim();
                s.udmZenit = getZenitType(temp[temp.Length - 1].ToString());
                var newVal = temp.Remove(temp.Length - 1, 1);
                s.zenit = double.Parse(commaToDot(newVal), NumberStyles.Number, c);
            } else {//altrimenti lo prende dall'udm del param sezioni
                s.udmZenit = getZenitType(parametri.paramSezioni.udmZenit);
                s.zenit = double.Parse(commaToDot(splittedVal[1]), NumberStyles.Number, c);
            }
            //assegnazione della valore della descrizione se presente
            if (splittedVal.Length > 2)
                s.descrizione = splittedVal[2];
            return s;
        }

        /// <summary>
        /// Needs at least six tokens: da, a, azimuth, zenith, distance and point code. A shorter
        /// line throws, and loadINIFile's catch handles it. A star in the second token marks a
        /// polar row, so "*P2" gives a = "P2" and polare = true. The optional seventh token is the
        /// quoted description, with its quotes removed.
        /// </summary>
        private DatiProfilo readDatiProfilo(IniManager iniMan, string section, string key) {
            CultureInfo c = CultureInfo.CreateSpecificCulture("en-US");
            string[] splittedVal = splitLine(iniMan.Read(section, key, ""));
            DatiProfilo datiProf = new DatiProfilo();
            datiProf.da = splittedVal[0];
            datiProf.a = splittedVal[1];
            if (datiProf.a.Contains("*")) {
                datiProf.a = datiProf.a.Replace('*', ' ').Trim();
                datiProf.polare = true;
            }
            // Like the distance, azimuth and zenith are passed through commaToDot, so "12,5" reads
            // as 12.5 and not as a thousands group.
            datiProf.azimut = double.Parse(commaToDot(splittedVal[2]), NumberStyles.Number, c);
            datiProf.zenit = double.Parse(commaToDot(splittedVal[3]), NumberStyles.Number, c);
            datiProf.distanza = double.Parse(commaToDot(splittedVal[4]), NumberStyles.Number, c);
            datiProf.codPunto = splittedVal[5];
            if (splittedVal.Length > 6) {
                datiProf.descrizione = splittedVal[6].Replace("\"", "");
            }

            return datiProf;
        }

        /// <summary>
        /// Only a section named exactly "Dati Profilo" is read. Rows are appended in the order
        /// ReadKeys returns the keys, not sorted by their rigaN number. A null section list leaves
        /// datiProfilo untouched.
        /// </summary>
        private void processDatiProfilo(String path, IniManager iniMan) {
            string[] ss = iniMan.ReadSections();
            if (ss == null)
                return;
            foreach (string section in ss) {
                if (section.Equals("Dati Profilo")) {
                    string[] ks = iniMan.ReadKeys(section);
                    foreach (string key in ks) {

                        parametri.datiProfilo.Add(readDatiProfilo(iniMan, section, key));
                    }

                }
            }
        }
        #endregion
        #region Metodi di selezione dell'udm dal combobox

        private int getSectionIndex(string sectionName) {
            // Takes the first run of digits in the name: "Sezione_12" gives 12. A name without
            // digits yields an empty match, which Convert.ToInt32 rejects with a FormatException
            // that loadINIFile catches.
            return Convert.ToInt32(Regex.Match(sectionName, @"\d+").Value);
        }

        /// <summary>
        /// Takes every section whose name contains "Sezione", the same test writeFile uses when
        /// deleting them. Each section's rows go into one list, stored both on its profile row and
        /// in parametri.sezioni under the section name. It is the same list object in both places,
        /// so a change made through one is seen through the other.
        /// </summary>
        private void processSezioni(IniManager iniMan) {
            List<Sezione> sez = new List<Sezione>();
            string[] ss = iniMan.ReadSections();
            if (ss == null)
                return;
            foreach (string section in ss) {
                if (section.Contains("Sezione")) {
                    var index = getSectionIndex(section);
                    string[] ks = iniMan.ReadKeys(section);
                    foreach (string key in ks) {
                        Sezione s = readSezione(iniMan.Read(section, key, ""), index);
                        sez.Add(s);
                    }

                    parametri.datiProfilo[index - 1].sezione = sez;
                    parametri.sezioni.Add(section, sez);
                    // A fresh list for the next section stops two sections from sharing, and
                    // adding to, the same list.
                    sez = new List<Sezione>();
                }
            }
        }
        #endregion
        #region Metodi di selezione file
        private void btnSelHeaderFileSez_Click(object sender, EventArgs e) {
            edtHeaderFileSez.Text = loadHeaderFile();
        }

        /// <summary>
        /// Returns only the file name, without its folder, or null on cancel. Assigning null to a
        /// TextBox's Text leaves it empty, so cancelling the picker clears the header box.
        /// </summary>
        private string loadHeaderFile() {
            fDlgSeleziona.Filter = "INT|*.int";
            fDlgSeleziona.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
            if (fDlgSeleziona.ShowDialog() == DialogResult.OK) {
                return Path.GetFileName(fDlgSeleziona.FileName);
            } else {
                return null;
            }
        }

        /// <summary>
        /// Same as loadHeaderFile but for .tab legend files. Cancelling returns null, which also
        /// empties the target box.
        /// </summary>
        private string loadLegendFile() {
            fDlgSeleziona.Filter = "TAB|*.tab";
            fDlgSeleziona.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
            if (fDlgSeleziona.ShowDialog() == DialogResult.OK) {

                return Path.GetFileName(fDlgSeleziona.FileName);
            } else {
                return null;
            }
        }

        private void btnHeaderFile_Click(object sender, EventArgs e) {
            this.edtHeaderFile.Text = loadHeaderFile();
        }

        private void btnLegendFileSez_Click(object sender, EventArgs e) {
            this.edtLegendFileSez.Text = loadLegendFile();
        }

        private void btnLegendFile_Click(object sender, EventArgs e) {
            this.edtLegendFile.Text = loadLegendFile();
        }

        /// <summary>
        /// Copies the file as it is on disk, so edits not yet saved are not in the copy. File.Copy
        /// is called without overwrite, so an existing target makes it throw, and the error text is
        /// shown instead.
        /// </summary>
        private void btnCreaCopia_Click(object sender, EventArgs e) {
            string source = this.edtSeleziona.Text;


            if (source == null || source == "") {
                System.Windows.Forms.MessageBox.Show("Seleziona un file prima di copiare", "Errore", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            // The dialog opens in the source file's folder.
            this.fDlgCopyFile.InitialDirectory = Path.GetDirectoryName(source);
            // Proposes a name beside the source: "rilievo.ini" gives "rilievo-Copia.ini", with a
            // filter built from the extension, "INI|*.ini".
            this.fDlgCopyFile.FileName = Path.GetFileNameWithoutExtension(source) + "-Copia" + Path.GetExtension(source);
            this.fDlgCopyFile.Filter = Path.GetExtension(source).Replace(".", "").ToUpper() + "|*" + Path.GetExtension(source);

            if (this.fDlgCopyFile.ShowDialog() == DialogResult.OK) {
                var destPath = this.fDlgCopyFile.FileName;
                try {
                    File.Copy(source, destPath);
                    System.Windows.Forms.MessageBox.Show(Path.GetFileName(source) + " copiato con successo", "Info", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                } catch (Exception err) {
                    MessageBox.Show(err.Message);
                }
            } else {
                return;
            }
        }


        /// <summary>
        /// Returns an empty string on cancel, which saveFileINI treats as nothing to do.
        /// </summary>
        private string saveAsDialog() {
            fDlgSaveFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
            fDlgSaveFile.Filter = "INI|*.ini|ICC|*.icc";
            if (fDlgSaveFile.ShowDialog() == DialogResult.OK) {
                return fDlgSaveFile.FileName;
            } else {
                return "";
            }
        }
        #endregion
        #region metodi dei bottoni

        private void btnSalvaConNome_Click(object sender, EventArgs e) {
            saveFileINI(saveAsDialog());
        }

        private void btnAnnulla_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Copies the controls into parametri without writing the file or closing the dialog. An
        /// invalid value shows the same message as a save.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            updateParams(false);
        }

        /// <summary>
        /// Resets the combo boxes to their defaults and empties the text boxes. The file path box
        /// and the date picker keep their values, so a Salva right after clearing still targets the
        /// last file.
        /// </summary>
        private void clearForm() {
            fillComboBoxes();
            edtTitolo.Text = "";
            edtDescrizione.Text = "";
            edtX.Text = "";
            edtY.Text = "";
            edtAlfa.Text = "";
            edtScala.Text = "";
            edtAngoloBase.Text = "";
            edtZ.Text = "";
            edtScalaXSez.Text = "";
            edtScalaYSez.Text = "";
            edtDistanzaMinima.Text = "";
            edtSuffissoLayer.Text = "";
            edtHeaderFileSez.Text = "";
            edtLegendFileSez.Text = "";
            edtScalaX.Text = "";
            edtScalaY.Text = "";
            edtHeaderFile.Text = "";
            edtLegendFile.Text = "";
        }

        private void btnSvuotaDati_Click(object sender, EventArgs e) {
            // The controls are cleared before parametri is replaced, and the grid is unbound as
            // part of that replacement, so the empty profile shows no rows.
            clearForm();
            updateParams(true);
        }
        #endregion
        #region Event click per edit text box(avoid negative number)
        /// <summary>
        /// Accepts digits, backspace, '.' and ',' only. The minus sign is rejected, so a negative
        /// value can't be typed into the boxes that use this.
        /// </summary>
        public void numericOnly(KeyPressEventArgs e) {
            e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == (char)Keys.Back || e.KeyChar == '.' || e.KeyChar == ',');
        }

        /// <summary>
        /// Each numeric box gets its own KeyPress handler, wired in InitializeComponent, and each
        /// one delegates to numericOnly.
        /// </summary>
        private void edtX_KeyPress(object sender, KeyPressEventArgs e) {
            numericOnly(e);
        }

        private void edtY_KeyPress(object sender, KeyPressEventArgs e) {
            numericOnly(e);
        }

        private void edtZ_KeyPress(object sender, KeyPressEventArgs e) {
            numericOnly(e);
        }

        private void edtAlfa_KeyPress(object sender, KeyPressEventArgs e) {
            numericOnly(e);
        }

        private void edtScala_KeyPress(object sender, KeyPressEventArgs e) {
            numericOnly(e);
        }

        private void edtAngoloBase_KeyPress(object sender, KeyPressEventArgs e) {
            numericOnly(e);
        }

        private void edtScalaX_KeyPress(object sender, KeyPressEventArgs e) {
            numericOnly(e);
        }

        private void edtScalaY_KeyPress(object sender, KeyPressEventArgs e) {
            numericOnly(e);
        }

        private void edtScalaXSez_KeyPress(object sender, KeyPressEventArgs e) {
            numericOnly(e);
        }

        private void edtScalaYSez_KeyPress(object sender, KeyPressEventArgs e) {
            numericOnly(e);
        }

        private void edtDistanzaMinima_KeyPress(object sender, KeyPressEventArgs e) {
            numericOnly(e);
        }
        #endregion
        #region metodi per la selezione del file accedendo alle sue proprietà con notepad++ o con notepad
        /// <summary>
        /// Opens the selected file in a text editor. The editor at the fixed path is used if it
        /// exists, otherwise notepad.exe. The path is quoted so that spaces in it survive as one
        /// argument. Nothing happens when the box is empty or the file no longer exists.
        /// </summary>
        private void edtSeleziona_MouseDoubleClick(object sender, MouseEventArgs e) {

            if (string.IsNullOrEmpty(edtSeleziona.Text))
                return;


            var notepadPath = @"C:\Program Files (x86)\Notepad++\notepad++.exe";

            var destFile = edtSeleziona.Text;

            if (System.IO.File.Exists(destFile)) {

                if (System.IO.File.Exists(notepadPath)) {
                    System.Diagnostics.Process.Start(notepadPath, "\"" + destFile + "\"");
                } else {

                    System.Diagnostics.Process.Start("notepad.exe", "\"" + destFile + "\"");
                }
            }
        }
        #endregion

        /// <summary>
        /// Values are checked before choosing a path, so an invalid entry stops the save before the
        /// save-as dialog appears. saveFileINI parses the controls again before it writes.
        /// </summary>
        private void btnSalva_Click(object sender, EventArgs e) {
            var filePath = edtSeleziona.Text;

            if (!updateParams())
                return;

            // With no file selected yet, Salva behaves like Salva con nome.
            if (!string.IsNullOrEmpty(filePath)) {
                saveFileINI(filePath);
            } else {
                saveFileINI(saveAsDialog());
            }
        }

        private void ClisCordDlg_Load(object sender, EventArgs e) {
            // Sets the picker to today's date through its text, in the short date form of the
            // current culture, which is the form the picker parses.
            dtpData.Text = DateTime.Now.ToShortDateString();
        }

        /// <summary>
        /// The components container is disposed only on an explicit Dispose, not from the finalizer
        /// path.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (!(this.components == null)) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region componenti
        /// <summary>
        /// Builds the fixed layout and wires the click, key-press, double-click and load handlers.
        /// The DevExpress grid control itself is created later in CreateGridView, and only its
        /// view, grdinfo, is created here.
        /// </summary>
        private void InitializeComponent() {
            this.grbFileIntestazione = new System.Windows.Forms.GroupBox();
            this.edtSeleziona = new System.Windows.Forms.TextBox();
            this.btnSalvaConNome = new System.Windows.Forms.Button();
            this.btnCreaCopia = new System.Windows.Forms.Button();
            this.btnSeleziona = new System.Windows.Forms.Button();
            this.grbParametriGenerali = new System.Windows.Forms.GroupBox();
            this.dtpData = new System.Windows.Forms.DateTimePicker();
            this.edtDescrizione = new System.Windows.Forms.TextBox();
            this.lblData = new System.Windows.Forms.Label();
            this.lblDescrizione = new System.Windows.Forms.Label();
            this.lblTitolo = new System.Windows.Forms.Label();
            this.edtTitolo = new System.Windows.Forms.TextBox();
            this.grbOrigine = new System.Windows.Forms.GroupBox();
            this.edtZ = new System.Windows.Forms.TextBox();
            this.edtAlfa = new System.Windows.Forms.TextBox();
            this.edtY = new System.Windows.Forms.TextBox();
            this.edtX = new System.Windows.Forms.TextBox();
            this.lblZ = new System.Windows.Forms.Label();
            this.lblAlfa = new System.Windows.Forms.Label();
            this.lblY = new System.Windows.Forms.Label();
            this.lblX = new System.Windows.Forms.Label();
            this.grbParamPlanimetrici = new System.Windows.Forms.GroupBox();
            this.cmbAngoloAzimut = new System.Windows.Forms.ComboBox();
            this.cmbGeometria = new System.Windows.Forms.ComboBox();
            this.edtAngoloBase = new System.Windows.Forms.TextBox();
            this.edtScala = new System.Windows.Forms.TextBox();
            this.lblAngoloBase = new System.Windows.Forms.Label();
            this.lblAngoloAzimut = new System.Windows.Forms.Label();
            this.lblGeometria = new System.Windows.Forms.Label();
            this.lblScala = new System.Windows.Forms.Label();
            this.fDlgSeleziona = new System.Windows.Forms.OpenFileDialog();
            this.grbDatiProfilo = new System.Windows.Forms.GroupBox();
            this.tscProfilo = new System.Windows.Forms.ToolStripContainer();
            this.cmbAngAzimutProf = new System.Windows.Forms.ComboBox();
            this.cmbTipoDistanza = new System.Windows.Forms.ComboBox();
            this.cmbTipoZenit = new System.Windows.Forms.ComboBox();
            this.btnLegendFile = new System.Windows.Forms.Button();
            this.btnHeaderFile = new System.Windows.Forms.Button();
            this.edtLegendFile = new System.Windows.Forms.TextBox();
            this.edtHeaderFile = new System.Windows.Forms.TextBox();
            this.lblLegendFile = new System.Windows.Forms.Label();
            this.lblHeaderFile = new System.Windows.Forms.Label();
            this.edtScalaY = new System.Windows.Forms.TextBox();
            this.edtScalaX = new System.Windows.Forms.TextBox();
            this.lblTipoDistanza = new System.Windows.Forms.Label();
            this.lblTipoZenit = new System.Windows.Forms.Label();
            this.lblAngAzimut = new System.Windows.Forms.Label();
            this.lblScalaY = new System.Windows.Forms.Label();
            this.lblScalaX = new System.Windows.Forms.Label();
            this.grbSezioni = new System.Windows.Forms.GroupBox();
            this.btnLegendFileSez = new System.Windows.Forms.Button();
            this.btnSelHeaderFileSez = new System.Windows.Forms.Button();
            this.cmbTipoDistanzaSez = new System.Windows.Forms.ComboBox();
            this.cmbTipoZenitSez = new System.Windows.Forms.ComboBox();
            this.lblTipoDistanzaSez = new System.Windows.Forms.Label();
            this.lblTipoZenitSez = new System.Windows.Forms.Label();
            this.edtLegendFileSez = new System.Windows.Forms.TextBox();
            this.edtHeaderFileSez = new System.Windows.Forms.TextBox();
            this.edtSuffissoLayer = new System.Windows.Forms.TextBox();
            this.edtDistanzaMinima = new System.Windows.Forms.TextBox();
            this.edtScalaYSez = new System.Windows.Forms.TextBox();
            this.edtScalaXSez = new System.Windows.Forms.TextBox();
            this.lblLegendFileSez = new System.Windows.Forms.Label();
            this.lblHeaderFileSez = new System.Windows.Forms.Label();
            this.lblSuffissoLayer = new System.Windows.Forms.Label();
            this.lblDistanzaMinima = new System.Windows.Forms.Label();
            this.lblSezScalaY = new System.Windows.Forms.Label();
            this.lblSezScalaX = new System.Windows.Forms.Label();
            this.fDlgCopyFile = new System.Windows.Forms.SaveFileDialog();
            this.fDlgSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.btnAnnulla = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnSalva = new System.Windows.Forms.Button();
            this.btnInserisciPolare = new System.Windows.Forms.Button();
            this.btnSvuotaDati = new System.Windows.Forms.Button();
            this.grdinfo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grbFileIntestazione.SuspendLayout();
            this.grbParametriGenerali.SuspendLayout();
            this.grbOrigine.SuspendLayout();
            this.grbParamPlanimetrici.SuspendLayout();
            this.grbDatiProfilo.SuspendLayout();
            this.tscProfilo.SuspendLayout();
            this.grbSezioni.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdinfo)).BeginInit();
            this.SuspendLayout();
            // 
            // grbFileIntestazione
            // 
            this.grbFileIntestazione.Controls.Add(this.edtSeleziona);
            this.grbFileIntestazione.Controls.Add(this.btnSalvaConNome);
            this.grbFileIntestazione.Controls.Add(this.btnCreaCopia);
            this.grbFileIntestazione.Controls.Add(this.btnSeleziona);
            this.grbFileIntestazione.Location = new System.Drawing.Point(12, 12);
            this.grbFileIntestazione.Name = "grbFileIntestazione";
            this.grbFileIntestazione.Size = new System.Drawing.Size(1044, 55);
            this.grbFileIntestazione.TabIndex = 0;
            this.grbFileIntestazione.TabStop = false;
            this.grbFileIntestazione.Text = "File intestazione";
            // 
            // edtSeleziona
            // 
            this.edtSeleziona.Location = new System.Drawing.Point(365, 19);
            this.edtSeleziona.Name = "edtSeleziona";
            this.edtSeleziona.ReadOnly = true;
            this.edtSeleziona.Size = new System.Drawing.Size(673, 20);
            this.edtSeleziona.TabIndex = 3;
            this.edtSeleziona.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.edtSeleziona_MouseDoubleClick);
            // 
            // btnSalvaConNome
            // 
            this.btnSalvaConNome.Location = new System.Drawing.Point(242, 18);
            this.btnSalvaConNome.Name = "btnSalvaConNome";
            this.btnSalvaConNome.Size = new System.Drawing.Size(117, 23);
            this.btnSalvaConNome.TabIndex = 2;
            this.btnSalvaConNome.Text = "Salva con nome";
            this.btnSalvaConNome.UseVisualStyleBackColor = true;
            this.btnSalvaConNome.Click += new System.EventHandler(this.btnSalvaConNome_Click);
            // 
            // btnCreaCopia
            // 
            this.btnCreaCopia.Location = new System.Drawing.Point(119, 19);
            this.btnCreaCopia.Name = "btnCreaCopia";
            this.btnCreaCopia.Size = new System.Drawing.Size(117, 23);
            this.btnCreaCopia.TabIndex = 1;
            this.btnCreaCopia.Text = "Crea copia";
            this.btnCreaCopia.UseVisualStyleBackColor = true;
            this.btnCreaCopia.Click += new System.EventHandler(this.btnCreaCopia_Click);
            // 
            // btnSeleziona
            // 
            this.btnSeleziona.Location = new System.Drawing.Point(9, 18);
            this.btnSeleziona.Name = "btnSeleziona";
            this.btnSeleziona.Size = new System.Drawing.Size(103, 23);
            this.btnSeleziona.TabIndex = 0;
            this.btnSeleziona.Text = "Seleziona";
            this.btnSeleziona.UseVisualStyleBackColor = true;
            this.btnSeleziona.Click += new System.EventHandler(this.btnSeleziona_Click);
            // 
            // grbParametriGenerali
            // 
            this.grbParametriGenerali.Controls.Add(this.dtpData);
            this.grbParametriGenerali.Controls.Add(this.edtDescrizione);
            this.grbParametriGenerali.Controls.Add(this.lblData);
            this.grbParametriGenerali.Controls.Add(this.lblDescrizione);
            this.grbParametriGenerali.Controls.Add(this.lblTitolo);
            this.grbParametriGenerali.Controls.Add(this.edtTitolo);
            this.grbParametriGenerali.Location = new System.Drawing.Point(12, 73);
            this.grbParametriGenerali.Name = "grbParametriGenerali";
            this.grbParametriGenerali.Size = new System.Drawing.Size(1044, 82);
            this.grbParametriGenerali.TabIndex = 1;
            this.grbParametriGenerali.TabStop = false;
            this.grbParametriGenerali.Text = "Parametri generali";
            // 
            // dtpData
            // 
            this.dtpData.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpData.Location = new System.Drawing.Point(888, 18);
            this.dtpData.MinDate = new System.DateTime(1980, 1, 1, 0, 0, 0, 0);
            this.dtpData.Name = "dtpData";
            this.dtpData.Size = new System.Drawing.Size(150, 20);
            this.dtpData.TabIndex = 10;
            // 
            // edtDescrizione
            // 
            this.edtDescrizione.Location = new System.Drawing.Point(177, 44);
            this.edtDescrizione.Name = "edtDescrizione";
            this.edtDescrizione.Size = new System.Drawing.Size(638, 20);
            this.edtDescrizione.TabIndex = 8;
            // 
            // lblData
            // 
            this.lblData.AutoSize = true;
            this.lblData.Location = new System.Drawing.Point(852, 21);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(30, 13);
            this.lblData.TabIndex = 7;
            this.lblData.Text = "Data";
            // 
            // lblDescrizione
            // 
            this.lblDescrizione.AutoSize = true;
            this.lblDescrizione.Location = new System.Drawing.Point(6, 51);
            this.lblDescrizione.Name = "lblDescrizione";
            this.lblDescrizione.Size = new System.Drawing.Size(62, 13);
            this.lblDescrizione.TabIndex = 6;
            this.lblDescrizione.Text = "Descrizione";
            // 
            // lblTitolo
            // 
            this.lblTitolo.AutoSize = true;
            this.lblTitolo.Location = new System.Drawing.Point(6, 25);
            this.lblTitolo.Name = "lblTitolo";
            this.lblTitolo.Size = new System.Drawing.Size(33, 13);
            this.lblTitolo.TabIndex = 5;
            this.lblTitolo.Text = "Titolo";
            // 
            // edtTitolo
            // 
            this.edtTitolo.Location = new System.Drawing.Point(177, 18);
            this.edtTitolo.Name = "edtTitolo";
            this.edtTitolo.Size = new System.Drawing.Size(638, 20);
            this.edtTitolo.TabIndex = 4;
            // 
            // grbOrigine
            // 
            this.grbOrigine.Controls.Add(this.edtZ);
            this.grbOrigine.Controls.Add(this.edtAlfa);
            this.grbOrigine.Controls.Add(this.edtY);
            this.grbOrigine.Controls.Add(this.edtX);
            this.grbOrigine.Controls.Add(this.lblZ);
            this.grbOrigine.Controls.Add(this.lblAlfa);
            this.grbOrigine.Controls.Add(this.lblY);
            this.grbOrigine.Controls.Add(this.lblX);
            this.grbOrigine.Location = new System.Drawing.Point(12, 161);
            this.grbOrigine.Name = "grbOrigine";
            this.grbOrigine.Size = new System.Drawing.Size(162, 121);
            this.grbOrigine.TabIndex = 2;
            this.grbOrigine.TabStop = false;
            this.grbOrigine.Text = "Origine";
            // 
            // edtZ
            // 
            this.edtZ.Location = new System.Drawing.Point(39, 68);
            this.edtZ.Name = "edtZ";
            this.edtZ.Size = new System.Drawing.Size(107, 20);
            this.edtZ.TabIndex = 15;
            this.edtZ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtZ_KeyPress);
            // 
            // edtAlfa
            // 
            this.edtAlfa.Location = new System.Drawing.Point(39, 94);
            this.edtAlfa.Name = "edtAlfa";
            this.edtAlfa.Size = new System.Drawing.Size(107, 20);
            this.edtAlfa.TabIndex = 15;
            this.edtAlfa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtAlfa_KeyPress);
            // 
            // edtY
            // 
            this.edtY.Location = new System.Drawing.Point(39, 42);
            this.edtY.Name = "edtY";
            this.edtY.Size = new System.Drawing.Size(107, 20);
            this.edtY.TabIndex = 14;
            this.edtY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtY_KeyPress);
            // 
            // edtX
            // 
            this.edtX.Location = new System.Drawing.Point(39, 16);
            this.edtX.Name = "edtX";
            this.edtX.Size = new System.Drawing.Size(107, 20);
            this.edtX.TabIndex = 10;
            this.edtX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtX_KeyPress);
            // 
            // lblZ
            // 
            this.lblZ.AutoSize = true;
            this.lblZ.Location = new System.Drawing.Point(6, 71);
            this.lblZ.Name = "lblZ";
            this.lblZ.Size = new System.Drawing.Size(14, 13);
            this.lblZ.TabIndex = 13;
            this.lblZ.Text = "Z";
            // 
            // lblAlfa
            // 
            this.lblAlfa.AutoSize = true;
            this.lblAlfa.Location = new System.Drawing.Point(6, 97);
            this.lblAlfa.Name = "lblAlfa";
            this.lblAlfa.Size = new System.Drawing.Size(25, 13);
            this.lblAlfa.TabIndex = 12;
            this.lblAlfa.Text = "Alfa";
            // 
            // lblY
            // 
            this.lblY.AutoSize = true;
            this.lblY.Location = new System.Drawing.Point(6, 45);
            this.lblY.Name = "lblY";
            this.lblY.Size = new System.Drawing.Size(14, 13);
            this.lblY.TabIndex = 11;
            this.lblY.Text = "Y";
            // 
            // lblX
            // 
            this.lblX.AutoSize = true;
            this.lblX.Location = new System.Drawing.Point(6, 19);
            this.lblX.Name = "lblX";
            this.lblX.Size = new System.Drawing.Size(14, 13);
            this.lblX.TabIndex = 10;
            this.lblX.Text = "X";
            // 
            // grbParamPlanimetrici
            // 
            this.grbParamPlanimetrici.Controls.Add(this.cmbAngoloAzimut);
            this.grbParamPlanimetrici.Controls.Add(this.cmbGeometria);
            this.grbParamPlanimetrici.Controls.Add(this.edtAngoloBase);
            this.grbParamPlanimetrici.Controls.Add(this.edtScala);
            this.grbParamPlanimetrici.Controls.Add(this.lblAngoloBase);
            this.grbParamPlanimetrici.Controls.Add(this.lblAngoloAzimut);
            this.grbParamPlanimetrici.Controls.Add(this.lblGeometria);
            this.grbParamPlanimetrici.Controls.Add(this.lblScala);
            this.grbParamPlanimetrici.Location = new System.Drawing.Point(180, 161);
            this.grbParamPlanimetrici.Name = "grbParamPlanimetrici";
            this.grbParamPlanimetrici.Size = new System.Drawing.Size(179, 121);
            this.grbParamPlanimetrici.TabIndex = 3;
            this.grbParamPlanimetrici.TabStop = false;
            this.grbParamPlanimetrici.Text = "Parametri planimetrici";
            // 
            // cmbAngoloAzimut
            // 
            this.cmbAngoloAzimut.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAngoloAzimut.FormattingEnabled = true;
            this.cmbAngoloAzimut.Location = new System.Drawing.Point(76, 61);
            this.cmbAngoloAzimut.Name = "cmbAngoloAzimut";
            this.cmbAngoloAzimut.Size = new System.Drawing.Size(87, 21);
            this.cmbAngoloAzimut.TabIndex = 22;
            //
            // cmbGeometria
            // 
            this.cmbGeometria.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGeometria.FormattingEnabled = true;
            this.cmbGeometria.Location = new System.Drawing.Point(9, 61);
            this.cmbGeometria.Name = "cmbGeometria";
            this.cmbGeometria.Size = new System.Drawing.Size(52, 21);
            this.cmbGeometria.TabIndex = 21;
            // 
            // edtAngoloBase
            // 
            this.edtAngoloBase.Location = new System.Drawing.Point(76, 94);
            this.edtAngoloBase.Name = "edtAngoloBase";
            this.edtAngoloBase.Size = new System.Drawing.Size(87, 20);
            this.edtAngoloBase.TabIndex = 20;
            this.edtAngoloBase.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtAngoloBase_KeyPress);
            // 
            // edtScala
            // 
            this.edtScala.Location = new System.Drawing.Point(76, 16);
            this.edtScala.Name = "edtScala";
            this.edtScala.Size = new System.Drawing.Size(87, 20);
            this.edtScala.TabIndex = 16;
            this.edtScala.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtScala_KeyPress);
            // 
            // lblAngoloBase
            // 
            this.lblAngoloBase.AutoSize = true;
            this.lblAngoloBase.Location = new System.Drawing.Point(6, 97);
            this.lblAngoloBase.Name = "lblAngoloBase";
            this.lblAngoloBase.Size = new System.Drawing.Size(66, 13);
            this.lblAngoloBase.TabIndex = 19;
            this.lblAngoloBase.Text = "Angolo base";
            // 
            // lblAngoloAzimut
            // 
            this.lblAngoloAzimut.AutoSize = true;
            this.lblAngoloAzimut.Location = new System.Drawing.Point(73, 45);
            this.lblAngoloAzimut.Name = "lblAngoloAzimut";
            this.lblAngoloAzimut.Size = new System.Drawing.Size(74, 13);
            this.lblAngoloAzimut.TabIndex = 18;
            this.lblAngoloAzimut.Text = "Angolo Azimut";
            // 
            // lblGeometria
            // 
            this.lblGeometria.AutoSize = true;
            this.lblGeometria.Location = new System.Drawing.Point(6, 45);
            this.lblGeometria.Name = "lblGeometria";
            this.lblGeometria.Size = new System.Drawing.Size(55, 13);
            this.lblGeometria.TabIndex = 17;
            this.lblGeometria.Text = "Geometria";
            // 
            // lblScala
            // 
            this.lblScala.AutoSize = true;
            this.lblScala.Location = new System.Drawing.Point(6, 19);
            this.lblScala.Name = "lblScala";
            this.lblScala.Size = new System.Drawing.Size(44, 13);
            this.lblScala.TabIndex = 16;
            this.lblScala.Text = "Scala X";
            // 
            // grbDatiProfilo
            // 
            this.grbDatiProfilo.Controls.Add(this.tscProfilo);
            this.grbDatiProfilo.Controls.Add(this.cmbAngAzimutProf);
            this.grbDatiProfilo.Controls.Add(this.cmbTipoDistanza);
            this.grbDatiProfilo.Controls.Add(this.cmbTipoZenit);
            this.grbDatiProfilo.Controls.Add(this.btnLegendFile);
            this.grbDatiProfilo.Controls.Add(this.btnHeaderFile);
            this.grbDatiProfilo.Controls.Add(this.edtLegendFile);
            this.grbDatiProfilo.Controls.Add(this.edtHeaderFile);
            this.grbDatiProfilo.Controls.Add(this.lblLegendFile);
            this.grbDatiProfilo.Controls.Add(this.lblHeaderFile);
            this.grbDatiProfilo.Controls.Add(this.edtScalaY);
            this.grbDatiProfilo.Controls.Add(this.edtScalaX);
            this.grbDatiProfilo.Controls.Add(this.lblTipoDistanza);
            this.grbDatiProfilo.Controls.Add(this.lblTipoZenit);
            this.grbDatiProfilo.Controls.Add(this.lblAngAzimut);
            this.grbDatiProfilo.Controls.Add(this.lblScalaY);
            this.grbDatiProfilo.Controls.Add(this.lblScalaX);
            this.grbDatiProfilo.Location = new System.Drawing.Point(365, 161);
            this.grbDatiProfilo.Name = "grbDatiProfilo";
            this.grbDatiProfilo.Size = new System.Drawing.Size(691, 446);
            this.grbDatiProfilo.TabIndex = 4;
            this.grbDatiProfilo.TabStop = false;
            this.grbDatiProfilo.Text = "Dati profilo";
            // 
            // tscProfilo
            // 
            this.tscProfilo.ContentPanel.Size = new System.Drawing.Size(676, 286);
            this.tscProfilo.Location = new System.Drawing.Point(9, 130);
            this.tscProfilo.Name = "tscProfilo";
            this.tscProfilo.Size = new System.Drawing.Size(676, 311);
            this.tscProfilo.TabIndex = 55;
            this.tscProfilo.Text = "toolStripContainer1";
            // 
            // cmbAngAzimutProf
            // 
            this.cmbAngAzimutProf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAngAzimutProf.FormattingEnabled = true;
            this.cmbAngAzimutProf.Location = new System.Drawing.Point(284, 44);
            this.cmbAngAzimutProf.Name = "cmbAngAzimutProf";
            this.cmbAngAzimutProf.Size = new System.Drawing.Size(117, 21);
            this.cmbAngAzimutProf.TabIndex = 54;
            // 
            // cmbTipoDistanza
            // 
            this.cmbTipoDistanza.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoDistanza.FormattingEnabled = true;
            this.cmbTipoDistanza.Location = new System.Drawing.Point(535, 44);
            this.cmbTipoDistanza.Name = "cmbTipoDistanza";
            this.cmbTipoDistanza.Size = new System.Drawing.Size(114, 21);
            this.cmbTipoDistanza.TabIndex = 53;
            // 
            // cmbTipoZenit
            // 
            this.cmbTipoZenit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoZenit.FormattingEnabled = true;
            this.cmbTipoZenit.Location = new System.Drawing.Point(407, 44);
            this.cmbTipoZenit.Name = "cmbTipoZenit";
            this.cmbTipoZenit.Size = new System.Drawing.Size(121, 21);
            this.cmbTipoZenit.TabIndex = 51;
            // 
            // btnLegendFile
            // 
            this.btnLegendFile.Location = new System.Drawing.Point(655, 93);
            this.btnLegendFile.Name = "btnLegendFile";
            this.btnLegendFile.Size = new System.Drawing.Size(30, 23);
            this.btnLegendFile.TabIndex = 52;
            this.btnLegendFile.Text = "...";
            this.btnLegendFile.UseVisualStyleBackColor = true;
            this.btnLegendFile.Click += new System.EventHandler(this.btnLegendFile_Click);
            // 
            // btnHeaderFile
            // 
            this.btnHeaderFile.Location = new System.Drawing.Point(655, 68);
            this.btnHeaderFile.Name = "btnHeaderFile";
            this.btnHeaderFile.Size = new System.Drawing.Size(30, 23);
            this.btnHeaderFile.TabIndex = 51;
            this.btnHeaderFile.Text = "...";
            this.btnHeaderFile.UseVisualStyleBackColor = true;
            this.btnHeaderFile.Click += new System.EventHandler(this.btnHeaderFile_Click);
            // 
            // edtLegendFile
            // 
            this.edtLegendFile.Location = new System.Drawing.Point(83, 95);
            this.edtLegendFile.Name = "edtLegendFile";
            this.edtLegendFile.ReadOnly = true;
            this.edtLegendFile.Size = new System.Drawing.Size(566, 20);
            this.edtLegendFile.TabIndex = 35;
            // 
            // edtHeaderFile
            // 
            this.edtHeaderFile.Location = new System.Drawing.Point(83, 69);
            this.edtHeaderFile.Name = "edtHeaderFile";
            this.edtHeaderFile.ReadOnly = true;
            this.edtHeaderFile.Size = new System.Drawing.Size(566, 20);
            this.edtHeaderFile.TabIndex = 34;
            // 
            // lblLegendFile
            // 
            this.lblLegendFile.AutoSize = true;
            this.lblLegendFile.Location = new System.Drawing.Point(9, 103);
            this.lblLegendFile.Name = "lblLegendFile";
            this.lblLegendFile.Size = new System.Drawing.Size(59, 13);
            this.lblLegendFile.TabIndex = 33;
            this.lblLegendFile.Text = "Legend file";
            // 
            // lblHeaderFile
            // 
            this.lblHeaderFile.AutoSize = true;
            this.lblHeaderFile.Location = new System.Drawing.Point(9, 74);
            this.lblHeaderFile.Name = "lblHeaderFile";
            this.lblHeaderFile.Size = new System.Drawing.Size(58, 13);
            this.lblHeaderFile.TabIndex = 32;
            this.lblHeaderFile.Text = "Header file";
            // 
            // edtScalaY
            // 
            this.edtScalaY.Location = new System.Drawing.Point(184, 44);
            this.edtScalaY.Name = "edtScalaY";
            this.edtScalaY.Size = new System.Drawing.Size(94, 20);
            this.edtScalaY.TabIndex = 28;
            this.edtScalaY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtScalaY_KeyPress);
            // 
            // edtScalaX
            // 
            this.edtScalaX.Location = new System.Drawing.Point(83, 44);
            this.edtScalaX.Name = "edtScalaX";
            this.edtScalaX.Size = new System.Drawing.Size(95, 20);
            this.edtScalaX.TabIndex = 23;
            this.edtScalaX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtScalaX_KeyPress);
            // 
            // lblTipoDistanza
            // 
            this.lblTipoDistanza.AutoSize = true;
            this.lblTipoDistanza.Location = new System.Drawing.Point(532, 25);
            this.lblTipoDistanza.Name = "lblTipoDistanza";
            this.lblTipoDistanza.Size = new System.Drawing.Size(72, 13);
            this.lblTipoDistanza.TabIndex = 27;
            this.lblTipoDistanza.Text = "Tipo Distanza";
            // 
            // lblTipoZenit
            // 
            this.lblTipoZenit.AutoSize = true;
            this.lblTipoZenit.Location = new System.Drawing.Point(404, 25);
            this.lblTipoZenit.Name = "lblTipoZenit";
            this.lblTipoZenit.Size = new System.Drawing.Size(55, 13);
            this.lblTipoZenit.TabIndex = 26;
            this.lblTipoZenit.Text = "Tipo Zenit";
            // 
            // lblAngAzimut
            // 
            this.lblAngAzimut.AutoSize = true;
            this.lblAngAzimut.Location = new System.Drawing.Point(281, 25);
            this.lblAngAzimut.Name = "lblAngAzimut";
            this.lblAngAzimut.Size = new System.Drawing.Size(74, 13);
            this.lblAngAzimut.TabIndex = 25;
            this.lblAngAzimut.Text = "Angolo Azimut";
            // 
            // lblScalaY
            // 
            this.lblScalaY.AutoSize = true;
            this.lblScalaY.Location = new System.Drawing.Point(181, 25);
            this.lblScalaY.Name = "lblScalaY";
            this.lblScalaY.Size = new System.Drawing.Size(44, 13);
            this.lblScalaY.TabIndex = 24;
            this.lblScalaY.Text = "Scala Y";
            // 
            // lblScalaX
            // 
            this.lblScalaX.AutoSize = true;
            this.lblScalaX.Location = new System.Drawing.Point(80, 25);
            this.lblScalaX.Name = "lblScalaX";
            this.lblScalaX.Size = new System.Drawing.Size(44, 13);
            this.lblScalaX.TabIndex = 23;
            this.lblScalaX.Text = "Scala X";
            // 
            // grbSezioni
            // 
            this.grbSezioni.Controls.Add(this.btnLegendFileSez);
            this.grbSezioni.Controls.Add(this.btnSelHeaderFileSez);
            this.grbSezioni.Controls.Add(this.cmbTipoDistanzaSez);
            this.grbSezioni.Controls.Add(this.cmbTipoZenitSez);
            this.grbSezioni.Controls.Add(this.lblTipoDistanzaSez);
            this.grbSezioni.Controls.Add(this.lblTipoZenitSez);
            this.grbSezioni.Controls.Add(this.edtLegendFileSez);
            this.grbSezioni.Controls.Add(this.edtHeaderFileSez);
            this.grbSezioni.Controls.Add(this.edtSuffissoLayer);
            this.grbSezioni.Controls.Add(this.edtDistanzaMinima);
            this.grbSezioni.Controls.Add(this.edtScalaYSez);
            this.grbSezioni.Controls.Add(this.edtScalaXSez);
            this.grbSezioni.Controls.Add(this.lblLegendFileSez);
            this.grbSezioni.Controls.Add(this.lblHeaderFileSez);
            this.grbSezioni.Controls.Add(this.lblSuffissoLayer);
            this.grbSezioni.Controls.Add(this.lblDistanzaMinima);
            this.grbSezioni.Controls.Add(this.lblSezScalaY);
            this.grbSezioni.Controls.Add(this.lblSezScalaX);
            this.grbSezioni.Location = new System.Drawing.Point(11, 288);
            this.grbSezioni.Name = "grbSezioni";
            this.grbSezioni.Size = new System.Drawing.Size(348, 319);
            this.grbSezioni.TabIndex = 5;
            this.grbSezioni.TabStop = false;
            this.grbSezioni.Text = "Sezioni";
            // 
            // btnLegendFileSez
            // 
            this.btnLegendFileSez.Location = new System.Drawing.Point(301, 154);
            this.btnLegendFileSez.Name = "btnLegendFileSez";
            this.btnLegendFileSez.Size = new System.Drawing.Size(30, 23);
            this.btnLegendFileSez.TabIndex = 50;
            this.btnLegendFileSez.Text = "...";
            this.btnLegendFileSez.UseVisualStyleBackColor = true;
            this.btnLegendFileSez.Click += new System.EventHandler(this.btnLegendFileSez_Click);
            // 
            // btnSelHeaderFileSez
            // 
            this.btnSelHeaderFileSez.Location = new System.Drawing.Point(301, 130);
            this.btnSelHeaderFileSez.Name = "btnSelHeaderFileSez";
            this.btnSelHeaderFileSez.Size = new System.Drawing.Size(30, 23);
            this.btnSelHeaderFileSez.TabIndex = 49;
            this.btnSelHeaderFileSez.Text = "...";
            this.btnSelHeaderFileSez.UseVisualStyleBackColor = true;
            this.btnSelHeaderFileSez.Click += new System.EventHandler(this.btnSelHeaderFileSez_Click);
            // 
            // cmbTipoDistanzaSez
            // 
            this.cmbTipoDistanzaSez.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoDistanzaSez.FormattingEnabled = true;
            this.cmbTipoDistanzaSez.Location = new System.Drawing.Point(245, 103);
            this.cmbTipoDistanzaSez.Name = "cmbTipoDistanzaSez";
            this.cmbTipoDistanzaSez.Size = new System.Drawing.Size(86, 21);
            this.cmbTipoDistanzaSez.TabIndex = 48;
            // 
            // cmbTipoZenitSez
            // 
            this.cmbTipoZenitSez.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTipoZenitSez.FormattingEnabled = true;
            this.cmbTipoZenitSez.Location = new System.Drawing.Point(245, 50);
            this.cmbTipoZenitSez.Name = "cmbTipoZenitSez";
            this.cmbTipoZenitSez.Size = new System.Drawing.Size(86, 21);
            this.cmbTipoZenitSez.TabIndex = 23;
            // 
            // lblTipoDistanzaSez
            // 
            this.lblTipoDistanzaSez.AutoSize = true;
            this.lblTipoDistanzaSez.Location = new System.Drawing.Point(242, 87);
            this.lblTipoDistanzaSez.Name = "lblTipoDistanzaSez";
            this.lblTipoDistanzaSez.Size = new System.Drawing.Size(70, 13);
            this.lblTipoDistanzaSez.TabIndex = 47;
            this.lblTipoDistanzaSez.Text = "Tipo distanza";
            // 
            // lblTipoZenitSez
            // 
            this.lblTipoZenitSez.AutoSize = true;
            this.lblTipoZenitSez.Location = new System.Drawing.Point(242, 34);
            this.lblTipoZenitSez.Name = "lblTipoZenitSez";
            this.lblTipoZenitSez.Size = new System.Drawing.Size(55, 13);
            this.lblTipoZenitSez.TabIndex = 46;
            this.lblTipoZenitSez.Text = "Tipo Zenit";
            // 
            // edtLegendFileSez
            // 
            this.edtLegendFileSez.Location = new System.Drawing.Point(95, 156);
            this.edtLegendFileSez.Name = "edtLegendFileSez";
            this.edtLegendFileSez.ReadOnly = true;
            this.edtLegendFileSez.Size = new System.Drawing.Size(202, 20);
            this.edtLegendFileSez.TabIndex = 45;
            // 
            // edtHeaderFileSez
            // 
            this.edtHeaderFileSez.Location = new System.Drawing.Point(95, 130);
            this.edtHeaderFileSez.Name = "edtHeaderFileSez";
            this.edtHeaderFileSez.ReadOnly = true;
            this.edtHeaderFileSez.Size = new System.Drawing.Size(202, 20);
            this.edtHeaderFileSez.TabIndex = 44;
            // 
            // edtSuffissoLayer
            // 
            this.edtSuffissoLayer.Location = new System.Drawing.Point(95, 104);
            this.edtSuffissoLayer.Name = "edtSuffissoLayer";
            this.edtSuffissoLayer.Size = new System.Drawing.Size(134, 20);
            this.edtSuffissoLayer.TabIndex = 43;
            // 
            // edtDistanzaMinima
            // 
            this.edtDistanzaMinima.Location = new System.Drawing.Point(95, 78);
            this.edtDistanzaMinima.Name = "edtDistanzaMinima";
            this.edtDistanzaMinima.Size = new System.Drawing.Size(134, 20);
            this.edtDistanzaMinima.TabIndex = 42;
            this.edtDistanzaMinima.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtDistanzaMinima_KeyPress);
            // 
            // edtScalaYSez
            // 
            this.edtScalaYSez.Location = new System.Drawing.Point(95, 52);
            this.edtScalaYSez.Name = "edtScalaYSez";
            this.edtScalaYSez.Size = new System.Drawing.Size(134, 20);
            this.edtScalaYSez.TabIndex = 41;
            this.edtScalaYSez.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtScalaYSez_KeyPress);
            // 
            // edtScalaXSez
            // 
            this.edtScalaXSez.Location = new System.Drawing.Point(95, 26);
            this.edtScalaXSez.Name = "edtScalaXSez";
            this.edtScalaXSez.Size = new System.Drawing.Size(134, 20);
            this.edtScalaXSez.TabIndex = 23;
            this.edtScalaXSez.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.edtScalaXSez_KeyPress);
            // 
            // lblLegendFileSez
            // 
            this.lblLegendFileSez.AutoSize = true;
            this.lblLegendFileSez.Location = new System.Drawing.Point(6, 163);
            this.lblLegendFileSez.Name = "lblLegendFileSez";
            this.lblLegendFileSez.Size = new System.Drawing.Size(59, 13);
            this.lblLegendFileSez.TabIndex = 40;
            this.lblLegendFileSez.Text = "Legend file";
            // 
            // lblHeaderFileSez
            // 
            this.lblHeaderFileSez.AutoSize = true;
            this.lblHeaderFileSez.Location = new System.Drawing.Point(6, 137);
            this.lblHeaderFileSez.Name = "lblHeaderFileSez";
            this.lblHeaderFileSez.Size = new System.Drawing.Size(58, 13);
            this.lblHeaderFileSez.TabIndex = 39;
            this.lblHeaderFileSez.Text = "Header file";
            // 
            // lblSuffissoLayer
            // 
            this.lblSuffissoLayer.AutoSize = true;
            this.lblSuffissoLayer.Location = new System.Drawing.Point(6, 111);
            this.lblSuffissoLayer.Name = "lblSuffissoLayer";
            this.lblSuffissoLayer.Size = new System.Drawing.Size(69, 13);
            this.lblSuffissoLayer.TabIndex = 38;
            this.lblSuffissoLayer.Text = "Suffisso layer";
            // 
            // lblDistanzaMinima
            // 
            this.lblDistanzaMinima.AutoSize = true;
            this.lblDistanzaMinima.Location = new System.Drawing.Point(6, 85);
            this.lblDistanzaMinima.Name = "lblDistanzaMinima";
            this.lblDistanzaMinima.Size = new System.Drawing.Size(83, 13);
            this.lblDistanzaMinima.TabIndex = 37;
            this.lblDistanzaMinima.Text = "Distanza minima";
            // 
            // lblSezScalaY
            // 
            this.lblSezScalaY.AutoSize = true;
            this.lblSezScalaY.Location = new System.Drawing.Point(6, 59);
            this.lblSezScalaY.Name = "lblSezScalaY";
            this.lblSezScalaY.Size = new System.Drawing.Size(44, 13);
            this.lblSezScalaY.TabIndex = 36;
            this.lblSezScalaY.Text = "Scala Y";
            // 
            // lblSezScalaX
            // 
            this.lblSezScalaX.AutoSize = true;
            this.lblSezScalaX.Location = new System.Drawing.Point(6, 33);
            this.lblSezScalaX.Name = "lblSezScalaX";
            this.lblSezScalaX.Size = new System.Drawing.Size(44, 13);
            this.lblSezScalaX.TabIndex = 36;
            this.lblSezScalaX.Text = "Scala X";
            // 
            // btnAnnulla
            // 
            this.btnAnnulla.Location = new System.Drawing.Point(981, 613);
            this.btnAnnulla.Name = "btnAnnulla";
            this.btnAnnulla.Size = new System.Drawing.Size(75, 23);
            this.btnAnnulla.TabIndex = 6;
            this.btnAnnulla.Text = "Annulla";
            this.btnAnnulla.UseVisualStyleBackColor = true;
            this.btnAnnulla.Click += new System.EventHandler(this.btnAnnulla_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(900, 613);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnSalva
            // 
            this.btnSalva.Location = new System.Drawing.Point(819, 613);
            this.btnSalva.Name = "btnSalva";
            this.btnSalva.Size = new System.Drawing.Size(75, 23);
            this.btnSalva.TabIndex = 8;
            this.btnSalva.Text = "Salva";
            this.btnSalva.UseVisualStyleBackColor = true;
            this.btnSalva.Click += new System.EventHandler(this.btnSalva_Click);
            // 
            // btnInserisciPolare
            // 
            this.btnInserisciPolare.Location = new System.Drawing.Point(11, 613);
            this.btnInserisciPolare.Name = "btnInserisciPolare";
            this.btnInserisciPolare.Size = new System.Drawing.Size(90, 23);
            this.btnInserisciPolare.TabIndex = 10;
            this.btnInserisciPolare.Text = "Inserisci polare";
            this.btnInserisciPolare.UseVisualStyleBackColor = true;
            // 
            // btnSvuotaDati
            // 
            this.btnSvuotaDati.Location = new System.Drawing.Point(107, 613);
            this.btnSvuotaDati.Name = "btnSvuotaDati";
            this.btnSvuotaDati.Size = new System.Drawing.Size(75, 23);
            this.btnSvuotaDati.TabIndex = 9;
            this.btnSvuotaDati.Text = "Svuota dati";
            this.btnSvuotaDati.UseVisualStyleBackColor = true;
            this.btnSvuotaDati.Click += new System.EventHandler(this.btnSvuotaDati_Click);
            // 
            // grdinfo
            // 
            this.grdinfo.Name = "grdinfo";
            this.grdinfo.MasterRowExpanded += new DevExpress.XtraGrid.Views.Grid.CustomMasterRowEventHandler(this.grdinfo_MasterRowExpanded);
            // 
            // ClisCordDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1068, 641);
            this.Controls.Add(this.btnInserisciPolare);
            this.Controls.Add(this.btnSvuotaDati);
            this.Controls.Add(this.btnSalva);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnAnnulla);
            this.Controls.Add(this.grbSezioni);
            this.Controls.Add(this.grbDatiProfilo);
            this.Controls.Add(this.grbParamPlanimetrici);
            this.Controls.Add(this.grbOrigine);
            this.Controls.Add(this.grbParametriGenerali);
            this.Controls.Add(this.grbFileIntestazione);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ClisCordDlg";
            this.Text = "ClisCord";
            this.Load += new System.EventHandler(this.ClisCordDlg_Load);
            this.grbFileIntestazione.ResumeLayout(false);
            this.grbFileIntestazione.PerformLayout();
            this.grbParametriGenerali.ResumeLayout(false);
            this.grbParametriGenerali.PerformLayout();
            this.grbOrigine.ResumeLayout(false);
            this.grbOrigine.PerformLayout();
            this.grbParamPlanimetrici.ResumeLayout(false);
            this.grbParamPlanimetrici.PerformLayout();
            this.grbDatiProfilo.ResumeLayout(false);
            this.grbDatiProfilo.PerformLayout();
            this.tscProfilo.ResumeLayout(false);
            this.tscProfilo.PerformLayout();
            this.grbSezioni.ResumeLayout(false);
            this.grbSezioni.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdinfo)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
