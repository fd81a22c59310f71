/*
 * Declares two enums: application kind and read/write access mode.
 */
namespace Norletec
{
    public enum ApplicationType
    {
        Console,
        Windows
    }
    
    public enum ReadWriteMode
    {
        Read,
        Write
    }
}
