using System.IO;

namespace Quavivex.DAO
{
    /// <summary>
    /// Gives the resources embedded in this assembly as bytes.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The Form PF report definition XML (Resources/ReportDefinition_FormPF2014_1.xml).
        /// </summary>
        internal static byte[] ReportDefinition_FormPF2014_1
        {
            get { return Read("ReportDefinition_FormPF2014_1"); }
        }

        private static byte[] Read(string name)
        {
            using (var stream = typeof(Resources).Assembly.GetManifestResourceStream(name))
            using (var bytes = new MemoryStream())
            {
                stream.CopyTo(bytes);
                return bytes.ToArray();
            }
        }
    }
}
