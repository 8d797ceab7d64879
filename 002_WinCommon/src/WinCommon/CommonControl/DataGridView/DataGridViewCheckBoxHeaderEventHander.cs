/*
 * Defines the callback signature for header checkbox state notifications.
 */
namespace WinCommon.CommonControl.DataGridView
{
    /// <summary>
    /// Handlers read the header checkbox state from e.CheckedState.
    /// </summary>
    public delegate void DataGridViewCheckBoxHeaderEventHander(object sender, DataGridViewCheckBoxHeaderEventArgs e);
}
