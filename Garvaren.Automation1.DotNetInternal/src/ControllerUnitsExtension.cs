#pragma warning disable CA1724

using Garvaren.Automation1.DotNet;

namespace Garvaren.Automation1.DotNetInternal
{
    /// <summary>
    /// Contains extensions for the <see cref="ControllerUnits"/> class.
    /// </summary>
    public static class ControllerUnitsExtension
    {
        #region ConvertAxisPositionUnits

        /// <summary>
        /// Converts the position value from one set of unit(s) to a different set of unit(s).
        /// </summary>
        /// <param name="unitsToConvertFrom">The units to convert from.</param>
        /// <param name="controller">The controller.</param>
        /// <param name="axisIndex">The axis index.</param>
        /// <param name="positionValue">The position value.</param>
        /// <param name="unitsToConvertTo">The units to convert to.</param>
        /// <returns>The converted position value.</returns>
        public static double ConvertAxisPositionUnits(this ControllerUnits unitsToConvertFrom, Controller controller, int axisIndex, double positionValue, ControllerUnits unitsToConvertTo)
        {
            // The conversion parameters are fetched from the controller on every call, so
            // converting many values one by one costs one round trip each.
            ControllerUnitsParameters conversionParameters = RequestHelper.GetControllerUnitsParameters(controller.Requester, controller.SupportedAxisCount, false);
            // The single value is wrapped in a one-element array, and element 0 of the result is
            // the converted value.
            return ControllerUnits.ConvertAxisPoints(DerivativeLevel.Position,
                unitsToConvertFrom,
                unitsToConvertTo,
                axisIndex,
                conversionParameters,
                new[] { positionValue })[0];
        }
        #endregion

        #region ConvertAxisVelocityUnits
        /// <summary>
        /// Converts the velocity value from one set of unit(s) to a different set of unit(s).
        /// </summary>
        /// <param name="unitsToConvertFrom">The units to convert from.</param>
        /// <param name="controller">The controller.</param>
        /// <param name="axisIndex">The axis index.</param>
        /// <param name="velocityValue">The velocity value.</param>
        /// <param name="unitsToConvertTo">The units to convert to.</param>
        /// <returns>The converted velocity value.</returns>
        public static double ConvertAxisVelocityUnits(this ControllerUnits unitsToConvertFrom, Controller controller, int axisIndex, double velocityValue, ControllerUnits unitsToConvertTo)
        {
            // The conversion parameters are fetched again for each call, with the same arguments
            // as the position conversion.
            ControllerUnitsParameters conversionParameters = RequestHelper.GetControllerUnitsParameters(controller.Requester, controller.SupportedAxisCount, false);
            // DerivativeLevel selects velocity scaling; the rest matches the position conversion.
            return ControllerUnits.ConvertAxisPoints(DerivativeLevel.Velocity,
                unitsToConvertFrom,
                unitsToConvertTo,
                axisIndex,
                conversionParameters,
                new[] { velocityValue })[0];
        }
        #endregion

        #region ConvertAxisAccelerationUnits
        /// <summary>
        /// Converts the acceleration value from one set of unit(s) to a different set of unit(s).
        /// </summary>
        /// <param name="unitsToConvertFrom">The units to convert from.</param>
        /// <param name="controller">The controller.</param>
        /// <param name="axisIndex">The axis index.</param>
        /// <param name="accelerationValue">The acceleration value.</param>
        /// <param name="unitsToConvertTo">The units to convert to.</param>
        /// <returns>The converted acceleration value.</returns>
        public static double ConvertAxisAccelerationUnits(this ControllerUnits unitsToConvertFrom, Controller controller, int axisIndex, double accelerationValue, ControllerUnits unitsToConvertTo)
        {
            // The conversion parameters are fetched again for each call, with the same arguments
            // as the other conversions.
            ControllerUnitsParameters conversionParameters = RequestHelper.GetControllerUnitsParameters(controller.Requester, controller.SupportedAxisCount, false);
            // DerivativeLevel selects acceleration scaling; the rest matches the position
            // conversion.
            return ControllerUnits.ConvertAxisPoints(DerivativeLevel.Acceleration,
                unitsToConvertFrom,
                unitsToConvertTo,
                axisIndex,
                conversionParameters,
                new[] { accelerationValue })[0];
        }

        #endregion

        #region ConvertAxisJerkUnits

        /// <summary>
        /// Converts the jerk value from one set of unit(s) to a different set of unit(s).
        /// </summary>
        /// <param name="unitsToConvertFrom">The units to convert from.</param>
        /// <param name="controller">The controller.</param>
        /// <param name="axisIndex">The axis index.</param>
        /// <param name="jerkValue">The jerk value.</param>
        /// <param name="unitsToConvertTo">The units to convert to.</param>
        /// <returns>The converted jerk value.</returns>
        public static double ConvertAxisJerkUnits(this ControllerUnits unitsToConvertFrom, Controller controller, int axisIndex, double jerkValue, ControllerUnits unitsToConvertTo)
        {
            // The conversion parameters are fetched again for each call, with the same arguments
            // as the other conversions.
            ControllerUnitsParameters conversionParameters = RequestHelper.GetControllerUnitsParameters(controller.Requester, controller.SupportedAxisCount, false);
            // DerivativeLevel selects jerk scaling; the rest matches the position conversion.
            return ControllerUnits.ConvertAxisPoints(DerivativeLevel.Jerk,
                unitsToConvertFrom,
                unitsToConvertTo,
                axisIndex,
                conversionParameters,
                new[] { jerkValue })[0];
        }
        #endregion
    }
}
