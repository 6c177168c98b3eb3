/*
 * Edit event data pairing the kind of edit with the affected element, which handlers can veto.
 */
namespace ValnoRo.ViewManager.Events
{
    public class GardatraEditEventArgs
    {
        #region Properties

        public GardatraEditEventType EventType { get; }

        public object Element { get; }

        /// <summary>
        /// Starts false. A handler can set it, and the code raising the event decides whether to
        /// honour it.
        /// </summary>
        public bool Cancel { get; set; }
        #endregion
        #region Constructors

        public GardatraEditEventArgs(GardatraEditEventType type, object element)
        {
            EventType = type;
            Element = element;
            Cancel = false;
        }
        #endregion

    }
}
