/*
 * Builds each controller event-argument type, binding every one to the single controller it was
 * created for. The controller is fixed at construction, so callers only supply the event-specific
 * data. Each method just forwards its arguments to the matching internal constructor. Every result
 * therefore inherits the base class's null check on the controller, along with any checks in the
 * derived constructor.
 */
using Garvaren.Automation1.Communication;
using System;
using System.Collections.Generic;

namespace Garvaren.Automation1.DotNet
{
    internal sealed class ControllerEventArgsCreator
    {
        #region Internal Constructors

        /// <summary>
        /// Throws ArgumentNullException when no parent controller is given. The later methods
        /// depend on this, because every event they build needs a non-null controller.
        /// </summary>
        internal ControllerEventArgsCreator(Controller parentController)
        {
            this.parentController = parentController ?? throw new ArgumentNullException(nameof(parentController));
        }

        #endregion Internal Constructors

        #region Internal Methods

        internal ControllerEventArgs CreateControllerEventArgs()
        {
            return new ControllerEventArgs(parentController);
        }

        /// <summary>
        /// ExceptionOccurredEventArgs throws ArgumentNullException if exception is null. A caller
        /// must therefore have an actual exception before raising the event.
        /// </summary>
        internal ExceptionOccurredEventArgs CreateExceptionOccurredEventArgs(Exception exception)
        {
            return new ExceptionOccurredEventArgs(parentController, exception);
        }

        /// <summary>
        /// errorInformation and previousControllerState are stored without any null check, so a
        /// null error reaches subscribers unchanged as Error.
        /// </summary>
        internal ControllerStoppedEventArgs CreateControllerStoppedEventArgs(ControllerState previousControllerState, ErrorInformation errorInformation)
        {
            return new ControllerStoppedEventArgs(parentController, previousControllerState, errorInformation);
        }

        /// <summary>
        /// Only Error is public on the result. The previous and current states stay internal to the
        /// assembly.
        /// </summary>
        internal ControllerStateChangedEventArgs CreateControllerStateChangedEventArgs(ControllerState previousControllerState, ControllerState currentControllerState, ErrorInformation errorInformation)
        {
            return new ControllerStateChangedEventArgs(parentController, previousControllerState, currentControllerState, errorInformation);
        }

        /// <summary>
        /// Both arguments must be non-null, or the constructor throws. The configuration is copied
        /// into a fresh StatusItemConfiguration via AddFrom, while the results object is stored as
        /// passed.
        /// </summary>
        internal NewStatusRetrievedEventArgs CreateNewStatusRetrievedEventArgs(StatusItemConfiguration statusItemConfiguration, StatusItemResults statusItemResults)
        {
            return new NewStatusRetrievedEventArgs(parentController, statusItemConfiguration, statusItemResults);
        }

        /// <summary>
        /// The changes sequence is enumerated once, into a read-only list. A null sequence throws
        /// ArgumentNullException from ToList.
        /// </summary>
        internal ControllerFilesChangedEventArgs CreateControllerFilesChangedEventArgs(IEnumerable<ControllerFileChange> changes)
        {
            return new ControllerFilesChangedEventArgs(parentController, changes);
        }

        internal ConfigurationChangedEventArgs CreateConfigurationChangedEventArgs(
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
        {
            // Argument order must mirror the ConfigurationChangedEventArgs constructor exactly.
            // Every parameter has the same type, so a misordered list still compiles but mislabels
            // the sections.
            return new ConfigurationChangedEventArgs(
                parentController, 
                controllerName, 
                parameters, 
                hyperWireCommunication, 
                hyperWireCard, 
                calibration1DFile, 
                calibration2DFile, 
                galvo2DCalibrationFile, 
                galvoPowerCorrectionFile,
                ctransformation, 
                machineSetup, 
                axesSettings, 
                programAutomation, 
                accessControl,
                checklistItems,
                controllerStartUp,
                aeroscriptMappings,
                machineApps,
                appAeroScriptMappings,
                dataCollectionPresets);
        }

        #endregion Internal Methods

        #region Private Fields

        /// <summary>
        /// Readonly and non-null after construction, so every event built here refers to the same
        /// controller.
        /// </summary>
        private readonly Controller parentController;

        #endregion Private Fields
    }
}
