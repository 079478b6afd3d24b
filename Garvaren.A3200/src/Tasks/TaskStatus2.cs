/*
 * Wraps a 32-bit task status word as a mutable set of named flags. The private InternalEnum gives
 * each flag one bit, and each flag property reads or writes its bit in the single integerValue
 * field through the shared Test and Set helpers. Instances come from the constructors or the
 * explicit int cast, and the raw word is read back through MaskValue. Static members expose bit
 * names and values, display names and help-file anchors for the same enum, while Equals,
 * GetHashCode and ToString all work from the current mask.
 */
using System;
using System.Collections.Generic;
using Garvaren.A3200.Exceptions;

namespace Garvaren.A3200.Tasks
{
    /// <summary>
    /// Task status information.
    /// </summary>
    public class TaskStatus2
    {
        /// <summary>Enumeration masks.</summary>
        [Flags] internal enum InternalEnum : int
        {
            /// <summary>None</summary>
            None = 0,
            /// <summary>RotationActive</summary>
            RotationActive = 0x1,
            /// <summary>RThetaPolarActive</summary>
            RThetaPolarActive = 0x2,
            /// <summary>RThetaCylindricalActive</summary>
            RThetaCylindricalActive = 0x4,
            /// <summary>ScalingActive</summary>
            ScalingActive = 0x8,
            /// <summary>OffsetFixtureActive</summary>
            OffsetFixtureActive = 0x10,
            /// <summary>ProfileActive</summary>
            ProfileActive = 0x20,
            /// <summary>MotionModeRapid</summary>
            MotionModeRapid = 0x40,
            /// <summary>MotionModeCoordinated</summary>
            MotionModeCoordinated = 0x80,
            /// <summary>MotionPVT</summary>
            MotionPVT = 0x100,
            /// <summary>MotionContinuousActive</summary>
            MotionContinuousActive = 0x200,
            /// <summary>MotionFiber</summary>
            MotionFiber = 0x800,
            /// <summary>CutterOffsetsActivePos</summary>
            CutterOffsetsActivePos = 0x1000,
            /// <summary>CutterRadiusActiveLeft</summary>
            CutterRadiusActiveLeft = 0x2000,
            /// <summary>CutterRadiusActiveRight</summary>
            CutterRadiusActiveRight = 0x4000,
            /// <summary>CutterOffsetsActiveNeg</summary>
            CutterOffsetsActiveNeg = 0x8000,
            /// <summary>NormalcyActiveLeft</summary>
            NormalcyActiveLeft = 0x10000,
            /// <summary>NormalcyActiveRight</summary>
            NormalcyActiveRight = 0x20000,
            /// <summary>NormalcyAlignment</summary>
            NormalcyAlignment = 0x40000,
            /// <summary>MotionModeCW</summary>
            MotionModeCW = 0x80000,
            /// <summary>MotionModeCCW</summary>
            MotionModeCCW = 0x100000,
            /// <summary>LimitFeedRateActive</summary>
            LimitFeedRateActive = 0x200000,
            /// <summary>LimitMFOActive</summary>
            LimitMFOActive = 0x400000,
            /// <summary>Coord1Plane1</summary>
            Coord1Plane1 = 0x800000,
            /// <summary>Coord1Plane2</summary>
            Coord1Plane2 = 0x1000000,
            /// <summary>Coord1Plane3</summary>
            Coord1Plane3 = 0x2000000,
            /// <summary>Coord2Plane1</summary>
            Coord2Plane1 = 0x4000000,
            /// <summary>Coord2Plane2</summary>
            Coord2Plane2 = 0x8000000,
            /// <summary>Coord2Plane3</summary>
            Coord2Plane3 = 0x10000000,
            /// <summary>MirrorActive</summary>
            MirrorActive = 0x40000000,
        }

        /// <summary>
        /// Gets all valid bit names and values for the TaskStatus2 data information in this computer.
        /// </summary>
        public static System.Collections.Generic.IDictionary<string, int> BitValues
        {
            get
            {
                // Passes only the enum's type and no instance value, so the result describes the
                // bit layout rather than any particular status word, which is why the property is
                // static.
                return Global.GetEnumNamesValues<int>(typeof(InternalEnum));
            }
        }

        /// <summary>
        /// Gets all valid bit values and names for the <see cref="TaskStatus2"/> data information in this computer.
        /// </summary>
        public static IDictionary<int, string> ValueNames
        {
            get
            {
                // Uses the same InternalEnum type as BitValues but is keyed by value, and passes
                // the "taskstatus2" lookup key, the same key that ToString(true) gives its helper.
                return Garvaren.A3200.Information.EnumInformation.GetValueNames<int>(typeof(InternalEnum), "taskstatus2");
            }
        }

        /// <summary>
        /// Gets a <see cref="System.Collections.ObjectModel.ReadOnlyCollection&lt;String&gt;"/> of all of the active bit names in the <see cref="TaskStatus2"/> object.
        /// </summary>
        public System.Collections.ObjectModel.ReadOnlyCollection<string> ActiveBits
        {
            get
            {
                // Passes the current integerValue, so the collection is built from the mask as it
                // stands at the call; read it again after changing any flag property.
                return Global.GetEnumActiveBits<int>(typeof(InternalEnum), integerValue);
            }
        }

        /// <summary>
        /// Internal integer value.
        /// </summary>
        private int integerValue;

        /// <summary>
        /// Explicit cast from <see cref="System.Int32"/>.
        /// </summary>
        /// <param name="integerValue">The value to convert.</param>
        public static explicit operator TaskStatus2(int integerValue)
        {
            // Creates a new instance on each cast, so two casts of the same int give distinct
            // objects that still compare equal through Equals and share a hash code.
            return new TaskStatus2(integerValue);
        }

        /// <summary>
        /// Constructor for the TaskStatus2 class
        /// </summary>
        public TaskStatus2()
        {
        }

        /// <summary>
        /// Constructor for the TaskStatus2 class
        /// </summary>
        /// <param name="maskValue">Mask for the internal value.</param>
        public TaskStatus2(int maskValue)
        {
            // Stores the mask as given with no checks; bits that have no InternalEnum member, such
            // as 0x400 or 0x20000000, are kept and returned by MaskValue, but no flag property
            // reads them.
            integerValue = maskValue;
        }
        
        /// <summary>
        /// Constructor for the TaskStatus2 class
        /// </summary>
        /// <param name="maskValue">Mask for the internal value.</param>
        internal TaskStatus2(uint maskValue)
        {
            // Reinterprets the 32 bits of the unsigned word; under C#'s default unchecked
            // conversion 0x80000000 becomes int.MinValue, and the bit pattern, and so every flag
            // test, stays the same.
            integerValue = (int)maskValue;
        }

        /// <summary>
        /// Gets the integer mask representation of this TaskStatus2 object.
        /// </summary>
        public int MaskValue
        {
            get
            {
                // Returns the whole raw word, unnamed bits included, which is the value Equals
                // compares and GetHashCode returns.
                return integerValue;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this object contains no value.
        /// </summary>
        public bool None
        {
            get
            {
                // True only when no bit at all is set, unnamed ones included; a mask of 0x400 has
                // every flag property false, yet None is still false.
                return integerValue == 0;
            }
        }

        /// <summary>
        /// RotationActive
        /// </summary>
        [CustomDisplayName("Rotation Active")]
        public bool RotationActive
        {
            get
            {
                // Each flag getter follows this pattern: Test checks whether this one bit is
                // present in integerValue, ignoring all other bits.
                return Test(integerValue, InternalEnum.RotationActive);
            }
            set
            {
                // Set returns a new word that replaces the field; only bit 0x1 can differ from
                // before, and every other bit, named or not, is carried over.
                integerValue = Set(integerValue, InternalEnum.RotationActive, value);
            }
        }

        /// <summary>
        /// RThetaPolarActive
        /// </summary>
        [CustomDisplayName("RTheta Polar Active")]
        public bool RThetaPolarActive
        {
            get
            {
                return Test(integerValue, InternalEnum.RThetaPolarActive);
            }
            set
            {
                // Setting this leaves RThetaCylindricalActive as it was; the two are separate
                // bits, and no setter here keeps only one of a related group on.
                integerValue = Set(integerValue, InternalEnum.RThetaPolarActive, value);
            }
        }

        /// <summary>
        /// RThetaCylindricalActive
        /// </summary>
        [CustomDisplayName("RTheta Cylindrical Active")]
        public bool RThetaCylindricalActive
        {
            get
            {
                return Test(integerValue, InternalEnum.RThetaCylindricalActive);
            }
            set
            {
                integerValue = Set(integerValue, InternalEnum.RThetaCylindricalActive, value);
            }
        }

        /// <summary>
        /// ScalingActive
        /// </summary>
        [CustomDisplayName("Scaling Active")]
        public bool ScalingActive
        {
            get
            {
                return Test(integerValue, InternalEnum.ScalingActive);
            }
            set
            {
                integerValue = Set(integerValue, InternalEnum.ScalingActive, value);
            }
        }

        /// <summary>
        /// OffsetFixtureActive
        /// </summary>
        [CustomDisplayName("Offset Fixture Active")]
        public bool OffsetFixtureActive
        {
            get
            {
                return Test(integerValue, InternalEnum.OffsetFixtureActive);
            }
            set
            {
                integerValue = Set(integerValue, InternalEnum.OffsetFixtureActive, value);
            }
        }

        /// <summary>
        /// ProfileActive
        /// </summary>
        [CustomDisplayName("Profile Active")]
        public bool ProfileActive
        {
            get
            {
                return Test(integerValue, InternalEnum.ProfileActive);
            }
            set
            {
                integerValue = Set(integerValue, InternalEnum.ProfileActive, value);
            }
        }

        /// <summary>
        /// MotionModeRapid
        /// </summary>
        [CustomDisplayName("Motion Mode Rapid")]
        public bool MotionModeRapid
        {
            get
            {
                return Test(integerValue, InternalEnum.MotionModeRapid);
            }
            set
            {
                // Rapid and Coordinated sit on separate bits, 0x40 and 0x80, so through these
                // setters both or neither can be set at once.
                integerValue = Set(integerValue, InternalEnum.MotionModeRapid, value);
            }
        }

        /// <summary>
        /// MotionModeCoordinated
        /// </summary>
        [CustomDisplayName("Motion Mode Coordinated")]
        public bool MotionModeCoordinated
        {
            get
            {
                return Test(integerValue, InternalEnum.MotionModeCoordinated);
            }
            set
            {
                integerValue = Set(integerValue, InternalEnum.MotionModeCoordinated, value);
            }
        }

        /// <summary>
        /// MotionPVT
        /// </summary>
        [CustomDisplayName("Motion PVT")]
        public bool MotionPVT
        {
            get
            {
                return Test(integerValue, InternalEnum.MotionPVT);
            }
            set
            {
                integerValue = Set(integerValue, InternalEnum.MotionPVT, value);
            }
        }

        /// <summary>
        /// MotionContinuousActive
        /// </summary>
        [CustomDisplayName("Motion Continuous Active")]
        public bool MotionContinuousActive
        {
            get
            {
                // This is bit 0x200; the next named member, MotionFiber, is 0x800, so bit 0x400
                // between them has no property.
                return Test(integerValue, InternalEnum.MotionContinuousActive);
            }
            set
            {
                integerValue = Set(integerValue, InternalEnum.MotionContinuousActive, value);
            }
        }

        /// <summary>
        /// MotionFiber
        /// </summary>
        [CustomDisplayName("Motion Fiber")]
        public bool MotionFiber
        {
            get
            {
                return Test(integerValue, InternalEnum.MotionFiber);
            }
            set
            {
                integerValue = Set(integerValue, InternalEnum.MotionFiber, value);
            }
        }

        /// <summary>
        /// CutterOffsetsActivePos
        /// </summary>
        [CustomDisplayName("Cutter Offsets Active Positive")]
        public bool CutterOffsetsActivePos
        {
            get
            {
                return Test(integerValue, InternalEnum.CutterOffsetsActivePos);
            }
            set
            {
                integerValue = Set(integerValue, InternalEnum.CutterOffsetsActivePos, value);
            }
        }

        /// <summary>
        /// CutterRadiusActiveLeft
        /// </summary>
        [CustomDisplayName("Cutter Radius Active Left")]
        public bool CutterRadiusActiveLeft
        {
            get
            {
                return Test(integerValue, InternalEnum.CutterRadiusActiveLeft);
            }
            set
            {
                // The left and right radius flags are 0x2000 and 0x4000; turning one on does not
                // clear the other.
                integerValue = Set(integerValue, InternalEnum.CutterRadiusActiveLeft, value);
            }
        }

        /// <summary>
        /// CutterRadiusActiveRight
        /// </summary>
        [CustomDisplayName("Cutter Radius Active Right")]
        public bool CutterRadiusActiveRight
        {
            get
            {
                return Test(integerValue, InternalEnum.CutterRadiusActiveRight);
            }
            set
            {
                integerValue = Set(integerValue, InternalEnum.CutterRadiusActiveRight, value);
            }
        }

        /// <summary>
        /// CutterOffsetsActiveNeg
        /// </summary>
        [CustomDisplayName("Cutter Offsets Active Negative")]
        public bool CutterOffsetsActiveNeg
        {
            get
            {
                return Test(integerValue, InternalEnum.CutterOffsetsActiveNeg);
            }
            set
            {
                // CutterOffsetsActiveNeg (0x8000) and CutterOffsetsActivePos (0x1000) are
                // independent bits, so each must be cleared on its own.
                integerValue = Set(integerValue, InternalEnum.CutterOffsetsActiveNeg, value);
            }
        }

        /// <summary>
        /// NormalcyActiveLeft
        /// </summary>
        [CustomDisplayName("Normalcy Active Left")]
        public bool NormalcyActiveLeft
        {
            get
            {
                return Test(integerValue, InternalEnum.NormalcyActiveLeft);
            }
            set
            {
                integerValue = Set(integerValue, InternalEnum.NormalcyActiveLeft, value);
            }
        }

        /// <summary>
        /// NormalcyActiveRight
        /// </summary>
        [CustomDisplayName("Normalcy Active Right")]
        public bool NormalcyActiveRight
        {
            get
            {
                return Test(integerValue, InternalEnum.NormalcyActiveRight);
            }
            set
            {
                // NormalcyActiveRight and NormalcyActiveLeft are independent bits; setting this
                // one does not touch NormalcyActiveLeft or NormalcyAlignment.
                integerValue = Set(integerValue, InternalEnum.NormalcyActiveRight, value);
            }
        }

        /// <summary>
        /// NormalcyAlignment
        /// </summary>
        [CustomDisplayName("Normalcy Alignment")]
        public bool NormalcyAlignment
        {
            get
            {
                return Test(integerValue, InternalEnum.NormalcyAlignment);
            }
            set
            {
                integerValue = Set(integerValue, InternalEnum.NormalcyAlignment, value);
            }
        }

        /// <summary>
        /// MotionModeCW
        /// </summary>
        [CustomDisplayName("Motion Mode CW")]
        public bool MotionModeCW
        {
            get
            {
                return Test(integerValue, InternalEnum.MotionModeCW);
            }
            set
            {
                // Turning on MotionModeCW does not clear MotionModeCCW, so a caller wanting only
                // one direction set must clear the other bit itself.
                integerValue = Set(integerValue, InternalEnum.MotionModeCW, value);
            }
        }

        /// <summary>
        /// MotionModeCCW
        /// </summary>
        [CustomDisplayName("Motion Mode CCW")]
        public bool MotionModeCCW
        {
            get
            {
                return Test(integerValue, InternalEnum.MotionModeCCW);
            }
            set
            {
                integerValue = Set(integerValue, InternalEnum.MotionModeCCW, value);
            }
        }

        /// <summary>
        /// LimitFeedRateActive
        /// </summary>
        [CustomDisplayName("Limit FeedRate Active")]
        public bool LimitFeedRateActive
        {
            get
            {
                // LimitFeedRateActive (0x200000) and LimitMFOActive (0x400000) are read
                // independently; one being set says nothing about the other.
                return Test(integerValue, InternalEnum.LimitFeedRateActive);
            }
            set
            {
                integerValue = Set(integerValue, InternalEnum.LimitFeedRateActive, value);
            }
        }

        /// <summary>
        /// LimitMFOActive
        /// </summary>
        [CustomDisplayName("Limit MFO Active")]
        public bool LimitMFOActive
        {
            get
            {
                return Test(integerValue, InternalEnum.LimitMFOActive);
            }
            set
            {
                integerValue = Set(integerValue, InternalEnum.LimitMFOActive, value);
            }
        }

        /// <summary>
        /// Coord1Plane1
        /// </summary>
        [CustomDisplayName("Coord1 Plane1")]
        public bool Coord1Plane1
        {
            get
            {
                return Test(integerValue, InternalEnum.Coord1Plane1);
            }
            set
            {
                // The six plane bits form a run from 0x800000 to 0x10000000 and each setter
                // touches only its own bit, so moving from one plane bit to another takes one call
                // to clear and one to set.
                integerValue = Set(integerValue, InternalEnum.Coord1Plane1, value);
            }
        }

        /// <summary>
        /// Coord1Plane2
        /// </summary>
        [CustomDisplayName("Coord1 Plane2")]
        public bool Coord1Plane2
        {
            get
            {
                return Test(integerValue, InternalEnum.Coord1Plane2);
            }
            set
            {
                integerValue = Set(integerValue, InternalEnum.Coord1Plane2, value);
            }
        }

        /// <summary>
        /// Coord1Plane3
        /// </summary>
        [CustomDisplayName("Coord1 Plane3")]
        public bool Coord1Plane3
        {
            get
            {
                return Test(integerValue, InternalEnum.Coord1Plane3);
            }
            set
            {
                integerValue = Set(integerValue, InternalEnum.Coord1Plane3, value);
            }
        }

        /// <summary>
        /// Coord2Plane1
        /// </summary>
        [CustomDisplayName("Coord2 Plane1")]
        public bool Coord2Plane1
        {
            get
            {
                return Test(integerValue, InternalEnum.Coord2Plane1);
            }
            set
            {
                integerValue = Set(integerValue, InternalEnum.Coord2Plane1, value);
            }
        }

        /// <summary>
        /// Coord2Plane2
        /// </summary>
        [CustomDisplayName("Coord2 Plane2")]
        public bool Coord2Plane2
        {
            get
            {
                return Test(integerValue, InternalEnum.Coord2Plane2);
            }
            set
            {
                integerValue = Set(integerValue, InternalEnum.Coord2Plane2, value);
            }
        }

        /// <summary>
        /// Coord2Plane3
        /// </summary>
        [CustomDisplayName("Coord2 Plane3")]
        public bool Coord2Plane3
        {
            get
            {
                return Test(integerValue, InternalEnum.Coord2Plane3);
            }
            set
            {
                integerValue = Set(integerValue, InternalEnum.Coord2Plane3, value);
            }
        }

        /// <summary>
        /// MirrorActive
        /// </summary>
        [CustomDisplayName("Mirror Active")]
        public bool MirrorActive
        {
            get
            {
                return Test(integerValue, InternalEnum.MirrorActive);
            }
            set
            {
                // MirrorActive is 0x40000000, the highest named bit; the sign bit 0x80000000 has
                // no member, so any negative mask holds at least one bit no property reads.
                integerValue = Set(integerValue, InternalEnum.MirrorActive, value);
            }
        }

        /// <summary>
        /// Test the specified status int against the specified bit.
        /// </summary>
        /// <param name="status">The status int to test.</param>
        /// <param name="bit">The bit to test.</param>
        /// <returns>True if the bit is set in status, otherwise false.</returns>
        static bool Test(int status, InternalEnum bit)
        {
            // Requires every bit of the given member to be present; for the single-bit members the
            // properties pass, this matches a nonzero AND. Example: status 0x41 tested for
            // MotionModeRapid 0x40 gives 0x41 & 0x40 = 0x40, equal to the bit, so true. Passing
            // None would always return true, since 0 & 0 equals 0.
            return ((status & (int)bit) == (int)bit);
        }

        /// <summary>
        /// Set the specified bit in the specified status int.
        /// </summary>
        /// <param name="status">The status int to alter.</param>
        /// <param name="bit">The bit to alter.</param>
        /// <param name="value">True or false.</param>
        /// <returns>The status with the specified bit changed.</returns>
        static int Set(int status, InternalEnum bit, bool value)
        {
            // Example: status 0x41 with RotationActive 0x1 and value false gives 0x41 & ~0x1 =
            // 0x40; calling again with true gives 0x40 | 0x1 = 0x41.
            if (!value)
            {
                // ANDing with the complement clears only this bit and keeps all others, unnamed
                // ones included; clearing a bit that is already clear returns status unchanged.
                return (status & ~(int)bit);
            }
            // ORing sets the bit and keeps the rest; setting a bit that is already set returns the
            // same value, so repeated calls give the same result.
            return (status | (int)bit);
        }



        /// <summary>
        /// Gets a mapping of the available bit values and their links relative to the help folder.
        /// </summary>
        public static IDictionary<string, string> BitHelpLinks
        {
            get
            {
                // Builds a fresh dictionary on every read, one entry per named bit and none for
                // None; each value puts SoftwareEnvironment.InstallDir into a help path and ends
                // in an anchor equal to the key. The keys are written out by hand, so a bit added
                // to InternalEnum gets no link until an entry is added here, and a repeated key
                // would make the initializer's Add throw ArgumentException whenever the property
                // is read.
                Dictionary<string, string> result = new Dictionary<string, string>
                {
                    { "RotationActive", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/taskstatus2.html#RotationActive", SoftwareEnvironment.InstallDir)},
                    { "RThetaPolarActive", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/taskstatus2.html#RThetaPolarActive", SoftwareEnvironment.InstallDir)},
                    { "RThetaCylindricalActive", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/taskstatus2.html#RThetaCylindricalActive", SoftwareEnvironment.InstallDir)},
                    { "ScalingActive", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/taskstatus2.html#ScalingActive", SoftwareEnvironment.InstallDir)},
                    { "OffsetFixtureActive", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/taskstatus2.html#OffsetFixtureActive", SoftwareEnvironment.InstallDir)},
                    { "ProfileActive", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/taskstatus2.html#ProfileActive", SoftwareEnvironment.InstallDir)},
                    { "MotionModeRapid", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/taskstatus2.html#MotionModeRapid", SoftwareEnvironment.InstallDir)},
                    { "MotionModeCoordinated", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/taskstatus2.html#MotionModeCoordinated", SoftwareEnvironment.InstallDir)},
                    { "MotionPVT", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/taskstatus2.html#MotionPVT", SoftwareEnvironment.InstallDir)},
                    { "MotionContinuousActive", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/taskstatus2.html#MotionContinuousActive", SoftwareEnvironment.InstallDir)},
                    { "MotionFiber", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/taskstatus2.html#MotionFiber", SoftwareEnvironment.InstallDir)},
                    { "CutterOffsetsActivePos", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/taskstatus2.html#CutterOffsetsActivePos", SoftwareEnvironment.InstallDir)},
                    { "CutterRadiusActiveLeft", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/taskstatus2.html#CutterRadiusActiveLeft", SoftwareEnvironment.InstallDir)},
                    { "CutterRadiusActiveRight", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/taskstatus2.html#CutterRadiusActiveRight", SoftwareEnvironment.InstallDir)},
                    { "CutterOffsetsActiveNeg", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/taskstatus2.html#CutterOffsetsActiveNeg", SoftwareEnvironment.InstallDir)},
                    { "NormalcyActiveLeft", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/taskstatus2.html#NormalcyActiveLeft", SoftwareEnvironment.InstallDir)},
                    { "NormalcyActiveRight", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/taskstatus2.html#NormalcyActiveRight", SoftwareEnvironment.InstallDir)},
                    { "NormalcyAlignment", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/taskstatus2.html#NormalcyAlignment", SoftwareEnvironment.InstallDir)},
                    { "MotionModeCW", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/taskstatus2.html#MotionModeCW", SoftwareEnvironment.InstallDir)},
                    { "MotionModeCCW", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/taskstatus2.html#MotionModeCCW", SoftwareEnvironment.InstallDir)},
                    { "LimitFeedRateActive", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/taskstatus2.html#LimitFeedRateActive", SoftwareEnvironment.InstallDir)},
                    { "LimitMFOActive", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/taskstatus2.html#LimitMFOActive", SoftwareEnvironment.InstallDir)},
                    { "Coord1Plane1", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/taskstatus2.html#Coord1Plane1", SoftwareEnvironment.InstallDir)},
                    { "Coord1Plane2", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/taskstatus2.html#Coord1Plane2", SoftwareEnvironment.InstallDir)},
                    { "Coord1Plane3", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/taskstatus2.html#Coord1Plane3", SoftwareEnvironment.InstallDir)},
                    { "Coord2Plane1", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/taskstatus2.html#Coord2Plane1", SoftwareEnvironment.InstallDir)},
                    { "Coord2Plane2", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/taskstatus2.html#Coord2Plane2", SoftwareEnvironment.InstallDir)},
                    { "Coord2Plane3", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/taskstatus2.html#Coord2Plane3", SoftwareEnvironment.InstallDir)},
                    { "MirrorActive", string.Format(@"mk:@MSITStore:{0}\Help\A3200.chm::/StructsAutoGen/taskstatus2.html#MirrorActive", SoftwareEnvironment.InstallDir)},
                };
                // Each caller gets its own mutable Dictionary; changing it does not affect what
                // later reads return.
                return result;
            }
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The System.Object to compare with the current System.Object.</param>
        /// <returns>True if the specified object is equal to the current object, false otherwise.</returns>
        public override bool Equals(object obj)
        {
            // The type test is false for null, so a null argument falls through to the else
            // branch.
            if (obj is TaskStatus2)
            {
                // Two instances are equal when their raw masks match, unnamed bits included; two
                // separate objects both holding 0x41 compare equal.
                return (obj as TaskStatus2).MaskValue == this.MaskValue;
            }
            else
            {
                // Any other object goes to object.Equals, which compares references, so a boxed
                // int with the same value is not equal to this instance and null gives false.
                return base.Equals(obj);
            }
        }

        /// <summary>
        /// Gets a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString()
        {
            // Casting to the [Flags] enum makes a mask made only of named bits print as
            // comma-separated member names, such as "RotationActive, MotionModeRapid" for 0x41; a
            // mask holding any unnamed bit prints as its decimal number, and 0 prints "None".
            return ((InternalEnum)integerValue).ToString();
        }

        /// <summary>
        /// Converts this object to its user readable string representation.
        /// </summary>
        /// <param name="userReadableFormat">True to return user readable format, false to return contain the enumerations.</param>
        /// <returns>This object represented as a user readable string.</returns>
        public string ToString(bool userReadableFormat)
        {
            // False returns the member-name form from the overload above; true hands the value to
            // the naming helper instead.
            if (userReadableFormat == false)
            {
                return ToString();
            }
            // The cast through InternalEnum to Enum boxes the mask as an InternalEnum, so the
            // helper receives the enum type along with the value, and it passes the same
            // "taskstatus2" key that ValueNames uses.
            return Garvaren.A3200.Information.EnumInformation.GetValueName((Enum)(InternalEnum)MaskValue, "taskstatus2");
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer hash code.</returns>
        public override int GetHashCode()
        {
            // Returns the raw mask so that equal objects under Equals always share a hash code;
            // because the flag setters rewrite this field, an instance's hash changes whenever any
            // flag is set or cleared, which matters if it is held as a dictionary key or in a hash
            // set.
            return integerValue;
        }
    }
}
