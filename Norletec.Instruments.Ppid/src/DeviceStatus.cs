/*
 * Status of the device, which is read only: the reset and write commands are null and reading uses
 * "status.read". Battery values come through ReadSafe, and the warning flag is true only for the
 * exact, case-sensitive text "true".
 */
namespace Norletec.Instruments.Ppid
{
    using Meas;

    public class DeviceStatus : ConfigBase
    {
        #region Public class properties

        public override string DeviceCommandReset
        {
            get { return null; }
        }

        public
        override string DeviceCommandRead
        {
            get { return "status.read"; }
        }

        public
        override string DeviceCommandWrite
        {
            get { return null; }
        }

        public string AccuPercent
        {
            get { return ReadSafe("accu/percent"); }
        }

        public bool AccuPercentWarning
        {
            get { return "true" == ReadSafe("accu/warning"); }
        }

        #endregion
    }
}
