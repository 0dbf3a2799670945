using System.Collections.Generic;
using System.Windows.Forms;

namespace IxraTix.Net.dll;

/// <summary>
/// Finestra con l'elenco degli eventi di MytEditorDlg. La lista è la stessa istanza dell'editor, quindi
/// AggiornaLog mostra le righe aggiunte nel frattempo.
/// </summary>
public class Log : Form
{
	private readonly List<string> eventLog;

	private ListBox eventi;

	public Log(List<string> eventLog)
	{
		this.eventLog = eventLog;
		InitializeComponent();
		AggiornaLog();
	}

	/// <summary>
	/// Ricarica le righe e scorre all'ultima; viene chiamato a ogni messaggio di stato, anche quando la
	/// finestra è chiusa o non è mai stata mostrata.
	/// </summary>
	public void AggiornaLog()
	{
		if (IsDisposed)
		{
			return;
		}
		eventi.BeginUpdate();
		eventi.Items.Clear();
		eventi.Items.AddRange(eventLog.ToArray());
		eventi.EndUpdate();
		if (eventi.Items.Count > 0)
		{
			eventi.TopIndex = eventi.Items.Count - 1;
		}
	}

	private void InitializeComponent()
	{
		this.eventi = new System.Windows.Forms.ListBox();
		this.SuspendLayout();
		this.eventi.Dock = System.Windows.Forms.DockStyle.Fill;
		this.eventi.Font = new System.Drawing.Font("Courier New", 8F);
		this.eventi.HorizontalScrollbar = true;
		this.eventi.Name = "eventi";
		this.eventi.TabIndex = 0;
		this.ClientSize = new System.Drawing.Size(700, 400);
		this.Controls.Add(this.eventi);
		this.Name = "Log";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Log eventi";
		this.ResumeLayout(false);
	}
}
