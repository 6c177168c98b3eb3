using System;
using System.Runtime.InteropServices;
using ValnoRo;
using ValnoRo.Replication.Interfaces;


namespace Gardatra.APUtil
{
    /// <summary>
    /// The class that control the replication converter.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual), Guid("C27B27CA-5902-492D-A9A3-4F8C942FE23D"), ProgId("Gardatra.APUtil.ReplicationConverterBridge")]
    [ComVisible(true)]
    public class ReplicationConverterBridge : IReplicationConverterBridge
    {
        /// <summary>
        /// Initialized the replication converter if neccessary
        /// </summary>
        public void InitReplicationConverter()
        {
            // Resolving is enough to create or initialise the converter; the returned instance is
            // discarded on purpose, so repeated calls only resolve again.
            GardatraMain.Container.ResolveType<IReplicationConverter>();
        }
    }
}
