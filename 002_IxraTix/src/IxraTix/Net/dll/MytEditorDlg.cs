/*
 * Editor window for a .myt file. MytParser turns the file into a Myt model; measurement rows go to
 * dataGridView1, traverses to gridPoligonali, fixed points to gridPFiss, and tolerance and
 * orientation values to text boxes. Edits go back into myt through the Salva* methods, and
 * WriteFile runs all of them before myt.WriteToFile. The loading flag mutes the grid change
 * handlers while grids are refilled, and modEffettuate drives the save prompts on new, open and
 * close. Each change of miniLog.Text is stamped into eventLog by LogEvent, and the last opened
 * path is kept in the registry and reopened at load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CLMedit;
using IeSUtilNet;
using Microsoft.Win32;

namespace IxraTix.Net.dll;

public class MytEditorDlg : Form
{
	/// <summary>
	/// Shared with every Log window. It starts with two header lines from the constructor, and
	/// LogEvent repeats the header whenever the count is a multiple of 30.
	/// </summary>
	private readonly List<string> eventLog;

	/// <summary>
	/// True while a grid is refilled or Aggiorna runs SalvaDati. GridPoligonaliChangeValue and
	/// DataGridView1_CurrCellChange do nothing while it is set.
	/// </summary>
	private bool loading;

	/// <summary>
	/// Set by the edit paths, cleared by a successful WriteFile, a completed load, ClearAll and
	/// NewFile. Apri_Click and Form1_Closing ask to save only when it is true.
	/// </summary>
	private bool modEffettuate;

	/// <summary>
	/// Set by EnterInCell when a key other than a committing Enter reaches an edit box. Cleared by
	/// SalvaDati and ClearAll. Nuovo_Click offers a save only when it is set.
	/// </summary>
	private bool modNonSalvate;

	/// <summary>
	/// The model that grids and boxes mirror. FillData and NewFile replace it, so other code must
	/// not hold on to an older instance.
	/// </summary>
	private Myt myt;

	/// <summary>
	/// File that Salva writes to. ClearAll empties it, and WriteFile then asks for a path.
	/// </summary>
	private string path;

	/// <summary>
	/// Recreated by ShowLog on every click. LogEvent refreshes whichever instance was created last.
	/// </summary>
	private Log log;

	private RegManager m_regMan;

	private IContainer components;

	private Button nuovo;

	private Button apri;

	private Button salva;

	private Button salvaCome;

	private TabControl tabControl1;

	private TabPage dati;

	private GroupBox puntoBattuto;

	private Label label1;

	private TextBox stazione;

	private Label label5;

	private Label label4;

	private TextBox hPrisma;

	private TextBox hStrum;

	private Label label3;

	private TextBox codice;

	private Label label2;

	private TextBox punto;

	private Label label6;

	private ComboBox formatoDati;

	private Label label7;

	private TextBox distIncl;

	private Label label8;

	private TextBox zenit;

	private Label label9;

	private TextBox azimut;

	private Label label11;

	private TextBox dislivello;

	private Label label12;

	private TextBox distOrizz;

	private TabPage poligonali;

	private TabPage tolleranze;

	private TabPage orienRilievo;

	private TabPage puntiFissi;

	private Button aggLibretto;

	private Button aggiorna;

	private Button rimuovi;

	private Button btNuovaStazione;

	private Button sinistra10;

	private Button sinistra;

	private Button destra10;

	private Button destra;

	private Label indRiga;

	private DataGridView dataGridView1;

	private GroupBox defPoligonali;

	private DataGridView gridPoligonali;

	private GroupBox groupBox1;

	private Label label14;

	private Label label13;

	private Label label15;

	private TextBox quoteTolleranzaReciproca;

	private TextBox distTolleranzaReciproca;

	private TextBox lineareTolleranzaChiusura;

	private Label label17;

	private Label label18;

	private TextBox angolazioneTolleranzaChiusura;

	private Label label19;

	private TextBox quoteTolleranzaChiusura;

	private Label label16;

	private GroupBox groupBox2;

	private Label label20;

	private Button updateFieldsButton;

	private TextBox primaStazioneOrigRil;

	private RadioButton radioButton1;

	private RadioButton radioButton2;

	private Label label21;

	private Label label22;

	private TextBox Nord;

	private TextBox quotaPrimaStazioneRil;

	private TextBox Est;

	private TextBox corrAng;

	private GroupBox groupBox3;

	private Label label23;

	private TextBox punto2Text3;

	private TextBox punto2Text2;

	private TextBox punto2Text1;

	private ComboBox punto2ComboBox;

	private Label label24;

	private TextBox punto1Text3;

	private TextBox punto1Text2;

	private TextBox punto1Text1;

	private ComboBox punto1ComboBox;

	private GroupBox groupBox4;

	private Button aggPFisso;

	private Button rimPFisso;

	private Label rowNum;

	private TextBox tbMytName;

	/// <summary>
	/// Start folder of the GetPath dialog, moved to the folder of each opened or saved file.
	/// </summary>
	private string directoryPath = "C:";

	/// <summary>
	/// External editor that the double-click on tbMytName uses when the file exists; otherwise
	/// notepad.exe is started.
	/// </summary>
	private string m_notepadPath = "C:\\Program Files (x86)\\Notepad++\\notepad++.exe";

	/// <summary>
	/// Path that FillData reads. It is written to the registry so Form1_Load can reopen it.
	/// </summary>
	private string m_MytName = "";

	private Label miniLog;

	private Button aggiungiPunto;

	private Button btCambiaCodice;

	private Button button1;

	private DataGridView gridPFiss;

	private Button salvaPFisii;

	private Button chiudi;

	private Button button2;

	private GroupBox gbPunto;

	private Button btModificaPunto;

	private GroupBox gbStazione;

	private GroupBox gbGrid;

	private Button btModificaStazione;

	public MytEditorDlg()
	{
		myt = new Myt();
		eventLog = new List<string>();
		// log and eventLog are created before InitializeComponent and ClearAll. ClearAll changes
		// miniLog.Text, and LogEvent then writes into both.
		log = new Log(eventLog);
		StartPosition = FormStartPosition.CenterScreen;
		InitializeComponent();
		// These two header lines make eventLog.Count 2, so the first LogEvent call adds no extra
		// header.
		eventLog.Add("Data            | Ora       |\tEvento");
		eventLog.Add("------------------------------------------------------------------------------------------------------------");
		// ClearAll sets miniLog.Text, which is the first text change that LogEvent records.
		ClearAll();
		// This text differs in case from the designer text, so TextChanged fires and the greeting
		// is logged.
		miniLog.Text = "Benvenuto in Myt editor!";
	}

	private void Form1_Load(object sender, EventArgs e)
	{
		// en-US makes double.Parse and ToString use a dot, matching the "0.5" defaults of
		// ClearAll. LogEvent switches to it-IT only for its timestamp and then restores this
		// culture.
		Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("en-US");
		loading = false;
		modEffettuate = false;
		dataGridView1.ReadOnly = true;
		dataGridView1.DefaultCellStyle.Format = "n3";
		dataGridView1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
		formatoDati.Enabled = true;
		// Index 2 is format 3, because NewFile sets Punti = SelectedIndex + 1.
		formatoDati.SelectedIndex = 2;
		punto1ComboBox.Enabled = false;
		punto1Text1.Enabled = false;
		punto1Text2.Enabled = false;
		punto1Text3.Enabled = false;
		punto2ComboBox.Enabled = false;
		punto2Text1.Enabled = false;
		punto2Text2.Enabled = false;
		punto2Text3.Enabled = false;
		m_regMan = new RegManager();
		// Reopens the file stored at the last open, but only if it still exists. A stale name is
		// blanked so later code does not try it again.
		if (m_regMan.get(RegManager.RegEntries.HKLMOREHKLOCMACHINE, "MEdit", null, "MytName", ref m_MytName, true))
		{
			if (File.Exists(m_MytName))
			{
				tbMytName.Text = m_MytName;
				FillData();
				return;
			}
			m_MytName = "";
		}
	}

	/// <summary>
	/// Asks before discarding rows. Only when there are unsaved key edits does it offer to save. A
	/// failed save keeps everything, and the other two answers either clear the window or cancel.
	/// </summary>
	private void Nuovo_Click(object sender, EventArgs e)
	{
		if (myt.Rows.Count > 0 && MessageBox.Show("Sei sicuro di voler creare un file nuovo?", "Chiudi", MessageBoxButtons.YesNo) == DialogResult.No)
		{
			return;
		}
		if (modNonSalvate && myt.Rows.Count > 0)
		{
			// UpdateFields refills the boxes from the current grid row. SalvaDati, run inside
			// WriteFile, then writes the previous values back instead of parsing empty text.
			if (FieldsEmpty() && MessageBox.Show("Ci sono dei campi non riempiti, questi verranno reimpostati al valore precedente, procedere?", "Chiudi", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				UpdateFields();
			}
			switch (MessageBox.Show("Sono state apportate delle modifiche, salvare prima di creare un file nuovo?", "Chiudi", MessageBoxButtons.YesNoCancel))
			{
			case DialogResult.Yes:
				// A failed or cancelled save keeps the current data.
				if (!WriteFile(string.IsNullOrEmpty(path) ? GetSavePath() : path))
				{
					break;
				}
				miniLog.Text = "File salvato.";
				ClearAll();
				miniLog.Text = "Nuovo.";
				NewFile();
				break;
			case DialogResult.No:
				miniLog.Text = "Nuovo.";
				ClearAll();
				NewFile();
				break;
			default:
				miniLog.Text = "Apertura file nuovo annullata.";
				break;
			}
		}
		else
		{
			miniLog.Text = "Nuovo.";
			ClearAll();
			NewFile();
			// NewFile has just disabled formatoDati. This branch turns it back on, so the format
			// can be picked again. The save branches above leave it locked.
			formatoDati.Enabled = true;
		}
	}

	private void btMytName_DoubleClick(object sender, EventArgs e)
	{
		if (!string.IsNullOrEmpty(tbMytName.Text) && File.Exists(tbMytName.Text))
		{
			if (File.Exists(m_notepadPath))
			{
				// The file name is wrapped in quotes so a path with spaces reaches the editor as a
				// single argument.
				Process.Start(m_notepadPath, "\"" + tbMytName.Text + "\"");
			}
			else
			{
				Process.Start("notepad.exe", "\"" + tbMytName.Text + "\"");
			}
		}
	}

	private void Apri_Click(object sender, EventArgs e)
	{
		// Unsaved edits are offered for saving first; a failed save cancels the opening.
		if (modEffettuate && myt.Rows.Count > 0 && MessageBox.Show("Sono state apportate delle modifiche, salvare prima di aprire un'altro file?", "Chiudi", MessageBoxButtons.YesNo) == DialogResult.Yes && !WriteFile(path))
		{
			return;
		}
		OpenFileDialog openFileDialog = new OpenFileDialog();
		openFileDialog.Filter = "Myt Files (*.myt)|*.myt";
		openFileDialog.FilterIndex = 0;
		openFileDialog.DefaultExt = "myt";
		if (!string.IsNullOrWhiteSpace(tbMytName.Text))
		{
			// The dialog opens in the folder of the file currently shown, when there is one.
			openFileDialog.InitialDirectory = Path.GetDirectoryName(tbMytName.Text);
		}
		if (openFileDialog.ShowDialog() == DialogResult.OK)
		{
			// A typed name can get past the dialog filter, so the extension is checked again,
			// ignoring case: "A.MYT" passes and "a.txt" is refused.
			if (!string.Equals(Path.GetExtension(openFileDialog.FileName), ".myt", StringComparison.OrdinalIgnoreCase))
			{
				MessageBox.Show("Selezionare un file con estensione myt!", "Selezione file", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			m_MytName = openFileDialog.FileName;
			tbMytName.Text = m_MytName;
			// The name is stored before FillData runs, so a file that then fails to parse is still
			// the one offered at the next start.
			m_regMan.set(RegManager.RegEntries.HKLMOREHKLOCMACHINE, "MEdit", null, "MytName", m_MytName, RegistryValueKind.String);
			FillData();
		}
	}

	/// <summary>
	/// Loads m_MytName into the model and every tab. A parse error aborts early, leaving the grids
	/// with the previous contents and path on the previous file, so Salva does not write them
	/// into the file that failed. loading is reset in finally on every path.
	/// </summary>
	private void FillData()
	{
		try
		{
			// Set before parsing so that the grid events fired while the grids are cleared and
			// refilled skip UpdateFields.
			loading = true;
			miniLog.Text = "Inizio caricamento.";
			try
			{
				MytParser mytParser = new MytParser(m_MytName);
				myt = mytParser.Parse();
				// path and directoryPath change only after Parse succeeds. An
				// InvalidMytRowException returns before this point and leaves both untouched.
				path = m_MytName;
				directoryPath = Path.GetDirectoryName(path);
				miniLog.Text = "Parsing dei dati.";
			}
			catch (InvalidMytRowException ex)
			{
				MessageBox.Show(ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// The old rows are cleared only after a good parse, so a failed parse leaves the
			// previous data on screen.
			dataGridView1.Rows.Clear();
			dataGridView1.Refresh();
			miniLog.Text = "Inserimento dati nella tabella.";
			// InsertDataInGridPolig resets loading to false when it finishes, so the later steps
			// of this call already run with loading off.
			InsertDataInGridViews();
			loading = false;
			miniLog.Text = "Aggiornamento campi.";
			UpdateFields();
			UpdateTolleranze();
			UpdateFieldsOrien();
			tabControl1.SelectedIndex = 0;
			miniLog.Text = path + " aperto.";
			tbMytName.Text = path;
			// The inverse of NewFile's mapping: Punti 4 selects index 3, the "Azimut, D.
			// Orizzontale, Zenit" entry.
			formatoDati.SelectedIndex = myt.Punti - 1;
			modEffettuate = false;
		}
		catch (ArgumentOutOfRangeException)
		{
			MessageBox.Show("Nel file mancano dei campi.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		catch (IndexOutOfRangeException)
		{
			MessageBox.Show("Il file si interrompe bruscamente.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		finally
		{
			loading = false;
		}
	}

	private void Apri_Click1(object sender, EventArgs e)
	{
		if (modEffettuate && myt.Rows.Count > 0 && MessageBox.Show("Sono state apportate delle modifiche, salvare prima di aprire un'altro file?", "Chiudi", MessageBoxButtons.YesNo) == DialogResult.Yes)
		{
			if (!WriteFile(path))
			{
				return;
			}
			miniLog.Text = "File salvato.";
		}
		string filePath = GetPath();
		if (filePath == string.Empty)
		{
			miniLog.Text = "Apertura file annullata.";
			return;
		}
		try
		{
			m_MytName = filePath;
			m_regMan.set(RegManager.RegEntries.HKLMOREHKLOCMACHINE, "MEdit", null, "MytName", m_MytName, RegistryValueKind.String);
			loading = true;
			miniLog.Text = "Inizio caricamento.";
			try
			{
				MytParser mytParser = new MytParser(filePath);
				myt = mytParser.Parse();
				path = filePath;
				directoryPath = Path.GetDirectoryName(path);
				miniLog.Text = "Parsing dei dati.";
			}
			catch (InvalidMytRowException ex)
			{
				MessageBox.Show(ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			dataGridView1.Rows.Clear();
			dataGridView1.Refresh();
			miniLog.Text = "Inserimento dati nella tabella.";
			InsertDataInGridViews();
			loading = false;
			miniLog.Text = "Aggiornamento campi.";
			UpdateFields();
			UpdateTolleranze();
			UpdateFieldsOrien();
			tabControl1.SelectedIndex = 0;
			miniLog.Text = path + " aperto.";
			tbMytName.Text = path;
			formatoDati.SelectedIndex = myt.Punti - 1;
			modEffettuate = false;
		}
		catch (ArgumentOutOfRangeException)
		{
			MessageBox.Show("Nel file mancano dei campi.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		catch (IndexOutOfRangeException)
		{
			MessageBox.Show("Il file si interrompe bruscamente.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		finally
		{
			loading = false;
		}
	}

	private void Salva_Click(object sender, EventArgs e)
	{
		// WriteFile runs SalvaDati, which parses these boxes, so saving is refused while any
		// required box is empty. An empty path makes WriteFile ask for one.
		if (FieldsEmpty())
		{
			miniLog.Text = "Azione impossibile.";
		}
		else
		{
			WriteFile(path);
		}
	}

	private void SalvaCome_Click(object sender, EventArgs e)
	{
		if (myt.Rows.Count > 0)
		{
			string savePath = GetSavePath();
			if (string.IsNullOrEmpty(savePath))
			{
				miniLog.Text = "Salvataggio annullato.";
				return;
			}
			// path and tbMytName take the new name before the write, so a later Salva goes to this
			// file.
			path = savePath;
			tbMytName.Text = path;
			directoryPath = Path.GetDirectoryName(path);
			// Rejects a chosen name whose directory part comes back null or empty.
			if (string.IsNullOrEmpty(directoryPath))
			{
				miniLog.Text = "Salvataggio annullato.";
				return;
			}
			WriteFile(path);
		}
		else
		{
			miniLog.Text = "Azione impossibile.";
		}
	}

	/// <summary>
	/// Removes the selected rows and, after confirmation, every row of any selected station, except
	/// the first station. dataGridView1 rows match myt.Rows one to one, so grid index k is model
	/// row k.
	/// </summary>
	private void Rimuovi_Click(object sender, EventArgs e)
	{
		if (myt.Rows.Count == 0)
		{
			MessageBox.Show("Nulla da rimuovere!", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		try
		{
			if (MessageBox.Show("Eliminare  le " + dataGridView1.SelectedRows.Count + " righe selezionate?", "Attenzione", MessageBoxButtons.YesNo) == DialogResult.No)
			{
				return;
			}
			List<int> indexes = new List<int>();
			// A row counts as selected when the whole row is selected or any of its cells is. Each
			// index is kept only once.
			for (int k = 0; k < myt.Rows.Count; k++)
			{
				if (dataGridView1.Rows[k].Selected)
				{
					if (!indexes.Contains(k))
					{
						indexes.Add(k);
					}
					continue;
				}
				for (int j = 0; j < dataGridView1.ColumnCount; j++)
				{
					if (dataGridView1[j, k].Selected && !indexes.Contains(k))
					{
						indexes.Add(k);
					}
				}
			}
			List<string> stazioni = new List<string>();
			// Declining any one station cancels the whole removal, and so does selecting a
			// reference to the first station, myt.Orien.Punto.
			foreach (int index in indexes)
			{
				string punto = myt.Rows[index].Punto;
				if (!myt.Rows.IsPuntoStazione(punto) || stazioni.Contains(punto))
				{
					continue;
				}
				if (punto == myt.Orien.Punto)
				{
					MessageBox.Show("Non puoi eliminare i riferimenti alla prima stazione!", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				if (MessageBox.Show("Stai per eliminare la stazione '" + punto + "' sei sicuro di volerlo fare? (Verranno eliminati tutti i suoi punti e i riferimenti!)", "Attenzione", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					stazioni.Add(punto);
					continue;
				}
				return;
			}
			// Adds every row measured from, or aiming at, a confirmed station. Example: selecting
			// row 4 whose point is station S2, where rows 2 and 3 have Stazione S2, gives [4, 2,
			// 3], sorted below to [2, 3, 4].
			for (int i = 0; i < myt.Rows.Count; i++)
			{
				MytRow mytRow = myt.Rows[i];
				if ((stazioni.Contains(mytRow.Stazione) || stazioni.Contains(mytRow.Punto)) && !indexes.Contains(i))
				{
					indexes.Add(i);
				}
			}
			// RimuoviIndici needs them in ascending order; the station's other rows were appended after the selected ones.
			indexes.Sort();
			// start is an offset shared by the removal, the comment shift and the reselection. At
			// 0 it leaves all indexes as they are.
			int start = 0;
			myt.Rows.RimuoviIndici(indexes, start);
			myt.SpostaCommenti(indexes, start);
			modEffettuate = true;
			// InsertDataInMainGrid puts a blank MytRow into the empty model to read the headers
			// from, and onlyHeader stops it before any grid row is added.
			if (myt.Rows.Count == 0)
			{
				UpdateWindow(true);
				return;
			}
			UpdateWindow();
			// Selects the row that moved into the first removed position, or the row before it
			// when that position is past the end. Example: 5 rows, remove [4]; 4 >= 4, so row 3 is
			// selected.
			int rowIndex = ((indexes[0] >= dataGridView1.RowCount) ? (indexes[0] - 1) : indexes[0]);
			dataGridView1.CurrentCell = dataGridView1.Rows[rowIndex - start].Cells[0];
			dataGridView1.CurrentCell.Selected = true;
		}
		catch (MeditException ex)
		{
			MessageBox.Show(ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	private void Aggiorna_Click(object sender, EventArgs e)
	{
		// The edit boxes hold a single row, so a multi-row selection cannot be written back.
		if (dataGridView1.SelectedRows.Count > 1)
		{
			MessageBox.Show("Non puoi modificare più righe contemporaneamente.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		else if (FieldsEmpty())
		{
			MessageBox.Show("Nulla da aggiornare.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		else
		{
			// loading keeps DataGridView1_CurrCellChange from refilling the boxes while
			// UpdateWindow rebuilds the main grid.
			loading = true;
			SalvaDati();
			loading = false;
		}
	}

	private void btNuovaStazione_Click(object sender, EventArgs e)
	{
		if (myt.Rows.Count == 0)
		{
			// NewFile leaves exactly one blank grid row, and the test below turns that into a
			// blank template row.
			NewFile();
		}
		int count = myt.Rows.Count;
		// With exactly one grid row a blank MytRow is the template. Otherwise the first selected
		// row is used, so a row must be selected.
		MytRow mytRow = ((dataGridView1.RowCount != 1) ? myt.Rows[dataGridView1.SelectedRows[0].Index] : new MytRow());
		new AggiungiStazioneDlg(myt, mytRow, myt.Punti).ShowDialog();
		// The dialog changes myt directly. An unchanged row count means nothing was added.
		if (myt.Rows.Count == 0 || myt.Rows.Count == count)
		{
			miniLog.Text = "Aggiunta annullata.";
			return;
		}
		UpdateWindow();
		miniLog.Text = "Riga " + myt.Rows.Count + " aggiunta.";
		// The new station is taken to be the last grid row, and the selection moves there.
		dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.RowCount - 1].Cells[0];
		dataGridView1.CurrentCell.Selected = true;
		modEffettuate = true;
	}

	private void btModificaStazione_Click(object sender, EventArgs e)
	{
		MessageBox.Show("Non ancora attivato!");
	}

	private void btNuovoPunto_Click(object sender, EventArgs e)
	{
		if (myt.Rows.Count == 0)
		{
			MessageBox.Show("Devi prima aggiungere una stazione!", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return;
		}
		int count = myt.Rows.Count;
		// The dialog gets the model row under the current cell and adds rows to myt itself. A
		// change in row count is the only sign that a row was added.
		AggiungiPuntoDlg aggiungiPuntoDlg = new AggiungiPuntoDlg(myt.Rows[dataGridView1.CurrentCell.RowIndex], myt, myt.Punti);
		aggiungiPuntoDlg.ShowDialog();
		// Read after the dialog and before UpdateWindow moves the current cell. Its station picks
		// the row to select below.
		int rowIndex = dataGridView1.CurrentCell.RowIndex;
		if (myt.Rows.Count == count)
		{
			miniLog.Text = "Aggiunta annullata.";
			return;
		}
		UpdateWindow();
		// LastIndexForStation finds the last row of that station after the rebuild, so the
		// selection lands on the row that was just added.
		int lastIndex = aggiungiPuntoDlg.LastIndexForStation(myt.Rows, myt.Rows[rowIndex].Stazione);
		miniLog.Text = "Riga " + lastIndex + " aggiunta.";
		dataGridView1.CurrentCell = dataGridView1.Rows[lastIndex].Cells[0];
		dataGridView1.CurrentCell.Selected = true;
		modEffettuate = true;
	}

	private void btModificaPunto_Click(object sender, EventArgs e)
	{
		MessageBox.Show("Non ancora attivato!");
	}

	private void AggLibretto_Click(object sender, EventArgs e)
	{
		if (myt.Rows.Count > 0)
		{
			string filePath = GetPath();
			if (filePath != "")
			{
				// Only the Rows of the chosen file are appended. Its traverses, tolerances and
				// fixed points are not merged, and parse errors are not caught here.
				foreach (MytRow row in new MytParser(filePath).Parse().Rows)
				{
					myt.Rows.Add(row);
				}
				InsertDataInGridViews();
				modEffettuate = true;
				UpdateFields();
				miniLog.Text = "Libretto aggiuto.";
			}
			else
			{
				miniLog.Text = "Aggiunta libretto annullata";
			}
		}
		else
		{
			MessageBox.Show("Impossibile aggiungere un libretto, aprine uno prima.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	private void btCambiaCodice_Click(object sender, EventArgs e)
	{
		if (myt.Rows.Count == 0)
		{
			MessageBox.Show("Nulla da modificare.", "Avviso", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			return;
		}
		// An empty result from CambiaCodiceDlg means the dialog was cancelled.
		string nuovoCodice = "";
		CambiaCodiceDlg cambiaCodiceDlg = new CambiaCodiceDlg(nuovoCodice);
		int rowIndex = dataGridView1.CurrentCell.RowIndex;
		cambiaCodiceDlg.ShowDialog();
		nuovoCodice = cambiaCodiceDlg.NewCodice;
		if (string.IsNullOrEmpty(nuovoCodice))
		{
			miniLog.Text = "Modifica codice annullata.";
			return;
		}
		// Uses the same selection rule as Rimuovi_Click: a row counts when the row or any of its
		// cells is selected.
		for (int i = 0; i < myt.Rows.Count; i++)
		{
			if (dataGridView1.Rows[i].Selected)
			{
				myt.Rows.CambiaCodice(nuovoCodice, i);
				continue;
			}
			for (int j = 0; j < dataGridView1.ColumnCount; j++)
			{
				if (dataGridView1[j, i].Selected)
				{
					myt.Rows.CambiaCodice(nuovoCodice, i);
				}
			}
		}
		modEffettuate = true;
		UpdateWindow();
		// The current cell returns to the row it was on before the rebuild, in column 0.
		dataGridView1.CurrentCell = dataGridView1.Rows[rowIndex].Cells[0];
		dataGridView1.CurrentCell.Selected = true;
	}

	private void Chiudi_Click(object sender, EventArgs e)
	{
		// Application.Exit raises FormClosing, so the save prompt in Form1_Closing still runs.
		Application.Exit();
	}

	private void Sinistra_Click(object sender, EventArgs e)
	{
		if (myt.Rows.Count > 0)
		{
			dataGridView1.ClearSelection();
			// Moves back 10 rows and stops at row 0, keeping the column. Row 15 goes to row 5;
			// rows 7 and 10 both go to row 0.
			if (dataGridView1.CurrentRow.Index - 10 <= 0)
			{
				dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[dataGridView1.CurrentCell.ColumnIndex];
			}
			else
			{
				dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.CurrentRow.Index - 10].Cells[dataGridView1.CurrentCell.ColumnIndex];
			}
			dataGridView1.CurrentCell.Selected = true;
			UpdateFields();
		}
		else
		{
			miniLog.Text = "Azione impossibile.";
		}
	}

	private void Sinistra10_Click(object sender, EventArgs e)
	{
		if (myt.Rows.Count > 0)
		{
			dataGridView1.ClearSelection();
			// Jumps to the first row and keeps the current column.
			dataGridView1.CurrentCell = dataGridView1.Rows[0].Cells[dataGridView1.CurrentCell.ColumnIndex];
			dataGridView1.CurrentCell.Selected = true;
			UpdateFields();
		}
		else
		{
			miniLog.Text = "Azione impossibile.";
		}
	}

	private void Destra_Click(object sender, EventArgs e)
	{
		if (myt.Rows.Count > 0)
		{
			dataGridView1.ClearSelection();
			// Moves forward 10 rows and stops at the last one. With 25 rows, row 20 goes to row 24
			// because 30 is not below 25.
			if (dataGridView1.CurrentRow.Index + 10 < dataGridView1.Rows.Count)
			{
				dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.CurrentRow.Index + 10].Cells[dataGridView1.CurrentCell.ColumnIndex];
			}
			else
			{
				dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[dataGridView1.CurrentCell.ColumnIndex];
			}
			dataGridView1.CurrentCell.Selected = true;
			UpdateFields();
		}
		else
		{
			miniLog.Text = "Azione impossibile.";
		}
	}

	private void Destra10_Click(object sender, EventArgs e)
	{
		if (myt.Rows.Count > 0)
		{
			dataGridView1.ClearSelection();
			// Jumps to the last row and keeps the current column.
			dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[dataGridView1.CurrentCell.ColumnIndex];
			dataGridView1.CurrentCell.Selected = true;
			UpdateFields();
		}
		else
		{
			miniLog.Text = "Azione impossibile.";
		}
	}

	private void RimPFisso_Click(object sender, EventArgs e)
	{
		// At least one row is always kept. The previous row is selected afterwards: removing row 3
		// selects row 2, removing row 1 selects row 0.
		if (gridPFiss.Rows.Count > 1)
		{
			int index = gridPFiss.CurrentRow.Index;
			gridPFiss.Rows.RemoveAt(index);
			gridPFiss.CurrentCell = ((index > 1) ? gridPFiss.Rows[index - 1].Cells[0] : gridPFiss.Rows[0].Cells[0]);
			gridPFiss.CurrentCell.Selected = true;
			modEffettuate = true;
		}
		miniLog.Text = "Riga rimossa.";
	}

	private void AggPFisso_Click(object sender, EventArgs e)
	{
		// Stays 0 when there is no current row. The new row is appended at the end while the
		// current cell stays at this index.
		int index = gridPFiss.CurrentRow?.Index ?? 0;
		// A grid without columns gets four unnamed ones, matching the Nome, X, Y, Z cells that
		// SalvaPFissi reads.
		if (gridPFiss.Columns.Count <= 0)
		{
			gridPFiss.Columns.Add("", "");
			gridPFiss.Columns.Add("", "");
			gridPFiss.Columns.Add("", "");
			gridPFiss.Columns.Add("", "");
			modEffettuate = true;
		}
		gridPFiss.Rows.Add();
		gridPFiss.CurrentCell = gridPFiss.Rows[index].Cells[0];
		gridPFiss.CurrentCell.Selected = true;
		miniLog.Text = "Riga aggiunta.";
	}

	private void SalvaPFissi_Click(object sender, EventArgs e)
	{
		SalvaPFissi();
	}

	/// <summary>
	/// Every committed traverse cell edit rebuilds the model and the grid, except while loading or
	/// when the new value is empty. The rebuild runs once the event is over, since it clears the
	/// grid and moves its current cell, and a station that does not exist is shown as an error.
	/// </summary>
	private void GridPoligonaliChangeValue(object sender, DataGridViewCellEventArgs e)
	{
		if (!loading && gridPoligonali.CurrentCell.Value.ToString() != "")
		{
			BeginInvoke(new Action(() =>
			{
				try
				{
					SalvaPolig();
				}
				catch (MeditException ex)
				{
					MessageBox.Show(ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}));
		}
	}

	private void AggiungiColonna_Click(object sender, EventArgs e)
	{
		gridPoligonali.Columns.Add("", "");
		// Width 50 matches the columns that InsertDataInGridPolig creates.
		gridPoligonali.Columns[gridPoligonali.ColumnCount - 1].Width = 50;
		modEffettuate = true;
	}

	private void RimuoviRiga_Click(object sender, EventArgs e)
	{
		try
		{
			// gridPoligonali lets users add rows, so RowCount includes the trailing new-row
			// placeholder. More than one row means at least one real traverse, and the last index
			// is the placeholder, which cannot be removed.
			int rowCount = gridPoligonali.RowCount;
			if (rowCount > 1)
			{
				if (MessageBox.Show("Sei sicuro di voler elimianre la riga?", "Chiudi", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					int rowIndex = gridPoligonali.CurrentCell.RowIndex;
					if (rowIndex == rowCount - 1)
					{
						throw new MeditException("Posizionato su riga sbagliata...");
					}
					// Only the grid changes here. The model gets the traverses at the next
					// SalvaPolig, which WriteFile runs.
					gridPoligonali.Rows.RemoveAt(gridPoligonali.CurrentCell.RowIndex);
					if (rowIndex > 1)
					{
						gridPoligonali.CurrentCell = gridPoligonali.Rows[rowIndex - 1].Cells[0];
					}
					else
					{
						gridPoligonali.CurrentCell = gridPoligonali.Rows[0].Cells[0];
					}
					miniLog.Text = "Poligonale rimossa";
					modEffettuate = true;
				}
				else
				{
					miniLog.Text = "Rimozione anullata.";
				}
			}
			else
			{
				MessageBox.Show("Nessuna riga da eliminare!", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				miniLog.Text = "Rimozione anullata.";
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
	}

	private void UpdateFieldsButton_Click(object sender, EventArgs e)
	{
		if (!loading)
		{
			// UpdateFields also copies myt.Rows[0].Stazione into primaStazioneOrigRil on this tab.
			UpdateFields();
			miniLog.Text = "Celle aggiornate.";
		}
	}

	private void TipoOrientamento1_Check(object sender, EventArgs e)
	{
		// Coordinate mode: the two known-point inputs are turned off and the east, north, height
		// and angle boxes are turned on.
		punto1ComboBox.Enabled = false;
		punto1Text1.Enabled = false;
		punto1Text2.Enabled = false;
		punto1Text3.Enabled = false;
		punto2ComboBox.Enabled = false;
		punto2Text1.Enabled = false;
		punto2Text2.Enabled = false;
		punto2Text3.Enabled = false;
		Est.Enabled = true;
		Nord.Enabled = true;
		quotaPrimaStazioneRil.Enabled = true;
		corrAng.Enabled = true;
		miniLog.Text = "Orientamento per coordinate selezionato.";
	}

	private void TipoOrientamento2_Check(object sender, EventArgs e)
	{
		// Known-point mode: the reverse of TipoOrientamento1_Check.
		punto1ComboBox.Enabled = true;
		punto1Text1.Enabled = true;
		punto1Text2.Enabled = true;
		punto1Text3.Enabled = true;
		punto2ComboBox.Enabled = true;
		punto2Text1.Enabled = true;
		punto2Text2.Enabled = true;
		punto2Text3.Enabled = true;
		Est.Enabled = false;
		Nord.Enabled = false;
		quotaPrimaStazioneRil.Enabled = false;
		corrAng.Enabled = false;
		miniLog.Text = "Orientamento per punti selezionato.";
	}

	private void EnterInCell(object sender, KeyEventArgs e)
	{
		// Wired to KeyDown of all ten edit boxes. Enter commits only when the required boxes are
		// filled; any other key, or Enter with a box empty, only marks the edit as pending.
		if (e.KeyCode == Keys.Return && !FieldsEmpty())
		{
			if (dataGridView1.SelectedRows.Count > 1)
			{
				MessageBox.Show("Non puoi modificare più righe contemporaneamente.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
			{
				SalvaDati();
			}
		}
		else
		{
			modNonSalvate = true;
		}
	}

	private void EnterInCellToll(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			// Enter in any tolerance box commits all five boxes together.
			SalvaTolleranze();
		}
	}

	private void EnterInCellOrien(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			// Enter in the orientation boxes commits the first station name and the angular
			// correction.
			SalvaOrien();
		}
	}

	private void DataGridView1_CurrCellChange(object sender, EventArgs e)
	{
		if (!loading)
		{
			// Refills the edit boxes each time the current row changes, unless a grid is being
			// refilled.
			UpdateFields();
		}
	}

	private void LogEvent(object sender, EventArgs e)
	{
		// DateTime.Now.ToString uses the current culture, so it-IT sets the timestamp format.
		// en-US is restored afterwards because parsing elsewhere depends on it.
		Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("it-IT");
		// Repeats the header: after the two constructor lines, the count first reaches 30 after 28
		// events. Three header lines make it 33, the event makes it 34, and the next header comes
		// at 60.
		if (eventLog.Count % 30 == 0)
		{
			eventLog.Add("------------------------------------------------------------------------------------------------------------");
			eventLog.Add("Data            | Ora       |\tEvento");
			eventLog.Add("------------------------------------------------------------------------------------------------------------");
		}
		eventLog.Add(DateTime.Now.ToString() + "\t" + miniLog.Text);
		log.AggiornaLog();
		Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture("en-US");
	}

	private void ShowLog(object sender, EventArgs e)
	{
		// A fresh window is made on each click. It shows the same shared list, and LogEvent
		// refreshes this newest instance.
		log = new Log(eventLog);
		log.Show();
	}

	private void Form1_Closing(object sender, FormClosingEventArgs e)
	{
		if (modEffettuate && myt.Rows.Count > 0)
		{
			switch (MessageBox.Show("Sono state apportate delle modifiche, salvare prima di chiudere?", "Chiudi", MessageBoxButtons.YesNoCancel))
			{
			case DialogResult.Yes:
				try
				{
					// With no file yet, a path is asked for here. WriteFile asks again if the
					// answer is still empty.
					if (string.IsNullOrEmpty(path))
					{
						path = GetSavePath();
					}
					if (WriteFile(path))
					{
						miniLog.Text = "File salvato.";
					}
					else
					{
						miniLog.Text = "Chiusura annullata";
						e.Cancel = true;
					}
				}
				catch (MeditException ex)
				{
					e.Cancel = true;
					MessageBox.Show(ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				break;
			case DialogResult.No:
				miniLog.Text = "File non salvato.";
				break;
			default:
				e.Cancel = true;
				miniLog.Text = "Chiusura annullata.";
				break;
			}
		}
		else if (MessageBox.Show("Sei sicuro di voler uscire?", "Chiudi", MessageBoxButtons.YesNo) == DialogResult.Yes)
		{
			miniLog.Text = "Chiusura applicazione.";
		}
		else
		{
			e.Cancel = true;
			miniLog.Text = "Chiusura annullata.";
		}
	}

	private bool FieldsEmpty()
	{
		// These eight boxes are the ones SalvaDati parses for every format. An empty one blocks
		// Salva, Aggiorna, the Enter commit and Nuovo's refill question.
		if (stazione.Text == "" || punto.Text == "" || codice.Text == "")
		{
			return true;
		}
		if (hStrum.Text == "" || hPrisma.Text == "" || azimut.Text == "")
		{
			return true;
		}
		if (zenit.Text == "" || distIncl.Text == "")
		{
			return true;
		}
		return false;
	}

	private string GetPath()
	{
		OpenFileDialog openFileDialog = new OpenFileDialog();
		miniLog.Text = "Indicare la cartella del file.";
		openFileDialog.InitialDirectory = directoryPath;
		openFileDialog.Title = "Apri...";
		openFileDialog.Filter = "Myt files (*.myt)|*.myt|All files (*.*)|*.*";
		// The dialog result is not checked. A cancel leaves FileName empty, and callers treat an
		// empty string as cancelled.
		openFileDialog.ShowDialog();
		return openFileDialog.FileName;
	}

	private string GetSavePath()
	{
		SaveFileDialog saveFileDialog = new SaveFileDialog();
		// InitialDirectory gets the current file path itself, and FileName is prefilled with its
		// name. A cancel returns an empty string.
		saveFileDialog.InitialDirectory = path;
		saveFileDialog.Title = "Salva come...";
		saveFileDialog.Filter = "Myt files (*.myt)|*.myt|All files (*.*)|*.*";
		saveFileDialog.FilterIndex = 0;
		saveFileDialog.RestoreDirectory = true;
		miniLog.Text = "Indicare la cartella dove salvare il file.";
		saveFileDialog.FileName = Path.GetFileName(path);
		saveFileDialog.ShowDialog();
		return saveFileDialog.FileName;
	}

	private void UpdateFields()
	{
		// No current cell, or an empty cell such as the blank row from NewFile, resets the counter
		// and leaves the boxes as they are.
		if (dataGridView1.CurrentCell == null)
		{
			rowNum.Text = "1/1";
			return;
		}
		if (dataGridView1.CurrentCell.Value == null)
		{
			rowNum.Text = "1/1";
			return;
		}
		int rowIndex = dataGridView1.CurrentCell.RowIndex;
		stazione.Text = dataGridView1.Rows[rowIndex].Cells[0].Value?.ToString() ?? "";
		punto.Text = dataGridView1.Rows[rowIndex].Cells[1].Value?.ToString() ?? "";
		// Format 3 edits the slope distance; other formats edit the horizontal one. SalvaDati
		// reads the distance from the box made editable here.
		if (myt.Punti == 3)
		{
			distIncl.ReadOnly = false;
			distOrizz.ReadOnly = true;
		}
		else
		{
			distIncl.ReadOnly = true;
			distOrizz.ReadOnly = false;
		}
		DataGridViewRow dataGridViewRow = dataGridView1.Rows[rowIndex];
		codice.Text = dataGridViewRow.Cells[2].Value?.ToString() ?? "";
		hStrum.Text = dataGridViewRow.Cells[3].Value?.ToString() ?? "";
		hPrisma.Text = dataGridViewRow.Cells[4].Value?.ToString() ?? "";
		azimut.Text = dataGridViewRow.Cells[5].Value?.ToString() ?? "";
		zenit.Text = dataGridViewRow.Cells[6].Value?.ToString() ?? "";
		// Columns 7 to 9 hold double values set by InsertDataInMainGrid. Rounding to 3 decimals
		// matches their "n3" display.
		distIncl.Text = Math.Round((double)dataGridViewRow.Cells[7].Value, 3).ToString();
		distOrizz.Text = Math.Round((double)dataGridViewRow.Cells[8].Value, 3).ToString();
		dislivello.Text = Math.Round((double)dataGridViewRow.Cells[9].Value, 3).ToString();
		// Shown one-based: the current cell on grid row 2 of 12 shows "3/12".
		rowNum.Text = (rowIndex + 1) + "/" + dataGridView1.RowCount;
		primaStazioneOrigRil.Text = ((myt.Rows.Count == 0) ? "" : myt.Rows[0].Stazione);
		// Adds each station once to both combo boxes, using punto1ComboBox as the list of names
		// already seen. Items are never removed here.
		foreach (MytRow row in myt.Rows)
		{
			if (!punto1ComboBox.Items.Contains(row.Stazione))
			{
				punto1ComboBox.Items.Add(row.Stazione);
				punto2ComboBox.Items.Add(row.Stazione);
			}
		}
	}

	/// <summary>
	/// Writes the edit boxes back into the model at the current row. Cancels if the station is new
	/// and the user declines, or if the point name already exists under that station on another
	/// row. Format 3 takes the distance from distIncl; all other formats take it from distOrizz,
	/// the box that UpdateFields leaves editable.
	/// </summary>
	private void SalvaDati()
	{
		// Checked against the model before any change, on the point name typed in the box.
		bool puntoStazione = myt.Rows.IsPuntoStazione(punto.Text);
		if (!myt.Rows.StazionePresente(stazione.Text) && MessageBox.Show("La stazione inserita è nuova, vuoi aggiungerla?", "Attenzione", MessageBoxButtons.YesNo) == DialogResult.No)
		{
			miniLog.Text = "Aggiornamento tabella annullato.";
		}
		else
		{
			int index = dataGridView1.CurrentRow.Index;
			// A duplicate point name is allowed only when it is the row's own unchanged name.
			if (myt.Rows.PuntoPresente(punto.Text, stazione.Text) && punto.Text != myt.Rows[index].Punto)
			{
				MessageBox.Show("Il punto inserito è già presente per quella stazione.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
			{
				if (myt.Rows.Count <= 0)
				{
					return;
				}
				index = dataGridView1.CurrentRow.Index;
				int columnIndex = dataGridView1.CurrentCell.ColumnIndex;
				// Renaming the row's point to a station name needs a second confirmation. The row
				// is built first, so invalid numbers are reported before that question.
				if (puntoStazione && myt.Rows[index].Punto != punto.Text)
				{
					try
					{
						double distanza = double.Parse(distIncl.Text);
						if (myt.Punti != 3)
						{
							distanza = double.Parse(distOrizz.Text);
						}
						MytRow row = new MytRow(myt.Punti, stazione.Text, punto.Text, codice.Text, double.Parse(hStrum.Text), double.Parse(hPrisma.Text), double.Parse(zenit.Text), double.Parse(azimut.Text), distanza);
						if (MessageBox.Show("Il punto immesso è una stazione, immettere il dato?\n(Non potrai più modificarlo!)", "Attenzione", MessageBoxButtons.YesNo) == DialogResult.No)
						{
							UpdateFields();
							miniLog.Text = "Modifica annullata.";
							return;
						}
						myt.Rows.CambiaRiga(row, index);
						modEffettuate = true;
						modNonSalvate = false;
						UpdateWindow();
						// UpdateWindow rebuilds the grid, so the edited cell is selected again by
						// row and column.
						dataGridView1.CurrentCell = dataGridView1.Rows[index].Cells[columnIndex];
						miniLog.Text = "Riga " + (index + 1) + " modificata.";
					}
					catch (InvalidMytRowException ex)
					{
						MessageBox.Show(ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					catch (FormatException)
					{
						MessageBox.Show("Alcuni valori sono invalidi!", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				else
				{
					try
					{
						double distanza = double.Parse(distIncl.Text);
						if (myt.Punti != 3)
						{
							distanza = double.Parse(distOrizz.Text);
						}
						MytRow row = new MytRow(myt.Punti, stazione.Text, punto.Text, codice.Text, double.Parse(hStrum.Text), double.Parse(hPrisma.Text), double.Parse(zenit.Text), double.Parse(azimut.Text), distanza);
						myt.Rows.CambiaRiga(row, index);
						modEffettuate = true;
						modNonSalvate = false;
						UpdateWindow();
						dataGridView1.CurrentCell = dataGridView1.Rows[index].Cells[columnIndex];
						miniLog.Text = "Riga " + (index + 1) + " modificata.";
					}
					catch (InvalidMytRowException ex)
					{
						MessageBox.Show(ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					catch (FormatException)
					{
						MessageBox.Show("Alcuni valori sono invalidi!", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
			}
		}
	}

	private void SalvaTolleranze()
	{
		try
		{
			// An empty model is left alone. All five values are parsed before AggiornaTolleranze
			// is called, so one bad box leaves all five unchanged.
			if (myt.Rows.Count != 0)
			{
				myt.AggiornaTolleranze(double.Parse(distTolleranzaReciproca.Text), double.Parse(quoteTolleranzaReciproca.Text), double.Parse(lineareTolleranzaChiusura.Text), double.Parse(quoteTolleranzaChiusura.Text), double.Parse(angolazioneTolleranzaChiusura.Text));
				modEffettuate = true;
				miniLog.Text = "Tolleranze aggiornate.";
			}
		}
		catch (FormatException)
		{
			MessageBox.Show("I dati inseriti non sono validi!", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		catch (InvalidMytException ex)
		{
			MessageBox.Show(ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	private void SalvaPolig()
	{
		int rowCount = gridPoligonali.Rows.Count;
		try
		{
			// DataGridView keeps no rows while it has no columns, so saving needs at least one
			// traverse column.
			if (rowCount == 0)
			{
				throw new MeditException("Aggiungere le poligonali!");
			}
			List<List<string>> poligonali = new List<List<string>>();
			for (int i = 0; i < rowCount; i++)
			{
				// Only rowCount - 1 lists are created, skipping the grid's trailing new-row placeholder
				// (AllowUserToAddRows is left at its default). For example, 3 grid rows give 2
				// lists.
				if (poligonali.Count < rowCount - 1)
				{
					poligonali.Add(new List<string>());
				}
				// Null cells are skipped, so traverses can differ in length: a row "S1", "S2",
				// empty becomes ["S1", "S2"].
				for (int j = 0; j < gridPoligonali.Rows[i].Cells.Count; j++)
				{
					if (gridPoligonali.Rows[i].Cells[j].Value != null)
					{
						string item = gridPoligonali.Rows[i].Cells[j].Value.ToString();
						poligonali[i].Add(item);
						miniLog.Text = "Poligonale modificata.";
						modEffettuate = true;
					}
				}
			}
			myt.AggiornaPoligonali(poligonali);
			// The grid is rebuilt from the model, and its current cell moves to the first cell.
			InsertDataInGridPolig();
			gridPoligonali.CurrentCell = gridPoligonali.Rows[0].Cells[0];
			gridPoligonali.CurrentCell.Selected = true;
		}
		catch (Exception ex)
		{
			// Every failure is rethrown as MeditException. WriteFile catches it, reports it and
			// stops the save.
			throw new MeditException(ex.Message);
		}
	}

	/// <summary>
	/// Replaces myt.PFissi wholesale. A null cell throws NullReferenceException, which is not
	/// caught here. A parse error leaves the previous list in the model.
	/// </summary>
	private void SalvaPFissi()
	{
		if (gridPFiss.RowCount < 1)
		{
			return;
		}
		List<PuntiFissi> pFissi = new List<PuntiFissi>();
		try
		{
			for (int i = 0; i < gridPFiss.RowCount; i++)
			{
				PuntiFissi item = new PuntiFissi
				{
					Nome = gridPFiss.Rows[i].Cells[0].Value.ToString(),
					X = double.Parse(gridPFiss.Rows[i].Cells[1].Value.ToString()),
					Y = double.Parse(gridPFiss.Rows[i].Cells[2].Value.ToString()),
					Z = double.Parse(gridPFiss.Rows[i].Cells[3].Value.ToString())
				};
				pFissi.Add(item);
				modEffettuate = true;
				miniLog.Text = "Punti fissi salvati.";
			}
			myt.PFissi = pFissi;
		}
		catch (FormatException)
		{
			MessageBox.Show("I valori dei punti fissi presentano errori!", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			miniLog.Text = "Impossibile salvari i punti fissi.";
		}
	}

	private void SalvaOrien()
	{
		try
		{
			// Parse and model errors are shown here and not passed on, so a WriteFile that called
			// this goes on with the previous orientation.
			myt.AggiornaOrien(primaStazioneOrigRil.Text, double.Parse(corrAng.Text));
			modEffettuate = true;
			miniLog.Text = "Sezione orientamento salvata.";
		}
		catch (FormatException)
		{
			MessageBox.Show("L'angolo '" + corrAng.Text + "' è invalido!", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			miniLog.Text = "Impossibile salvare l'orientamento.";
		}
		catch (InvalidMytException ex)
		{
			MessageBox.Show(ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			miniLog.Text = "Impossibile salvare l'orientamento.";
		}
	}

	private void UpdateWindow(bool onlyHeader = false)
	{
		// Rebuilds all three grids, then refreshes the edit boxes from the current row.
		InsertDataInGridViews(onlyHeader);
		UpdateFields();
	}

	private void ClearAll()
	{
		// Default tolerances, written with a dot so they parse under the en-US culture.
		distTolleranzaReciproca.Text = "0.5";
		quoteTolleranzaReciproca.Text = "0.5";
		lineareTolleranzaChiusura.Text = "0.5";
		quoteTolleranzaChiusura.Text = "0.5";
		angolazioneTolleranzaChiusura.Text = "0.5";
		modEffettuate = false;
		modNonSalvate = false;
		dataGridView1.Rows.Clear();
		dataGridView1.Refresh();
		gridPoligonali.Rows.Clear();
		gridPoligonali.Columns.Clear();
		gridPoligonali.Refresh();
		gridPFiss.Rows.Clear();
		gridPFiss.Columns.Clear();
		gridPFiss.Refresh();
		ClearFields();
		// With path empty, the next save asks for a file name. myt is not replaced here;
		// Nuovo_Click calls NewFile for that.
		path = "";
		miniLog.Text = "Finestra pulita.";
	}

	private void ClearFields()
	{
		stazione.Text = "";
		punto.Text = "";
		codice.Text = "";
		hStrum.Text = "";
		hPrisma.Text = "";
		azimut.Text = "";
		zenit.Text = "";
		distIncl.Text = "";
		distOrizz.Text = "";
		dislivello.Text = "";
		// Also blanks the file name box, so a following open starts from directoryPath.
		tbMytName.Text = "";
	}

	private void InsertDataInGridViews(bool onlyHeader = false)
	{
		InsertDataInMainGrid(onlyHeader);
		InsertDataInGridPolig();
		InsertDataInGridPFiss();
		// UpdateFields and UpdateFieldsOrien refresh the boxes once all three grids hold the
		// model's data.
		UpdateFields();
		UpdateFieldsOrien();
	}

	private void InsertDataInMainGrid(bool onlyHeadr = false)
	{
		dataGridView1.Columns.Clear();
		// Column headers come from the first model row, so an empty model gets a blank MytRow.
		// That also keeps InsertDataInGridPFiss able to read myt.Rows[0].
		if (myt.Rows.Count == 0)
		{
			MytRow item = new MytRow();
			myt.Rows.Insert(0, item);
		}
		foreach (string intestazione in myt.Rows[0].Intestazione)
		{
			// The column name is the header with a lowercase first letter: "Stazione" becomes
			// "stazione".
			string name = intestazione.Substring(0, 1).ToLower() + intestazione.Substring(1);
			dataGridView1.Columns.Add(name, intestazione);
		}
		dataGridView1.AutoResizeColumns();
		foreach (DataGridViewColumn column in dataGridView1.Columns)
		{
			column.SortMode = DataGridViewColumnSortMode.NotSortable;
		}
		// Fixed widths go up to column 9, so Intestazione must give at least ten headers.
		dataGridView1.Columns[0].Width = 65;
		dataGridView1.Columns[1].Width = 65;
		dataGridView1.Columns[3].Width = 60;
		dataGridView1.Columns[4].Width = 60;
		dataGridView1.Columns[7].Width = 75;
		dataGridView1.Columns[8].Width = 80;
		dataGridView1.Columns[9].Width = 80;
		dataGridView1.TopLeftHeaderCell.Value = "Riga";
		dataGridView1.RowHeadersWidth = 60;
		// Header-only mode returns before any row is added and leaves formatoDati as it was.
		if (onlyHeadr)
		{
			return;
		}
		int rowIndex = 0;
		string stazionePrecedente = "";
		Color aqua = Color.Aqua;
		Color beige = Color.Beige;
		Color color = aqua;
		// Row color switches only when the station differs from the previous row: stations A, A,
		// B, C, C give aqua, aqua, beige, aqua, aqua.
		foreach (MytRow row in myt.Rows)
		{
			dataGridView1.Rows.Add();
			DataGridViewRow dataGridViewRow = dataGridView1.Rows[rowIndex];
			dataGridViewRow.Cells[0].Value = row.Stazione;
			if (rowIndex == 0)
			{
				stazionePrecedente = row.Stazione;
				dataGridViewRow.DefaultCellStyle.BackColor = aqua;
			}
			else if (stazionePrecedente == row.Stazione)
			{
				dataGridViewRow.DefaultCellStyle.BackColor = color;
			}
			else
			{
				if (color == aqua)
				{
					color = beige;
				}
				else
				{
					color = aqua;
				}
				dataGridViewRow.DefaultCellStyle.BackColor = color;
				stazionePrecedente = row.Stazione;
			}
			dataGridViewRow.Cells[1].Value = row.Punto;
			dataGridViewRow.Cells[2].Value = row.Codice;
			dataGridViewRow.Cells[3].Value = row.HStrumento;
			dataGridViewRow.Cells[4].Value = row.HPrisma;
			dataGridViewRow.Cells[5].Value = row.Azimut;
			dataGridViewRow.Cells[6].Value = row.Zenit;
			dataGridViewRow.Cells[7].Value = row.DistInclinata;
			dataGridViewRow.Cells[8].Value = row.DistOriz;
			dataGridViewRow.Cells[9].Value = row.Dislivello;
			rowIndex++;
		}
		dataGridView1.Columns[3].DefaultCellStyle.Format = "n3";
		dataGridView1.Columns[4].DefaultCellStyle.Format = "n3";
		dataGridView1.Columns[5].DefaultCellStyle.Format = "n4";
		dataGridView1.Columns[6].DefaultCellStyle.Format = "n4";
		dataGridView1.Columns[7].DefaultCellStyle.Format = "n3";
		dataGridView1.Columns[8].DefaultCellStyle.Format = "n3";
		dataGridView1.Columns[9].DefaultCellStyle.Format = "n3";
		dataGridView1.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
		dataGridView1.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
		dataGridView1.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
		// Row headers show one-based numbers, matching the counter in rowNum.
		foreach (DataGridViewRow row in dataGridView1.Rows)
		{
			row.HeaderCell.Value = (row.Index + 1).ToString();
		}
		// The format is locked once data is shown; Nuovo_Click is the only place that turns it
		// back on.
		formatoDati.Enabled = false;
		miniLog.Text = "Inserimento dati main grid completato.";
	}

	private void InsertDataInGridPolig()
	{
		// Without this, each cell filled below would raise CellValueChanged and queue a
		// SalvaPolig. loading is reset to false at the end whatever its previous value.
		loading = true;
		gridPoligonali.Rows.Clear();
		gridPoligonali.Columns.Clear();
		int columnCount = 0;
		// Column count is the longest traverse: lists of 3 and 5 names give 5 columns, and the
		// shorter row keeps empty cells that SalvaPolig skips.
		foreach (List<string> poligonale in myt.Poligonale)
		{
			if (poligonale.Count > columnCount)
			{
				columnCount = poligonale.Count;
			}
		}
		for (int i = 0; i < columnCount; i++)
		{
			gridPoligonali.Columns.Add("", "");
		}
		int rowIndex = 0;
		foreach (List<string> poligonale in myt.Poligonale)
		{
			gridPoligonali.Rows.Add();
			int columnIndex = 0;
			foreach (string nomeStazione in poligonale)
			{
				gridPoligonali.Rows[rowIndex].Cells[columnIndex].Value = nomeStazione;
				columnIndex++;
			}
			rowIndex++;
		}
		foreach (DataGridViewColumn column in gridPoligonali.Columns)
		{
			column.SortMode = DataGridViewColumnSortMode.NotSortable;
			column.Width = 50;
		}
		loading = false;
		miniLog.Text = "Inserimento dati grid poligonali completato.";
	}

	private void InsertDataInGridPFiss()
	{
		gridPFiss.Columns.Clear();
		gridPFiss.Rows.Clear();
		gridPFiss.Columns.Add("", "Nome");
		gridPFiss.Columns.Add("", "X");
		gridPFiss.Columns.Add("", "Y");
		gridPFiss.Columns.Add("", "Z");
		int rowIndex = 0;
		foreach (PuntiFissi pFissi in myt.PFissi)
		{
			gridPFiss.Rows.Add();
			DataGridViewRow dataGridViewRow = gridPFiss.Rows[rowIndex];
			dataGridViewRow.Cells[0].Value = pFissi.Nome;
			dataGridViewRow.Cells[1].Value = pFissi.X;
			dataGridViewRow.Cells[2].Value = pFissi.Y;
			dataGridViewRow.Cells[3].Value = pFissi.Z;
			rowIndex++;
		}
		// A model with no fixed points is shown with one seed row: the first station at 0, 0, 0.
		// SalvaPFissi then saves it like any other row.
		if (gridPFiss.RowCount == 0)
		{
			gridPFiss.Rows.Add();
			gridPFiss.Rows[0].Cells[0].Value = myt.Rows[0].Stazione;
			gridPFiss.Rows[0].Cells[1].Value = 0;
			gridPFiss.Rows[0].Cells[2].Value = 0;
			gridPFiss.Rows[0].Cells[3].Value = 0;
		}
		foreach (DataGridViewColumn column in gridPFiss.Columns)
		{
			column.SortMode = DataGridViewColumnSortMode.NotSortable;
			column.Width = 50;
		}
		miniLog.Text = "Inserimento dati grid punti fissi completato.";
	}

	private void UpdateTolleranze()
	{
		// Model values go to the boxes, formatted under the en-US culture set at load.
		distTolleranzaReciproca.Text = myt.DistTolleranzaReciproca.ToString();
		quoteTolleranzaReciproca.Text = myt.QuoteTolleranzaReciproca.ToString();
		lineareTolleranzaChiusura.Text = myt.LineareTolleranzaChiusura.ToString();
		quoteTolleranzaChiusura.Text = myt.QuoteTolleranzaChiusura.ToString();
		angolazioneTolleranzaChiusura.Text = myt.AngolazioneTolleranzaChiusura.ToString();
	}

	/// <summary>
	/// Runs every Salva* step so that all tabs reach the model before writing. Only a
	/// MeditException, such as from SalvaPolig, stops it. The other steps show their own errors,
	/// and the model keeps the previous values.
	/// </summary>
	private bool WriteFile(string path)
	{
		try
		{
			SalvaPolig();
			SalvaTolleranze();
			SalvaPFissi();
			SalvaOrien();
			SalvaDati();
			if (string.IsNullOrEmpty(path))
			{
				// The parameter hides the field: a name chosen here is shown in tbMytName, but the
				// field path keeps its old value.
				path = GetSavePath();
				if (string.IsNullOrEmpty(path))
				{
					miniLog.Text = "Salvataggio annullato";
					return false;
				}
				tbMytName.Text = path;
			}
			myt.WriteToFile(path);
			modEffettuate = false;
			miniLog.Text = "File salvato in: " + path;
			return true;
		}
		catch (MeditException ex)
		{
			miniLog.Text = ex.Message;
			MessageBox.Show(ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return false;
		}
	}

	private void NewFile()
	{
		dataGridView1.Rows.Clear();
		myt = new Myt();
		// SelectedIndex 2 gives Punti 3, the inverse of FillData's Punti - 1.
		myt.Punti = formatoDati.SelectedIndex + 1;
		formatoDati.Enabled = false;
		modEffettuate = false;
		UpdateFields();
		// Columns are added only when the grid has none. Their names are built the same way as in
		// InsertDataInMainGrid.
		if (dataGridView1.ColumnCount == 0)
		{
			MytRow mytRow = new MytRow();
			foreach (string intestazione in mytRow.Intestazione)
			{
				string name = intestazione.Substring(0, 1).ToLower() + intestazione.Substring(1);
				dataGridView1.Columns.Add(name, intestazione);
			}
		}
		// One empty grid row. btNuovaStazione_Click recognizes it as a fresh file by RowCount
		// being 1.
		dataGridView1.Rows.Add();
		miniLog.Text = "Nuovo file pronto.";
	}

	private void UpdateFieldsOrien()
	{
		// Orien, PuntoNoto1 and PuntoNoto2 are each optional; a null one leaves its boxes as they
		// were.
		if (myt.Orien != null)
		{
			primaStazioneOrigRil.Text = myt.Rows[0].Stazione;
			corrAng.Text = myt.Orien.Ang.ToString();
			quotaPrimaStazioneRil.Text = myt.QuotaPrimaStazioneRil.ToString();
		}
		if (myt.PuntoNoto1 != null)
		{
			// Each array holds the point name at index 0 and three values at indexes 1 to 3.
			punto1ComboBox.Items.Add(myt.PuntoNoto1[0]);
			punto1ComboBox.SelectedIndex = 0;
			punto1Text1.Text = myt.PuntoNoto1[1];
			punto1Text2.Text = myt.PuntoNoto1[2];
			punto1Text3.Text = myt.PuntoNoto1[3];
		}
		if (myt.PuntoNoto2 != null)
		{
			punto2ComboBox.Items.Add(myt.PuntoNoto2[0]);
			punto2ComboBox.SelectedIndex = 0;
			punto2Text1.Text = myt.PuntoNoto2[1];
			punto2Text2.Text = myt.PuntoNoto2[2];
			punto2Text3.Text = myt.PuntoNoto2[3];
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Lays out the tabs and controls and wires the events: CurrentCellChanged, CellValueChanged,
	/// the KeyDown handlers, Load and FormClosing. miniLog gets its text before TextChanged is
	/// hooked to LogEvent, so the designer greeting is not logged, and a click on miniLog opens the
	/// log.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MytEditorDlg));
		this.nuovo = new System.Windows.Forms.Button();
		this.apri = new System.Windows.Forms.Button();
		this.salva = new System.Windows.Forms.Button();
		this.salvaCome = new System.Windows.Forms.Button();
		this.tabControl1 = new System.Windows.Forms.TabControl();
		this.dati = new System.Windows.Forms.TabPage();
		this.puntoBattuto = new System.Windows.Forms.GroupBox();
		this.btCambiaCodice = new System.Windows.Forms.Button();
		this.gbGrid = new System.Windows.Forms.GroupBox();
		this.aggiorna = new System.Windows.Forms.Button();
		this.rimuovi = new System.Windows.Forms.Button();
		this.gbPunto = new System.Windows.Forms.GroupBox();
		this.btModificaPunto = new System.Windows.Forms.Button();
		this.aggiungiPunto = new System.Windows.Forms.Button();
		this.gbStazione = new System.Windows.Forms.GroupBox();
		this.btModificaStazione = new System.Windows.Forms.Button();
		this.btNuovaStazione = new System.Windows.Forms.Button();
		this.dislivello = new System.Windows.Forms.TextBox();
		this.distOrizz = new System.Windows.Forms.TextBox();
		this.distIncl = new System.Windows.Forms.TextBox();
		this.zenit = new System.Windows.Forms.TextBox();
		this.azimut = new System.Windows.Forms.TextBox();
		this.hPrisma = new System.Windows.Forms.TextBox();
		this.hStrum = new System.Windows.Forms.TextBox();
		this.codice = new System.Windows.Forms.TextBox();
		this.punto = new System.Windows.Forms.TextBox();
		this.stazione = new System.Windows.Forms.TextBox();
		this.indRiga = new System.Windows.Forms.Label();
		this.label11 = new System.Windows.Forms.Label();
		this.label12 = new System.Windows.Forms.Label();
		this.label7 = new System.Windows.Forms.Label();
		this.label8 = new System.Windows.Forms.Label();
		this.label9 = new System.Windows.Forms.Label();
		this.label5 = new System.Windows.Forms.Label();
		this.label4 = new System.Windows.Forms.Label();
		this.label3 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.label1 = new System.Windows.Forms.Label();
		this.dataGridView1 = new System.Windows.Forms.DataGridView();
		this.poligonali = new System.Windows.Forms.TabPage();
		this.defPoligonali = new System.Windows.Forms.GroupBox();
		this.button2 = new System.Windows.Forms.Button();
		this.button1 = new System.Windows.Forms.Button();
		this.gridPoligonali = new System.Windows.Forms.DataGridView();
		this.tolleranze = new System.Windows.Forms.TabPage();
		this.groupBox1 = new System.Windows.Forms.GroupBox();
		this.angolazioneTolleranzaChiusura = new System.Windows.Forms.TextBox();
		this.label19 = new System.Windows.Forms.Label();
		this.quoteTolleranzaChiusura = new System.Windows.Forms.TextBox();
		this.lineareTolleranzaChiusura = new System.Windows.Forms.TextBox();
		this.label16 = new System.Windows.Forms.Label();
		this.label17 = new System.Windows.Forms.Label();
		this.label18 = new System.Windows.Forms.Label();
		this.quoteTolleranzaReciproca = new System.Windows.Forms.TextBox();
		this.distTolleranzaReciproca = new System.Windows.Forms.TextBox();
		this.label15 = new System.Windows.Forms.Label();
		this.label14 = new System.Windows.Forms.Label();
		this.label13 = new System.Windows.Forms.Label();
		this.orienRilievo = new System.Windows.Forms.TabPage();
		this.groupBox2 = new System.Windows.Forms.GroupBox();
		this.groupBox3 = new System.Windows.Forms.GroupBox();
		this.punto2Text3 = new System.Windows.Forms.TextBox();
		this.punto2Text2 = new System.Windows.Forms.TextBox();
		this.punto2Text1 = new System.Windows.Forms.TextBox();
		this.punto2ComboBox = new System.Windows.Forms.ComboBox();
		this.label24 = new System.Windows.Forms.Label();
		this.punto1Text3 = new System.Windows.Forms.TextBox();
		this.punto1Text2 = new System.Windows.Forms.TextBox();
		this.punto1Text1 = new System.Windows.Forms.TextBox();
		this.punto1ComboBox = new System.Windows.Forms.ComboBox();
		this.label23 = new System.Windows.Forms.Label();
		this.corrAng = new System.Windows.Forms.TextBox();
		this.Nord = new System.Windows.Forms.TextBox();
		this.quotaPrimaStazioneRil = new System.Windows.Forms.TextBox();
		this.Est = new System.Windows.Forms.TextBox();
		this.label22 = new System.Windows.Forms.Label();
		this.label21 = new System.Windows.Forms.Label();
		this.radioButton2 = new System.Windows.Forms.RadioButton();
		this.radioButton1 = new System.Windows.Forms.RadioButton();
		this.primaStazioneOrigRil = new System.Windows.Forms.TextBox();
		this.updateFieldsButton = new System.Windows.Forms.Button();
		this.label20 = new System.Windows.Forms.Label();
		this.puntiFissi = new System.Windows.Forms.TabPage();
		this.groupBox4 = new System.Windows.Forms.GroupBox();
		this.salvaPFisii = new System.Windows.Forms.Button();
		this.rimPFisso = new System.Windows.Forms.Button();
		this.aggPFisso = new System.Windows.Forms.Button();
		this.gridPFiss = new System.Windows.Forms.DataGridView();
		this.aggLibretto = new System.Windows.Forms.Button();
		this.destra = new System.Windows.Forms.Button();
		this.sinistra = new System.Windows.Forms.Button();
		this.rowNum = new System.Windows.Forms.Label();
		this.destra10 = new System.Windows.Forms.Button();
		this.sinistra10 = new System.Windows.Forms.Button();
		this.formatoDati = new System.Windows.Forms.ComboBox();
		this.label6 = new System.Windows.Forms.Label();
		this.tbMytName = new System.Windows.Forms.TextBox();
		this.miniLog = new System.Windows.Forms.Label();
		this.chiudi = new System.Windows.Forms.Button();

		this.tabControl1.SuspendLayout();
		this.dati.SuspendLayout();
		this.puntoBattuto.SuspendLayout();
		this.gbGrid.SuspendLayout();
		this.gbPunto.SuspendLayout();
		this.gbStazione.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
		this.poligonali.SuspendLayout();
		this.defPoligonali.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.gridPoligonali)).BeginInit();
		this.tolleranze.SuspendLayout();
		this.groupBox1.SuspendLayout();
		this.orienRilievo.SuspendLayout();
		this.groupBox2.SuspendLayout();
		this.groupBox3.SuspendLayout();
		this.puntiFissi.SuspendLayout();
		this.groupBox4.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.gridPFiss)).BeginInit();
		this.SuspendLayout();
		// 
		// nuovo
		// 
		this.nuovo.BackColor = System.Drawing.SystemColors.Control;
		this.nuovo.Location = new System.Drawing.Point(16, 39);
		this.nuovo.Name = "nuovo";
		this.nuovo.Size = new System.Drawing.Size(75, 23);
		this.nuovo.TabIndex = 0;
		this.nuovo.Text = "Nuovo";
		this.nuovo.UseVisualStyleBackColor = false;
		this.nuovo.Click += new System.EventHandler(this.Nuovo_Click);
		// 
		// apri
		// 
		this.apri.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.apri.BackColor = System.Drawing.SystemColors.Control;
		this.apri.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
		this.apri.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.apri.ForeColor = System.Drawing.SystemColors.Desktop;
		this.apri.Location = new System.Drawing.Point(781, 9);
		this.apri.Name = "apri";
		this.apri.Size = new System.Drawing.Size(31, 20);
		this.apri.TabIndex = 3;
		this.apri.Text = "...";
		this.apri.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		this.apri.UseVisualStyleBackColor = false;
		this.apri.Click += new System.EventHandler(this.Apri_Click);
		// 
		// salva
		// 
		this.salva.BackColor = System.Drawing.SystemColors.Control;
		this.salva.Location = new System.Drawing.Point(97, 39);
		this.salva.Name = "salva";
		this.salva.Size = new System.Drawing.Size(75, 23);
		this.salva.TabIndex = 1;
		this.salva.Text = "Salva";
		this.salva.UseVisualStyleBackColor = false;
		this.salva.Click += new System.EventHandler(this.Salva_Click);
		// 
		// salvaCome
		// 
		this.salvaCome.BackColor = System.Drawing.SystemColors.Control;
		this.salvaCome.Location = new System.Drawing.Point(178, 39);
		this.salvaCome.Name = "salvaCome";
		this.salvaCome.Size = new System.Drawing.Size(97, 23);
		this.salvaCome.TabIndex = 2;
		this.salvaCome.Text = "Salva come...";
		this.salvaCome.UseVisualStyleBackColor = false;
		this.salvaCome.Click += new System.EventHandler(this.SalvaCome_Click);
		// 
		// tabControl1
		// 
		this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.tabControl1.Controls.Add(this.dati);
		this.tabControl1.Controls.Add(this.poligonali);
		this.tabControl1.Controls.Add(this.tolleranze);
		this.tabControl1.Controls.Add(this.orienRilievo);
		this.tabControl1.Controls.Add(this.puntiFissi);
		this.tabControl1.Location = new System.Drawing.Point(12, 68);
		this.tabControl1.Name = "tabControl1";
		this.tabControl1.SelectedIndex = 0;
		this.tabControl1.Size = new System.Drawing.Size(800, 643);
		this.tabControl1.TabIndex = 4;
		// 
		// dati
		// 
		this.dati.Controls.Add(this.puntoBattuto);
		this.dati.Location = new System.Drawing.Point(4, 22);
		this.dati.Name = "dati";
		this.dati.Padding = new System.Windows.Forms.Padding(3);
		this.dati.Size = new System.Drawing.Size(792, 617);
		this.dati.TabIndex = 2;
		this.dati.Text = "Dati";
		this.dati.UseVisualStyleBackColor = true;
		// 
		// puntoBattuto
		// 
		this.puntoBattuto.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.puntoBattuto.Controls.Add(this.btCambiaCodice);
		this.puntoBattuto.Controls.Add(this.gbGrid);
		this.puntoBattuto.Controls.Add(this.gbPunto);
		this.puntoBattuto.Controls.Add(this.gbStazione);
		this.puntoBattuto.Controls.Add(this.dislivello);
		this.puntoBattuto.Controls.Add(this.distOrizz);
		this.puntoBattuto.Controls.Add(this.distIncl);
		this.puntoBattuto.Controls.Add(this.zenit);
		this.puntoBattuto.Controls.Add(this.azimut);
		this.puntoBattuto.Controls.Add(this.hPrisma);
		this.puntoBattuto.Controls.Add(this.hStrum);
		this.puntoBattuto.Controls.Add(this.codice);
		this.puntoBattuto.Controls.Add(this.punto);
		this.puntoBattuto.Controls.Add(this.stazione);
		this.puntoBattuto.Controls.Add(this.indRiga);
		this.puntoBattuto.Controls.Add(this.label11);
		this.puntoBattuto.Controls.Add(this.label12);
		this.puntoBattuto.Controls.Add(this.label7);
		this.puntoBattuto.Controls.Add(this.label8);
		this.puntoBattuto.Controls.Add(this.label9);
		this.puntoBattuto.Controls.Add(this.label5);
		this.puntoBattuto.Controls.Add(this.label4);
		this.puntoBattuto.Controls.Add(this.label3);
		this.puntoBattuto.Controls.Add(this.label2);
		this.puntoBattuto.Controls.Add(this.label1);
		this.puntoBattuto.Controls.Add(this.dataGridView1);
		this.puntoBattuto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.puntoBattuto.Location = new System.Drawing.Point(6, 6);
		this.puntoBattuto.Name = "puntoBattuto";
		this.puntoBattuto.Size = new System.Drawing.Size(780, 605);
		this.puntoBattuto.TabIndex = 0;
		this.puntoBattuto.TabStop = false;
		this.puntoBattuto.Text = "Punto battuto";
		// 
		// btCambiaCodice
		// 
		this.btCambiaCodice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.btCambiaCodice.Location = new System.Drawing.Point(429, 92);
		this.btCambiaCodice.Name = "btCambiaCodice";
		this.btCambiaCodice.Size = new System.Drawing.Size(160, 23);
		this.btCambiaCodice.TabIndex = 14;
		this.btCambiaCodice.Text = "Modifica Codice";
		this.btCambiaCodice.UseVisualStyleBackColor = true;
		this.btCambiaCodice.Click += new System.EventHandler(this.btCambiaCodice_Click);
		// 
		// gbGrid
		// 
		this.gbGrid.Controls.Add(this.aggiorna);
		this.gbGrid.Controls.Add(this.rimuovi);
		this.gbGrid.Location = new System.Drawing.Point(601, 9);
		this.gbGrid.Name = "gbGrid";
		this.gbGrid.Size = new System.Drawing.Size(129, 77);
		this.gbGrid.TabIndex = 37;
		this.gbGrid.TabStop = false;
		this.gbGrid.Text = "Elenco Staz./Battute";
		// 
		// aggiorna
		// 
		this.aggiorna.Location = new System.Drawing.Point(6, 19);
		this.aggiorna.Name = "aggiorna";
		this.aggiorna.Size = new System.Drawing.Size(117, 23);
		this.aggiorna.TabIndex = 10;
		this.aggiorna.Text = "Aggiorna";
		this.aggiorna.UseVisualStyleBackColor = true;
		this.aggiorna.Click += new System.EventHandler(this.Aggiorna_Click);
		// 
		// rimuovi
		// 
		this.rimuovi.Location = new System.Drawing.Point(6, 46);
		this.rimuovi.Name = "rimuovi";
		this.rimuovi.Size = new System.Drawing.Size(117, 23);
		this.rimuovi.TabIndex = 13;
		this.rimuovi.Text = "Rimuovi";
		this.rimuovi.UseVisualStyleBackColor = true;
		this.rimuovi.Click += new System.EventHandler(this.Rimuovi_Click);
		// 
		// gbPunto
		// 
		this.gbPunto.Controls.Add(this.btModificaPunto);
		this.gbPunto.Controls.Add(this.aggiungiPunto);
		this.gbPunto.Location = new System.Drawing.Point(512, 9);
		this.gbPunto.Name = "gbPunto";
		this.gbPunto.Size = new System.Drawing.Size(83, 77);
		this.gbPunto.TabIndex = 36;
		this.gbPunto.TabStop = false;
		this.gbPunto.Text = "Battuta";
		// 
		// btModificaPunto
		// 
		this.btModificaPunto.Location = new System.Drawing.Point(6, 48);
		this.btModificaPunto.Name = "btModificaPunto";
		this.btModificaPunto.Size = new System.Drawing.Size(71, 23);
		this.btModificaPunto.TabIndex = 11;
		this.btModificaPunto.Text = "Modifica";
		this.btModificaPunto.UseVisualStyleBackColor = true;
		this.btModificaPunto.Click += new System.EventHandler(this.btModificaPunto_Click);
		// 
		// aggiungiPunto
		// 
		this.aggiungiPunto.Location = new System.Drawing.Point(6, 19);
		this.aggiungiPunto.Name = "aggiungiPunto";
		this.aggiungiPunto.Size = new System.Drawing.Size(71, 23);
		this.aggiungiPunto.TabIndex = 12;
		this.aggiungiPunto.Text = "Nuovo";
		this.aggiungiPunto.UseVisualStyleBackColor = true;
		this.aggiungiPunto.Click += new System.EventHandler(this.btNuovoPunto_Click);
		// 
		// gbStazione
		// 
		this.gbStazione.Controls.Add(this.btModificaStazione);
		this.gbStazione.Controls.Add(this.btNuovaStazione);
		this.gbStazione.Location = new System.Drawing.Point(423, 9);
		this.gbStazione.Name = "gbStazione";
		this.gbStazione.Size = new System.Drawing.Size(83, 77);
		this.gbStazione.TabIndex = 35;
		this.gbStazione.TabStop = false;
		this.gbStazione.Text = "Stazione";
		// 
		// btModificaStazione
		// 
		this.btModificaStazione.Location = new System.Drawing.Point(6, 48);
		this.btModificaStazione.Name = "btModificaStazione";
		this.btModificaStazione.Size = new System.Drawing.Size(71, 23);
		this.btModificaStazione.TabIndex = 13;
		this.btModificaStazione.Text = "Modifica";
		this.btModificaStazione.UseVisualStyleBackColor = true;
		this.btModificaStazione.Click += new System.EventHandler(this.btModificaStazione_Click);
		// 
		// btNuovaStazione
		// 
		this.btNuovaStazione.Location = new System.Drawing.Point(6, 19);
		this.btNuovaStazione.Name = "btNuovaStazione";
		this.btNuovaStazione.Size = new System.Drawing.Size(71, 23);
		this.btNuovaStazione.TabIndex = 11;
		this.btNuovaStazione.Text = "Nuova";
		this.btNuovaStazione.UseVisualStyleBackColor = true;
		this.btNuovaStazione.Click += new System.EventHandler(this.btNuovaStazione_Click);
		// 
		// dislivello
		// 
		this.dislivello.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
		this.dislivello.Location = new System.Drawing.Point(337, 89);
		this.dislivello.Name = "dislivello";
		this.dislivello.ReadOnly = true;
		this.dislivello.Size = new System.Drawing.Size(74, 20);
		this.dislivello.TabIndex = 9;
		this.dislivello.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.dislivello.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EnterInCell);
		// 
		// distOrizz
		// 
		this.distOrizz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
		this.distOrizz.Location = new System.Drawing.Point(257, 89);
		this.distOrizz.Name = "distOrizz";
		this.distOrizz.ReadOnly = true;
		this.distOrizz.Size = new System.Drawing.Size(74, 20);
		this.distOrizz.TabIndex = 8;
		this.distOrizz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.distOrizz.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EnterInCell);
		// 
		// distIncl
		// 
		this.distIncl.Location = new System.Drawing.Point(177, 89);
		this.distIncl.Name = "distIncl";
		this.distIncl.Size = new System.Drawing.Size(74, 20);
		this.distIncl.TabIndex = 7;
		this.distIncl.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.distIncl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EnterInCell);
		// 
		// zenit
		// 
		this.zenit.Location = new System.Drawing.Point(97, 89);
		this.zenit.Name = "zenit";
		this.zenit.Size = new System.Drawing.Size(74, 20);
		this.zenit.TabIndex = 6;
		this.zenit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.zenit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EnterInCell);
		// 
		// azimut
		// 
		this.azimut.Location = new System.Drawing.Point(17, 89);
		this.azimut.Name = "azimut";
		this.azimut.Size = new System.Drawing.Size(74, 20);
		this.azimut.TabIndex = 5;
		this.azimut.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.azimut.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EnterInCell);
		// 
		// hPrisma
		// 
		this.hPrisma.Location = new System.Drawing.Point(337, 38);
		this.hPrisma.Name = "hPrisma";
		this.hPrisma.Size = new System.Drawing.Size(74, 20);
		this.hPrisma.TabIndex = 4;
		this.hPrisma.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.hPrisma.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EnterInCell);
		// 
		// hStrum
		// 
		this.hStrum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
		this.hStrum.Location = new System.Drawing.Point(257, 38);
		this.hStrum.Name = "hStrum";
		this.hStrum.ReadOnly = true;
		this.hStrum.Size = new System.Drawing.Size(74, 20);
		this.hStrum.TabIndex = 3;
		this.hStrum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
		this.hStrum.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EnterInCell);
		// 
		// codice
		// 
		this.codice.Location = new System.Drawing.Point(177, 38);
		this.codice.Name = "codice";
		this.codice.Size = new System.Drawing.Size(74, 20);
		this.codice.TabIndex = 2;
		this.codice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EnterInCell);
		// 
		// punto
		// 
		this.punto.BackColor = System.Drawing.Color.White;
		this.punto.Location = new System.Drawing.Point(97, 38);
		this.punto.Name = "punto";
		this.punto.Size = new System.Drawing.Size(74, 20);
		this.punto.TabIndex = 1;
		this.punto.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EnterInCell);
		// 
		// stazione
		// 
		this.stazione.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
		this.stazione.Location = new System.Drawing.Point(17, 38);
		this.stazione.Name = "stazione";
		this.stazione.ReadOnly = true;
		this.stazione.Size = new System.Drawing.Size(74, 20);
		this.stazione.TabIndex = 0;
		this.stazione.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EnterInCell);
		// 
		// indRiga
		// 
		this.indRiga.AutoSize = true;
		this.indRiga.Location = new System.Drawing.Point(506, 131);
		this.indRiga.Name = "indRiga";
		this.indRiga.Size = new System.Drawing.Size(0, 13);
		this.indRiga.TabIndex = 34;
		this.label11.AutoSize = true;
		this.label11.Location = new System.Drawing.Point(334, 73);
		this.label11.Name = "label11";
		this.label11.Size = new System.Drawing.Size(48, 13);
		this.label11.TabIndex = 22;
		this.label11.Text = "Dislivello";
		this.label12.AutoSize = true;
		this.label12.Location = new System.Drawing.Point(254, 73);
		this.label12.Name = "label12";
		this.label12.Size = new System.Drawing.Size(57, 13);
		this.label12.TabIndex = 20;
		this.label12.Text = "Dist. Orizz.";
		this.label7.AutoSize = true;
		this.label7.Location = new System.Drawing.Point(174, 73);
		this.label7.Name = "label7";
		this.label7.Size = new System.Drawing.Size(51, 13);
		this.label7.TabIndex = 18;
		this.label7.Text = "Dist. Incl.";
		this.label8.AutoSize = true;
		this.label8.Location = new System.Drawing.Point(94, 73);
		this.label8.Name = "label8";
		this.label8.Size = new System.Drawing.Size(31, 13);
		this.label8.TabIndex = 16;
		this.label8.Text = "Zenit";
		this.label9.AutoSize = true;
		this.label9.Location = new System.Drawing.Point(14, 73);
		this.label9.Name = "label9";
		this.label9.Size = new System.Drawing.Size(38, 13);
		this.label9.TabIndex = 14;
		this.label9.Text = "Azimut";
		this.label5.AutoSize = true;
		this.label5.Location = new System.Drawing.Point(334, 22);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(52, 13);
		this.label5.TabIndex = 10;
		this.label5.Text = "H. Prisma";
		this.label4.AutoSize = true;
		this.label4.Location = new System.Drawing.Point(254, 22);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(49, 13);
		this.label4.TabIndex = 7;
		this.label4.Text = "H. strum.";
		this.label3.AutoSize = true;
		this.label3.Location = new System.Drawing.Point(174, 22);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(40, 13);
		this.label3.TabIndex = 5;
		this.label3.Text = "Codice";
		this.label2.AutoSize = true;
		this.label2.Location = new System.Drawing.Point(94, 22);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(41, 13);
		this.label2.TabIndex = 3;
		this.label2.Text = "Battuta";
		this.label1.AutoSize = true;
		this.label1.Location = new System.Drawing.Point(14, 22);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(48, 13);
		this.label1.TabIndex = 1;
		this.label1.Text = "Stazione";
		// 
		// dataGridView1
		// 
		this.dataGridView1.AllowUserToAddRows = false;
		this.dataGridView1.AllowUserToDeleteRows = false;
		this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
		this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.dataGridView1.Location = new System.Drawing.Point(12, 137);
		this.dataGridView1.Name = "dataGridView1";
		this.dataGridView1.ReadOnly = true;
		this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
		this.dataGridView1.Size = new System.Drawing.Size(768, 468);
		this.dataGridView1.TabIndex = 15;
		this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.DataGridView1_CurrCellChange);
		// 
		// poligonali
		// 
		this.poligonali.Controls.Add(this.defPoligonali);
		this.poligonali.Location = new System.Drawing.Point(4, 22);
		this.poligonali.Name = "poligonali";
		this.poligonali.Padding = new System.Windows.Forms.Padding(3);
		this.poligonali.Size = new System.Drawing.Size(792, 617);
		this.poligonali.TabIndex = 3;
		this.poligonali.Text = "Poligonali";
		this.poligonali.UseVisualStyleBackColor = true;
		// 
		// defPoligonali
		// 
		this.defPoligonali.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.defPoligonali.Controls.Add(this.button2);
		this.defPoligonali.Controls.Add(this.button1);
		this.defPoligonali.Controls.Add(this.gridPoligonali);
		this.defPoligonali.Location = new System.Drawing.Point(4, 7);
		this.defPoligonali.Name = "defPoligonali";
		this.defPoligonali.Size = new System.Drawing.Size(782, 618);
		this.defPoligonali.TabIndex = 0;
		this.defPoligonali.TabStop = false;
		this.defPoligonali.Text = "Definizione poligonali";
		// 
		// button2
		// 
		this.button2.BackColor = System.Drawing.SystemColors.Control;
		this.button2.Location = new System.Drawing.Point(652, 55);
		this.button2.Name = "button2";
		this.button2.Size = new System.Drawing.Size(119, 23);
		this.button2.TabIndex = 2;
		this.button2.Text = "Rimuovi riga";
		this.button2.UseVisualStyleBackColor = false;
		this.button2.Click += new System.EventHandler(this.RimuoviRiga_Click);
		// 
		// button1
		// 
		this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.button1.Location = new System.Drawing.Point(652, 25);
		this.button1.Name = "button1";
		this.button1.Size = new System.Drawing.Size(119, 23);
		this.button1.TabIndex = 1;
		this.button1.Text = "Aggiungi Colonna";
		this.button1.UseVisualStyleBackColor = true;
		this.button1.Click += new System.EventHandler(this.AggiungiColonna_Click);
		// 
		// gridPoligonali
		// 
		this.gridPoligonali.AllowUserToDeleteRows = false;
		this.gridPoligonali.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.gridPoligonali.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.gridPoligonali.Location = new System.Drawing.Point(7, 20);
		this.gridPoligonali.Name = "gridPoligonali";
		this.gridPoligonali.Size = new System.Drawing.Size(634, 592);
		this.gridPoligonali.TabIndex = 0;
		this.gridPoligonali.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.GridPoligonaliChangeValue);
		// 
		// tolleranze
		// 
		this.tolleranze.Controls.Add(this.groupBox1);
		this.tolleranze.Location = new System.Drawing.Point(4, 22);
		this.tolleranze.Name = "tolleranze";
		this.tolleranze.Padding = new System.Windows.Forms.Padding(3);
		this.tolleranze.Size = new System.Drawing.Size(792, 617);
		this.tolleranze.TabIndex = 4;
		this.tolleranze.Text = "Tolleranze";
		this.tolleranze.UseVisualStyleBackColor = true;
		// 
		// groupBox1
		// 
		this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.groupBox1.Controls.Add(this.angolazioneTolleranzaChiusura);
		this.groupBox1.Controls.Add(this.label19);
		this.groupBox1.Controls.Add(this.quoteTolleranzaChiusura);
		this.groupBox1.Controls.Add(this.lineareTolleranzaChiusura);
		this.groupBox1.Controls.Add(this.label16);
		this.groupBox1.Controls.Add(this.label17);
		this.groupBox1.Controls.Add(this.label18);
		this.groupBox1.Controls.Add(this.quoteTolleranzaReciproca);
		this.groupBox1.Controls.Add(this.distTolleranzaReciproca);
		this.groupBox1.Controls.Add(this.label15);
		this.groupBox1.Controls.Add(this.label14);
		this.groupBox1.Controls.Add(this.label13);
		this.groupBox1.Location = new System.Drawing.Point(7, 7);
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.Size = new System.Drawing.Size(778, 615);
		this.groupBox1.TabIndex = 0;
		this.groupBox1.TabStop = false;
		this.groupBox1.Text = "Tolleranze";
		// 
		// angolazioneTolleranzaChiusura
		// 
		this.angolazioneTolleranzaChiusura.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.angolazioneTolleranzaChiusura.Location = new System.Drawing.Point(358, 328);
		this.angolazioneTolleranzaChiusura.MaximumSize = new System.Drawing.Size(100, 20);
		this.angolazioneTolleranzaChiusura.Name = "angolazioneTolleranzaChiusura";
		this.angolazioneTolleranzaChiusura.Size = new System.Drawing.Size(100, 20);
		this.angolazioneTolleranzaChiusura.TabIndex = 4;
		this.angolazioneTolleranzaChiusura.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EnterInCellToll);
		// 
		// label19
		// 
		this.label19.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.label19.AutoSize = true;
		this.label19.Location = new System.Drawing.Point(286, 331);
		this.label19.Name = "label19";
		this.label19.Size = new System.Drawing.Size(52, 13);
		this.label19.TabIndex = 10;
		this.label19.Text = "Angolare:";
		// 
		// quoteTolleranzaChiusura
		// 
		this.quoteTolleranzaChiusura.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.quoteTolleranzaChiusura.Location = new System.Drawing.Point(358, 293);
		this.quoteTolleranzaChiusura.MaximumSize = new System.Drawing.Size(100, 20);
		this.quoteTolleranzaChiusura.Name = "quoteTolleranzaChiusura";
		this.quoteTolleranzaChiusura.Size = new System.Drawing.Size(100, 20);
		this.quoteTolleranzaChiusura.TabIndex = 3;
		this.quoteTolleranzaChiusura.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EnterInCellToll);
		// 
		// lineareTolleranzaChiusura
		// 
		this.lineareTolleranzaChiusura.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.lineareTolleranzaChiusura.Location = new System.Drawing.Point(358, 257);
		this.lineareTolleranzaChiusura.MaximumSize = new System.Drawing.Size(100, 20);
		this.lineareTolleranzaChiusura.Name = "lineareTolleranzaChiusura";
		this.lineareTolleranzaChiusura.Size = new System.Drawing.Size(100, 20);
		this.lineareTolleranzaChiusura.TabIndex = 2;
		this.lineareTolleranzaChiusura.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EnterInCellToll);
		// 
		// label16
		// 
		this.label16.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.label16.AutoSize = true;
		this.label16.Location = new System.Drawing.Point(286, 296);
		this.label16.Name = "label16";
		this.label16.Size = new System.Drawing.Size(39, 13);
		this.label16.TabIndex = 7;
		this.label16.Text = "Quote:";
		// 
		// label17
		// 
		this.label17.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.label17.AutoSize = true;
		this.label17.Location = new System.Drawing.Point(286, 260);
		this.label17.Name = "label17";
		this.label17.Size = new System.Drawing.Size(45, 13);
		this.label17.TabIndex = 6;
		this.label17.Text = "Lineare:";
		// 
		// label18
		// 
		this.label18.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.label18.AutoSize = true;
		this.label18.Location = new System.Drawing.Point(274, 226);
		this.label18.Name = "label18";
		this.label18.Size = new System.Drawing.Size(110, 13);
		this.label18.TabIndex = 5;
		this.label18.Text = "Tolleranze di chiusura";
		// 
		// quoteTolleranzaReciproca
		// 
		this.quoteTolleranzaReciproca.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.quoteTolleranzaReciproca.Location = new System.Drawing.Point(358, 162);
		this.quoteTolleranzaReciproca.MaximumSize = new System.Drawing.Size(100, 20);
		this.quoteTolleranzaReciproca.Name = "quoteTolleranzaReciproca";
		this.quoteTolleranzaReciproca.Size = new System.Drawing.Size(100, 20);
		this.quoteTolleranzaReciproca.TabIndex = 1;
		this.quoteTolleranzaReciproca.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EnterInCellToll);
		// 
		// distTolleranzaReciproca
		// 
		this.distTolleranzaReciproca.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.distTolleranzaReciproca.Location = new System.Drawing.Point(358, 126);
		this.distTolleranzaReciproca.MaximumSize = new System.Drawing.Size(100, 20);
		this.distTolleranzaReciproca.Name = "distTolleranzaReciproca";
		this.distTolleranzaReciproca.Size = new System.Drawing.Size(100, 20);
		this.distTolleranzaReciproca.TabIndex = 0;
		this.distTolleranzaReciproca.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EnterInCellToll);
		// 
		// label15
		// 
		this.label15.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.label15.AutoSize = true;
		this.label15.Location = new System.Drawing.Point(286, 165);
		this.label15.Name = "label15";
		this.label15.Size = new System.Drawing.Size(39, 13);
		this.label15.TabIndex = 2;
		this.label15.Text = "Quote:";
		// 
		// label14
		// 
		this.label14.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.label14.AutoSize = true;
		this.label14.Location = new System.Drawing.Point(286, 129);
		this.label14.Name = "label14";
		this.label14.Size = new System.Drawing.Size(51, 13);
		this.label14.TabIndex = 1;
		this.label14.Text = "Distanze:";
		// 
		// label13
		// 
		this.label13.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
		this.label13.AutoSize = true;
		this.label13.Location = new System.Drawing.Point(274, 95);
		this.label13.Name = "label13";
		this.label13.Size = new System.Drawing.Size(165, 13);
		this.label13.TabIndex = 0;
		this.label13.Text = "Tolleranze sulle letture reciproche";
		// 
		// orienRilievo
		// 
		this.orienRilievo.Controls.Add(this.groupBox2);
		this.orienRilievo.Location = new System.Drawing.Point(4, 22);
		this.orienRilievo.Name = "orienRilievo";
		this.orienRilievo.Padding = new System.Windows.Forms.Padding(3);
		this.orienRilievo.Size = new System.Drawing.Size(792, 617);
		this.orienRilievo.TabIndex = 5;
		this.orienRilievo.Text = "Orientamento rilievo";
		this.orienRilievo.UseVisualStyleBackColor = true;
		// 
		// groupBox2
		// 
		this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.groupBox2.Controls.Add(this.groupBox3);
		this.groupBox2.Controls.Add(this.corrAng);
		this.groupBox2.Controls.Add(this.Nord);
		this.groupBox2.Controls.Add(this.quotaPrimaStazioneRil);
		this.groupBox2.Controls.Add(this.Est);
		this.groupBox2.Controls.Add(this.label22);
		this.groupBox2.Controls.Add(this.label21);
		this.groupBox2.Controls.Add(this.radioButton2);
		this.groupBox2.Controls.Add(this.radioButton1);
		this.groupBox2.Controls.Add(this.primaStazioneOrigRil);
		this.groupBox2.Controls.Add(this.updateFieldsButton);
		this.groupBox2.Controls.Add(this.label20);
		this.groupBox2.Location = new System.Drawing.Point(7, 7);
		this.groupBox2.Name = "groupBox2";
		this.groupBox2.Size = new System.Drawing.Size(778, 615);
		this.groupBox2.TabIndex = 0;
		this.groupBox2.TabStop = false;
		this.groupBox2.Text = "Orientamento rilievo";
		// 
		// groupBox3
		// 
		this.groupBox3.Controls.Add(this.punto2Text3);
		this.groupBox3.Controls.Add(this.punto2Text2);
		this.groupBox3.Controls.Add(this.punto2Text1);
		this.groupBox3.Controls.Add(this.punto2ComboBox);
		this.groupBox3.Controls.Add(this.label24);
		this.groupBox3.Controls.Add(this.punto1Text3);
		this.groupBox3.Controls.Add(this.punto1Text2);
		this.groupBox3.Controls.Add(this.punto1Text1);
		this.groupBox3.Controls.Add(this.punto1ComboBox);
		this.groupBox3.Controls.Add(this.label23);
		this.groupBox3.Enabled = false;
		this.groupBox3.Location = new System.Drawing.Point(91, 333);
		this.groupBox3.Name = "groupBox3";
		this.groupBox3.Size = new System.Drawing.Size(615, 176);
		this.groupBox3.TabIndex = 12;
		this.groupBox3.TabStop = false;
		this.groupBox3.Text = "Metodo con battuta su due punti noti";
		this.groupBox3.Visible = false;
		// 
		// punto2Text3
		// 
		this.punto2Text3.Enabled = false;
		this.punto2Text3.Location = new System.Drawing.Point(431, 88);
		this.punto2Text3.Name = "punto2Text3";
		this.punto2Text3.Size = new System.Drawing.Size(100, 20);
		this.punto2Text3.TabIndex = 9;
		this.punto2Text3.Visible = false;
		// 
		// punto2Text2
		// 
		this.punto2Text2.Enabled = false;
		this.punto2Text2.Location = new System.Drawing.Point(325, 88);
		this.punto2Text2.Name = "punto2Text2";
		this.punto2Text2.Size = new System.Drawing.Size(100, 20);
		this.punto2Text2.TabIndex = 8;
		this.punto2Text2.Visible = false;
		// 
		// punto2Text1
		// 
		this.punto2Text1.Enabled = false;
		this.punto2Text1.Location = new System.Drawing.Point(219, 88);
		this.punto2Text1.Name = "punto2Text1";
		this.punto2Text1.Size = new System.Drawing.Size(100, 20);
		this.punto2Text1.TabIndex = 7;
		this.punto2Text1.Visible = false;
		// 
		// punto2ComboBox
		// 
		this.punto2ComboBox.Enabled = false;
		this.punto2ComboBox.FormattingEnabled = true;
		this.punto2ComboBox.Location = new System.Drawing.Point(140, 88);
		this.punto2ComboBox.Name = "punto2ComboBox";
		this.punto2ComboBox.Size = new System.Drawing.Size(73, 21);
		this.punto2ComboBox.TabIndex = 6;
		this.punto2ComboBox.Visible = false;
		// 
		// label24
		// 
		this.label24.AutoSize = true;
		this.label24.Enabled = false;
		this.label24.Location = new System.Drawing.Point(55, 91);
		this.label24.Name = "label24";
		this.label24.Size = new System.Drawing.Size(83, 13);
		this.label24.TabIndex = 5;
		this.label24.Text = "Secondo punto:";
		this.label24.Visible = false;
		// 
		// punto1Text3
		// 
		this.punto1Text3.Enabled = false;
		this.punto1Text3.Location = new System.Drawing.Point(431, 41);
		this.punto1Text3.Name = "punto1Text3";
		this.punto1Text3.Size = new System.Drawing.Size(100, 20);
		this.punto1Text3.TabIndex = 4;
		this.punto1Text3.Visible = false;
		// 
		// punto1Text2
		// 
		this.punto1Text2.Enabled = false;
		this.punto1Text2.Location = new System.Drawing.Point(325, 41);
		this.punto1Text2.Name = "punto1Text2";
		this.punto1Text2.Size = new System.Drawing.Size(100, 20);
		this.punto1Text2.TabIndex = 3;
		this.punto1Text2.Visible = false;
		// 
		// punto1Text1
		// 
		this.punto1Text1.Enabled = false;
		this.punto1Text1.Location = new System.Drawing.Point(219, 41);
		this.punto1Text1.Name = "punto1Text1";
		this.punto1Text1.Size = new System.Drawing.Size(100, 20);
		this.punto1Text1.TabIndex = 2;
		this.punto1Text1.Visible = false;
		// 
		// punto1ComboBox
		// 
		this.punto1ComboBox.Enabled = false;
		this.punto1ComboBox.FormattingEnabled = true;
		this.punto1ComboBox.Location = new System.Drawing.Point(140, 41);
		this.punto1ComboBox.Name = "punto1ComboBox";
		this.punto1ComboBox.Size = new System.Drawing.Size(73, 21);
		this.punto1ComboBox.TabIndex = 1;
		this.punto1ComboBox.Visible = false;
		// 
		// label23
		// 
		this.label23.AutoSize = true;
		this.label23.Enabled = false;
		this.label23.Location = new System.Drawing.Point(55, 44);
		this.label23.Name = "label23";
		this.label23.Size = new System.Drawing.Size(66, 13);
		this.label23.TabIndex = 0;
		this.label23.Text = "Primo punto:";
		this.label23.Visible = false;
		// 
		// corrAng
		// 
		this.corrAng.Location = new System.Drawing.Point(416, 102);
		this.corrAng.Name = "corrAng";
		this.corrAng.Size = new System.Drawing.Size(100, 20);
		this.corrAng.TabIndex = 2;
		this.corrAng.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EnterInCellOrien);
		// 
		// Nord
		// 
		this.Nord.Enabled = false;
		this.Nord.Location = new System.Drawing.Point(174, 254);
		this.Nord.Name = "Nord";
		this.Nord.Size = new System.Drawing.Size(77, 20);
		this.Nord.TabIndex = 9;
		this.Nord.Visible = false;
		// 
		// quotaPrimaStazioneRil
		// 
		this.quotaPrimaStazioneRil.Enabled = false;
		this.quotaPrimaStazioneRil.Location = new System.Drawing.Point(257, 254);
		this.quotaPrimaStazioneRil.Name = "quotaPrimaStazioneRil";
		this.quotaPrimaStazioneRil.Size = new System.Drawing.Size(77, 20);
		this.quotaPrimaStazioneRil.TabIndex = 8;
		this.quotaPrimaStazioneRil.Visible = false;
		// 
		// Est
		// 
		this.Est.Enabled = false;
		this.Est.Location = new System.Drawing.Point(91, 254);
		this.Est.Name = "Est";
		this.Est.Size = new System.Drawing.Size(77, 20);
		this.Est.TabIndex = 7;
		this.Est.Visible = false;
		// 
		// label22
		// 
		this.label22.AutoSize = true;
		this.label22.Location = new System.Drawing.Point(74, 104);
		this.label22.Name = "label22";
		this.label22.Size = new System.Drawing.Size(308, 13);
		this.label22.TabIndex = 6;
		this.label22.Text = "Corr. Angolare da applicare a tutti gli azimut della prima stazione:";
		// 
		// label21
		// 
		this.label21.AutoSize = true;
		this.label21.Enabled = false;
		this.label21.Location = new System.Drawing.Point(88, 223);
		this.label21.Name = "label21";
		this.label21.Size = new System.Drawing.Size(231, 13);
		this.label21.TabIndex = 5;
		this.label21.Text = "Est, Nord, Quota della prima stazione del rilievo:";
		this.label21.Visible = false;
		// 
		// radioButton2
		// 
		this.radioButton2.AutoSize = true;
		this.radioButton2.Enabled = false;
		this.radioButton2.Location = new System.Drawing.Point(73, 296);
		this.radioButton2.Name = "radioButton2";
		this.radioButton2.Size = new System.Drawing.Size(119, 17);
		this.radioButton2.TabIndex = 4;
		this.radioButton2.Text = "Battute su punti noti";
		this.radioButton2.UseVisualStyleBackColor = true;
		this.radioButton2.Visible = false;
		this.radioButton2.CheckedChanged += new System.EventHandler(this.TipoOrientamento2_Check);
		// 
		// radioButton1
		// 
		this.radioButton1.AutoSize = true;
		this.radioButton1.Checked = true;
		this.radioButton1.Enabled = false;
		this.radioButton1.Location = new System.Drawing.Point(70, 186);
		this.radioButton1.Name = "radioButton1";
		this.radioButton1.Size = new System.Drawing.Size(136, 17);
		this.radioButton1.TabIndex = 3;
		this.radioButton1.TabStop = true;
		this.radioButton1.Text = "Coorinate + correzzione";
		this.radioButton1.UseVisualStyleBackColor = true;
		this.radioButton1.Visible = false;
		this.radioButton1.CheckedChanged += new System.EventHandler(this.TipoOrientamento1_Check);
		// 
		// primaStazioneOrigRil
		// 
		this.primaStazioneOrigRil.Location = new System.Drawing.Point(416, 47);
		this.primaStazioneOrigRil.Name = "primaStazioneOrigRil";
		this.primaStazioneOrigRil.ReadOnly = true;
		this.primaStazioneOrigRil.Size = new System.Drawing.Size(100, 20);
		this.primaStazioneOrigRil.TabIndex = 1;
		this.primaStazioneOrigRil.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EnterInCellOrien);
		// 
		// updateFieldsButton
		// 
		this.updateFieldsButton.Location = new System.Drawing.Point(372, 46);
		this.updateFieldsButton.Name = "updateFieldsButton";
		this.updateFieldsButton.Size = new System.Drawing.Size(32, 23);
		this.updateFieldsButton.TabIndex = 0;
		this.updateFieldsButton.Text = ">";
		this.updateFieldsButton.UseVisualStyleBackColor = true;
		this.updateFieldsButton.Click += new System.EventHandler(this.UpdateFieldsButton_Click);
		// 
		// label20
		// 
		this.label20.AutoSize = true;
		this.label20.Location = new System.Drawing.Point(70, 51);
		this.label20.Name = "label20";
		this.label20.Size = new System.Drawing.Size(153, 13);
		this.label20.TabIndex = 0;
		this.label20.Text = "Prima stazione di origine rilievo:";
		// 
		// puntiFissi
		// 
		this.puntiFissi.Controls.Add(this.groupBox4);
		this.puntiFissi.Location = new System.Drawing.Point(4, 22);
		this.puntiFissi.Name = "puntiFissi";
		this.puntiFissi.Padding = new System.Windows.Forms.Padding(3);
		this.puntiFissi.Size = new System.Drawing.Size(792, 617);
		this.puntiFissi.TabIndex = 6;
		this.puntiFissi.Text = "Punti fissi";
		this.puntiFissi.UseVisualStyleBackColor = true;
		// 
		// groupBox4
		// 
		this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
		this.groupBox4.Controls.Add(this.salvaPFisii);
		this.groupBox4.Controls.Add(this.rimPFisso);
		this.groupBox4.Controls.Add(this.aggPFisso);
		this.groupBox4.Controls.Add(this.gridPFiss);
		this.groupBox4.Location = new System.Drawing.Point(4, 4);
		this.groupBox4.Name = "groupBox4";
		this.groupBox4.Size = new System.Drawing.Size(781, 618);
		this.groupBox4.TabIndex = 0;
		this.groupBox4.TabStop = false;
		this.groupBox4.Text = "Punti fissi";
		// 
		// salvaPFisii
		// 
		this.salvaPFisii.Location = new System.Drawing.Point(17, 286);
		this.salvaPFisii.Name = "salvaPFisii";
		this.salvaPFisii.Size = new System.Drawing.Size(82, 23);
		this.salvaPFisii.TabIndex = 3;
		this.salvaPFisii.Text = "Salva Punti";
		this.salvaPFisii.UseVisualStyleBackColor = true;
		this.salvaPFisii.Visible = false;
		this.salvaPFisii.Click += new System.EventHandler(this.SalvaPFissi_Click);
		// 
		// rimPFisso
		// 
		this.rimPFisso.Enabled = false;
		this.rimPFisso.Location = new System.Drawing.Point(193, 286);
		this.rimPFisso.Name = "rimPFisso";
		this.rimPFisso.Size = new System.Drawing.Size(82, 23);
		this.rimPFisso.TabIndex = 2;
		this.rimPFisso.Text = "Rimuovi";
		this.rimPFisso.UseVisualStyleBackColor = true;
		this.rimPFisso.Visible = false;
		this.rimPFisso.Click += new System.EventHandler(this.RimPFisso_Click);
		// 
		// aggPFisso
		// 
		this.aggPFisso.Enabled = false;
		this.aggPFisso.Location = new System.Drawing.Point(105, 286);
		this.aggPFisso.Name = "aggPFisso";
		this.aggPFisso.Size = new System.Drawing.Size(82, 23);
		this.aggPFisso.TabIndex = 1;
		this.aggPFisso.Text = "Aggiungi";
		this.aggPFisso.UseVisualStyleBackColor = true;
		this.aggPFisso.Visible = false;
		this.aggPFisso.Click += new System.EventHandler(this.AggPFisso_Click);
		// 
		// gridPFiss
		// 
		this.gridPFiss.AllowUserToAddRows = false;
		this.gridPFiss.AllowUserToDeleteRows = false;
		this.gridPFiss.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.gridPFiss.Location = new System.Drawing.Point(17, 32);
		this.gridPFiss.Name = "gridPFiss";
		this.gridPFiss.Size = new System.Drawing.Size(748, 233);
		this.gridPFiss.TabIndex = 0;
		// 
		// aggLibretto
		// 
		this.aggLibretto.AccessibleDescription = "";
		this.aggLibretto.Enabled = false;
		this.aggLibretto.Location = new System.Drawing.Point(629, 61);
		this.aggLibretto.Name = "aggLibretto";
		this.aggLibretto.Size = new System.Drawing.Size(183, 23);
		this.aggLibretto.TabIndex = 28;
		this.aggLibretto.Text = "Aggiungi libretto";
		this.aggLibretto.UseVisualStyleBackColor = true;
		this.aggLibretto.Visible = false;
		this.aggLibretto.Click += new System.EventHandler(this.AggLibretto_Click);
		// 
		// destra
		// 
		this.destra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.destra.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.destra.Location = new System.Drawing.Point(158, 717);
		this.destra.Name = "destra";
		this.destra.Size = new System.Drawing.Size(30, 23);
		this.destra.TabIndex = 8;
		this.destra.Text = ">";
		this.destra.UseVisualStyleBackColor = true;
		this.destra.Click += new System.EventHandler(this.Destra_Click);
		// 
		// sinistra
		// 
		this.sinistra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.sinistra.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.sinistra.Location = new System.Drawing.Point(48, 717);
		this.sinistra.Name = "sinistra";
		this.sinistra.Size = new System.Drawing.Size(30, 23);
		this.sinistra.TabIndex = 7;
		this.sinistra.Text = "<";
		this.sinistra.UseVisualStyleBackColor = true;
		this.sinistra.Click += new System.EventHandler(this.Sinistra_Click);
		// 
		// rowNum
		// 
		this.rowNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.rowNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.rowNum.Location = new System.Drawing.Point(79, 715);
		this.rowNum.Name = "rowNum";
		this.rowNum.Size = new System.Drawing.Size(75, 24);
		this.rowNum.TabIndex = 36;
		this.rowNum.Text = "1/1";
		this.rowNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// destra10
		// 
		this.destra10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.destra10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.destra10.Location = new System.Drawing.Point(193, 717);
		this.destra10.Name = "destra10";
		this.destra10.Size = new System.Drawing.Size(30, 23);
		this.destra10.TabIndex = 9;
		this.destra10.Text = ">|";
		this.destra10.UseVisualStyleBackColor = true;
		this.destra10.Click += new System.EventHandler(this.Destra10_Click);
		// 
		// sinistra10
		// 
		this.sinistra10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.sinistra10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
		this.sinistra10.Location = new System.Drawing.Point(13, 717);
		this.sinistra10.Name = "sinistra10";
		this.sinistra10.Size = new System.Drawing.Size(30, 23);
		this.sinistra10.TabIndex = 6;
		this.sinistra10.Text = "|<";
		this.sinistra10.UseVisualStyleBackColor = true;
		this.sinistra10.Click += new System.EventHandler(this.Sinistra10_Click);
		// 
		// formatoDati
		// 
		this.formatoDati.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.formatoDati.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.formatoDati.Enabled = false;
		this.formatoDati.FormattingEnabled = true;
		this.formatoDati.Items.AddRange(new object[] {
            "1 - Azimut, D. Orizz, Dislivello Strumento",
            "2 - Azimut, D. Orizz, Dislivello a terra",
            "3 - Azimut, D. Inclinata, Zenit",
            "4 - Azimut, D. Orizzontale, Zenit"});
		this.formatoDati.Location = new System.Drawing.Point(519, 36);
		this.formatoDati.Name = "formatoDati";
		this.formatoDati.Size = new System.Drawing.Size(256, 21);
		this.formatoDati.TabIndex = 11;
		// 
		// label6
		// 
		this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.label6.AutoSize = true;
		this.label6.Location = new System.Drawing.Point(428, 39);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(85, 13);
		this.label6.TabIndex = 12;
		this.label6.Text = "Formato dei dati:";
		// 
		// tbMytName
		// 
		this.tbMytName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
		this.tbMytName.BackColor = System.Drawing.SystemColors.Control;
		this.tbMytName.Location = new System.Drawing.Point(16, 10);
		this.tbMytName.Name = "tbMytName";
		this.tbMytName.ReadOnly = true;
		this.tbMytName.Size = new System.Drawing.Size(759, 20);
		this.tbMytName.TabIndex = 10;
		this.tbMytName.DoubleClick += new System.EventHandler(this.btMytName_DoubleClick);
		// 
		// miniLog
		// 
		this.miniLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
		this.miniLog.Location = new System.Drawing.Point(229, 723);
		this.miniLog.Name = "miniLog";
		this.miniLog.Size = new System.Drawing.Size(483, 17);
		this.miniLog.TabIndex = 10;
		this.miniLog.Text = "Benvenuto in Myt Editor!";
		this.miniLog.TextChanged += new System.EventHandler(this.LogEvent);
		this.miniLog.Click += new System.EventHandler(this.ShowLog);
		// 
		// chiudi
		// 
		this.chiudi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.chiudi.Location = new System.Drawing.Point(718, 719);
		this.chiudi.Name = "chiudi";
		this.chiudi.Size = new System.Drawing.Size(94, 23);
		this.chiudi.TabIndex = 5;
		this.chiudi.Text = "Chiudi";
		this.chiudi.UseVisualStyleBackColor = true;
		this.chiudi.Click += new System.EventHandler(this.Chiudi_Click);
		// 
		// MytEditorDlg
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackColor = System.Drawing.SystemColors.Control;
		this.ClientSize = new System.Drawing.Size(828, 761);
		this.Controls.Add(this.destra);
		this.Controls.Add(this.miniLog);
		this.Controls.Add(this.sinistra);
		this.Controls.Add(this.tbMytName);
		this.Controls.Add(this.chiudi);
		this.Controls.Add(this.tabControl1);
		this.Controls.Add(this.rowNum);
		this.Controls.Add(this.salvaCome);
		this.Controls.Add(this.salva);
		this.Controls.Add(this.apri);
		this.Controls.Add(this.formatoDati);
		this.Controls.Add(this.nuovo);
		this.Controls.Add(this.label6);
		this.Controls.Add(this.sinistra10);
		this.Controls.Add(this.aggLibretto);
		this.Controls.Add(this.destra10);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximumSize = new System.Drawing.Size(3840, 2160);
		this.MinimumSize = new System.Drawing.Size(836, 788);
		this.Name = "MytEditorDlg";
		this.Padding = new System.Windows.Forms.Padding(0, 0, 5, 5);
		this.Text = "Myt Editor - New";
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_Closing);
		this.Load += new System.EventHandler(this.Form1_Load);
		this.tabControl1.ResumeLayout(false);
		this.dati.ResumeLayout(false);
		this.puntoBattuto.ResumeLayout(false);
		this.puntoBattuto.PerformLayout();
		this.gbGrid.ResumeLayout(false);
		this.gbPunto.ResumeLayout(false);
		this.gbStazione.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
		this.poligonali.ResumeLayout(false);
		this.defPoligonali.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.gridPoligonali)).EndInit();
		this.tolleranze.ResumeLayout(false);
		this.groupBox1.ResumeLayout(false);
		this.groupBox1.PerformLayout();
		this.orienRilievo.ResumeLayout(false);
		this.groupBox2.ResumeLayout(false);
		this.groupBox2.PerformLayout();
		this.groupBox3.ResumeLayout(false);
		this.groupBox3.PerformLayout();
		this.puntiFissi.ResumeLayout(false);
		this.groupBox4.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.gridPFiss)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
