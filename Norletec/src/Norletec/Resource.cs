/*
 * Finds embedded resources for a type by walking its inheritance chain. For each type it builds a
 * name from the type's full name, tries that type's own assembly and, on a miss or any exception,
 * moves to the base type. The search ends with null once a type whose full name starts with
 * "System" is reached, which System.Object always is. Each public method wraps one recursive
 * helper and returns its result or null, and each object overload searches from the runtime type
 * of its argument.
 */
namespace Norletec
{
    public static class Resource
    {
        /// <summary>
        /// Returns the raw bytes of the first matching manifest resource found from type upward, or
        /// null if none matches.
        /// </summary>
        public static byte[] LoadBinaryFile(System.Type type, string name)
        {
            byte[] content = _LoadBinaryFileRecursive(type, name);
            if (content != null)
            {
                return content;
            }

            string message = "Load binary file failed for {0}.{1} in asm {2}";
            string.Format(message, type.FullName, name, type.Assembly.GetName());

            return null;
        }

        /// <summary>
        /// Uses the runtime type, so a derived class's resource wins over one with the same name on
        /// its base class; a null obj throws.
        /// </summary>
        public static byte[] LoadBinaryFile(object obj, string name)
        {
            return LoadBinaryFile(obj.GetType(), name);
        }

        /// <summary>
        /// Looks name up in the ResourceManager whose base name is the type's full name plus
        /// ".ersc", using Program.Culture. For type Norletec.Foo and name "Title" it reads "Title"
        /// from base name "Norletec.Foo.ersc" in Foo's assembly, then tries the base type.
        /// </summary>
        private static string _LoadStringRecursive(System.Type type, string resourcename)
        {
            try
            {
                string resourcefilename = type.FullName + ".ersc";
                System.Reflection.Assembly asm = type.Assembly;
                // The check is made on the composed name, which starts with the type's full name,
                // so it stops at framework types such as System.Object.
                if (resourcefilename.StartsWith("System"))
                {
                    return null;
                }

                System.Resources.ResourceManager resourcemanager = new System.Resources.ResourceManager(resourcefilename, asm);

                // A missing resource set throws from GetString and a missing key returns null;
                // both fall through to the base type.
                string content = resourcemanager.GetString(resourcename, Program.Culture);
                if (content != null)
                {
                    return content;
                }
            }
            catch (System.Exception)
            {
                string message = "Resource string failure : {0}.{1}";
                string.Format(message, type.FullName, resourcename);
            }

            return _LoadStringRecursive(type.BaseType, resourcename);
        }

        /// <summary>
        /// For type Norletec.Foo and name "logo.png" it opens the manifest resource
        /// "Norletec.Foo.logo.png" and, if absent or not decodable, retries with the base type's
        /// full name.
        /// </summary>
        private static System.Drawing.Image _LoadImageRecursive(System.Type type, string name)
        {
            if (type.FullName.StartsWith("System"))
            {
                return null;
            }

            try
            {
                string resourcename = type.FullName + "." + name;
                System.Reflection.Assembly asm = type.Assembly;
                System.IO.Stream resstream = asm.GetManifestResourceStream(resourcename);

                System.Drawing.Image image = null;
                if (resstream != null)
                {
                    // The stream is left open: a Bitmap built from a stream needs that stream for
                    // the image's lifetime, so it must not be disposed here.
                    image = new System.Drawing.Bitmap(resstream);
                }

                if (image != null)
                {
                    return image;
                }
            }
            catch
            {
            }

            return _LoadImageRecursive(type.BaseType, name);
        }

        private static System.Drawing.Icon _LoadIconRecursive(System.Type type, string name)
        {
            if (type.FullName.StartsWith("System"))
            {
                return null;
            }

            try
            {
                string resourcename = type.FullName + "." + name;
                System.Reflection.Assembly asm = type.Assembly;
                System.IO.Stream resstream = asm.GetManifestResourceStream(resourcename);

                System.Drawing.Icon icon = null;
                if (resstream != null)
                {
                    // Any exception from reading the icon is swallowed and the search continues
                    // with the base type.
                    icon = new System.Drawing.Icon(resstream);
                }

                if (icon != null)
                {
                    return icon;
                }
            }
            catch
            {
            }

            return _LoadIconRecursive(type.BaseType, name);
        }

        /// <summary>
        /// A missing resource gives a null stream, so the Length access throws and the catch moves
        /// the search to the base type; a resource that exists but fails to read does the same.
        /// </summary>
        private static byte[] _LoadBinaryFileRecursive(System.Type type, string name)
        {
            if (type.FullName.StartsWith("System"))
            {
                return null;
            }

            try
            {
                string resourcename = type.FullName + "." + name;
                System.Reflection.Assembly asm = type.Assembly;
                System.IO.Stream resstream = asm.GetManifestResourceStream(resourcename);
                byte[] content = new byte[resstream.Length];
                resstream.Read(content, 0, content.Length);
                // The stream is disposed only on success, because the bytes are copied into
                // content first.
                resstream.Dispose();

                return content;
            }
            catch
            {
            }

            return _LoadBinaryFileRecursive(type.BaseType, name);
        }

        /// <summary>
        /// Decodes the whole byte array as UTF-8; a leading byte-order mark is kept as a U+FEFF
        /// character, not stripped.
        /// </summary>
        private static string _LoadUtf8FileRecursive(System.Type type, string name)
        {
            byte[] content = _LoadBinaryFileRecursive(type, name);
            if (content == null)
            {
                return null;
            }

            return System.Text.Encoding.UTF8.GetString(content, 0, content.Length);
        }

        /// <summary>
        /// ASCII decoding turns each byte above 0x7F into '?', so non-ASCII text loses characters.
        /// </summary>
        private static string _LoadAsciiFileRecursive(System.Type type, string name)
        {
            byte[] content = _LoadBinaryFileRecursive(type, name);
            if (content == null)
            {
                return null;
            }

            return System.Text.Encoding.ASCII.GetString(content, 0, content.Length);
        }

        public static string LoadUtf8File(System.Type type, string name)
        {
            string content = _LoadUtf8FileRecursive(type, name);
            if (content != null)
            {
                return content;
            }

            string message = "Load utf8 text file failed for {0}.{1} in asm {2}";
            string.Format(message, type.FullName, name, type.Assembly.GetName());

            return null;
        }

        public static string LoadUtf8File(object obj, string name)
        {
            return LoadUtf8File(obj.GetType(), name);
        }

        public static string LoadAsciiFile(System.Type type, string name)
        {
            string content = _LoadAsciiFileRecursive(type, name);
            if (content != null)
            {
                return content;
            }

            string message = "Load ascii text file failed for {0}.{1} in asm {2}";
            string.Format(message, type.FullName, name, type.Assembly.GetName());

            return null;
        }

        public static string LoadAsciiFile(object obj, string name)
        {
            return LoadAsciiFile(obj.GetType(), name);
        }

        /// <summary>
        /// Unlike the other loaders, strings come from a culture-aware resource set rather than a
        /// raw manifest stream, so the result can vary with Program.Culture.
        /// </summary>
        public static string LoadString(System.Type type, string name)
        {
            string content = _LoadStringRecursive(type, name);
            if (content != null)
            {
                return content;
            }

            string message = "Load string failed for {0}.{1} in asm {2}";
            string.Format(message, type.FullName, name, type.Assembly.GetName());

            return null;
        }

        public static string LoadString(object obj, string name)
        {
            return LoadString(obj.GetType(), name);
        }

        public static System.Drawing.Image LoadImage(System.Type type, string name)
        {
            System.Drawing.Image image = _LoadImageRecursive(type, name);
            if (image != null)
            {
                return image;
            }

            string message = "Load image failed for {0}.{1} in asm {2}";
            string.Format(message, type.FullName, name, type.Assembly.GetName());

            return null;
        }

        public static System.Drawing.Image LoadImage(object obj, string name)
        {
            return LoadImage(obj.GetType(), name);
        }

        public static System.Drawing.Icon LoadIcon(System.Type type, string name)
        {
            System.Drawing.Icon icon = _LoadIconRecursive(type, name);
            if (icon != null)
            {
                return icon;
            }

            string message = "Load icon failed for {0}.{1} in asm {2}";
            string.Format(message, type.FullName, name, type.Assembly.GetName());

            return null;
        }

        public static System.Drawing.Icon LoadIcon(object obj, string name)
        {
            return LoadIcon(obj.GetType(), name);
        }
    }
}
