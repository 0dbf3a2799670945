using CLMedit;

namespace IxraTix.Net.dll;

/// <summary>
/// Prima misura di una nuova stazione; la stazione è proposta dal punto della riga selezionata.
/// </summary>
public class AggiungiStazioneDlg : MisuraDlg
{
	private readonly Myt myt;

	public AggiungiStazioneDlg(Myt myt, MytRow row, int punti) : base("Nuova stazione", punti)
	{
		this.myt = myt;
		stazione.Text = row.Punto ?? "";
	}

	protected override void Aggiungi(MytRow riga)
	{
		myt.Rows.AddStazione(riga);
	}
}
