using System;

namespace WinCommon.CommonControl.DataGridView
{
    /// <summary>
    /// The state of a column header's select-all checkbox after a click.
    /// </summary>
    public class DataGridViewCheckBoxHeaderEventArgs : EventArgs
    {
        public bool CheckedState { get; set; }
    }
}
