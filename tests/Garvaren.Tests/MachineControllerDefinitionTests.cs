/*
 * Round-trips machine controller definitions through memory streams. A PC-based definition holding
 * a parameters file and one user program is written, read back and compared byte for byte. A
 * hand-built zip archive that holds only a parameters entry must fail to read with
 * InvalidOperationException. The last test opens a written definition with OfflineController,
 * reads its files and configuration, writes a new file and then rereads the same stream, which
 * shows that written files are saved back into that stream.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.DotNet;
using Garvaren.Automation1.DotNetInternal;
using Xunit;

namespace Garvaren.Tests
{
    public class MachineControllerDefinitionTests : IDisposable
    {
        /// <summary>
        /// This is only a path and the class has no constructor that creates the folder, so Dispose
        /// deletes it only when it exists.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "mcd010-" + Guid.NewGuid().ToString("N"));
        readonly byte[] program = Encoding.UTF8.GetBytes("program\nend\n");

        public void Dispose() { if (Directory.Exists(dir)) Directory.Delete(dir, true); }

        /// <summary>
        /// Serializes default parameters with axis 0 renamed Theta, the value the offline test
        /// later reads back through the controller.
        /// </summary>
        byte[] Parameters()
        {
            var parameters = new ConfiguredParameters();
            parameters.Axes[0].Identification.AxisName.Value = "Theta";
            return parameters.GetBytes();
        }

        MemoryStream WrittenMcd(byte[] parameters)
        {
            var mcd = MachineControllerDefinition.CreateEmptyPcBased();
            mcd.ConfigurationFiles.Add(ConfigurationFileType.Parameters, parameters);
            mcd.UserFiles.Add("/BACKUP/PROGRAM.ASCRIPT", program);
            var stream = new MemoryStream();
            mcd.WriteToStream(stream);
            // Rewound so that callers read the definition from its start.
            stream.Position = 0;
            return stream;
        }

        [Fact]
        public void WrittenDefinitionReadsBackItsFiles()
        {
            byte[] parameters = Parameters();

            var read = MachineControllerDefinition.ReadFromStream(WrittenMcd(parameters));

            Assert.Equal(ControllerType.PcBased, read.ControllerType);
            Assert.Equal(parameters, read.ConfigurationFiles[ConfigurationFileType.Parameters]);
            // The file is looked up in lowercase although it was added in uppercase, so the test
            // expects user file keys to ignore case.
            Assert.Equal(program, read.UserFiles["/backup/program.ascript"]);
        }

        [Fact]
        public void ArchiveWithoutInformationFileIsRejected()
        {
            var stream = new MemoryStream();
            // IsStreamOwner false keeps the memory stream open after the zip is disposed, so it
            // can still be rewound and read.
            using (var zip = new ICSharpCode.SharpZipLib.Zip.ZipOutputStream(stream) { IsStreamOwner = false })
            {
                zip.PutNextEntry(new ICSharpCode.SharpZipLib.Zip.ZipEntry("config/Parameters"));
                zip.Write(program, 0, program.Length);
            }
            stream.Position = 0;

            Assert.Throws<InvalidOperationException>(() => MachineControllerDefinition.ReadFromStream(stream));
        }

        [Fact]
        public void OfflineControllerWorksOnTheDefinitionAndSavesWrittenFiles()
        {
            MemoryStream stream = WrittenMcd(Parameters());

            Controller controller = OfflineController.GoOffline(dir, stream);

            Assert.Contains("/BACKUP/PROGRAM.ASCRIPT", controller.Files.GetFiles());
            Assert.Equal(program, controller.Files.ReadBytes("/BACKUP/PROGRAM.ASCRIPT"));
            Assert.Equal("Theta", controller.Configuration.Parameters.GetConfiguration().Axes[0].Identification.AxisName.Value);

            controller.Files.WriteText("/NOTES.TXT", "written offline");

            Assert.Contains("/NOTES.TXT", controller.Files.GetFiles());
            // The same stream is reread after WriteText, so the offline controller must have
            // written the updated definition back into it.
            stream.Position = 0;
            var saved = MachineControllerDefinition.ReadFromStream(stream);
            Assert.Equal("written offline", Encoding.UTF8.GetString(saved.UserFiles["/NOTES.TXT"]));
            Assert.Equal(program, saved.UserFiles["/BACKUP/PROGRAM.ASCRIPT"]);
            controller.Disconnect();
        }
    }
}
