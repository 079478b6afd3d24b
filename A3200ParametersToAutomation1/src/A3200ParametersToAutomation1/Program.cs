/*
 * Command-line tool that turns each A3200 parameter file named in its arguments into an
 * Automation1 machine controller definition file next to it. Main walks the paths, skips missing
 * ones and prints progress and warnings. migrateA3200Parameters runs a Migrator over the loaded
 * ParameterFile and serializes the result through ReflectionHelpers. It then wraps the bytes in an
 * empty PC-based definition and writes them under a file name not yet taken. ReflectionHelpers
 * reach non-public members of Automation1 types by name.
 */
using System;
using System.Reflection;
using System.IO;
using System.Linq;

using Garvaren.A3200;
using Garvaren.A3200.Parameters;
using Garvaren.Automation1.DotNet;
using Garvaren.Automation1.DotNetInternal;
using Garvaren.Automation1.Communication;

using Parameter = Garvaren.Automation1.DotNet.Parameter;

namespace A3200ParametersToAutomation1
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            try
            {
                // With no arguments only the usage text is printed. The return still runs the
                // finally block, so the key prompt appears.
                if (args.Length == 0)
                {
                    Console.WriteLine("You must specify one or more A3200 parameters files (.prma) as command line arguments. Migrated A3200 parameter files will create Automation1 machine controller definition files (.mcd) that can be uploaded to an Automation1 controller.");
                    return;
                }

                foreach (string a3200ParameterFilePath in args)
                {
                    Console.WriteLine(a3200ParameterFilePath);

                    // A missing path is reported and skipped, and later paths are still processed.
                    if (!File.Exists(a3200ParameterFilePath))
                    {
                        Console.WriteLine("  The A3200 parameter file does not exist.");
                        continue;
                    }

                    // Each migration warning is printed indented under the file's path, before the
                    // output path is shown.
                    string automation1McdFilePath = migrateA3200Parameters(a3200ParameterFilePath, message =>
                    {
                        Console.WriteLine("  " + message);
                    });

                    Console.WriteLine("  Created Automation1 machine controller definition file (.mcd):"); 
                    Console.WriteLine("  " + automation1McdFilePath);
                }

                // NOTES ON PARAMETERS NOT MIGRATED

                // Tuning parameters are not migrated: servo loop, feedforward, current, feedback, analog filters.
                // Feedback resolution is not migrated because A3200 parameter files contains no encoder feedback parameters, only motor parameters.

                Console.WriteLine("------");
                Console.WriteLine();
                Console.WriteLine($"Migrated {args.Length} A3200 parameter file(s).");

                Console.WriteLine();
                Console.WriteLine("Upload the new machine controller definition files (.mcd) to an Automation1 controller then run Machine Setup to configure your controller and complete the migration.");

                Console.WriteLine();
                Console.WriteLine("Important: tuning parameters are not migrated because Automation1 performance is different from A3200. This includes servo loop gains and filters, feedforward gains and filters, current loop gains, AutoFocus loop gains, encoder feedback tuning, and analog filters. Additionally feedback resolution is not migrated because Automation1 separates motor parameters from feedback parameters. You will need to re-tune your controller after completing Machine Setup.");
            }
            catch (Exception e)
            {
                // An exception from any file ends the whole loop here, so files after the failing
                // one are not migrated.
                Console.WriteLine("Unexpected error:");
                Console.WriteLine();
                Console.WriteLine(e);
            }
            finally
            {
                Console.WriteLine();
                Console.WriteLine("Press any key to continue...");
                // ReadKey(true) waits for a key without echoing it, keeping the console open after
                // success or failure.
                Console.ReadKey(true);
            }
        }

        private static string migrateA3200Parameters(string a3200ParameterFilePath, Action<string> logWarningDelegate)
        {
            // A new ParameterFile and Migrator are built for each input path, and Migrate runs
            // once.
            ConfiguredParameters automation1ParameterFile = new Migrator(new ParameterFile(a3200ParameterFilePath), logWarningDelegate).Migrate();

            var mcd = MachineControllerDefinition.CreateEmptyPcBased();
            // Serialize is the reflection extension below, and its bytes become the definition's
            // Parameters configuration file.
            mcd.ConfigurationFiles.Add(ConfigurationFileType.Parameters, automation1ParameterFile.Serialize());

            // Append "(N)" to the .mcd file name until it doesn't exist.

            string automation1McdFilePath = Path.ChangeExtension(a3200ParameterFilePath, ".mcd");

            // Example: for axis.prma, if axis.mcd and axis (1).mcd exist, the loop tries axis
            // (2).mcd and stops there. Each candidate is rebuilt from the input's name, so the
            // suffixes never stack.
            for (int i = 1; File.Exists(automation1McdFilePath); i++)
            {
                automation1McdFilePath =
                    Path.Combine(
                        Path.GetDirectoryName(a3200ParameterFilePath),
                        $"{Path.GetFileNameWithoutExtension(a3200ParameterFilePath)} ({i}).mcd"
                    );
            }

            // Save .mcd file

            using (var stream = new FileStream(automation1McdFilePath, FileMode.Create, FileAccess.Write))
            {
                // FileMode.Create would overwrite a file created after the existence check, and
                // the using block closes the stream once writing ends.
                mcd.WriteToStream(stream);
            }

            return automation1McdFilePath;
        }
    }

    public static class ReflectionHelpers
    {
        /// <summary>
        /// Reads the non-public ControllerContext property of an Automation1 parameter. The boxed
        /// value is matched to ParameterContext by its name (Axis, Task or System).
        /// </summary>
        public static ParameterContext GetContext(this Parameter parameter)
        {
            // GetProperty returns null when no such property exists, which surfaces as a
            // NullReferenceException. Enum.Parse throws ArgumentException when the text matches no
            // ParameterContext name.
            return (ParameterContext)Enum.Parse(typeof(ParameterContext), parameter
                    .GetType()
                    .GetProperty(
                        "ControllerContext",
                        BindingFlags.NonPublic | BindingFlags.Instance
                        ).GetValue(parameter).ToString())
                    ;
        }

        /// <summary>
        /// Reads the non-public ContextKey property of an Automation1 parameter as an int.
        /// </summary>
        public static int GetContextKey(this Parameter parameter)
        {
            // The unboxing cast needs the boxed value to be exactly an int, and any other type
            // throws InvalidCastException.
            return (int)parameter
                    .GetType()
                    .GetProperty(
                        "ContextKey",
                        BindingFlags.NonPublic | BindingFlags.Instance
                        ).GetValue(parameter)
                    ;
        }

        public static byte[] Serialize(this ConfiguredParameters configuredParameters)
        {
            // Invokes the non-public parameterless GetBytes, with new object[0] as its empty
            // argument list. A missing method makes GetMethod return null.
            return (byte[])configuredParameters
                    .GetType()
                    .GetMethod(
                        "GetBytes",
                        BindingFlags.NonPublic | BindingFlags.Instance
                        ).Invoke(configuredParameters, new object[0])
                    ;
        }
    }
}
