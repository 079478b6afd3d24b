using System.Runtime.CompilerServices;

// The LabVIEW-facing wrappers build their command categories on this library's axis selection.
[assembly: InternalsVisibleTo("Garvaren.Ensemble.LabVIEW")]
[assembly: InternalsVisibleTo("Garvaren.Tests")]
