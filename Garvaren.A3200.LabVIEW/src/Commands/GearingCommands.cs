using System;
using System.Linq;
using System.Text;

namespace Garvaren.A3200.LabVIEW.Commands
{
    using A3200 = Garvaren.A3200;
    using LabVIEW = Garvaren.A3200.LabVIEW;

    /// <summary>
    /// Provides methods for electronic gearing between a slave axis and a master axis.
    /// </summary>
    public class GearingCommands : CommandCategory
    {
        #region Constructors
        /// <summary>
        /// Only the facade's own command sets call this constructor, so this category shares the
        /// controller, task number and axis selection it is given.
        /// </summary>
        internal GearingCommands(A3200.Controller controller, int taskNumber, A3200.Commands.AxisSelectionEnumerator axisEnumerator)
            :base(controller, taskNumber, axisEnumerator)
        {
            
        }
        #endregion Constructors

        #region Commands
        #region GearSetup

        /// <summary>
        /// Enables dynamic electronic gearing between the slave axis and the master axis.
        /// </summary>
		/// <param name="executeInBgThread">execute the command in a background thread.</param>
        /// <param name="SlaveAxis">Slave Axis as selected by the user.</param>
        /// <param name="MasterAxis">Master Axis as selected by the user.</param>
        /// <param name="GearMode">GearingTrackingMode</param>
        public void GearSetup(Boolean executeInBgThread, Int32 SlaveAxis, Int32 MasterAxis, A3200.Commands.GearingTrackingMode GearMode)
        {
			// Both indices are looked up before anything is sent, so an out-of-range slave or
			// master index fails without reaching the controller.
			string slaveAxis = Controller.Information.Axes[(int)SlaveAxis].Name;
            // Nothing here stops the master and slave being the same axis; that check is left to
            // the controller.
            string masterAxis = Controller.Information.Axes[(int)MasterAxis].Name;
            StringBuilder sb = new StringBuilder();
            sb.Append("GEAR ");

            sb.Append(ToString(slaveAxis)).Append(" ");

            // The master axis and the tracking mode follow the keyword, separated only by spaces.
            sb.Append("MASTERCONFIG ");
            sb.Append(ToString(masterAxis)).Append(" ");
            // The mode is sent in its EnumToBase form, not as its enum member name, so the enum's
            // underlying values must match what the controller expects.
            sb.Append(ToString(EnumToBase(GearMode)));

            if (!executeInBgThread)
                Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
            else
                InternalUtilities.ExecuteAsynch( delegate { Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); });
        
        }

        /// <summary>
        /// Enables dynamic electronic gearing between the slave axis and the master axis.
        /// </summary>
		/// <param name="executeInBgThread">execute the command in a background thread.</param>
        /// <param name="SlaveAxis">Slave Axis as selected by the user.</param>
        /// <param name="MasterAxis">Master Axis as selected by the user.</param>
        /// <param name="GearMode">GearingTrackingMode</param>
        public void GearSetup(Boolean executeInBgThread, String SlaveAxis, String MasterAxis, A3200.Commands.GearingTrackingMode GearMode)
        {
			// Both names are taken as given, with no check that they name real axes.
			string slaveAxis = SlaveAxis;
            string masterAxis = MasterAxis;
            StringBuilder sb = new StringBuilder();
            sb.Append("GEAR ");

            sb.Append(ToString(slaveAxis)).Append(" ");

            sb.Append("MASTERCONFIG ");
            sb.Append(ToString(masterAxis)).Append(" ");
            sb.Append(ToString(EnumToBase(GearMode)));

            if (!executeInBgThread)
                Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
            else
                InternalUtilities.ExecuteAsynch( delegate { Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); });
        
        }

        /// <summary>
        /// Calculates the gear ratio between the master and slave axes and sets a filter constant for the gear ratio transition.
        /// </summary>
		/// <param name="executeInBgThread">execute the command in a background thread.</param>
        /// <param name="SlaveAxis">Slave Axis as selected by the user.</param>
        /// <param name="SlaveValue">Numeric axis user units of the slave axis distance in the ratio.</param>
        /// <param name="MasterValue">Numeric axis user units of the master axis distance in the ratio.</param>
        public void GearRatio(Boolean executeInBgThread, Int32 SlaveAxis, Int32 SlaveValue, Int32 MasterValue)
        {
			// SlaveValue and MasterValue are integers and are sent as a space-separated pair, for
			// example "GEAR X RATIO 2 1" for two slave units per master unit; a zero master value
			// is not rejected here.
			string slaveAxis = Controller.Information.Axes[(int)SlaveAxis].Name;

            StringBuilder sb = new StringBuilder();
            sb.Append("GEAR ");

            sb.Append(ToString(slaveAxis));

            // The leading and trailing spaces keep RATIO apart from the slave name and the first
            // value.
            sb.Append(" RATIO ");
            sb.Append(ToString(SlaveValue));
            sb.Append(" ");
            sb.Append(ToString(MasterValue));

            if (!executeInBgThread)
                Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
            else
                InternalUtilities.ExecuteAsynch( delegate { Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); });
        
        }

        /// <summary>
        /// Calculates the gear ratio between the master and slave axes and sets a filter constant for the gear ratio transition.
        /// </summary>
		/// <param name="executeInBgThread">execute the command in a background thread.</param>
        /// <param name="SlaveAxis">Slave Axis as selected by the user.</param>
        /// <param name="SlaveValue">Numeric axis user units of the slave axis distance in the ratio.</param>
        /// <param name="MasterValue">Numeric axis user units of the master axis distance in the ratio.</param>
        public void GearRatio(Boolean executeInBgThread, String SlaveAxis, Int32 SlaveValue, Int32 MasterValue)
        {
			// Same command text as the indexed overload; the slave name is taken as given.
			string slaveAxis = SlaveAxis;

            StringBuilder sb = new StringBuilder();
            sb.Append("GEAR ");

            sb.Append(ToString(slaveAxis));

            sb.Append(" RATIO ");
            sb.Append(ToString(SlaveValue));
            sb.Append(" ");
            sb.Append(ToString(MasterValue));

            if (!executeInBgThread)
                Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
            else
                InternalUtilities.ExecuteAsynch( delegate { Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); });
        
        }

        /// <summary>
        /// Enables the electronic feedback gear between two axes.
        /// </summary>
		/// <param name="executeInBgThread">execute the command in a background thread.</param>
        /// <param name="SlaveAxis">Slave Axis as selected by the user.</param>
        public void GearOn(Boolean executeInBgThread, Int32 SlaveAxis)
        {
			// Only the slave axis is named; the master comes from an earlier GearSetup, so that
			// call should be made before this one.
			string slaveAxis = Controller.Information.Axes[(int)SlaveAxis].Name;

            StringBuilder sb = new StringBuilder();
            sb.Append("GEAR ");

            sb.Append(ToString(slaveAxis)).Append(" ");

            sb.Append("ON");

            if (!executeInBgThread)
                Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
            else
                InternalUtilities.ExecuteAsynch( delegate { Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); });
        
        }

        /// <summary>
        /// Enables the electronic feedback gear between two axes.
        /// </summary>
		/// <param name="executeInBgThread">execute the command in a background thread.</param>
        /// <param name="SlaveAxis">Slave Axis as selected by the user.</param>
        public void GearOn(Boolean executeInBgThread, String SlaveAxis)
        {
			// The slave name is taken as given and must match the one used in GearSetup and
			// GearRatio.
			string slaveAxis = SlaveAxis;

            StringBuilder sb = new StringBuilder();
            sb.Append("GEAR ");

            sb.Append(ToString(slaveAxis)).Append(" ");

            sb.Append("ON");

            if (!executeInBgThread)
                Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
            else
                InternalUtilities.ExecuteAsynch( delegate { Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); });
        
        }

        /// <summary>
        /// Turns on the electronic feedback gear between two axes and enables a filter.  This command is ideal for cutoff applications.
        /// </summary>
		/// <param name="executeInBgThread">execute the command in a background thread.</param>
        /// <param name="SlaveAxis">Slave Axis as selected by the user.</param>
        public void GearOnFiltered(Boolean executeInBgThread, Int32 SlaveAxis)
        {
			string slaveAxis = Controller.Information.Axes[(int)SlaveAxis].Name;

            StringBuilder sb = new StringBuilder();
            sb.Append("GEAR ");

            sb.Append(ToString(slaveAxis)).Append(" ");

            // FILTERED is appended after ON with its own leading space, giving for example "GEAR X
            // ON FILTERED".
            sb.Append("ON");
            sb.Append(" FILTERED");

            if (!executeInBgThread)
                Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
            else
                InternalUtilities.ExecuteAsynch( delegate { Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); });
        
        }

        /// <summary>
        /// Turns on the electronic feedback gear between two axes and enables a filter.  This command is ideal for cutoff applications.
        /// </summary>
		/// <param name="executeInBgThread">execute the command in a background thread.</param>
        /// <param name="SlaveAxis">Slave Axis as selected by the user.</param>
        public void GearOnFiltered(Boolean executeInBgThread, String SlaveAxis)
        {
			// Same command text as the indexed overload; the slave name is taken as given.
			string slaveAxis = SlaveAxis;

            StringBuilder sb = new StringBuilder();
            sb.Append("GEAR ");

            sb.Append(ToString(slaveAxis)).Append(" ");

            sb.Append("ON");
            sb.Append(" FILTERED");

            if (!executeInBgThread)
                Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
            else
                InternalUtilities.ExecuteAsynch( delegate { Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); });
        
        }

        /// <summary>
        /// Turns off the electronic feedback gear between two axes.
        /// </summary>
		/// <param name="executeInBgThread">execute the command in a background thread.</param>
        /// <param name="SlaveAxis">Slave Axis as selected by the user.</param>
        public void GearOff(Boolean executeInBgThread, Int32 SlaveAxis)
        {
			// Only the slave is named, so this turns off whatever gearing that slave currently
			// has.
			string slaveAxis = Controller.Information.Axes[(int)SlaveAxis].Name;

            StringBuilder sb = new StringBuilder();
            sb.Append("GEAR ");

            sb.Append(ToString(slaveAxis)).Append(" ");

            sb.Append("OFF");

            if (!executeInBgThread)
                Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
            else
                InternalUtilities.ExecuteAsynch( delegate { Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); });
        
        }

        /// <summary>
        /// Turns off the electronic feedback gear between two axes.
        /// </summary>
		/// <param name="executeInBgThread">execute the command in a background thread.</param>
        /// <param name="SlaveAxis">Slave Axis as selected by the user.</param>
        public void GearOff(Boolean executeInBgThread, String SlaveAxis)
        {
			// The slave name is taken as given and must match the axis that was geared on.
			string slaveAxis = SlaveAxis;

            StringBuilder sb = new StringBuilder();
            sb.Append("GEAR ");

            sb.Append(ToString(slaveAxis)).Append(" ");

            sb.Append("OFF");

            if (!executeInBgThread)
                Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString());
            else
                InternalUtilities.ExecuteAsynch( delegate { Controller.Commands.ExecuteInternal(TaskNumber, sb.ToString()); });
        
        }
        #endregion GearSetup

        #endregion Commands
    }
}
