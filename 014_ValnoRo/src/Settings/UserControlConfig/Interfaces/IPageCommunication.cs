/*
 * Lets pages exchange string-keyed messages: OnMessage receives one, and NotifyMessageEvent raises
 * one with the same message-and-value shape.
 */
namespace ValnoRo.Settings.UserControlConfig.Interfaces
{
    public delegate void NotifyChange(string message, object value);

    public interface IPageCommunication
    {
        void OnMessage(string message, object value);
        event NotifyChange NotifyMessageEvent;
    }
}
