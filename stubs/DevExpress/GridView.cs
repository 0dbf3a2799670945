// Stand-in for the DevExpress grid (not served): a grid view on WinForms' DataGridView. It shows the bound
// list's rows in the view's columns, lets the user edit cells that are not read-only, raises ValidateRow when
// a changed row is left (keeping it current when Valid is false), and lets a row whose object holds a list be
// expanded to a detail view, raising MasterRowExpanded.
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Base
{
    public class ValidateRowEventArgs : EventArgs
    {
        public ValidateRowEventArgs(int rowHandle, object row)
        {
            RowHandle = rowHandle;
            Row = row;
        }

        public int RowHandle { get; }
        public object Row { get; }
        public bool Valid { get; set; } = true;
    }

    public class InvalidRowExceptionEventArgs : EventArgs
    {
        public ExceptionMode ExceptionMode { get; set; } = ExceptionMode.DisplayError;
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class CustomMasterRowEventArgs : EventArgs
    {
        public CustomMasterRowEventArgs(int rowHandle, int relationIndex)
        {
            RowHandle = rowHandle;
            RelationIndex = relationIndex;
        }

        public int RowHandle { get; }
        public int RelationIndex { get; }
    }

    public delegate void CustomMasterRowEventHandler(object sender, CustomMasterRowEventArgs e);

    public class GridView : Component, ISupportInitialize
    {
        private const string ColonnaEspandi = "__espandi";

        internal readonly DataGridView Griglia;
        private IList dati;
        private PropertyInfo[] relazioni = new PropertyInfo[0];
        private bool rigaModificata;
        private GridView dettaglio;
        private int rigaEspansa = -1;
        private int relazioneEspansa = -1;

        public GridView()
        {
            Griglia = new GrigliaDati(this);
            Griglia.Dock = DockStyle.Fill;
            Griglia.AutoGenerateColumns = false;
            Griglia.AllowUserToAddRows = false;
            Griglia.AllowUserToDeleteRows = false;
            Griglia.CellValueChanged += (s, e) => rigaModificata |= e.RowIndex >= 0;
            Griglia.CellFormatting += Griglia_CellFormatting;
            Griglia.CellClick += Griglia_CellClick;
        }

        public string Name { get; set; }
        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public OptionsBehavior OptionsBehavior { get; } = new OptionsBehavior();
        public OptionsView OptionsView { get; } = new OptionsView();
        public OptionsFilter OptionsFilter { get; } = new OptionsFilter();
        public OptionsMenu OptionsMenu { get; } = new OptionsMenu();
        public OptionsCustomization OptionsCustomization { get; } = new OptionsCustomization();
        public OptionsEditForm OptionsEditForm { get; } = new OptionsEditForm();

        public event EventHandler<ValidateRowEventArgs> ValidateRow;
        public event EventHandler<InvalidRowExceptionEventArgs> InvalidRowException;
        public event CustomMasterRowEventHandler MasterRowExpanded;

        internal GridControl GridControl { get; set; }

        /// <summary>
        /// This counts every item of the bound list. In DevExpress, RowCount counts the rows the
        /// view shows, which is after filtering and includes group rows.
        /// </summary>
        public int RowCount => dati?.Count ?? 0;

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub. In DevExpress they bracket
        /// initialization, and the view defers its updates until EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Lega la vista alla lista; senza colonne e con AutoPopulateColumns le crea dalle proprietà del tipo delle righe.
        /// </summary>
        internal void ImpostaDati(object sorgente)
        {
            ChiudiDettaglio();
            dati = sorgente as IList;
            var tipo = dati == null ? null : CampiRiga.TipoElemento(dati.GetType());
            relazioni = tipo == null ? new PropertyInfo[0] : CampiRiga.Proprieta(tipo).Where(p => CampiRiga.TipoElemento(p.PropertyType) != null).ToArray();
            if (tipo != null && OptionsBehavior.AutoPopulateColumns && Columns.Count == 0)
            {
                foreach (var p in CampiRiga.Proprieta(tipo))
                {
                    Columns.AddVisible(p.Name, p.Name);
                }
            }
            AggiornaColonne();
        }

        /// <summary>
        /// Ricrea le colonne della griglia dalle colonne visibili della vista e la rilega ai dati.
        /// </summary>
        private void AggiornaColonne()
        {
            Griglia.DataSource = null;
            Griglia.Columns.Clear();
            if (relazioni.Length > 0)
            {
                Griglia.Columns.Add(new DataGridViewTextBoxColumn { Name = ColonnaEspandi, HeaderText = "", ReadOnly = true, Width = 24 });
            }
            var tipo = dati == null ? null : CampiRiga.TipoElemento(dati.GetType());
            foreach (var colonna in Columns.Mostrate())
            {
                var proprieta = tipo?.GetProperty(colonna.FieldName);
                DataGridViewColumn c = proprieta?.PropertyType == typeof(bool) ? new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                c.Name = colonna.FieldName;
                c.DataPropertyName = colonna.FieldName;
                c.HeaderText = colonna.Caption ?? colonna.FieldName;
                c.ReadOnly = colonna.OptionsColumn.ReadOnly || proprieta == null || !proprieta.CanWrite || CampiRiga.TipoElemento(proprieta.PropertyType) != null;
                c.SortMode = OptionsCustomization.AllowSort ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
                Griglia.Columns.Add(c);
            }
            Griglia.DataSource = dati;
            rigaModificata = false;
        }

        /// <summary>
        /// Solleva ValidateRow per la riga modificata che si sta lasciando; false la tiene corrente.
        /// </summary>
        private bool RigaValida(int riga)
        {
            if (!rigaModificata || dati == null || riga >= dati.Count)
            {
                return true;
            }
            var args = new ValidateRowEventArgs(riga, dati[riga]);
            ValidateRow?.Invoke(this, args);
            if (args.Valid)
            {
                rigaModificata = false;
                return true;
            }
            var eccezione = new InvalidRowExceptionEventArgs();
            InvalidRowException?.Invoke(this, eccezione);
            if (eccezione.ExceptionMode == ExceptionMode.DisplayError)
            {
                MessageBox.Show("La riga contiene valori non validi.", "Errore", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// DataGridView che, prima di passare a un'altra riga, conferma la modifica in corso e fa validare la riga
        /// lasciata (Mono non solleva RowValidating).
        /// </summary>
        private sealed class GrigliaDati : DataGridView
        {
            private readonly GridView vista;

            public GrigliaDati(GridView vista)
            {
                this.vista = vista;
            }

            protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
            {
                int riga = CurrentCellAddress.Y;
                if (rowIndex >= 0 && riga >= 0 && rowIndex != riga)
                {
                    if (IsCurrentCellInEditMode)
                    {
                        EndEdit();
                    }
                    if (!vista.RigaValida(riga))
                    {
                        return false;
                    }
                }
                return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
            }
        }

        private object Relazione(int riga, int relazione)
        {
            return dati != null && riga >= 0 && riga < dati.Count && relazione < relazioni.Length ? relazioni[relazione].GetValue(dati[riga]) : null;
        }

        private void Griglia_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && Griglia.Columns[e.ColumnIndex].Name == ColonnaEspandi)
            {
                e.Value = Relazione(e.RowIndex, 0) == null ? "" : rigaEspansa == e.RowIndex ? "-" : "+";
                e.FormattingApplied = true;
            }
        }

        private void Griglia_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || Griglia.Columns[e.ColumnIndex].Name != ColonnaEspandi)
            {
                return;
            }
            // Only the first list property (relation 0) can be expanded by clicking, and expanding
            // a row closes any detail already open. In DevExpress several master rows can be
            // expanded at once, and each relation gets its own tab.
            if (rigaEspansa == e.RowIndex)
            {
                ChiudiDettaglio();
            }
            else if (Relazione(e.RowIndex, 0) != null)
            {
                Espandi(e.RowIndex, 0);
            }
            Griglia.Invalidate();
        }

        /// <summary>
        /// Mostra sotto la griglia la lista della riga come vista di dettaglio e solleva MasterRowExpanded.
        /// </summary>
        private void Espandi(int riga, int relazione)
        {
            ChiudiDettaglio();
            dettaglio = new GridView { Name = Name + "_" + relazioni[relazione].Name, GridControl = GridControl };
            dettaglio.ImpostaDati(Relazione(riga, relazione));
            rigaEspansa = riga;
            relazioneEspansa = relazione;
            GridControl?.MostraDettaglio(dettaglio.Griglia);
            MasterRowExpanded?.Invoke(this, new CustomMasterRowEventArgs(riga, relazione));
            dettaglio.AggiornaColonne();
        }

        private void ChiudiDettaglio()
        {
            if (dettaglio != null)
            {
                GridControl?.MostraDettaglio(null);
                dettaglio.Dispose();
                dettaglio = null;
            }
            rigaEspansa = relazioneEspansa = -1;
        }

        public GridView GetDetailView(int rowHandle, int relationIndex)
        {
            return rowHandle == rigaEspansa && relationIndex == relazioneEspansa ? dettaglio : null;
        }

        /// <summary>
        /// This throws when no list is bound or rowHandle is out of range. In DevExpress an invalid
        /// row handle gives null.
        /// </summary>
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            return CampiRiga.Leggi(dati[rowHandle], fieldName);
        }

        /// <summary>
        /// This raises no event and does not mark the row as changed. In DevExpress,
        /// SetRowCellValue raises CellValueChanged.
        /// </summary>
        public void SetRowCellValue(int rowHandle, string fieldName, object value)
        {
            CampiRiga.Scrivi(dati[rowHandle], fieldName, value);
            if (rowHandle < Griglia.RowCount)
            {
                Griglia.InvalidateRow(rowHandle);
            }
        }

        public void BestFitColumns()
        {
            Griglia.AutoResizeColumns();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Griglia.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
