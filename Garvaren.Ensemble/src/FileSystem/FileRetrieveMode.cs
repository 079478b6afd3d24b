/*
 * Three retrieve modes numbered 0 to 2, with NoOverwrite as the default value.
 */
namespace Garvaren.Ensemble.FileSystem
{
    public enum FileRetrieveMode
    {
        NoOverwrite,
        Overwrite,
        Append
    }
}
