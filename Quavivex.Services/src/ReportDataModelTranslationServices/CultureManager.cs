using System.Globalization;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public static class CultureManager
    {
        /// <summary>
        /// Only the calling thread changes, so work on other threads keeps its own culture.
        /// </summary>
        public static void SetInvariantAsDefaultCulture()
        {
            // Use dots for decimal separators on the current thread
            System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }
    }
}
