/*
 * Names the two response file formats, Crypted and Xml.
 */
namespace Norletec.Instruments.Response
{
    public enum ResponseFileFormats
    {
        Crypted,
        Xml
    }
}
