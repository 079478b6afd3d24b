using System.Collections.Generic;

namespace Garvaren.Automation1.DotNetInternal
{
	/// <summary>
	/// Details about an AeroScript program.
	/// </summary>
	public class AeroScriptProgramInformation
	{
		/// <summary>
		/// Constructs and initializes an instance of <see cref="AeroScriptProgramInformation"/>.
		/// </summary>
		/// <param name="variables">The variables and their type associated with the program.</param>
		/// <param name="properties">The properties associated with the program.</param>
		/// <param name="functions">The functions associated with the program.</param>
		/// <param name="enumerations">The enumerations associated with the program.</param>
		/// <param name="structs">The structs associated with the program.</param>
		/// <param name="labels">The labels associated with the program.</param>
		/// <param name="parseErrors">The parse errors associated with the program.</param>
		public AeroScriptProgramInformation(IEnumerable<VariableInformation> variables, IEnumerable<PropertyInformation> properties, IEnumerable<FunctionInformation> functions, IEnumerable<EnumerationInformation> enumerations, IEnumerable<StructInformation> structs, IEnumerable<LabelInformation> labels, IEnumerable<AeroScriptParseError> parseErrors)
		{
			// The sequences are stored as given, not copied, so a lazily evaluated query is re-run
			// on every enumeration and a caller-held list can still change underneath.
			this.Variables = variables;
			this.Properties = properties;
			this.Functions = functions;
			this.Enumerations = enumerations;
			// No argument is checked for null; an absent category must be passed as an empty
			// sequence or consumers will fail on enumeration.
			this.Structs = structs;
			this.Labels = labels;
			this.ParseErrors = parseErrors;
		}

		/// <summary>
		/// The variables and their type associated with the program.
		/// </summary>
		public IEnumerable<VariableInformation> Variables { get; }

		/// <summary>
		/// The properties associated with the program.
		/// </summary>
		public IEnumerable<PropertyInformation> Properties { get; }

		/// <summary>
		/// The functions associated with the program.
		/// </summary>
		public IEnumerable<FunctionInformation> Functions { get; }

		/// <summary>
		/// The enumerations associated with the program.
		/// </summary>
		public IEnumerable<EnumerationInformation> Enumerations { get; }

		/// <summary>
		/// The structs associated with the program.
		/// </summary>
		public IEnumerable<StructInformation> Structs { get; }

		/// <summary>
		/// The labels associated with the program.
		/// </summary>
		public IEnumerable<LabelInformation> Labels { get; }

		/// <summary>
		/// The parse errors associated with the program.
		/// </summary>
		public IEnumerable<AeroScriptParseError> ParseErrors { get; }
	}
}
