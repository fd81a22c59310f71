/*
 * A link to an instrument on a USB virtual serial port. GetActiveConnections lists every connection
 * an instrument may be on, as CommBase.Connections does.
 */
using System.Linq;

namespace Norletec.Instruments
{
    public class CommUsb : CommSerial
    {
        public CommUsb(string portname)
            : base(portname)
        {
        }

        public static string[] GetActiveConnections()
        {
            return Connections.ToArray();
        }
    }
}
