using CLMedit;

namespace IxraTix.Net.dll;

/// <summary>
/// Nuovo punto misurato dalla stazione della riga selezionata, inserito dopo l'ultima riga di quella stazione.
/// </summary>
public class AggiungiPuntoDlg : MisuraDlg
{
	private readonly Myt myt;

	public AggiungiPuntoDlg(MytRow row, Myt myt, int punti) : base("Nuovo punto", punti)
	{
		this.myt = myt;
		stazione.Text = row.Stazione;
		stazione.ReadOnly = true;
		hStrum.Text = row.HStrumento.ToString();
	}

	/// <summary>
	/// Indice dell'ultima riga della stazione, -1 se la stazione non c'è.
	/// </summary>
	public int LastIndexForStation(MytRows rows, string stazione)
	{
		return rows.FindLastIndex(r => r.Stazione == stazione);
	}

	protected override void Aggiungi(MytRow riga)
	{
		myt.Rows.AddPunto(riga, LastIndexForStation(myt.Rows, riga.Stazione) + 1);
	}
}
