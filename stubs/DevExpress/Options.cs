// Stand-in for the DevExpress grid (not served): enums and option groups that the dialogs set.
namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        Default,
        True,
        False
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum FilterButtonShowMode
    {
        Default,
        Button
    }

    /// <summary>
    /// Cosa fa la griglia quando ValidateRow rifiuta una riga: mostrare l'errore o nulla; la riga resta in modifica.
    /// </summary>
    public enum ExceptionMode
    {
        DisplayError,
        NoAction
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode
    {
        Default,
        Never
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraGrid.Views.Base;

    public enum GridEditingMode
    {
        Default,
        Inplace,
        EditForm
    }

    public class OptionsBehavior
    {
        /// <summary>
        /// Con true, una vista senza colonne le crea dalle proprietà pubbliche del tipo delle righe.
        /// </summary>
        public bool AutoPopulateColumns { get; set; } = true;
        public GridEditingMode EditingMode { get; set; }
    }

    public class OptionsView
    {
        public bool ShowAutoFilterRow { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public FilterButtonShowMode HeaderFilterButtonShowMode { get; set; }
    }

    public class OptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
    }

    public class OptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
    }

    public class OptionsCustomization
    {
        public bool AllowSort { get; set; } = true;
    }

    public class OptionsEditForm
    {
        public DefaultBoolean ShowOnDoubleClick { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool ReadOnly { get; set; }
    }
}
