/*
 * Builds a lookup from each named status bit to a topic anchor in the help file that sits under
 * the software's install directory. Its keys are spelled exactly like the InternalEnum members.
 * That lets a caller holding a bit name turn it into a help location to open. The table covers all
 * 27 single-bit members and has no entry for None, so a lookup with "None" or an unknown name
 * finds nothing.
 */
using System;
using System.Collections.Generic;

namespace Garvaren.A3200.Status
{
  public partial class AxisStatus
  {
    #region Properties (and Indexers)
    /// <summary>
    /// A new dictionary is built on every read and the install directory is read again each time,
    /// so a changed install path shows up on the next access. Callers that look up many names
    /// should read the property once and keep the result.
    /// </summary>
    public static IDictionary<string, string> BitHelpLinks
    {
      get
      {
        // Each value puts the install directory into the same help path and adds a fragment for
        // the bit. The fragment matches the key, except for the two calibration entries, whose
        // fragments use a shorter spelling than the key. When you add a bit to the enum, add its
        // entry here as well, or its lookup will fail.
        return new Dictionary<string, string>() {
        {"Homed"                    , String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/axisstatus.html#Homed", SoftwareEnvironment.InstallDir)},
        {"Profiling"                , String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/axisstatus.html#Profiling", SoftwareEnvironment.InstallDir)},
        {"WaitDone"                 , String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/axisstatus.html#WaitDone", SoftwareEnvironment.InstallDir)},
        {"CommandValid"             , String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/axisstatus.html#CommandValid", SoftwareEnvironment.InstallDir)},
        {"Homing"                   , String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/axisstatus.html#Homing", SoftwareEnvironment.InstallDir)},
        {"Enabling"                 , String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/axisstatus.html#Enabling", SoftwareEnvironment.InstallDir)},
        {"JogGenerating"            , String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/axisstatus.html#JogGenerating" , SoftwareEnvironment.InstallDir)},
        {"Jogging"                  , String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/axisstatus.html#Jogging", SoftwareEnvironment.InstallDir)},
        {"DrivePending"             , String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/axisstatus.html#DrivePending" , SoftwareEnvironment.InstallDir)},
        {"DriveAbortPending"        , String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/axisstatus.html#DriveAbortPending" , SoftwareEnvironment.InstallDir)},
        {"TrajectoryFiltering"      , String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/axisstatus.html#TrajectoryFiltering" , SoftwareEnvironment.InstallDir)},
        {"IFOVEnabled"              , String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/axisstatus.html#IFOVEnabled" , SoftwareEnvironment.InstallDir)},
        {"NotVirtual"               , String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/axisstatus.html#NotVirtual" , SoftwareEnvironment.InstallDir)},
        {"CalibrationEnabled1D"     , String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/axisstatus.html#CalEnabled1D" , SoftwareEnvironment.InstallDir)},
        {"CalibrationEnabled2D"     , String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/axisstatus.html#CalEnabled2D" , SoftwareEnvironment.InstallDir)},
        {"MasterSlaveControl"       , String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/axisstatus.html#MasterSlaveControl" , SoftwareEnvironment.InstallDir)},
        {"JoystickControl"          , String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/axisstatus.html#JoystickControl" , SoftwareEnvironment.InstallDir)},
        {"BacklashActive"           , String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/axisstatus.html#BacklashActive" , SoftwareEnvironment.InstallDir)},
        {"GainMappingEnabled"       , String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/axisstatus.html#GainMappingEnabled" , SoftwareEnvironment.InstallDir)},
        {"Stability0"               , String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/axisstatus.html#Stability0" , SoftwareEnvironment.InstallDir)},
        {"MotionBlocked"            , String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/axisstatus.html#MotionBlocked" , SoftwareEnvironment.InstallDir)},
        {"MoveDone"                 , String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/axisstatus.html#MoveDone" , SoftwareEnvironment.InstallDir)},
        {"MotionClamped"            , String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/axisstatus.html#MotionClamped" , SoftwareEnvironment.InstallDir)},
        {"GantryAligned"            , String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/axisstatus.html#GantryAligned" , SoftwareEnvironment.InstallDir)},
        {"GantryRealigning"         , String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/axisstatus.html#GantryRealigning" , SoftwareEnvironment.InstallDir)},
        {"Stability1"               , String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/axisstatus.html#Stability1" , SoftwareEnvironment.InstallDir)},
        {"ThermoCompEnabled"        , String.Format("mk:@MSITStore:{0}\\Help\\A3200.chm::/StructsAutoGen/axisstatus.html#ThermoCompEnabled" , SoftwareEnvironment.InstallDir)},
      };
      } // get
    } // BitHelpLinks
    #endregion
  }
}
