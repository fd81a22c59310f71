/*
 * Names the two tag text file formats, Crypted and Xml.
 */
namespace Norletec.Instruments.TagText
{
    public enum TagTextFileFormats
    {
        Crypted,

        Xml
    }
}
