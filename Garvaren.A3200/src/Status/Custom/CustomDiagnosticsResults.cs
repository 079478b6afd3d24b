namespace Garvaren.A3200.Status.Custom
{
    using System;
    using Garvaren.A3200.Units;

    /// <summary>
    /// Represents the results retrieved by <see cref="Controller.CustomDiagnostics"/>.
    /// </summary>
    public class CustomDiagnosticsResults
    {
        /// <summary>
        /// The controller used to retrieve the results.
        /// </summary>
        private readonly Controller controller;
        /// <summary>
        /// Information about the units being used by <see cref="CustomDiagnosticsResults"/>.
        /// </summary>
        private readonly UnitInformation units;
        /// <summary>
        /// The results retrieved for Of The controller,
        /// </summary>
        private readonly RetrievedSystemResults systemResults;
        /// <summary>
        /// The results retrieved for axes.
        /// </summary>
        private readonly RetrievedAxisResults axisResults;
        /// <summary>
        /// The results retrieved for tasks.
        /// </summary>
        private readonly RetrievedTaskResults taskResults;

        /// <summary>
        /// he results retrieved for variables.
        /// </summary>
        private readonly RetrievedVariableResults variableResults;

        /// <summary>
        /// To be used by <see cref="Controller"/> to create instances of <see cref="CustomDiagnosticsResults"/>.
        /// </summary>
        /// <exception cref="ArgumentNullException">
        /// <para><paramref name="controller"/> is <c>null</c>.</para>
        /// <para>-or-</para>
        /// <para><paramref name="units"/> is <c>null</c>.</para>
        /// <para>-or-</para>
        /// <para><paramref name="systemResults"/> is <c>null</c>.</para>
        /// <para>-or-</para>
        /// <para><paramref name="axesResults"/> is <c>null</c>.</para>
        /// <para>-or-</para>
        /// <para><paramref name="tasksResults"/> is <c>null</c>.</para>
        /// <para>-or-</para>
        /// <para><paramref name="variableResults"/> is <c>null</c>.</para>
        /// </exception>
        internal CustomDiagnosticsResults(Controller controller, UnitInformation units, RetrievedSystemResults systemResults, RetrievedAxisResults axesResults, RetrievedTaskResults tasksResults, RetrievedVariableResults variableResults)
        {
            // All six parts are required, so the properties below never return null.
            if (controller == null)
            {
                throw new ArgumentNullException("controller");
            }
            if (units == null)
            {
                throw new ArgumentNullException("units");
            }
            if (systemResults == null)
            {
                throw new ArgumentNullException("systemResults");
            }
            if (axesResults == null)
            {
                throw new ArgumentNullException("axesResults");
            }
            if (tasksResults == null)
            {
                throw new ArgumentNullException("taskDataResults");
            }
            if (variableResults == null)
            {
                throw new ArgumentNullException("variableResults");
            }

            this.controller = controller;
            this.units = units;
            this.systemResults = systemResults;
            this.axisResults = axesResults;
            this.taskResults = tasksResults;
            this.variableResults = variableResults;
        }

        /// <summary>
        /// Gets information about the units being used by <see cref="CustomDiagnosticsResults"/>.
        /// </summary>
        public UnitInformation Units
        {
            get
            {
                return this.units;
            }
        }

        /// <summary>
        /// Gets the results retrieved for Of The controller.
        /// </summary>
        public RetrievedSystemResults System
        {
            get
            {
                return this.systemResults;
            }
        }

        /// <summary>
        /// Gets the results retrieved for axes.
        /// </summary>
        public RetrievedAxisResults Axis
        {
            get
            {
                return this.axisResults;
            }
        }

        /// <summary>
        /// Gets the results retrieved for tasks.
        /// </summary>
        public RetrievedTaskResults Task
        {
            get
            {
                return this.taskResults;
            }
        }

        /// <summary>
        /// Gets the results retrieved for variables.
        /// </summary>
        public RetrievedVariableResults Variable
        {
            get
            {
                return this.variableResults;
            }
        }

        /// <summary>
        /// Converts the retrived value's unit of measure if possible.
        /// </summary>
        /// <param name="newUnits">The new units of measure the retrieved value should use.</param>
        /// <returns>A new instance of <see cref="CustomDiagnosticsResults"/> with the new units of measure, else <c>null</c>.</returns>
        /// <remarks>
        /// <note type="note">
        /// The returned instance does <em>not</em> modify the execution of the original instance.
        /// </note>
        /// </remarks>
        /// <exception cref="ArgumentNullException"><paramref name="newUnits"/> is <c>null</c>.</exception>
        public CustomDiagnosticsResults ConvertUnits(UnitInformation newUnits)
        {
            if (newUnits == null)
            {
                throw new ArgumentNullException("newUnits");
            }

            // The conversion work is left to UnitUtilities. Going by the documentation, this
            // instance is left unchanged.
            return UnitUtilities.ConvertData(this.controller, newUnits, this);
        }
    }
}
