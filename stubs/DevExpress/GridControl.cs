// Stand-in for the DevExpress grid (not served): the control that hosts the main view and, below it, the
// detail view of an expanded row.
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : UserControl
    {
        private readonly SplitContainer divisore = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, Panel2Collapsed = true };
        private GridView mainView;
        private object dataSource;

        public GridControl()
        {
            Controls.Add(divisore);
        }

        public GridView MainView
        {
            get => mainView;
            set
            {
                divisore.Panel1.Controls.Clear();
                mainView = value;
                mainView.GridControl = this;
                divisore.Panel1.Controls.Add(mainView.Griglia);
                mainView.ImpostaDati(dataSource);
            }
        }

        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                mainView?.ImpostaDati(value);
            }
        }

        /// <summary>
        /// Mostra la griglia di dettaglio nella parte bassa; null la nasconde.
        /// </summary>
        internal void MostraDettaglio(DataGridView griglia)
        {
            divisore.Panel2.Controls.Clear();
            if (griglia != null)
            {
                divisore.Panel2.Controls.Add(griglia);
            }
            divisore.Panel2Collapsed = griglia == null;
        }
    }
}
