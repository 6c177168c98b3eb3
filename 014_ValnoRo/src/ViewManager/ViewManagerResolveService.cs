/*
 * Maps mask enums to display text taken from the project resources.
 */
using ValnoRo.Properties;

namespace ValnoRo.ViewManager
{
    public class ViewManagerResolveService
    {
        #region Methods

        /// <summary>
        /// Only Gardatra and MyGardatra have resource texts. Any other mask type yields
        /// string.Empty, which MaskDefinitionDisplayHelper then shows as its MaskType.
        /// </summary>
        public static string GetDisplayString(GardatraMaskType maskType)
        {
            switch (maskType)
            {
                case GardatraMaskType.Gardatra:
                    return Resources.GardatraMaskTypeGardatra_DisplayString;

                case GardatraMaskType.MyGardatra:
                    return Resources.GardatraMaskTypeMyGardatra_DisplayString;
            }
            return string.Empty;
        }
        /// <summary>
        /// Every status, listed in the switch or not, yields string.Empty.
        /// </summary>
        public static string GetDisplayString(GardatraMaskStatus maskStatus)
        {
            switch (maskStatus)
            {
                case GardatraMaskStatus.New:
                    return string.Empty;

                case GardatraMaskStatus.DraftMode:
                    return string.Empty;

                case GardatraMaskStatus.Published:
                    return string.Empty;

                case GardatraMaskStatus.Template:
                    return string.Empty;

            }
            return string.Empty;
        }
        /// <summary>
        /// Every pending action, listed or not, also yields string.Empty, so display code gets no
        /// text from this overload or the status one.
        /// </summary>
        public static string GetDisplayString(GardatraMaskPendingAction maskPendingAction)
        {
            switch (maskPendingAction)
            {
                case GardatraMaskPendingAction.None:
                    return string.Empty;

                case GardatraMaskPendingAction.Delete:
                    return string.Empty;

                case GardatraMaskPendingAction.Update:
                    return string.Empty;

                case GardatraMaskPendingAction.UpdateRequest:
                    return string.Empty;
            }
            return string.Empty;
        }
        #endregion
    }
}
