// Stand-in for the DevExpress grid (not served): grid columns and their collection.
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// Colonna della vista: mostra il campo FieldName degli oggetti riga.
    /// </summary>
    public class GridColumn
    {
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public bool Visible { get; set; }
        /// <summary>
        /// Posizione tra le colonne visibili; a parità vale l'ordine nella collezione.
        /// </summary>
        public int VisibleIndex { get; set; } = -1;
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
    }

    public class GridColumnCollection
    {
        private readonly List<GridColumn> colonne = new List<GridColumn>();

        public int Count => colonne.Count;

        public GridColumn this[int index] => colonne[index];

        public void Add(GridColumn column)
        {
            colonne.Add(column);
        }

        /// <summary>
        /// Aggiunge una colonna visibile in coda a quelle mostrate.
        /// </summary>
        public GridColumn AddVisible(string fieldName, string caption)
        {
            var colonna = new GridColumn { FieldName = fieldName, Caption = caption, Visible = true, VisibleIndex = colonne.Count };
            colonne.Add(colonna);
            return colonna;
        }

        public void RemoveAt(int index)
        {
            colonne.RemoveAt(index);
        }

        /// <summary>
        /// Colonne visibili nell'ordine in cui la vista le mostra.
        /// </summary>
        internal IEnumerable<GridColumn> Mostrate()
        {
            return colonne.Where(c => c.Visible).Select((c, i) => (c, i)).OrderBy(x => x.c.VisibleIndex).ThenBy(x => x.i).Select(x => x.c);
        }
    }
}
