/*
 * Edits a code in a modal dialog: OK or Enter copies the text to NewCodice and returns
 * DialogResult.OK, while Annulla or Esc returns Cancel and leaves NewCodice empty.
 */
using System;
using System.Windows.Forms;

namespace IxraTix.Net.dll;

/// <summary>
/// Chiede il nuovo codice per le righe selezionate; con Annulla NewCodice resta vuoto.
/// </summary>
public class CambiaCodiceDlg : Form
{
	private TextBox codice;
	private Button btOk;
	private Button btAnnulla;

	public CambiaCodiceDlg(string codice)
	{
		InitializeComponent();
		this.codice.Text = codice;
	}

	public string NewCodice { get; private set; } = "";

	private void btOk_Click(object sender, EventArgs e)
	{
		NewCodice = codice.Text;
		DialogResult = DialogResult.OK;
		Close();
	}

	private void InitializeComponent()
	{
		this.codice = new System.Windows.Forms.TextBox();
		this.btOk = new System.Windows.Forms.Button();
		this.btAnnulla = new System.Windows.Forms.Button();
		this.SuspendLayout();
		this.codice.Location = new System.Drawing.Point(12, 12);
		this.codice.Name = "codice";
		this.codice.Size = new System.Drawing.Size(200, 20);
		this.codice.TabIndex = 0;
		this.btOk.Location = new System.Drawing.Point(56, 42);
		this.btOk.Name = "btOk";
		this.btOk.Size = new System.Drawing.Size(75, 23);
		this.btOk.TabIndex = 1;
		this.btOk.Text = "OK";
		this.btOk.Click += new System.EventHandler(this.btOk_Click);
		this.btAnnulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btAnnulla.Location = new System.Drawing.Point(137, 42);
		this.btAnnulla.Name = "btAnnulla";
		this.btAnnulla.Size = new System.Drawing.Size(75, 23);
		this.btAnnulla.TabIndex = 2;
		this.btAnnulla.Text = "Annulla";
		this.AcceptButton = this.btOk;
		this.CancelButton = this.btAnnulla;
		this.ClientSize = new System.Drawing.Size(224, 77);
		this.Controls.Add(this.codice);
		this.Controls.Add(this.btOk);
		this.Controls.Add(this.btAnnulla);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "CambiaCodiceDlg";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Modifica codice";
		this.ResumeLayout(false);
	}
}
