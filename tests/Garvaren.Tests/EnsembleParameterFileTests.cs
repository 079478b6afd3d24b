/*
 * Checks the Ensemble parameter-file reader by writing small XML files into a per-test temporary
 * folder, opening them with ParameterFile and asserting on what it reads back. One test changes
 * values, saves and reopens the file to show the edits survive a round trip. Another feeds a file
 * with a different namespace and root and expects InvalidFileFormatException. The last clears the
 * user data sections and checks that the Data element itself keeps its attributes. The constructor
 * creates the folder and Dispose removes it with everything in it.
 */
using System;
using System.IO;
using Garvaren.Ensemble.Exceptions;
using Garvaren.Ensemble.Parameters;
using Xunit;

namespace Garvaren.Tests
{
    public class EnsembleParameterFileTests : IDisposable
    {
        /// <summary>
        /// Namespace declared on the configuration root of every generated file; the Data lookup in
        /// the last test searches by it too.
        /// </summary>
        const string Ns = "http://www.vendor.example/xsd/Controller/Parameters/2009/";
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own GUID-named folder
        /// and never sees another test's files.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "ens006-" + Guid.NewGuid().ToString("N"));

        public EnsembleParameterFileTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        /// <summary>
        /// Builds a minimal file with two existing axes, a controller-level UserDouble0 of 1.25 and
        /// an empty Data element that a test can replace.
        /// </summary>
        static string TwoAxisFile()
        {
            string tasks = "";
            // Emits Task elements numbered 0 to 5, six in all.
            for (int t = 0; t < 6; t++) tasks += "<Task number=\"" + t + "\" />";
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
                "<configuration xmlns=\"" + Ns + "\"><Parameters architecture=\"Ensemble\">" +
                "<Controller><P n=\"UserDouble0\">1.25</P></Controller>" +
                "<Axes>" +
                "<Axis number=\"0\" exists=\"true\"><P n=\"AxisName\">X</P><P n=\"BacklashDistance\">0.5</P></Axis>" +
                "<Axis number=\"1\" exists=\"true\"><P n=\"AxisName\">Y</P><P n=\"BacklashDistance\">0.75</P></Axis>" +
                "</Axes><Tasks>" + tasks + "</Tasks></Parameters><Data /></configuration>";
        }

        [Fact]
        public void OpenChangeSaveAndReopenKeepsAxisAndSystemValues()
        {
            string path = Path.Combine(dir, "two.prme");
            File.WriteAllText(path, TwoAxisFile());

            var file = new ParameterFile(path);
            Assert.Equal(2, file.Axes.Count);
            Assert.Equal("Y", file.Axes[1].AxisName);
            Assert.Equal(0.75, file.Axes[1].BacklashDistance.Value);
            Assert.Equal(1.25, file.System.User.UserDouble0.Value);

            // Only axis 1 and UserDouble0 change, so axis 0 must still read 0.5 after reopening.
            file.Axes[1].BacklashDistance.Value = 2.5;
            file.System.User.UserDouble0.Value = -3.0;
            file.Save();

            var reopened = new ParameterFile(path);
            Assert.Equal(2, reopened.Axes.Count);
            Assert.Equal(2.5, reopened.Axes[1].BacklashDistance.Value);
            Assert.Equal(0.5, reopened.Axes[0].BacklashDistance.Value);
            Assert.Equal(-3.0, reopened.System.User.UserDouble0.Value);
            Assert.Equal("X", reopened.Axes[0].AxisName);
        }

        [Fact]
        public void FileOfAnotherFormatGivesInvalidFileFormatException()
        {
            string path = Path.Combine(dir, "other.prme");
            File.WriteAllText(path, "<?xml version=\"1.0\"?><Parameters xmlns=\"http://example.org/other\"><Axis number=\"0\" /></Parameters>");

            Assert.Throws<InvalidFileFormatException>(() => new ParameterFile(path));
        }

        [Fact]
        public void ClearingUserDataKeepsTheDataElementsAttributes()
        {
            string path = Path.Combine(dir, "data.prme");
            // Swaps the empty Data element for one with an owner attribute and two child sections,
            // so clearing has something to remove.
            File.WriteAllText(path, TwoAxisFile().Replace("<Data />", "<Data owner=\"cell 4\"><Notes>a</Notes><Recipe>b</Recipe></Data>"));

            var file = new ParameterFile(path);
            file.UserDataSections.Clear();
            Assert.Empty(file.UserDataSections);
            // The cleared collection is still tied to the parsed document, so the Data element is
            // found through its owner document by name and namespace.
            var data = (System.Xml.XmlElement)file.UserDataSections.OwnerDocument.GetElementsByTagName("Data", Ns)[0];
            Assert.Equal("cell 4", data.GetAttribute("owner"));
        }
    }
}
