/*
 * Round-trips ConfiguredParameters through GetBytes. Values set on axes, tasks and the system are
 * read back from a new instance built from those bytes, including an axis found by its newly set
 * name. The second test parses the bytes as XML, removes every Tasks element and expects the
 * constructor to reject the result as corrupt.
 */
using System.IO;
using System.Xml.Linq;
using Garvaren.Automation1.Communication;
using Garvaren.Automation1.DotNet;
using Xunit;

namespace Garvaren.Tests
{
	public class ConfiguredParametersTests
	{
		[Fact]
		public void SavedParametersReadBackWithTheirValues()
		{
			var parameters = new ConfiguredParameters();
			parameters.Axes[0].Units.CountsPerUnit.Value = 2000;
			parameters.Axes[3].Identification.AxisName.Value = "Theta";
			parameters.Axes[3].Motion.DefaultAxisSpeed.Value = 12.5;
			parameters.Tasks[1].Motion.DefaultCoordinatedSpeed.Value = 75;
			parameters.System.Programming.GlobalIntegers.Value = 512;

			var copy = new ConfiguredParameters(parameters.GetBytes());

			Assert.Equal(2000, copy.Axes[0].Units.CountsPerUnit.Value);
			// Axis 3 is found by the name "Theta" that was set before the bytes were taken.
			Assert.Equal(12.5, copy.Axes["Theta"].Motion.DefaultAxisSpeed.Value);
			Assert.Equal(75, copy.Tasks[1].Motion.DefaultCoordinatedSpeed.Value);
			Assert.Equal(512, copy.System.Programming.GlobalIntegers.Value);
			// Only changed values are saved: the rest read back as defaults.
			Assert.Equal(copy.Axes[1].Units.CountsPerUnit.DefaultValue, copy.Axes[1].Units.CountsPerUnit.Value);
		}

		[Fact]
		public void DocumentWithoutTasksIsCorrupt()
		{
			XDocument document = XDocument.Load(new MemoryStream(new ConfiguredParameters().GetBytes()));
			// The document is otherwise left as GetBytes produced it, so only the missing Tasks
			// element can make it fail.
			document.Descendants("Tasks").Remove();
			var stream = new MemoryStream();
			document.Save(stream);

			// The failure comes as ControllerInternalErrorException, whose Error holds the
			// parameters-corrupt id.
			var error = Assert.Throws<ControllerInternalErrorException>(() => new ConfiguredParameters(stream.ToArray()));
			Assert.Equal((int)ErrorId.InternalErrorException_VersionedConfiguration_ParametersCorrupt, error.Error);
		}
	}
}
