using System.Drawing;
using DevExpress.XtraEditors;

namespace BririZa.Generic
{
    /// <summary>
    /// Asks for a TCP port (1..65535), starting from the current one.
    /// </summary>
    public class DlgChangePort : SimpleDialogBase
    {
        private readonly SpinEdit _spinPort;

        public DlgChangePort(int port) : base("Port", new Size(320, 90))
        {
            int top = 12;
            _spinPort = AddRow("Port", new SpinEdit(), ref top);
            _spinPort.Properties.MinValue = 1;
            _spinPort.Properties.MaxValue = 65535;
            _spinPort.Value = port;
        }

        public int Port => (int)_spinPort.Value;
    }
}
