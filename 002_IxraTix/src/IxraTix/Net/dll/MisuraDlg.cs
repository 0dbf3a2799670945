using System;
using System.Windows.Forms;
using CLMedit;

namespace IxraTix.Net.dll;

/// <summary>
/// Finestra modale con i campi di una misura (stazione, punto, codice, altezze, angoli e distanza).
/// OK costruisce la riga e la passa ad Aggiungi; un errore del modello o un numero non valido mostra il
/// messaggio e lascia la finestra aperta, Annulla non aggiunge nulla.
/// </summary>
public class MisuraDlg : Form
{
	private readonly int punti;

	protected TextBox stazione;
	protected TextBox punto;
	protected TextBox codice;
	protected TextBox hStrum;
	protected TextBox hPrisma;
	protected TextBox azimut;
	protected TextBox zenit;
	protected TextBox distanza;
	private Button btOk;
	private Button btAnnulla;

	protected MisuraDlg(string titolo, int punti)
	{
		this.punti = punti;
		InitializeComponent();
		Text = titolo;
	}

	/// <summary>
	/// Inserisce la nuova riga nel libretto.
	/// </summary>
	protected virtual void Aggiungi(MytRow riga)
	{
	}

	private void btOk_Click(object sender, EventArgs e)
	{
		try
		{
			Aggiungi(new MytRow(punti, stazione.Text, punto.Text, codice.Text, double.Parse(hStrum.Text), double.Parse(hPrisma.Text), double.Parse(zenit.Text), double.Parse(azimut.Text), double.Parse(distanza.Text)));
			DialogResult = DialogResult.OK;
			Close();
		}
		catch (MeditException ex)
		{
			MessageBox.Show(ex.Message, "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		catch (FormatException)
		{
			MessageBox.Show("Alcuni valori sono invalidi!", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	private void InitializeComponent()
	{
		// Con 3 punti si misura la distanza inclinata, con gli altri formati quella orizzontale.
		string[] etichette = { "Stazione", "Punto", "Codice", "H. Strum.", "H. Prisma", "Azimut", "Zenit", punti == 3 ? "D. Inclin." : "D. Orizz." };
		TextBox[] campi = { stazione = new TextBox(), punto = new TextBox(), codice = new TextBox(), hStrum = new TextBox(), hPrisma = new TextBox(), azimut = new TextBox(), zenit = new TextBox(), distanza = new TextBox() };
		this.btOk = new System.Windows.Forms.Button();
		this.btAnnulla = new System.Windows.Forms.Button();
		this.SuspendLayout();
		for (int i = 0; i < campi.Length; i++)
		{
			this.Controls.Add(new Label { Text = etichette[i], Location = new System.Drawing.Point(12, 15 + i * 26), Size = new System.Drawing.Size(80, 13) });
			campi[i].Location = new System.Drawing.Point(100, 12 + i * 26);
			campi[i].Size = new System.Drawing.Size(150, 20);
			campi[i].TabIndex = i;
			this.Controls.Add(campi[i]);
		}
		this.btOk.Location = new System.Drawing.Point(94, 225);
		this.btOk.Name = "btOk";
		this.btOk.Size = new System.Drawing.Size(75, 23);
		this.btOk.TabIndex = 8;
		this.btOk.Text = "OK";
		this.btOk.Click += new System.EventHandler(this.btOk_Click);
		this.btAnnulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.btAnnulla.Location = new System.Drawing.Point(175, 225);
		this.btAnnulla.Name = "btAnnulla";
		this.btAnnulla.Size = new System.Drawing.Size(75, 23);
		this.btAnnulla.TabIndex = 9;
		this.btAnnulla.Text = "Annulla";
		this.AcceptButton = this.btOk;
		this.CancelButton = this.btAnnulla;
		this.ClientSize = new System.Drawing.Size(264, 260);
		this.Controls.Add(this.btOk);
		this.Controls.Add(this.btAnnulla);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.ResumeLayout(false);
	}
}
