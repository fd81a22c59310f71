/*
 * Names the ways a device file may be accessed, including none.
 */
namespace Norletec.Instruments
{
    public enum DeviceFileAccessModes
    {
        None,
        ReadWrite,
        ReadOnly
    }
}
