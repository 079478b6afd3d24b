namespace Garvaren.Ensemble.Core.Internal
{
    /// <summary>
    /// Constants shared by the parameter file readers and writers.
    /// </summary>
    internal static class Constants
    {
        /// <summary>
        /// The XML namespace of the configuration element of a parameter file.
        /// </summary>
        internal const string ParametersNamespace = "http://www.vendor.example/xsd/Controller/Parameters/2009/";
    }
}
