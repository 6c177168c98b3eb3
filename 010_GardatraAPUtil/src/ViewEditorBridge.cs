/*
 * Lets COM callers ask the running Gardatra client whether it is active and have it reload a view
 * file. Both calls resolve an IGardatraClient from GardatraMain.Container.
 */
using Gardatra.APUtil.Interfaces;
using ValnoRo.ProcessCommunication;
using ValnoRo.ProcessCommunication.Interfaces;
using Gardatra.APUtil.FormatManager;
using System.Runtime.InteropServices;
using ValnoRo;

namespace Gardatra.APUtil
{
    [Guid("4DDF6353-DCF6-4608-9460-0BEDF5846040")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [ProgId("Gardatra.APUtil.ViewEditorBridge")]
    public class ViewEditorBridge : IViewEditorBridge
    {
        public bool IsGardatraRunning()
        {
            // IGardatraClient is resolved again on every call rather than cached.
            return ValnoRo.GardatraMain.Container.ResolveType<IGardatraClient>().IsApplicationActive();
        }

        public bool ReloadEditedView(string viewFileName)
        {
            // The result is the client's own answer for that view file.
            return ValnoRo.GardatraMain.Container.ResolveType<IGardatraClient>().ReloadModifiedView(viewFileName);
        }
    }
}
