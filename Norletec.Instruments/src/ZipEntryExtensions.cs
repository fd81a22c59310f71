/*
 * The ExtractWithPassword(folder, overwrite, password) form that the firmware and tag text files
 * call on a DotNetZip entry.
 */
using Ionic.Zip;

namespace Norletec.Instruments
{
    public static class ZipEntryExtensions
    {
        public static void ExtractWithPassword(this ZipEntry entry, string baseDirectory, bool overwrite, string password)
        {
            ExtractExistingFileAction action = overwrite ? ExtractExistingFileAction.OverwriteSilently : ExtractExistingFileAction.Throw;
            entry.ExtractWithPassword(baseDirectory, action, password);
        }
    }
}
