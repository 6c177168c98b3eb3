/*
 * Handler signature taking a sender and DatabaseNameChangedEventArgs.
 */
namespace Gardatra.CommonUI.Database
{
    public delegate void DatabaseNameChangedEventHandler(object sender, DatabaseNameChangedEventArgs e);
}
