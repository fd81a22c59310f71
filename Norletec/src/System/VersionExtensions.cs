namespace System
{
    public static class VersionExtensions
    {
        /// <summary>
        /// Version(1, 2, 3, 45) gives "1.02.003"; FormatLong gives "1.02.003 (Build 00045)". An
        /// undefined component is -1 and prints as, for example, "-001".
        /// </summary>
        public static string Format(this Version version)
        {
            string text = "{0}.{1:D02}.{2:D03}";

            return string.Format(text, version.Major, version.Minor, version.Build);
        }

        public static string FormatLong(this Version version)
        {
            string text = "{0}.{1:D02}.{2:D03} (Build {3:D05})";

            return string.Format(text, version.Major, version.Minor, version.Build, version.Revision);
        }
    }
}
