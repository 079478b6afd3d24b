using System.Collections.Generic;
using System.Linq;

namespace Garvaren.A3200.Variables
{
    /// <summary>
    /// Represents a source of variables for which all variables can be accessed
    /// via a given, known context.
    /// </summary>
	internal interface IStringIndexableVariableContainer
	{
        /// <summary>
        /// Returns a variable from its name.
        /// </summary>
        /// <param name="name">The currently created name of the variable.</param>
        Variable GetVariableByName(string name);
		/// <summary>
		/// This enumerates every variable in the container.
		/// </summary>
		IEnumerable<Variable> GetAllVariables();
	}
}
