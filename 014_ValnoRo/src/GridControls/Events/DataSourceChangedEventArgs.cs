/*
 * Declares DataSourceChangedEventHandler, the delegate type of IGridControl.DataSourceChanged.
 */
using ValnoRo.GridControls.Classes;
using ValnoRo.GridControls.Interfaces;


namespace ValnoRo.GridControls.Events
{
    public delegate void DataSourceChangedEventHandler(object sender, DataSourceChangedEventArgs e);
}
