/*
 * A Windows Forms dialog that collects the header fields of a Pregeo export and writes them,
 * together with GPS points and vectors read from an already loaded LandXML object, to a
 * pipe-separated .dat file. On load it fills the combo boxes, reads a semicolon-separated province
 * file into a sorted list and restores the last-used values from the registry. Pressing Esegui
 * checks the fields, asks for a file name built from the year and the protocol, saves the values
 * back to the registry, then writes record 0, record 9 and, for each reference point, a record 1
 * followed by its record 2 rovers. The caller must set m_provName before the form loads, and
 * m_myxml and m_rchLog before Esegui is pressed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IeSUtilNet;

namespace IxraTix.Net.dll
{
    public class PregeoDlg : Form
    {
        /// <summary>
        /// Path of the province file; readProv reads it during Load, so it must be set before the
        /// dialog is shown.
        /// </summary>
        public string m_provName;
        /// <summary>
        /// Parsed LandXML whose HexagonLandXML and Survey sections supply the record 1 and record 2
        /// lines; only the Esegui handler reads it.
        /// </summary>
        public LandXML m_myxml;
        /// <summary>
        /// Log box shared with the caller; UpdateLog appends to it in black, or in red for errors.
        /// </summary>
        public RichTextBox m_rchLog;
        /// <summary>
        /// When true, rover names lose "GPS" and their leading zeros before they are written to
        /// record 2.
        /// </summary>
        public bool m_bSemplifica = false;
        private RegManager m_regMan;

        public Dictionary<string, Provincia> dictProvince;
        /// <summary>
        /// Provinces from the file, sorted by description, so list index and cmbProv index refer to
        /// the same province.
        /// </summary>
        public List<Provincia> province;
        /// <summary>
        /// One row of the province file: columns 0 to 3 map in order to istat, descrizione, sigla
        /// and id.
        /// </summary>
        public class Provincia
        {
            public string istat;
            public string descrizione;
            public string sigla;
            public string id;
        };

        /// <summary>
        /// Date picked in the calendar; the export itself reads the date back from txtData.
        /// </summary>
        private DateTime m_compDate;
        /// <summary>
        /// These strings mirror the registry values under LandXML/PreGeo: Load reads them and
        /// Esegui overwrites and saves them.
        /// </summary>
        private string m_Protocollo = "";
        private string m_ProtocolloU = "";
        private string m_NomeTec = "";
        private string m_Comune = "";
        private string m_NumFoglio = "";
        private string m_Mappale = "";
        private string m_Quota = "";
        private string m_CoordM = "";
        private string m_Prov = "";
        private string m_Qualifica = "";
        /// <summary>
        /// Holds "1" or "0", the stored state of the point-code check box.
        /// </summary>
        private string m_bDescPunti = "";
        /// <summary>
        /// Full path chosen in the save dialog, kept public so the caller can read it after an OK
        /// result.
        /// </summary>
        public string m_PregeoFile = "";

        private System.ComponentModel.IContainer components = null;
        private Button btnEsegui;
        private Button btnAnnulla;
        private GroupBox groupBox1;
        private ComboBox cmbVersione;
        private Label label1;
        private TextBox txtVersione;
        private Label label2;
        private Button btnCalendario;
        private Label label3;
        private MonthCalendar monthCalendar1;
        private TextBox txtData;
        private ComboBox cmbQualifica;
        private Label label5;
        private TextBox txtTecnico;
        private Label label4;
        private ComboBox cmbProv;
        private Label label6;
        private TextBox txtMappale;
        private Label label10;
        private Label label9;
        private Label label8;
        private TextBox txtCodComune;
        private Label label7;
        private SaveFileDialog saveFileDialog1;
        private GroupBox groupBox2;
        private Label label14;
        private ComboBox cmbPrecisioneA;
        private ComboBox cmbPrecisioneL;
        private Label label13;
        private Label label12;
        private Label label11;
        private TextBox txtNote;
        private Label label15;
        private TextBox txtCoordEstM;
        private TextBox txtQuota;
        private MaskedTextBox mtxNumFoglio;
        private MaskedTextBox mtxProtocollo;
        private ComboBox cmbProtocollo;
        private ToolTip toolTip1;
        private CheckBox ckbCodDesc;

        public PregeoDlg()
        {
            InitializeComponent();
        }

        private void PregeoDlg_Load(object sender, EventArgs e)
        {
            // The registry helper is created here, so it exists before Esegui can call set.
            m_regMan = new RegManager();
            // combo cod protocollo
            cmbProtocollo.Items.Add("");
            // Protocol suffix choices: an empty string or "U", which is appended to the protocol
            // digits in the file name and record 0.
            cmbProtocollo.Items.Add("U");
            cmbProtocollo.SelectedIndex = 0;

            // The dd-MM-yyyy layout matters: Esegui takes the third part after splitting on '-' as
            // the year and strips the dashes for record 0.
            txtData.Text = DateTime.Now.ToString("dd-MM-yyyy");
            // combo versione Pregeo
            cmbVersione.Items.Add("10.0");
            cmbVersione.SelectedIndex = 0;
            // Set directly as well; the SelectedIndex assignment above also raises
            // cmbVersione_SelectedIndexChanged, which writes the same text.
            txtVersione.Text = "10.0-G APAG 1.13";

            // combo Qualifica
            cmbQualifica.Items.Add("AGROTECNICO");
            cmbQualifica.Items.Add("ARCHITETTO");
            cmbQualifica.Items.Add("DOTTORE IN AGRARIA");
            cmbQualifica.Items.Add("GEOMETRA");
            cmbQualifica.Items.Add("INGEGNERE");
            cmbQualifica.Items.Add("PERITO AGRARIO");
            cmbQualifica.Items.Add("PERITO EDILE");
            // combo Provincia
            readProv();
            // Items are added in the sorted order of province, so a selected index also indexes
            // the province list.
            for (int itProv = 0; itProv < province.Count; itProv++)
            {
                cmbProv.Items.Add(province.ElementAt(itProv).descrizione);
            }
            // Index 100 needs at least 101 provinces in the file, or setting SelectedIndex throws
            // ArgumentOutOfRangeException.
            cmbProv.SelectedIndex = 100; // ROMA

            // combo precisioneLineare
            cmbPrecisioneL.Items.Add("10");
            cmbPrecisioneL.Items.Add("100");
            cmbPrecisioneL.SelectedIndex = 0;
            // combo precisioneAngolare
            cmbPrecisioneA.Items.Add("20");
            cmbPrecisioneA.Items.Add("100");
            cmbPrecisioneA.SelectedIndex = 0;


            // Each get that returns true overwrites the control with the stored value; when it
            // returns false the designer default or the else branch stays.
            if (m_regMan.get(RegManager.RegEntries.LMHKEY_LOCAL_MACHINE, "LandXML", "PreGeo", "Protocollo", ref m_Protocollo, true))
            {
                mtxProtocollo.Text = m_Protocollo;
            }
            if (m_regMan.get(RegManager.RegEntries.LMHKEY_LOCAL_MACHINE, "LandXML", "PreGeo", "ProtocolloU", ref m_ProtocolloU, true))
            {
                cmbProtocollo.SelectedItem = m_ProtocolloU;
            }
            if (m_regMan.get(RegManager.RegEntries.LMHKEY_LOCAL_MACHINE, "LandXML", "PreGeo", "NomeTecnico", ref m_NomeTec, true))
            {
                txtTecnico.Text = m_NomeTec;
            }
            if (m_regMan.get(RegManager.RegEntries.LMHKEY_LOCAL_MACHINE, "LandXML", "PreGeo", "CodiceComune", ref m_Comune, true))
            {
                txtCodComune.Text = m_Comune;
            }
            if (m_regMan.get(RegManager.RegEntries.LMHKEY_LOCAL_MACHINE, "LandXML", "PreGeo", "NumFoglio", ref m_NumFoglio, true))
            {
                mtxNumFoglio.Text = m_NumFoglio;
            }
            if (m_regMan.get(RegManager.RegEntries.LMHKEY_LOCAL_MACHINE, "LandXML", "PreGeo", "Mappale", ref m_Mappale, true))
            {
                txtMappale.Text = m_Mappale;
            }
            if (m_regMan.get(RegManager.RegEntries.LMHKEY_LOCAL_MACHINE, "LandXML", "PreGeo", "Quota", ref m_Quota, true))
            {
                txtQuota.Text = m_Quota;
            }
            else 
            {
                txtQuota.Text = "0";
            }
            if (m_regMan.get(RegManager.RegEntries.LMHKEY_LOCAL_MACHINE, "LandXML", "PreGeo", "CoordinataMedia", ref m_CoordM, true))
            {
                txtCoordEstM.Text = m_CoordM;
            }
            else
            {
                txtCoordEstM.Text = "1660000";
            }
            if (m_regMan.get(RegManager.RegEntries.LMHKEY_LOCAL_MACHINE, "LandXML", "PreGeo", "Provincia", ref m_Prov, true))
            {
                cmbProv.SelectedItem = m_Prov;
            }
            else
            {
                // Fallback when no province is stored, with the same 101-entry requirement as
                // above.
                cmbProv.SelectedIndex = 100; // ROMA
            }
            if (m_regMan.get(RegManager.RegEntries.LMHKEY_LOCAL_MACHINE, "LandXML", "PreGeo", "Qualifica", ref m_Qualifica, true))
            {
                cmbQualifica.SelectedItem = m_Qualifica;
            }
            else
            {
                // Index 3 is "GEOMETRA" in the list added above.
                cmbQualifica.SelectedIndex = 3;
            }
            if (m_regMan.get(RegManager.RegEntries.LMHKEY_LOCAL_MACHINE, "LandXML", "PreGeo", "DescrizionePunti", ref m_bDescPunti, true))
            {
                // Only the stored string "1" checks the box; any other stored value unchecks it.
                if (m_bDescPunti == "1")
                {
                    ckbCodDesc.Checked = true;
                }
                else
                {
                    ckbCodDesc.Checked = false;
                } 
            }
        }

        private void btnAnnulla_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void cmbVersione_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only "10.0" is offered, so this is the only version text that can be set.
            if (cmbVersione.SelectedItem?.ToString() == "10.0")
            {
                txtVersione.Text = "10.0-G APAG 1.13";
            }
        }

        private void btnCalendario_Click(object sender, EventArgs e)
        {
            monthCalendar1.Visible = true;
        }

        private void monthCalendar1_DateSelected(object sender, DateRangeEventArgs e)
        {
            // SelectionEnd is the last day of the selected range, which for a single click is the
            // clicked day.
            m_compDate = monthCalendar1.SelectionEnd;
            txtData.Text = m_compDate.ToString("dd-MM-yyyy");
            monthCalendar1.Visible = false;
        }
        private void txtQuota_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marks as handled every key that is neither a digit nor a control character such as
            // Backspace, so no sign or decimal separator can be typed.
            e.Handled = !char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar);
        }

        public void readProv()
        {
            // A new list on each call, so a repeated call does not duplicate entries.
            province = new List<Provincia>();

            string[] linesProv = System.IO.File.ReadAllLines(m_provName); // leggo file provincie
            // Starts at 1 to skip the header line; every other line needs at least four ';' fields
            // or indexing throws IndexOutOfRangeException.
            for (int provIter = 1; provIter < linesProv.Length; provIter++)
            {
                Provincia tmpPr = new Provincia();
                string[] wordProv = linesProv[provIter].Split(';');

                tmpPr.istat = wordProv[0];
                tmpPr.descrizione = wordProv[1];
                tmpPr.sigla = wordProv[2];
                tmpPr.id = wordProv[3];

                province.Add(tmpPr);
            }

            // string.Compare is culture-sensitive, which decides the order shown in cmbProv.
            province.Sort(delegate (Provincia x, Provincia y)
            {
                return string.Compare(x.descrizione, y.descrizione);
            });
        }
        private string getProvName(string sigla)
        {
            // riceve la sigla es "BO" di provincia e restituisce il nome della provincia
            for (int itProv = 0; itProv < province.Count; itProv++)
            {
                // Exact, case-sensitive match; returns null when no province has this code.
                if (sigla.Equals(province.ElementAt(itProv).sigla))
                {
                    return province.ElementAt(itProv).descrizione;
                }
            }

            return null;
        }
        private string getProvSigla(string name)
        {
            // riceve il nome della provincia e restituisce la sigla
            for (int itProv = 0; itProv < province.Count; itProv++)
            {
                // Linear search on the exact description; on no match the null result is formatted
                // as an empty field by String.Format in record 0.
                if (name.Equals(province.ElementAt(itProv).descrizione))
                {
                    return province.ElementAt(itProv).sigla;
                }
            }

            return null;
        }

        private void btnEsegui_Click(object sender, EventArgs e)
        {
            // The form values are copied into the fields before validation, but they reach the
            // registry only after the save dialog is accepted.
            m_Protocollo = mtxProtocollo.Text;
            // The protocol combo is a drop-down list with index 0 selected in Load, so
            // SelectedItem is set here.
            m_ProtocolloU = cmbProtocollo.SelectedItem.ToString();
            m_NomeTec = txtTecnico.Text;
            m_Comune = txtCodComune.Text;
            m_NumFoglio = mtxNumFoglio.Text;
            m_Mappale = txtMappale.Text;
            m_Quota = txtQuota.Text;
            m_CoordM = txtCoordEstM.Text;
            m_Prov = cmbProv.SelectedItem.ToString();
            m_Qualifica = cmbQualifica.SelectedItem.ToString();
            if (ckbCodDesc.Checked)
            {
                m_bDescPunti = "1";
            }
            else
            {
                m_bDescPunti = "0";
            }
            
            // Protocol digits plus suffix, for example "123456789" and "U" give "123456789U".
            string strProtocollo = m_Protocollo + cmbProtocollo.SelectedItem?.ToString();
            
            //***INIZIO***CONTROLLO CAMPI***
            if (txtNote.Text == "")
            {
                // Filled before the other checks, so record 9 never has an empty note.
                txtNote.Text = "-";
            }

            // Province, qualification and version are not checked here because they come from
            // drop-down lists.
            if (mtxProtocollo.Text == "" || m_Comune == "" || mtxNumFoglio.Text == "" || txtTecnico.Text == "" || txtMappale.Text == "" || txtQuota.Text == "" || txtCoordEstM.Text == "")
            {
                MessageBox.Show("Alcuni campi non sono compilati, è necessario compilare tutti gli spazi per poter continuare", "Attenzione!",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // mtxNumFoglio's mask "&00&" is one character, two digits and one character; a sheet
            // that is not exactly four characters, or has a blank inside, is rejected.
            if (mtxNumFoglio.Text.Contains(" ") || mtxNumFoglio.Text.Count() != 4) 
            {
                MessageBox.Show("Il codice identificativo del foglio deve essere di 4 caratteri ", "Attenzione!",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The sheet is uppercased here, after the registry copy at the top of the handler, so
            // the registry keeps the text as typed.
            mtxNumFoglio.Text = mtxNumFoglio.Text.ToUpper();
            // ***FINE***CONTROLLO CAMPI***

            // ***INIZIO***nome file***
            using SaveFileDialog sfd = new SaveFileDialog();
            // txtData is read-only and always holds dd-MM-yyyy, so part 2 is the four-digit year.
            string strAnno = txtData.Text.Split('-')[2];    //postazione 2 della data
            // Removes any spaces from the protocol text before it is used in the file name and in
            // record 0.
            string strProtLoc = strProtocollo.Replace(" ", "");
            // The default name is the year followed by the protocol, for example a year YYYY and
            // "123456789U" give "YYYY123456789U.dat".
            string strFileName = String.Format("{0}{1}.dat", strAnno, strProtLoc);

            sfd.FileName = strFileName;
            sfd.Filter = "dat files (*.dat)|*.dat";

            if (sfd.ShowDialog() != DialogResult.OK)
                return;

            //Controlla l'estensione del file
            string fileExtension = System.IO.Path.GetExtension(sfd.FileName);
            // The comparison ignores case, so ".DAT" passes; any other extension stops the export
            // before the registry or the file is touched.
            if (String.Compare(fileExtension, ".dat", true) != 0)
            {
                MessageBox.Show("Il file deve avere estensione .dat", "Scrittura file Pregeo",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

             // Stored before the file is written; it is also kept when writing fails later.
             m_PregeoFile = sfd.FileName;

            // ***FINE***nome file***


            // salva le impostazioni in registro
            m_regMan.set(RegManager.RegEntries.LMHKEY_LOCAL_MACHINE, "LandXML", "PreGeo", "Protocollo", m_Protocollo, Microsoft.Win32.RegistryValueKind.String);
            m_regMan.set(RegManager.RegEntries.LMHKEY_LOCAL_MACHINE, "LandXML", "PreGeo", "ProtocolloU", m_ProtocolloU, Microsoft.Win32.RegistryValueKind.String);
            m_regMan.set(RegManager.RegEntries.LMHKEY_LOCAL_MACHINE, "LandXML", "PreGeo", "NomeTecnico", m_NomeTec, Microsoft.Win32.RegistryValueKind.String);
            m_regMan.set(RegManager.RegEntries.LMHKEY_LOCAL_MACHINE, "LandXML", "PreGeo", "CodiceComune", m_Comune, Microsoft.Win32.RegistryValueKind.String);
            m_regMan.set(RegManager.RegEntries.LMHKEY_LOCAL_MACHINE, "LandXML", "PreGeo", "NumFoglio", m_NumFoglio, Microsoft.Win32.RegistryValueKind.String);
            m_regMan.set(RegManager.RegEntries.LMHKEY_LOCAL_MACHINE, "LandXML", "PreGeo", "Mappale", m_Mappale, Microsoft.Win32.RegistryValueKind.String);
            m_regMan.set(RegManager.RegEntries.LMHKEY_LOCAL_MACHINE, "LandXML", "PreGeo", "Quota", m_Quota, Microsoft.Win32.RegistryValueKind.String);
            m_regMan.set(RegManager.RegEntries.LMHKEY_LOCAL_MACHINE, "LandXML", "PreGeo", "CoordinataMedia", m_CoordM, Microsoft.Win32.RegistryValueKind.String);
            m_regMan.set(RegManager.RegEntries.LMHKEY_LOCAL_MACHINE, "LandXML", "PreGeo", "Provincia", m_Prov, Microsoft.Win32.RegistryValueKind.String);
            m_regMan.set(RegManager.RegEntries.LMHKEY_LOCAL_MACHINE, "LandXML", "PreGeo", "Qualifica", m_Qualifica, Microsoft.Win32.RegistryValueKind.String);
            m_regMan.set(RegManager.RegEntries.LMHKEY_LOCAL_MACHINE, "LandXML", "PreGeo", "DescrizionePunti", m_bDescPunti, Microsoft.Win32.RegistryValueKind.String);

            // ***scrittura DAT file***
            using (System.IO.StreamWriter file = new System.IO.StreamWriter(sfd.FileName))
            {
                // RECORD 0
                string data = txtData.Text.Replace("-", "");
                // Record 0 header: date as ddMMyyyy, protocol, uppercased municipality code,
                // sheet, parcel, technician, qualification and the province code looked up from
                // the selected description.
                file.WriteLine("0|{0}|{1}|{2}|{3}|{4}|{5}|{6}|{7}|", data, strProtLoc, txtCodComune.Text.ToUpper(), mtxNumFoglio.Text, txtMappale.Text,
                txtTecnico.Text, cmbQualifica.SelectedItem.ToString(), getProvSigla(cmbProv.SelectedItem.ToString()));
                // RECORD 9
                file.WriteLine("9|{0}|{1}|{2}|{3}|{4}|{5}|{6}|", m_Quota, cmbPrecisioneL.Text, cmbPrecisioneA.Text, m_CoordM, txtVersione.Text, "", txtNote.Text);


                // Per ciascun punto singolo in GPS
                try
                {
                    // Walks every point of the first HexagonLandXML block; only points whose class
                    // is "reference" start a record 1 group.
                    for (int cgo = 0; cgo < m_myxml.HexagonLandXML.ElementAt(0).Point.Count(); cgo++)
                    {
                        if (m_myxml.HexagonLandXML.ElementAt(0).Point.ElementAt(cgo).Class.ToString() == "reference")
                        {
                            string antPuntRif = ""; // altezza antenna
                            // No break, so if several setups share the station name the last
                            // antenna height wins; with none the field stays empty.
                            for (int cg = 0; cg < m_myxml.Survey.ElementAt(0).GPSSetup.Count(); cg++)
                            {
                                if (m_myxml.Survey.ElementAt(0).GPSSetup.ElementAt(cg).stationName.ToString() == m_myxml.HexagonLandXML.ElementAt(0).Point.ElementAt(cgo).uniqueID.ToString())
                                {
                                    antPuntRif = m_myxml.Survey.ElementAt(0).GPSSetup.ElementAt(cg).antennaHeight;
                                }
                            }

                            // Record 1 line "1|id|x,y,z|antenna||" with the WGS84 Cartesian
                            // coordinates of the reference point.
                            file.WriteLine("1|{0}|{1},{2},{3}|{4}||",     //Record 1
                            m_myxml.HexagonLandXML.ElementAt(0).Point.ElementAt(cgo).uniqueID,     //puntRif
                            m_myxml.HexagonLandXML.ElementAt(0).Point.ElementAt(cgo).Coordinates.ElementAt(0).WGS84.ElementAt(0).Cartesian.ElementAt(0).x,     //coordX
                            m_myxml.HexagonLandXML.ElementAt(0).Point.ElementAt(cgo).Coordinates.ElementAt(0).WGS84.ElementAt(0).Cartesian.ElementAt(0).y,     //coordY
                            m_myxml.HexagonLandXML.ElementAt(0).Point.ElementAt(cgo).Coordinates.ElementAt(0).WGS84.ElementAt(0).Cartesian.ElementAt(0).z,     //quota
                            antPuntRif);     //altezza antenna su puntoRif

                            // Per ciascun punto singolo in GPS
                            for (int cg = 0; cg < m_myxml.HexagonLandXML.ElementAt(0).Survey.ElementAt(0).GPSSetup.Count(); cg++)
                            {
                                // Variabili, declared for each rover so that one with no vector
                                // or setup in the second survey gets empty fields, not the
                                // previous rover's values.
                                string Dx = ""; string Dy = ""; string Dz = ""; string antPuntLoc = ""; // valori scarto e altezza antenna per ciascun punto singolo in GPS
                                // These six values are the covariance terms written after the
                                // vector in record 2.
                                string XX = ""; string XY = ""; string XZ = ""; string YY = ""; string YZ = ""; string ZZ = ""; // matrice errore%
                                // A rover with no referenceRef is skipped; the message is logged
                                // once for each reference point, because this loop runs inside the
                                // reference-point loop.
                                if (m_myxml.HexagonLandXML.ElementAt(0).Survey.ElementAt(0).GPSSetup.ElementAt(cg).GPSPosition.ElementAt(0).RTKInfo.ElementAt(0).referenceRef == null)
                                {
                                    string prtLoc = m_myxml.HexagonLandXML.ElementAt(0).Survey.ElementAt(0).GPSSetup.ElementAt(cg).GPSPosition.ElementAt(0).targetPntRef;
                                    UpdateLog(string.Format("Punto '{0}' senza stazione base di riferimento.\n  Manca la sezione 'RTKInfo' in sezione 'Survey / GPSSetup'.\n  Punto saltato.", prtLoc), "");
                                }
                                else if (m_myxml.HexagonLandXML.ElementAt(0).Survey.ElementAt(0).GPSSetup.ElementAt(cg).GPSPosition.ElementAt(0).RTKInfo.ElementAt(0).referenceRef
                                    == m_myxml.HexagonLandXML.ElementAt(0).Point.ElementAt(cgo).uniqueID)
                                {
                                    //cerco il vettore scarto nel Survey (Survey.Name=non definito)
                                    for (int ii = 0; ii < m_myxml.Survey.ElementAt(1).GPSVector.Count(); ii++)
                                    {
                                        if (m_myxml.Survey.ElementAt(1).GPSVector.ElementAt(ii).TargetPoint.ElementAt(0).name == m_myxml.HexagonLandXML.ElementAt(0).Survey.ElementAt(0).GPSSetup.ElementAt(cg).GPSPosition.ElementAt(0).targetPntRef)
                                        {
                                            Dx = m_myxml.Survey.ElementAt(1).GPSVector.ElementAt(ii).dX;
                                            Dy = m_myxml.Survey.ElementAt(1).GPSVector.ElementAt(ii).dY;
                                            Dz = m_myxml.Survey.ElementAt(1).GPSVector.ElementAt(ii).dZ;
                                            break;
                                        }
                                    }

                                    // No break here, so the last matching setup supplies the
                                    // covariances and antenna height.
                                    for (int cg2 = 0; cg2 < m_myxml.Survey.ElementAt(1).GPSSetup.Count(); cg2++)
                                    {
                                        if (m_myxml.Survey.ElementAt(1).GPSSetup.ElementAt(cg2).stationName == m_myxml.HexagonLandXML.ElementAt(0).Survey.ElementAt(0).GPSSetup.ElementAt(cg).GPSPosition.ElementAt(0).targetPntRef)
                                        {
                                            XX = m_myxml.Survey.ElementAt(1).GPSSetup.ElementAt(cg2).GPSPosition.ElementAt(0).GPSQCInfoLevel2.ElementAt(0).covarianceXX;
                                            XY = m_myxml.Survey.ElementAt(1).GPSSetup.ElementAt(cg2).GPSPosition.ElementAt(0).GPSQCInfoLevel2.ElementAt(0).covarianceXY;
                                            XZ = m_myxml.Survey.ElementAt(1).GPSSetup.ElementAt(cg2).GPSPosition.ElementAt(0).GPSQCInfoLevel2.ElementAt(0).covarianceXZ;
                                            YY = m_myxml.Survey.ElementAt(1).GPSSetup.ElementAt(cg2).GPSPosition.ElementAt(0).GPSQCInfoLevel2.ElementAt(0).covarianceYY;
                                            YZ = m_myxml.Survey.ElementAt(1).GPSSetup.ElementAt(cg2).GPSPosition.ElementAt(0).GPSQCInfoLevel2.ElementAt(0).covarianceYZ;
                                            ZZ = m_myxml.Survey.ElementAt(1).GPSSetup.ElementAt(cg2).GPSPosition.ElementAt(0).GPSQCInfoLevel2.ElementAt(0).covarianceZZ;
                                            antPuntLoc = m_myxml.Survey.ElementAt(1).GPSSetup.ElementAt(cg2).antennaHeight;
                                        }
                                    }

                                    // DESCRIZIONE-eliminaGPS se semplifica e se descrizione punti
                                    string prtGPS = "";
                                    string code = "";
                                    // With the box checked the last CgPoint with the rover's name
                                    // gives the code; with no match the code stays empty.
                                    if (ckbCodDesc.Checked)
                                    {
                                        for (int CgP = 0; CgP < m_myxml.CgPoint.Count(); CgP++)
                                        {
                                            if (m_myxml.CgPoint.ElementAt(CgP).name == m_myxml.HexagonLandXML.ElementAt(0).Survey.ElementAt(0).GPSSetup.ElementAt(cg).GPSPosition.ElementAt(0).targetPntRef)
                                            {
                                                code = m_myxml.CgPoint.ElementAt(CgP).code;     //prendi la descrizione del punto
                                            }
                                        }
                                    }
                                    else
                                    {
                                        code = "";     // descrizione punto
                                    }
                                    if (m_bSemplifica)
                                    {
                                        // For example "GPS0012" becomes "12", and "GPS000" becomes
                                        // an empty name.
                                        prtGPS = m_myxml.HexagonLandXML.ElementAt(0).Survey.ElementAt(0).GPSSetup.ElementAt(cg).GPSPosition.ElementAt(0).targetPntRef.Replace("GPS", "").TrimStart('0');
                                    }
                                    else
                                    {
                                        prtGPS = m_myxml.HexagonLandXML.ElementAt(0).Survey.ElementAt(0).GPSSetup.ElementAt(cg).GPSPosition.ElementAt(0).targetPntRef;
                                    }

                                    // Record 2 line: rover name, vector dX,dY,dZ, the six
                                    // covariance terms, PDOP, antenna height and the point code,
                                    // with empty fields where no match was found.
                                    file.WriteLine("2|{0}|{1},{2},{3}|{4},{5},{6},{7},{8},{9}|PDOP={10}|{11}|{12}|",
                                            prtGPS,    //puntGPS
                                            Dx, // scarto cost x da punto di riferimento
                                            Dy, // scarto cost y da punto di riferimento
                                            Dz, // scarto cost z da punto di riferimento
                                            XX, XY, XZ, YY, YZ, ZZ, // errore percentuale
                                            m_myxml.HexagonLandXML.ElementAt(0).Survey.ElementAt(0).GPSSetup.ElementAt(cg).GPSPosition.ElementAt(0).GPSQuality.ElementAt(0).PDOP,
                                            antPuntLoc,    // altezza antenna del rilevatore (ad es.: 2.0000)
                                            code  // DESCRIZIONE-eliminaGPS se semplifica e se descrizione punti
                                            );
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the XML traversal lands here; the using block still
                    // disposes the writer, so the lines written so far are kept in the file.
                    MessageBox.Show(ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    UpdateLog(" ");
                    UpdateLog(" Errore nella lettura del file xml " + ex.Message, "error");
                    UpdateLog("End!");
                    // The file is left incomplete: no success is logged and the dialog stays open.
                    return;
                }
            }

            // Reached only when the whole file was written without an exception.
            UpdateLog("=================== Creato file Pregeo =================");
            UpdateLog(string.Format("Creato file pregeo:\n{0}", m_PregeoFile));

            // Scrolls the log to the caret, which AppendText leaves after the last message.
            m_rchLog.ScrollToCaret();

            // The OK result tells the caller that m_PregeoFile now names a written file; Annulla
            // closes without setting it.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void UpdateLog(string msg, string type = "")
        {
            // The colour is set on the selection before AppendText, so it applies to the appended
            // text; any type other than "error" resets it to black.
            if (type.Equals("error"))
            {
                m_rchLog.SelectionColor = Color.Red;
            }
            else
            {
                m_rchLog.SelectionColor = Color.Black;
            }
            m_rchLog.AppendText(msg + "\n");
        }

        protected override void Dispose(bool disposing)
        {
            // Frees the designer container, which holds toolTip1, before the base form is
            // disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout and wires the Load, button, calendar, version-combo and
        /// KeyPress handlers; the masks make the protocol nine optional digits and the sheet one
        /// character, two digits and one character.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PregeoDlg));
            this.btnEsegui = new System.Windows.Forms.Button();
            this.btnAnnulla = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.mtxProtocollo = new System.Windows.Forms.MaskedTextBox();
            this.cmbProtocollo = new System.Windows.Forms.ComboBox();
            this.mtxNumFoglio = new System.Windows.Forms.MaskedTextBox();
            this.txtMappale = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtCodComune = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbProv = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbQualifica = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtTecnico = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtData = new System.Windows.Forms.TextBox();
            this.btnCalendario = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.cmbVersione = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtVersione = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtNote = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.cmbPrecisioneA = new System.Windows.Forms.ComboBox();
            this.cmbPrecisioneL = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtCoordEstM = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtQuota = new System.Windows.Forms.TextBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ckbCodDesc = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnEsegui
            // 
            this.btnEsegui.Location = new System.Drawing.Point(12, 297);
            this.btnEsegui.Name = "btnEsegui";
            this.btnEsegui.Size = new System.Drawing.Size(72, 33);
            this.btnEsegui.TabIndex = 0;
            this.btnEsegui.Text = "Esegui";
            this.btnEsegui.UseVisualStyleBackColor = true;
            this.btnEsegui.Click += new System.EventHandler(this.btnEsegui_Click);
            // 
            // btnAnnulla
            // 
            this.btnAnnulla.Location = new System.Drawing.Point(533, 297);
            this.btnAnnulla.Name = "btnAnnulla";
            this.btnAnnulla.Size = new System.Drawing.Size(72, 33);
            this.btnAnnulla.TabIndex = 1;
            this.btnAnnulla.Text = "Annulla";
            this.btnAnnulla.UseVisualStyleBackColor = true;
            this.btnAnnulla.Click += new System.EventHandler(this.btnAnnulla_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.mtxProtocollo);
            this.groupBox1.Controls.Add(this.cmbProtocollo);
            this.groupBox1.Controls.Add(this.mtxNumFoglio);
            this.groupBox1.Controls.Add(this.txtMappale);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtCodComune);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cmbProv);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cmbQualifica);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtTecnico);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtData);
            this.groupBox1.Controls.Add(this.btnCalendario);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(12, 39);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(593, 107);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Record 0";
            // 
            // mtxProtocollo
            // 
            this.mtxProtocollo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxProtocollo.Location = new System.Drawing.Point(70, 49);
            this.mtxProtocollo.Mask = "999999999";
            this.mtxProtocollo.Name = "mtxProtocollo";
            this.mtxProtocollo.Size = new System.Drawing.Size(63, 20);
            this.mtxProtocollo.TabIndex = 20;
            // 
            // cmbProtocollo
            // 
            this.cmbProtocollo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProtocollo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbProtocollo.FormattingEnabled = true;
            this.cmbProtocollo.Location = new System.Drawing.Point(140, 48);
            this.cmbProtocollo.Name = "cmbProtocollo";
            this.cmbProtocollo.Size = new System.Drawing.Size(36, 21);
            this.cmbProtocollo.TabIndex = 19;
            // 
            // mtxNumFoglio
            // 
            this.mtxNumFoglio.BackColor = System.Drawing.SystemColors.Window;
            this.mtxNumFoglio.ForeColor = System.Drawing.SystemColors.WindowText;
            this.mtxNumFoglio.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.mtxNumFoglio.Location = new System.Drawing.Point(276, 78);
            this.mtxNumFoglio.Mask = "&00&";
            this.mtxNumFoglio.Name = "mtxNumFoglio";
            this.mtxNumFoglio.Size = new System.Drawing.Size(31, 20);
            this.mtxNumFoglio.TabIndex = 8;
            // 
            // txtMappale
            // 
            this.txtMappale.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtMappale.Location = new System.Drawing.Point(380, 78);
            this.txtMappale.Name = "txtMappale";
            this.txtMappale.Size = new System.Drawing.Size(207, 20);
            this.txtMappale.TabIndex = 18;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Blue;
            this.label10.Location = new System.Drawing.Point(326, 81);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 13);
            this.label10.TabIndex = 17;
            this.label10.Text = "Mappale";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Blue;
            this.label9.Location = new System.Drawing.Point(193, 81);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 13);
            this.label9.TabIndex = 15;
            this.label9.Text = "Numero/Foglio";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Blue;
            this.label8.Location = new System.Drawing.Point(6, 81);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(71, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "Cod. Comune";
            // 
            // txtCodComune
            // 
            this.txtCodComune.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCodComune.Location = new System.Drawing.Point(92, 78);
            this.txtCodComune.Name = "txtCodComune";
            this.txtCodComune.Size = new System.Drawing.Size(75, 20);
            this.txtCodComune.TabIndex = 13;
            this.txtCodComune.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Blue;
            this.label7.Location = new System.Drawing.Point(6, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Protocollo";
            // 
            // cmbProv
            // 
            this.cmbProv.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProv.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbProv.FormattingEnabled = true;
            this.cmbProv.Location = new System.Drawing.Point(446, 48);
            this.cmbProv.Name = "cmbProv";
            this.cmbProv.Size = new System.Drawing.Size(141, 21);
            this.cmbProv.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Blue;
            this.label6.Location = new System.Drawing.Point(411, 51);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 13);
            this.label6.TabIndex = 7;
            this.label6.Text = "Prov";
            // 
            // cmbQualifica
            // 
            this.cmbQualifica.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbQualifica.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbQualifica.FormattingEnabled = true;
            this.cmbQualifica.Location = new System.Drawing.Point(276, 48);
            this.cmbQualifica.Name = "cmbQualifica";
            this.cmbQualifica.Size = new System.Drawing.Size(129, 21);
            this.cmbQualifica.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Location = new System.Drawing.Point(222, 52);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Qualifica";
            // 
            // txtTecnico
            // 
            this.txtTecnico.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtTecnico.Location = new System.Drawing.Point(276, 23);
            this.txtTecnico.Name = "txtTecnico";
            this.txtTecnico.Size = new System.Drawing.Size(311, 20);
            this.txtTecnico.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(173, 26);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Tecnico Redattore";
            // 
            // txtData
            // 
            this.txtData.BackColor = System.Drawing.Color.White;
            this.txtData.Location = new System.Drawing.Point(70, 23);
            this.txtData.Name = "txtData";
            this.txtData.ReadOnly = true;
            this.txtData.Size = new System.Drawing.Size(63, 20);
            this.txtData.TabIndex = 5;
            this.txtData.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnCalendario
            // 
            this.btnCalendario.BackColor = System.Drawing.Color.White;
            this.btnCalendario.ForeColor = System.Drawing.Color.Black;
            this.btnCalendario.Location = new System.Drawing.Point(139, 23);
            this.btnCalendario.Name = "btnCalendario";
            this.btnCalendario.Size = new System.Drawing.Size(28, 20);
            this.btnCalendario.TabIndex = 2;
            this.btnCalendario.Text = "...";
            this.toolTip1.SetToolTip(this.btnCalendario, "Mostra calendario");
            this.btnCalendario.UseVisualStyleBackColor = true;
            this.btnCalendario.Click += new System.EventHandler(this.btnCalendario_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Data";
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Cursor = System.Windows.Forms.Cursors.Default;
            this.monthCalendar1.Location = new System.Drawing.Point(151, 62);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.ScrollChange = 1;
            this.monthCalendar1.TabIndex = 0;
            this.monthCalendar1.TitleBackColor = System.Drawing.SystemColors.Highlight;
            this.monthCalendar1.TrailingForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.monthCalendar1.Visible = false;
            this.monthCalendar1.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar1_DateSelected);
            // 
            // cmbVersione
            // 
            this.cmbVersione.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVersione.FormattingEnabled = true;
            this.cmbVersione.Location = new System.Drawing.Point(116, 12);
            this.cmbVersione.Name = "cmbVersione";
            this.cmbVersione.Size = new System.Drawing.Size(122, 21);
            this.cmbVersione.TabIndex = 3;
            this.cmbVersione.SelectedIndexChanged += new System.EventHandler(this.cmbVersione_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Versione di PreGeo";
            // 
            // txtVersione
            // 
            this.txtVersione.Location = new System.Drawing.Point(406, 12);
            this.txtVersione.Name = "txtVersione";
            this.txtVersione.ReadOnly = true;
            this.txtVersione.Size = new System.Drawing.Size(199, 20);
            this.txtVersione.TabIndex = 5;
            this.txtVersione.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(338, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Versione";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtNote);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.cmbPrecisioneA);
            this.groupBox2.Controls.Add(this.cmbPrecisioneL);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.txtCoordEstM);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.txtQuota);
            this.groupBox2.Location = new System.Drawing.Point(12, 160);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(593, 108);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Record 9";
            // 
            // txtNote
            // 
            this.txtNote.Location = new System.Drawing.Point(104, 70);
            this.txtNote.MaxLength = 40;
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(483, 20);
            this.txtNote.TabIndex = 9;
            this.txtNote.Text = "-";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 75);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(33, 13);
            this.label15.TabIndex = 8;
            this.label15.Text = "Note:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(314, 48);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(125, 13);
            this.label14.TabIndex = 7;
            this.label14.Text = "Precisione Angolare (cc):";
            // 
            // cmbPrecisioneA
            // 
            this.cmbPrecisioneA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrecisioneA.FormattingEnabled = true;
            this.cmbPrecisioneA.Location = new System.Drawing.Point(468, 45);
            this.cmbPrecisioneA.Name = "cmbPrecisioneA";
            this.cmbPrecisioneA.Size = new System.Drawing.Size(119, 21);
            this.cmbPrecisioneA.TabIndex = 6;
            // 
            // cmbPrecisioneL
            // 
            this.cmbPrecisioneL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrecisioneL.FormattingEnabled = true;
            this.cmbPrecisioneL.Location = new System.Drawing.Point(468, 18);
            this.cmbPrecisioneL.Name = "cmbPrecisioneL";
            this.cmbPrecisioneL.Size = new System.Drawing.Size(119, 21);
            this.cmbPrecisioneL.TabIndex = 5;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(314, 22);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(125, 13);
            this.label13.TabIndex = 4;
            this.label13.Text = " Precisione Lineare (mm):";
            // 
            // txtCoordEstM
            // 
            this.txtCoordEstM.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtCoordEstM.Location = new System.Drawing.Point(102, 45);
            this.txtCoordEstM.Name = "txtCoordEstM";
            this.txtCoordEstM.Size = new System.Drawing.Size(112, 20);
            this.txtCoordEstM.TabIndex = 3;
            this.txtCoordEstM.Text = "1660000";
            this.txtCoordEstM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Blue;
            this.label12.Location = new System.Drawing.Point(6, 48);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(90, 13);
            this.label12.TabIndex = 2;
            this.label12.Text = "Coord. est Media:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Blue;
            this.label11.Location = new System.Drawing.Point(6, 26);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(39, 13);
            this.label11.TabIndex = 1;
            this.label11.Text = "Quota:";
            // 
            // txtQuota
            // 
            this.txtQuota.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtQuota.Location = new System.Drawing.Point(104, 18);
            this.txtQuota.Name = "txtQuota";
            this.txtQuota.Size = new System.Drawing.Size(112, 20);
            this.txtQuota.TabIndex = 0;
            this.txtQuota.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQuota.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtQuota_KeyPress);
            // 
            // ckbCodDesc
            // 
            this.ckbCodDesc.AutoSize = true;
            this.ckbCodDesc.ForeColor = System.Drawing.Color.Blue;
            this.ckbCodDesc.Location = new System.Drawing.Point(12, 274);
            this.ckbCodDesc.Name = "ckbCodDesc";
            this.ckbCodDesc.Size = new System.Drawing.Size(106, 17);
            this.ckbCodDesc.TabIndex = 9;
            this.ckbCodDesc.Text = "Usa codici punto";
            this.ckbCodDesc.UseVisualStyleBackColor = true;
            // 
            // PregeoDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(614, 340);
            this.Controls.Add(this.ckbCodDesc);
            this.Controls.Add(this.monthCalendar1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtVersione);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbVersione);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnAnnulla);
            this.Controls.Add(this.btnEsegui);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PregeoDlg";
            this.Text = "Esportazione Pregeo";
            this.Load += new System.EventHandler(this.PregeoDlg_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
