/*
 * Each public method turns a motion request into one text command and hands it to
 * commandExecuter.Execute, which all overloads share along with the refreshableAxisSet used to
 * check axes. Every method follows the same order: null-check the axes array, validate each axis
 * through refreshableAxisSet.Value, null-check the remaining arrays, format the command, then
 * execute it. Integer axes are written with a leading '@', while string axes are written exactly
 * as given. Doubles use the invariant culture and the G17 format, and arrays become bracketed,
 * comma-separated lists. Warning CS0618, raised on use of members marked [Obsolete], is turned off
 * for this file and turned back on after the namespace.
 */
#pragma warning disable 618
namespace Garvaren.Automation1.DotNet
{
    using System;
    using System.Linq;

    public sealed partial class CommandQueueCommands
    {
        public sealed partial class MotionCommands
        {
            /// <summary>
            /// Perform a clockwise move with the provided radius.
            /// </summary>
            public void MoveCw(int[] axes, double[] distances, double radius, double coordinatedSpeed)
            {
                // Checked first because the foreach below would otherwise throw a
                // NullReferenceException on a null array instead of an ArgumentNullException that
                // names the parameter.
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
            
                // Every axis is validated before any other argument, so an invalid axis is
                // reported even when distances is also null. An empty array passes this loop and
                // later becomes "[]" in the command. Nothing reaches the executer if any check
                // throws.
                foreach (var a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex((a));
                }
                // This check runs after axis validation. Without it, the Select call below would
                // throw an ArgumentNullException from LINQ naming "source" rather than
                // "distances".
                if (distances == null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }
                // Worked example: axes {0, 1}, distances {10.0, 5.0}, radius 2.5 and
                // coordinatedSpeed 100 give "MoveCw([@0, @1], [10, 5], 2.5, 100)". G17 keeps
                // enough digits to round-trip a double, and the invariant culture keeps '.' as the
                // decimal point on any machine locale.
                var command = FormattableString.Invariant($"MoveCw([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}") ))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}") ))}], {radius:G17}, {coordinatedSpeed:G17})");
                // The finished text is the only thing passed on. The method returns nothing
                // itself, so any outcome comes from Execute.
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Perform a clockwise move with the provided radius.
            /// </summary>
            public void MoveCw(string[] axes, double[] distances, double radius, double coordinatedSpeed)
            {
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
            
                foreach (var a in axes)
                {
                    // Names are validated with ValidateAxisName rather than by index, and the same
                    // names are later inserted into the command unchanged.
                    refreshableAxisSet.Value.ValidateAxisName((a));
                }
                if (distances == null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }
                // Worked example: axes {"X", "Y"} with distances {10.0, 5.0}, radius 2.5 and speed
                // 100 give "MoveCw([X, Y], [10, 5], 2.5, 100)". Unlike the integer form, no '@' is
                // added.
                var command = FormattableString.Invariant($"MoveCw([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}") ))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}") ))}], {radius:G17}, {coordinatedSpeed:G17})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Perform a clockwise move around the provided center position.
            /// </summary>
            public void MoveCw(int[] axes, double[] distances, double[] center)
            {
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
            
                foreach (var a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex((a));
                }
                if (distances == null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }
                // center is an array of doubles that is formatted in the same way as distances. It
                // is checked after distances, so a null distances is reported first when both are
                // null.
                if (center == null)
                {
                    throw new ArgumentNullException(nameof(center));
                }
                // This overload sends three arguments and no speed. For example, axes {0, 1},
                // distances {10, 0} and center {5, 0} give "MoveCw([@0, @1], [10, 0], [5, 0])".
                var command = FormattableString.Invariant($"MoveCw([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}") ))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}") ))}], [{string.Join(", ", center.Select(a => FormattableString.Invariant($"{a:G17}") ))}])");
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Perform a clockwise move around the provided center position.
            /// </summary>
            public void MoveCw(string[] axes, double[] distances, double[] center)
            {
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
            
                foreach (var a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisName((a));
                }
                if (distances == null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }
                if (center == null)
                {
                    throw new ArgumentNullException(nameof(center));
                }
                // Same three-part shape as the integer form, with bare names; for example
                // "MoveCw([X, Y], [10, 0], [5, 0])".
                var command = FormattableString.Invariant($"MoveCw([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}") ))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}") ))}], [{string.Join(", ", center.Select(a => FormattableString.Invariant($"{a:G17}") ))}])");
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Perform a clockwise move around the provided center position.
            /// </summary>
            public void MoveCw(int[] axes, double[] distances, double[] center, double coordinatedSpeed)
            {
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
            
                foreach (var a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex((a));
                }
                if (distances == null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }
                if (center == null)
                {
                    throw new ArgumentNullException(nameof(center));
                }
                // Adds coordinatedSpeed as a fourth, scalar argument after the center list. For
                // example, a speed of 50 gives "MoveCw([@0, @1], [10, 0], [5, 0], 50)".
                var command = FormattableString.Invariant($"MoveCw([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}") ))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}") ))}], [{string.Join(", ", center.Select(a => FormattableString.Invariant($"{a:G17}") ))}], {coordinatedSpeed:G17})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Perform a clockwise move around the provided center position.
            /// </summary>
            public void MoveCw(string[] axes, double[] distances, double[] center, double coordinatedSpeed)
            {
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
            
                foreach (var a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisName((a));
                }
                if (distances == null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }
                if (center == null)
                {
                    throw new ArgumentNullException(nameof(center));
                }
                // Four-part form with names; for example "MoveCw([X, Y], [10, 0], [5, 0], 50)".
                var command = FormattableString.Invariant($"MoveCw([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}") ))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}") ))}], [{string.Join(", ", center.Select(a => FormattableString.Invariant($"{a:G17}") ))}], {coordinatedSpeed:G17})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Delay for the specified amount of time. No axis motion.
            /// </summary>
            public void MoveDelay(int axis, double delayTime)
            {
                // A single int cannot be null, so validation is the only check before formatting.
                refreshableAxisSet.Value.ValidateAxisIndex(( axis));
                // Worked example: axis 2 and delayTime 0.5 give "MoveDelay(@2, 0.5)".
                var command = FormattableString.Invariant($"MoveDelay(@{axis}, {delayTime:G17})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Delay for the specified amount of time. No axis motion.
            /// </summary>
            public void MoveDelay(string axis, double delayTime)
            {
                refreshableAxisSet.Value.ValidateAxisName(( axis));
                // The name is placed between the parentheses as given; for example axis "Z" with 1
                // gives "MoveDelay(Z, 1)".
                var command = FormattableString.Invariant($"MoveDelay({axis}, {delayTime:G17})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Delay for the specified amount of time. No motion of any axis.
            /// </summary>
            public void MoveDelay(int[] axes, double delayTime)
            {
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
            
                foreach (var a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex((a));
                }
                // The list form wraps the axes in brackets but keeps delayTime a single scalar.
                // For example, {0, 1} with 1.5 gives "MoveDelay([@0, @1], 1.5)".
                var command = FormattableString.Invariant($"MoveDelay([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}") ))}], {delayTime:G17})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Delay for the specified amount of time. No motion of any axis.
            /// </summary>
            public void MoveDelay(string[] axes, double delayTime)
            {
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
            
                foreach (var a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisName((a));
                }
                // Same list shape with bare names; for example {"X", "Y"} with 1.5 gives
                // "MoveDelay([X, Y], 1.5)".
                var command = FormattableString.Invariant($"MoveDelay([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}") ))}], {delayTime:G17})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Move an axis with the specified velocity and acceleration profile indefinitely until the move is cancelled.
            /// </summary>
            public void MoveFreerun(int axis, double velocity)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(( axis));
                // Worked example: axis 0 and velocity -10 give "MoveFreerun(@0, -10)". The
                // invariant culture writes the minus sign as '-'. A NaN velocity would be written
                // as "NaN" and an infinite one as "Infinity" or "-Infinity".
                var command = FormattableString.Invariant($"MoveFreerun(@{axis}, {velocity:G17})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Move an axis with the specified velocity and acceleration profile indefinitely until the move is cancelled.
            /// </summary>
            public void MoveFreerun(string axis, double velocity)
            {
                refreshableAxisSet.Value.ValidateAxisName(( axis));
                // Name form; for example "X" with 25 gives "MoveFreerun(X, 25)".
                var command = FormattableString.Invariant($"MoveFreerun({axis}, {velocity:G17})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Move axes with the specified velocities and acceleration profile until the move is cancelled.
            /// </summary>
            public void MoveFreerun(int[] axes, double[] velocities)
            {
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
            
                foreach (var a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex((a));
                }
                // velocities is a per-axis list, so unlike the single-axis overloads it can be
                // null and needs this check.
                if (velocities == null)
                {
                    throw new ArgumentNullException(nameof(velocities));
                }
                // Worked example: axes {0, 1} with velocities {10, -5} give "MoveFreerun([@0, @1],
                // [10, -5])". Each list is joined on its own, and the counts are written as
                // supplied.
                var command = FormattableString.Invariant($"MoveFreerun([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}") ))}], [{string.Join(", ", velocities.Select(a => FormattableString.Invariant($"{a:G17}") ))}])");
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Move axes with the specified velocities and acceleration profile until the move is cancelled.
            /// </summary>
            public void MoveFreerun(string[] axes, double[] velocities)
            {
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
            
                foreach (var a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisName((a));
                }
                if (velocities == null)
                {
                    throw new ArgumentNullException(nameof(velocities));
                }
                // Name form of the same two lists; for example "MoveFreerun([X, Y], [10, -5])".
                var command = FormattableString.Invariant($"MoveFreerun([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}") ))}], [{string.Join(", ", velocities.Select(a => FormattableString.Invariant($"{a:G17}") ))}])");
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Stop freerun motion.
            /// </summary>
            public void MoveFreerunStop(int axis)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(( axis));
                // Takes only the axis. For example, axis 3 gives "MoveFreerunStop(@3)".
                var command = FormattableString.Invariant($"MoveFreerunStop(@{axis})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Stop freerun motion.
            /// </summary>
            public void MoveFreerunStop(string axis)
            {
                refreshableAxisSet.Value.ValidateAxisName(( axis));
                // For example, axis "Y" gives "MoveFreerunStop(Y)".
                var command = FormattableString.Invariant($"MoveFreerunStop({axis})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Stop freerun motion.
            /// </summary>
            public void MoveFreerunStop(int[] axes)
            {
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
            
                foreach (var a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex((a));
                }
                // The only argument is the bracketed axis list. An empty array passes validation
                // and gives "MoveFreerunStop([])".
                var command = FormattableString.Invariant($"MoveFreerunStop([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}") ))}])");
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Stop freerun motion.
            /// </summary>
            public void MoveFreerunStop(string[] axes)
            {
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
            
                foreach (var a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisName((a));
                }
                // Name form; for example {"X", "Y"} gives "MoveFreerunStop([X, Y])".
                var command = FormattableString.Invariant($"MoveFreerunStop([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}") ))}])");
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Perform an incremental move.
            /// </summary>
            public void MoveIncremental(int axis, double distance, double speed)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(( axis));
                // Worked example: axis 1, distance 0.1 and speed 20 give "MoveIncremental(@1,
                // 0.10000000000000001, 20)". G17 shows every digit needed to recover the exact
                // double.
                var command = FormattableString.Invariant($"MoveIncremental(@{axis}, {distance:G17}, {speed:G17})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Perform an incremental move.
            /// </summary>
            public void MoveIncremental(string axis, double distance, double speed)
            {
                refreshableAxisSet.Value.ValidateAxisName(( axis));
                // For example, "X" with 2.5 and 10 gives "MoveIncremental(X, 2.5, 10)".
                var command = FormattableString.Invariant($"MoveIncremental({axis}, {distance:G17}, {speed:G17})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Perform an incremental move.
            /// </summary>
            public void MoveIncremental(int[] axes, double[] distances, double[] speeds)
            {
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
            
                foreach (var a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex((a));
                }
                if (distances == null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }
                // In this overload speed is a per-axis array rather than one value, so it gets its
                // own null check after distances.
                if (speeds == null)
                {
                    throw new ArgumentNullException(nameof(speeds));
                }
                // Three bracketed lists are sent. For example, axes {0, 1}, distances {1, 2} and
                // speeds {10, 20} give "MoveIncremental([@0, @1], [1, 2], [10, 20])".
                var command = FormattableString.Invariant($"MoveIncremental([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}") ))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}") ))}], [{string.Join(", ", speeds.Select(a => FormattableString.Invariant($"{a:G17}") ))}])");
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Perform an incremental move.
            /// </summary>
            public void MoveIncremental(string[] axes, double[] distances, double[] speeds)
            {
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
            
                foreach (var a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisName((a));
                }
                if (distances == null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }
                if (speeds == null)
                {
                    throw new ArgumentNullException(nameof(speeds));
                }
                // Name form; for example "MoveIncremental([X, Y], [1, 2], [10, 20])".
                var command = FormattableString.Invariant($"MoveIncremental([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}") ))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}") ))}], [{string.Join(", ", speeds.Select(a => FormattableString.Invariant($"{a:G17}") ))}])");
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Perform a linear move.
            /// </summary>
            public void MoveLinear(int axis, double distance)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(( axis));
                // Two-argument form with no speed; for example axis 0 and 5 give "MoveLinear(@0,
                // 5)".
                var command = FormattableString.Invariant($"MoveLinear(@{axis}, {distance:G17})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Perform a linear move.
            /// </summary>
            public void MoveLinear(string axis, double distance)
            {
                refreshableAxisSet.Value.ValidateAxisName(( axis));
                // For example, "X" with 5 gives "MoveLinear(X, 5)".
                var command = FormattableString.Invariant($"MoveLinear({axis}, {distance:G17})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Perform a linear move.
            /// </summary>
            public void MoveLinear(int[] axes, double[] distances)
            {
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
            
                foreach (var a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex((a));
                }
                if (distances == null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }
                // For example, {0, 1} with {5, 5} gives "MoveLinear([@0, @1], [5, 5])".
                var command = FormattableString.Invariant($"MoveLinear([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}") ))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}") ))}])");
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Perform a linear move.
            /// </summary>
            public void MoveLinear(string[] axes, double[] distances)
            {
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
            
                foreach (var a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisName((a));
                }
                if (distances == null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }
                // Name form; for example "MoveLinear([X, Y], [5, 5])".
                var command = FormattableString.Invariant($"MoveLinear([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}") ))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}") ))}])");
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Perform a linear move with a coordinated speed.
            /// </summary>
            public void MoveLinear(int axis, double distance, double coordinatedSpeed)
            {
                refreshableAxisSet.Value.ValidateAxisIndex(( axis));
                // The same command name as the two-argument form, told apart only by a third
                // scalar. For example, axis 0, distance 5 and speed 40 give "MoveLinear(@0, 5,
                // 40)".
                var command = FormattableString.Invariant($"MoveLinear(@{axis}, {distance:G17}, {coordinatedSpeed:G17})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Perform a linear move with a coordinated speed.
            /// </summary>
            public void MoveLinear(string axis, double distance, double coordinatedSpeed)
            {
                refreshableAxisSet.Value.ValidateAxisName(( axis));
                // For example, "X" with 5 and 40 gives "MoveLinear(X, 5, 40)".
                var command = FormattableString.Invariant($"MoveLinear({axis}, {distance:G17}, {coordinatedSpeed:G17})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Perform axis move with a coordinated speed. Coordinated speed takes priority over the speed set by the axis.
            /// </summary>
            public void MoveLinear(int[] axes, double[] distances, double coordinatedSpeed)
            {
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
            
                foreach (var a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex((a));
                }
                if (distances == null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }
                // One coordinatedSpeed follows the two lists instead of a speed per axis. For
                // example, {0, 1}, {3, 4} and 40 give "MoveLinear([@0, @1], [3, 4], 40)".
                var command = FormattableString.Invariant($"MoveLinear([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}") ))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}") ))}], {coordinatedSpeed:G17})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Perform axis move with a coordinated speed. Coordinated speed takes priority over the speed set by the axis.
            /// </summary>
            public void MoveLinear(string[] axes, double[] distances, double coordinatedSpeed)
            {
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
            
                foreach (var a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisName((a));
                }
                if (distances == null)
                {
                    throw new ArgumentNullException(nameof(distances));
                }
                // Name form; for example "MoveLinear([X, Y], [3, 4], 40)".
                var command = FormattableString.Invariant($"MoveLinear([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}") ))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}") ))}], {coordinatedSpeed:G17})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Perform a point-based move. Move is performed using a cubic spline.
            /// </summary>
            public void MovePt(int[] axes, double[] positions, double time)
            {
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
            
                foreach (var a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex((a));
                }
                // positions holds one value per listed axis, as passed in, and it is checked only
                // after every axis has been validated.
                if (positions == null)
                {
                    throw new ArgumentNullException(nameof(positions));
                }
                // time is the single trailing scalar. For example, axes {0, 1}, positions {1.5, 2}
                // and time 0.25 give "MovePt([@0, @1], [1.5, 2], 0.25)".
                var command = FormattableString.Invariant($"MovePt([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}") ))}], [{string.Join(", ", positions.Select(a => FormattableString.Invariant($"{a:G17}") ))}], {time:G17})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Perform a point-based move. Move is performed using a cubic spline.
            /// </summary>
            public void MovePt(string[] axes, double[] positions, double time)
            {
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
            
                foreach (var a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisName((a));
                }
                if (positions == null)
                {
                    throw new ArgumentNullException(nameof(positions));
                }
                // Name form; for example "MovePt([X, Y], [1.5, 2], 0.25)".
                var command = FormattableString.Invariant($"MovePt([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}") ))}], [{string.Join(", ", positions.Select(a => FormattableString.Invariant($"{a:G17}") ))}], {time:G17})");
                this.commandExecuter.Execute(command);
            }
            /// <summary>
            /// Perform a point/velocity-based move. Move is performed using a quintic spline.
            /// </summary>
            public void MovePvt(int[] axes, double[] positions, double[] velocities, double time)
            {
                if (axes == null)
                {
                    throw new ArgumentNullException(nameof(axes));
                }
            
                foreach (var a in axes)
                {
                    refreshableAxisSet.Value.ValidateAxisIndex((a));
                }
                if (positions == null)
                {
                    throw new ArgumentNullException(nameof(positions));
                }
                // velocities is checked last among the arguments, after positions, so a null
                // positions is reported first when both are null.
                if (velocities == null)
                {
                    throw new ArgumentNullException(nameof(velocities));
                }
                // Four parts are sent: axes, positions, velocities and the scalar time. For
                // example, {0}, {1}, {0} and 0.5 give "MovePvt([@0], [1], [0], 0.5)".
                var command = FormattableString.Invariant($"MovePvt([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}") ))}], [{string.Join(", ", positions.Select(a => FormattableString.Invariant($"{a:G17}") ))}], [{string.Join(", ", velocities.Select(a => FormattableString.Invariant($"{a:G17}") ))}], {time:G17})");
                // As with every method here, execution happens only after all checks and
                // formatting have succeeded.
                this.commandExecuter.Execute(command);
            }
        }
    }
}
#pragma warning restore 618
