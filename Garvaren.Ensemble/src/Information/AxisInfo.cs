      using System;
using Garvaren.Common.Collections;
using Garvaren.Ensemble.Core;

namespace Garvaren.Ensemble.Information
{
    /// <summary>This class provides methods to access an axis' information.</summary>
    public class AxisInfo : Garvaren.Common.INamed<string>
    {
        Controller controller;

        internal AxisInfo( Controller controller, int axisNumber ) 
        { 
            this.controller = controller;
            this.axisNumber = axisNumber;
        }

        /// <summary>This property provides a value indicating whether an IO board is present.</summary>
        public bool IOBoardPresent
        {
            get 
            { 
                this.getData();
                return this.ioBoardPresent.Value;
            }
        }

        /// <summary>This property provides the maximum amperage that the axis can output.</summary>
        public float MaximumAmperage 
        {
            get
            {
                this.getData();
                return this.controllerInfo.Value.AmpSize; 
            }
        }

        /// <summary>This property provides the maximum voltage the axis can output.</summary>
        public float MaximumVoltage
        {
            get
            {
                this.getData();
                return this.maximumVoltage.Value;
            }
        }

        /// <summary>This property the command output type setting.</summary>
        public CommandOutputType CommandOutputType
        {
            get
            {
                this.getData();
                return this.commandOutputType.Value;
            }
        }

        /// <summary>This property indicates the expected bus voltage</summary>
        public int? BusVoltage
        {
            get
            {
                this.getData();
                // Bus voltage is known only for the amplifier types listed; any other type returns
                // null.
                switch ( (AmplifierType)controllerInfo.Value.AmplifierType )
                {
                    case AmplifierType.HLE10_80: return 80;
                    case AmplifierType.HLE10_40:
                    case AmplifierType.HLE20_40: return 40;
                }

                return null;
            }
        }

        /// <summary>This property provides version information for the axes.</summary>
        internal ControllerVersion AxisVersion 
        {
            get
            {
                this.getData();
                // Combines cached drive info with the separately read version items.
                return new ControllerVersion( this.controllerInfo.Value, this.axisVersion);
            }
        }

        /// <summary>This property indicates the controller axis type.</summary>
        public ComponentType AxisType
        {
            get
            {
                this.getData();
                return this.controllerInfo.Value.componentType;
            }
        }

        int axisNumber;
        /// <summary>This property indicates the axis number as it is used in most commands, see the ETSWindows Software Manual for more details.</summary>
        public int Number 
        { 
            get{ return this.axisNumber; } 
        }

        bool ledToggle = false;
        /// <summary>This property controls the drive LED that indicates this axis. This is the green LED next to the 37-pin axis connector on the controller.</summary>
        public bool LEDToggle
        {
            get { return ledToggle; }
            set 
            {
                // The native call is made only on a change, so setting the same value twice sends
                // nothing.
                if ( ledToggle != value )
                {
                    Wrapper.dllBlinkAxis( controller, this.axisNumber, value == true ? 1 : 0 );
                    ledToggle = value;
                }
            }
        }

        internal double PositionScaleFactor
        {
            get
            {
                double countsPerUnit = controller.Parameters.Axes[axisNumber].Units.CountsPerUnit.CachedValue;
                int reverseMotionDirection = controller.Parameters.Axes[axisNumber].Motion.ReverseMotionDirection.CachedValue;
                // A nonzero reverse-direction setting negates the scale factor. For example, 1000
                // counts per unit becomes -1000.
                if ( reverseMotionDirection == 0 )
                    return countsPerUnit;
                else
                    return countsPerUnit * -1;
            }
        }

        #region Internal Cached Information

        ControllerInfo? controllerInfo;
        bool? ioBoardPresent;
        System.Version axisVersion;
        int? maximumVoltage;
        CommandOutputType? commandOutputType;

        /// <summary>
        /// Each item is fetched lazily and cached once it is non-null. Every property calls this,
        /// but only the first call reaches the hardware until invalidateData clears the cache.
        /// </summary>
        void getData()
        {
            if ( this.controllerInfo == null )
            {
                ControllerInfo info = new ControllerInfo();
                Wrapper.dllDriveInfo( controller, axisNumber, ref info );
                controllerInfo = info;
            }


            if ( this.ioBoardPresent == null )
            {
                double Value = 0;
                Wrapper.dllGetDriveInfo( controller, axisNumber, 83, 0, ref Value );

                ioBoardPresent = Value != 0;
            }

            if ( this.axisVersion == null )
            {
                double[] parameterOut = new double[4];
                int[] errors = new int[4];
                int[] axisNumbers = new int[] { axisNumber, axisNumber, axisNumber, axisNumber };
                // Four consecutive drive items are read in one batch for the same axis, filling
                // major, minor, build and revision. The per-item error codes are not checked.
                int[] parameterNumbers = new int[] { 66, 67, 68, 69 };
                Wrapper.dllGetDriveItems( controller, parameterNumbers, axisNumbers, errors, parameterOut, 4);
                // Values are truncated to int, and System.Version throws if any of them is
                // negative.
                this.axisVersion = new System.Version( (int)parameterOut[0], (int)parameterOut[1], (int)parameterOut[2], (int)parameterOut[3] );
            }

            if ( this.maximumVoltage == null )
            {
                double i = 0;
                Wrapper.dllGetDriveInfo( controller, this.axisNumber, 84, 0, ref i );
                this.maximumVoltage = (int)i;
            }

            if ( this.commandOutputType == null )
            {
                double data= 0;
                Wrapper.dllGetDriveInfo( controller, this.axisNumber, 88, 0, ref data );
                // The raw value is cast directly, so an unknown number becomes an undefined enum
                // value without any error.
                this.commandOutputType = (CommandOutputType)(int)data;
            }

            this.getDataSpec();
        }

        /// <summary>
        /// Clearing these fields forces the next property access to re-query the drive.
        /// </summary>
        internal void invalidateData()
        {
            this.controllerInfo = null;
            this.ioBoardPresent = null;
            this.axisVersion = null;
            this.maximumVoltage = null;
            this.commandOutputType = null;
            this.invalidateDataSpec();
        }

        #endregion

        #region INamed properties

        /// <summary>This property indicates the name of this drive.</summary>
        public string Name
        {
            get
            {
                return controller.Parameters.Axes[axisNumber].AxisNameParameter.CachedValue;
            }
        }

        DriveInformation containingDrive;
        /// <summary>This property provided the reference to the parent Drive object</summary>
        public DriveInformation Drive
        {
            get { return containingDrive; }
            internal set { if ( value == null ) throw new ArgumentNullException( "value" ); containingDrive = value; }
        }

        #endregion

        #region A3 specific

        FlashConfigStatus flashConfigStatus;
        /// <summary>This property provides flash config data.  This information is only valid on an A3.</summary>
        public FlashConfigStatus FlashConfigStatus
        {
            get
            {
                // getData also fills flashConfigStatus through getDataSpec, so this field is never
                // null after the call.
                this.getData();
                return flashConfigStatus;
            }
        }

        void getDataSpec()
        {
            if ( flashConfigStatus == null )
            {
                double Output = 0;
                Wrapper.dllGetDriveInfo( controller, this.axisNumber, 86, 0, ref Output );
                flashConfigStatus = new FlashConfigStatus( (int)Output );
            }
        }

        void invalidateDataSpec()
        {
            this.flashConfigStatus = null;
        }

        #endregion
    }
}
