using Garvaren.Ensemble.Commands;

namespace Garvaren.Ensemble.LabVIEW.Commands
{
    /// <summary>
    /// This class provides all ADVANCED commands
    /// </summary>
    /// <remarks>
    /// This class exposes commands from the category: ADVANCED. It allows for commands to be executed on axes within the ADVANCED category. For a
    /// more detail description of a command please refer to the A3200 help file.
    /// </remarks>
    public class AdvancedCommands : CommandCategory
    {
        /// <summary>
        /// The analog sub-category is created once in the constructor and reused, so every read of
        /// Analog returns the same instance.
        /// </summary>
        private AdvancedAnalogCommands Analog_;
    
        /// <summary>
        /// The default class constructor
        /// </summary>
        /// <param name="controller">Parent instance of the controller object</param>
        /// <param name="taskNumber">The parent task number</param>
        /// <param name="axisEnumerator">Selected axes</param>
        internal AdvancedCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator)
            :
            base(controller, taskNumber, axisEnumerator)
        { Analog_ = new AdvancedAnalogCommands(controller, taskNumber, axisEnumerator); }
        
        /// <summary>
        /// Analog shares this category's controller, task number and axis selection because it is
        /// built from the same constructor arguments.
        /// </summary>
        public AdvancedAnalogCommands Analog { get {return Analog_;} }
    }
}
