/*
 * Event data that reports, for each of nineteen configuration sections, a ConfigurationChange
 * value describing how that section changed. The values arrive through the internal constructor,
 * which is called from ControllerEventArgsCreator. They are stored unchanged and never modified
 * afterward. Ten sections are exposed publicly. The remaining nine are internal, so only code in
 * this assembly can see them.
 */
namespace Garvaren.Automation1.DotNet
{
    /// <summary>
    /// This class provides data about which parts of the controller configuration have changed.
    /// </summary>
    public class ConfigurationChangedEventArgs : ControllerEventArgs
    {
        #region Internal Constructors

        /// <summary>
        /// All nineteen section arguments share the ConfigurationChange type, so the compiler
        /// cannot catch swapped positions. The order here must match the order used in
        /// ControllerEventArgsCreator.CreateConfigurationChangedEventArgs. None of these values is
        /// null-checked. Only controller is checked, by the base constructor, which throws
        /// ArgumentNullException.
        /// </summary>
        internal ConfigurationChangedEventArgs(
            Controller controller,
            ConfigurationChange controllerName,
            ConfigurationChange parameters,
            ConfigurationChange hyperWireCommunication,
            ConfigurationChange hyperWireCard,
            ConfigurationChange calibration1DFile,
            ConfigurationChange calibration2DFile,
            ConfigurationChange galvo2DCalibrationFile,
            ConfigurationChange galvoPowerCorrectionFile,
            ConfigurationChange ctransformation,
            ConfigurationChange machineSetup,
            ConfigurationChange axesSettings,
            ConfigurationChange programAutomation,
            ConfigurationChange accessControl,
            ConfigurationChange checklistItems,
            ConfigurationChange controllerStartUp,
            ConfigurationChange aeroscriptMappings,
            ConfigurationChange machineApps,
            ConfigurationChange appAeroScriptMappings,
            ConfigurationChange dataCollectionPresets)
            : base(controller)
        {
            // Each assignment copies one argument into the property of the same section. Note that
            // the ctransformation parameter feeds CTransformation and aeroscriptMappings feeds
            // AeroScriptMappings, despite the differing capitalization.
            ControllerName = controllerName;
            Parameters = parameters;
            HyperWireCommunication = hyperWireCommunication;
            HyperWireCard = hyperWireCard;
            Calibration1DFile = calibration1DFile;
            Calibration2DFile = calibration2DFile;
            Galvo2DCalibrationFile = galvo2DCalibrationFile;
            GalvoPowerCorrectionFile = galvoPowerCorrectionFile;
            CTransformation = ctransformation;
            MachineSetup = machineSetup;
            AxesSettings = axesSettings;
            ProgramAutomation = programAutomation;
            AccessControl = accessControl;
            ChecklistItems = checklistItems;
            ControllerStartUp = controllerStartUp;
            AeroScriptMappings = aeroscriptMappings;
            MachineApps = machineApps;
            AppAeroScriptMappings = appAeroScriptMappings;
            DataCollectionPresets = dataCollectionPresets;
        }

        #endregion Internal Constructors

        #region Public Properties

        /// <summary>
        /// These public properties are the sections that subscribers outside the assembly can
        /// inspect: controller name, parameters, HyperWire settings, calibration files, program
        /// automation and controller start-up.
        /// </summary>
        public ConfigurationChange ControllerName { get; }

        public ConfigurationChange Parameters { get; }

        public ConfigurationChange HyperWireCommunication { get; }

        public ConfigurationChange HyperWireCard { get; }

        public ConfigurationChange Calibration1DFile { get; }

        public ConfigurationChange Calibration2DFile { get; }

        public ConfigurationChange Galvo2DCalibrationFile { get; }

        public ConfigurationChange GalvoPowerCorrectionFile { get; }

        public ConfigurationChange ProgramAutomation { get; }

        public ConfigurationChange ControllerStartUp { get; }

        #endregion Public Properties

        #region Internal Properties

        /// <summary>
        /// These nine sections are still captured from the constructor, but they can only be read
        /// inside the assembly.
        /// </summary>
        internal ConfigurationChange AccessControl { get; }

        internal ConfigurationChange CTransformation { get; }

        internal ConfigurationChange MachineSetup { get; }

        internal ConfigurationChange AxesSettings { get; }

        internal ConfigurationChange ChecklistItems { get; }

        internal ConfigurationChange AeroScriptMappings { get; }

        internal ConfigurationChange MachineApps { get; }

        internal ConfigurationChange AppAeroScriptMappings { get; }

        internal ConfigurationChange DataCollectionPresets { get; }

        #endregion Internal Properties
    }
}
