/*
 * Reads and writes A3200 parameter files on disk, each test working in its own temporary directory
 * that is created in the constructor and deleted recursively in Dispose. SmallFile builds a
 * minimal document in the parameter namespace with a controller section, two axes and 32 task
 * elements. The first test loads it and checks values across axes, tasks and system, then changes
 * two of them. It saves over the same path and reopens the file to confirm that both changed and
 * untouched values persist. The second test checks that XML with another root and namespace is
 * rejected.
 */
using System;
using System.IO;
using Garvaren.A3200;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.Parameters;
using Xunit;

namespace Garvaren.Tests
{
    public class A3200ParameterFileTests : IDisposable
    {
        const string Ns = "http://www.controller.example/xsd/Controller/Parameters/2009/";
        /// <summary>
        /// A GUID in "N" format gives every test instance a separate folder, so instances never
        /// share files.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "a3200-002-" + Guid.NewGuid().ToString("N"));

        public A3200ParameterFileTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        // Two axes and one task with values; the other task elements are empty, their parameters
        // come from the default parameter file.
        static string SmallFile()
        {
            string tasks = "<Task number=\"1\"><P n=\"ExecuteNumLines\">7</P></Task>";
            // Together with task 0 and task 1 this writes tasks 0 through 31, 32 task elements in
            // all, of which only task 1 holds a value.
            for (int t = 2; t < 32; t++) tasks += "<Task number=\"" + t + "\" />";
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                "<configuration xmlns=\"" + Ns + "\"><Parameters architecture=\"A3200\">" +
                "<Controller><P n=\"CommandPort\">8000</P></Controller>" +
                "<Axes>" +
                "<Axis number=\"0\" exists=\"true\"><P n=\"AxisName\">X</P><P n=\"CountsPerRev\">4000</P><P n=\"MotorType\">2</P></Axis>" +
                "<Axis number=\"1\" exists=\"true\"><P n=\"AxisName\">Y</P><P n=\"CountsPerRev\">2000.5</P></Axis>" +
                "</Axes><Tasks><Task number=\"0\" />" + tasks + "</Tasks></Parameters>" +
                "<Data><FileInfo><InterfaceVersion>6.4.0.0</InterfaceVersion></FileInfo></Data></configuration>";
        }

        [Fact]
        public void OpenChangeSaveAndReopenKeepsAxisTaskAndSystemValues()
        {
            string path = Path.Combine(dir, "small.prma");
            File.WriteAllText(path, SmallFile());

            var file = new ParameterFile(path);
            Assert.Equal(new Version(6, 4, 0, 0), file.DataVersion);
            Assert.Equal(2, file.Axes.Count);
            Assert.Equal("Y", file.Axes[1].AxisName);
            // MotorType is read through the typed Motor group, while the next lines read by
            // parameter name through All; the value 2000.5 shows that fractional values are kept.
            Assert.Equal(2, file.Axes[0].Motor.MotorType.Value);
            Assert.Equal(2000.5, file.Axes[1].All["CountsPerRev"].Value);
            Assert.Equal(7, file.Tasks[1].All["ExecuteNumLines"].Value);
            Assert.Equal(8000, file.System.All["CommandPort"].Value);

            file.Axes[1].Motor.CountsPerRev.Value = 1234.25;
            file.Tasks[1].All["ExecuteNumLines"].Value = 9;
            // Save writes back to the path the file was opened from, which is what the reopened
            // instance reads.
            file.Save();

            var reopened = new ParameterFile(path);
            Assert.Equal(1234.25, reopened.Axes[1].Motor.CountsPerRev.Value);
            // Axis 0's CountsPerRev was never changed and reads back as the double 4000.0, so
            // saving one axis leaves the others intact.
            Assert.Equal(4000.0, reopened.Axes[0].Motor.CountsPerRev.Value);
            Assert.Equal(9, reopened.Tasks[1].All["ExecuteNumLines"].Value);
            Assert.Equal(8000, reopened.System.All["CommandPort"].Value);
            Assert.Equal("X", reopened.Axes[0].AxisName);
        }

        [Fact]
        public void FileThatIsNotAParameterFileGivesInvalidFileFormatException()
        {
            string path = Path.Combine(dir, "other.prma");
            // Both the root element and the namespace differ from a parameter file's, so the
            // constructor throws InvalidFileFormatException instead of reading the Axis element.
            File.WriteAllText(path, "<?xml version=\"1.0\"?><Settings xmlns=\"http://example.org/other\"><Axis number=\"0\" /></Settings>");

            Assert.Throws<InvalidFileFormatException>(() => new ParameterFile(path));
        }
    }
}
