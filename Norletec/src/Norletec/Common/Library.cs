/*
 * Initialize adds a packaging enum value to the static Dummies list and subscribes
 * UnhandledException.Handler to the app domain's unhandled-exception event; calling it twice
 * subscribes the handler twice.
 */
using Norletec.Debugging;

namespace Norletec.Common
{
    public static class Library
    {
        public static void Initialize()
        {
            // forcing dll for certificate embedding
            Dummies.Add(System.IO.Packaging.CertificateEmbeddingOption.InCertificatePart);

            System.AppDomain.CurrentDomain.UnhandledException += UnhandledException.Handler;
            
        }

        public static System.Collections.Generic.List<object> Dummies = new System.Collections.Generic.List<object>();
    }
}
