/*
 * Wraps a command queue so callers can send motion-controller commands either as raw text or
 * through typed methods that check axes and format the text themselves. The outer class stores an
 * axis set, held behind a RefreshableLazy, and an ICommandQueue. It then builds thirteen
 * command-group objects that all receive those same two instances. MotionCommands shows how a
 * group works: check arguments, validate each axis against refreshableAxisSet.Value, build one
 * call string with invariant formatting, and hand it to commandExecuter.Execute. Each
 * MotionCommands method sends exactly one string per call, unless a check throws first.
 */
using System;
using System.Linq;

namespace Garvaren.Automation1.DotNet;

public sealed partial class CommandQueueCommands
{
    /// <summary>
    /// Axis set shared with every command group. Its Value is read at each validation, not copied
    /// into a local field.
    /// </summary>
    private readonly RefreshableLazy<AxisSet> refreshableAxisSet;

    /// <summary>
    /// Queue that every command reaches in the end. The outer class's own Execute methods forward
    /// to it directly, with no processing.
    /// </summary>
    private readonly ICommandQueue commandExecuter;

    /// <summary>
    /// Internal, so only code in the same assembly can create this object. No null checks happen
    /// here; the shown constructor that rejects null arguments is MotionCommands', with
    /// ArgumentNullException.
    /// </summary>
    internal CommandQueueCommands(RefreshableLazy<AxisSet> refreshableAxisSet, ICommandQueue commandExecuter)
    {
        this.refreshableAxisSet = refreshableAxisSet;
        this.commandExecuter = commandExecuter;
        // Must run after both fields are assigned, because createProperties passes them to each
        // group. If it ran earlier, every group would receive null.
        this.createProperties();
    }

    /// <summary>
    /// Passes the text straight to the queue with no axis validation or formatting, so the caller
    /// is responsible for its syntax.
    /// </summary>
    public void Execute(string stringAeroScript)
    {
        this.commandExecuter.Execute(stringAeroScript);
    }

    /// <summary>
    /// Forwards the path unchanged. Reading the file is left to the queue.
    /// </summary>
    public void ExecuteFromMdkFile(string mdkFilePath)
    {
        this.commandExecuter.ExecuteFromMdkFile(mdkFilePath);
    }

    /// <summary>
    /// Same as the one-argument overload, but it also passes numberOfLinesPerCommand through for
    /// the queue to use.
    /// </summary>
    public void ExecuteFromMdkFile(string mdkFilePath, int numberOfLinesPerCommand)
    {
        this.commandExecuter.ExecuteFromMdkFile(mdkFilePath, numberOfLinesPerCommand);
    }

    /// <summary>
    /// Forwards a controller file name, rather than a local path, to the queue's controller-file
    /// method.
    /// </summary>
    public void ExecuteFromControllerFile(string controllerFileName)
    {
        this.commandExecuter.ExecuteFromControllerFile(controllerFileName);
    }

    /// <summary>
    /// Same as the one-argument overload, but it also passes numberOfLinesPerCommand through
    /// unchanged.
    /// </summary>
    public void ExecuteFromControllerFile(string controllerFileName, int numberOfLinesPerCommand)
    {
        this.commandExecuter.ExecuteFromControllerFile(controllerFileName, numberOfLinesPerCommand);
    }

    /// <summary>
    /// Each group property has a private setter and is assigned once, in createProperties, during
    /// construction. Callers therefore get the same group instance for the life of this object.
    /// </summary>
    public DeviceCommands Device { get; private set; }

    public AdvancedMotionCommands AdvancedMotion { get; private set; }

    public ServoLoopTuningCommands ServoLoopTuning { get; private set; }

    public GalvoCommands Galvo { get; private set; }

    public MotionSetupCommands MotionSetup { get; private set; }

    public SafeZoneCommands SafeZone { get; private set; }

    public TransformationCommands Transformation { get; private set; }

    public CalibrationCommands Calibration { get; private set; }

    public DriveAnalogControlCommands DriveAnalogControl { get; private set; }

    public AutofocusCommands Autofocus { get; private set; }

    public PsoCommands Pso { get; private set; }

    public IOCommands IO { get; private set; }

    public MotionCommands Motion { get; private set; }

    /// <summary>
    /// Builds every group from the same axis-set and queue references, so all groups validate
    /// against one axis set and send to one queue. Adding a group means adding both a property and
    /// a line here.
    /// </summary>
    private void createProperties()
    {
        this.Device = new DeviceCommands(this.refreshableAxisSet, this.commandExecuter);
        this.AdvancedMotion = new AdvancedMotionCommands(this.refreshableAxisSet, this.commandExecuter);
        this.ServoLoopTuning = new ServoLoopTuningCommands(this.refreshableAxisSet, this.commandExecuter);
        this.Galvo = new GalvoCommands(this.refreshableAxisSet, this.commandExecuter);
        this.MotionSetup = new MotionSetupCommands(this.refreshableAxisSet, this.commandExecuter);
        this.SafeZone = new SafeZoneCommands(this.refreshableAxisSet, this.commandExecuter);
        this.Transformation = new TransformationCommands(this.refreshableAxisSet, this.commandExecuter);
        this.Calibration = new CalibrationCommands(this.refreshableAxisSet, this.commandExecuter);
        this.DriveAnalogControl = new DriveAnalogControlCommands(this.refreshableAxisSet, this.commandExecuter);
        this.Autofocus = new AutofocusCommands(this.refreshableAxisSet, this.commandExecuter);
        this.Pso = new PsoCommands(this.refreshableAxisSet, this.commandExecuter);
        this.IO = new IOCommands(this.refreshableAxisSet, this.commandExecuter);
        this.Motion = new MotionCommands(this.refreshableAxisSet, this.commandExecuter);
    }

    public sealed partial class MotionCommands
    {
        /// <summary>
        /// Same RefreshableLazy instance the outer class holds. Every axis-taking overload below
        /// reads Value before it builds its command.
        /// </summary>
        private readonly RefreshableLazy<AxisSet> refreshableAxisSet;

        /// <summary>
        /// Same queue the outer class forwards raw text to, so typed and raw commands share one
        /// path.
        /// </summary>
        private readonly ICommandQueue commandExecuter;

        /// <summary>
        /// Validates the name before building anything, so an invalid name throws from
        /// ValidateAxisName and nothing is sent. The name is inserted as given: "X" gives
        /// "Disable(X)".
        /// </summary>
        public void Disable(string axisName)
        {
            this.refreshableAxisSet.Value.ValidateAxisName(axisName);
            var commandString = FormattableString.Invariant($"Disable({axisName})");
            this.commandExecuter.Execute(commandString);
        }

        /// <summary>
        /// A null array throws ArgumentNullException before any validation. Every element is
        /// validated before the string is built, so one bad name aborts the whole command and none
        /// of the axes is sent.
        /// </summary>
        public void Disable(string[] axisNames)
        {
            if (axisNames == null)
            {
                throw new ArgumentNullException(nameof(axisNames));
            }

            foreach (var x in axisNames)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(x);
            }

            // Names are joined with ", " inside brackets: {"X", "Y"} gives "Disable([X, Y])". An
            // empty array passes the loop and yields "Disable([])".
            var commandString = FormattableString.Invariant($"Disable([{string.Join(", ", axisNames.Select(a => FormattableString.Invariant($"{a}")))}])");
            this.commandExecuter.Execute(commandString);
        }

        public void Disable(int axisIndex)
        {
            this.refreshableAxisSet.Value.ValidateAxisIndex(axisIndex);
            var commandString = FormattableString.Invariant($"Disable(@{axisIndex})");
            this.commandExecuter.Execute(commandString);
        }

        /// <summary>
        /// Same null-then-validate order as the name-array overload, but each element is checked
        /// with ValidateAxisIndex.
        /// </summary>
        public void Disable(int[] axisIndices)
        {
            if (axisIndices == null)
            {
                throw new ArgumentNullException(nameof(axisIndices));
            }

            foreach (var x in axisIndices)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(x);
            }

            // Each index gets its own @ prefix: {0, 2} gives "Disable([@0, @2])".
            var commandString = FormattableString.Invariant($"Disable([{string.Join(", ", axisIndices.Select(a => FormattableString.Invariant($"@{a}")))}])");
            this.commandExecuter.Execute(commandString);
        }

        /// <summary>
        /// Unlike the outer constructor, this one rejects null for both arguments. A group
        /// therefore can't exist without a queue and an axis set.
        /// </summary>
        internal MotionCommands(RefreshableLazy<AxisSet> refreshableAxisSet, ICommandQueue commandExecuter)
        {
            this.refreshableAxisSet = refreshableAxisSet ?? throw new ArgumentNullException(nameof(refreshableAxisSet));
            this.commandExecuter = commandExecuter ?? throw new ArgumentNullException(nameof(commandExecuter));
        }

        /// <summary>
        /// Takes no axis, so nothing is validated; only the time is formatted and sent.
        /// </summary>
        public void Dwell(double dwellTime)
        {
            // G17 under the invariant culture writes enough digits to round-trip the double and
            // always uses a dot as the decimal mark. For example, 1.5 gives "Dwell(1.5)", while
            // 0.1 gives "Dwell(0.10000000000000001)".
            var commandString = FormattableString.Invariant($"Dwell({dwellTime:G17})");
            this.commandExecuter.Execute(commandString);
        }

        public void Enable(int axis)
        {
            this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
            var commandString = FormattableString.Invariant($"Enable(@{axis})");
            this.commandExecuter.Execute(commandString);
        }

        /// <summary>
        /// Name form: "Y" gives "Enable(Y)" once ValidateAxisName accepts it.
        /// </summary>
        public void Enable(string axis)
        {
            this.refreshableAxisSet.Value.ValidateAxisName(axis);
            var commandString = FormattableString.Invariant($"Enable({axis})");
            this.commandExecuter.Execute(commandString);
        }

        /// <summary>
        /// Null check, then per-element index validation, then one command for all axes.
        /// </summary>
        public void Enable(int[] axes)
        {
            if (axes == null)
            {
                throw new ArgumentNullException(nameof(axes));
            }

            foreach (var x in axes)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(x);
            }

            // {1, 4} gives "Enable([@1, @4])". A single element still produces a bracketed list:
            // "Enable([@1])".
            var commandString = FormattableString.Invariant($"Enable([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}])");
            this.commandExecuter.Execute(commandString);
        }

        /// <summary>
        /// Name-array form. An invalid name anywhere in the array stops the command before anything
        /// is queued.
        /// </summary>
        public void Enable(string[] axes)
        {
            if (axes == null)
            {
                throw new ArgumentNullException(nameof(axes));
            }

            foreach (var x in axes)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(x);
            }

            var commandString = FormattableString.Invariant($"Enable([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}])");
            this.commandExecuter.Execute(commandString);
        }

        public void Home(int axis)
        {
            this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
            var commandString = FormattableString.Invariant($"Home(@{axis})");
            this.commandExecuter.Execute(commandString);
        }

        /// <summary>
        /// Name form: "Z" gives "Home(Z)".
        /// </summary>
        public void Home(string axis)
        {
            this.refreshableAxisSet.Value.ValidateAxisName(axis);
            var commandString = FormattableString.Invariant($"Home({axis})");
            this.commandExecuter.Execute(commandString);
        }

        /// <summary>
        /// The whole array is validated before the single bracketed command is sent.
        /// </summary>
        public void Home(int[] axes)
        {
            if (axes == null)
            {
                throw new ArgumentNullException(nameof(axes));
            }

            foreach (var x in axes)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(x);
            }

            var commandString = FormattableString.Invariant($"Home([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}])");
            this.commandExecuter.Execute(commandString);
        }

        /// <summary>
        /// Name-array form, built the same way as Disable(string[]) but with the Home keyword.
        /// </summary>
        public void Home(string[] axes)
        {
            if (axes == null)
            {
                throw new ArgumentNullException(nameof(axes));
            }

            foreach (var x in axes)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(x);
            }

            var commandString = FormattableString.Invariant($"Home([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}])");
            this.commandExecuter.Execute(commandString);
        }

        /// <summary>
        /// Identical to Home(int) except for the keyword written into the command. The C# method
        /// returns once Execute returns and gives back no task to await.
        /// </summary>
        public void HomeAsync(int axis)
        {
            this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
            var commandString = FormattableString.Invariant($"HomeAsync(@{axis})");
            this.commandExecuter.Execute(commandString);
        }

        /// <summary>
        /// Name form, e.g. "X" gives "HomeAsync(X)".
        /// </summary>
        public void HomeAsync(string axis)
        {
            this.refreshableAxisSet.Value.ValidateAxisName(axis);
            var commandString = FormattableString.Invariant($"HomeAsync({axis})");
            this.commandExecuter.Execute(commandString);
        }

        public void HomeAsync(int[] axes)
        {
            if (axes == null)
            {
                throw new ArgumentNullException(nameof(axes));
            }

            foreach (var x in axes)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(x);
            }

            var commandString = FormattableString.Invariant($"HomeAsync([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}])");
            this.commandExecuter.Execute(commandString);
        }

        /// <summary>
        /// Name-array form. It follows the same null, validate and join steps as the other array
        /// overloads.
        /// </summary>
        public void HomeAsync(string[] axes)
        {
            if (axes == null)
            {
                throw new ArgumentNullException(nameof(axes));
            }

            foreach (var x in axes)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(x);
            }

            var commandString = FormattableString.Invariant($"HomeAsync([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}])");
            this.commandExecuter.Execute(commandString);
        }

        /// <summary>
        /// Single-axis absolute move. Only the axis is validated; position and speed are formatted
        /// with G17 and not checked.
        /// </summary>
        public void MoveAbsolute(int axis, double position, double speed)
        {
            this.refreshableAxisSet.Value.ValidateAxisIndex(axis);
            // MoveAbsolute(1, 10, 0.5) produces "MoveAbsolute(@1, 10, 0.5)". Whole-number doubles
            // print without a decimal point under G17.
            var commandString = FormattableString.Invariant($"MoveAbsolute(@{axis}, {position:G17}, {speed:G17})");
            this.commandExecuter.Execute(commandString);
        }

        /// <summary>
        /// Name form: ("X", 2.25, 1) gives "MoveAbsolute(X, 2.25, 1)".
        /// </summary>
        public void MoveAbsolute(string axis, double position, double speed)
        {
            this.refreshableAxisSet.Value.ValidateAxisName(axis);
            var commandString = FormattableString.Invariant($"MoveAbsolute({axis}, {position:G17}, {speed:G17})");
            this.commandExecuter.Execute(commandString);
        }

        /// <summary>
        /// Checks run in a fixed order: axes null, each axis valid, positions null, speeds null. If
        /// there is both a bad axis and a null positions array, the axis error is the one raised.
        /// </summary>
        public void MoveAbsolute(int[] axes, double[] positions, double[] speeds)
        {
            if (axes == null)
            {
                throw new ArgumentNullException(nameof(axes));
            }

            foreach (var x in axes)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(x);
            }

            if (positions == null)
            {
                throw new ArgumentNullException(nameof(positions));
            }

            if (speeds == null)
            {
                throw new ArgumentNullException(nameof(speeds));
            }

            // The three arrays are written as three bracketed lists in the order given. Axes {0,
            // 1}, positions {10, 20} and speeds {5, 5} give "MoveAbsolute([@0, @1], [10, 20], [5,
            // 5])".
            var commandString = FormattableString.Invariant($"MoveAbsolute([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", positions.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", speeds.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
            this.commandExecuter.Execute(commandString);
        }

        /// <summary>
        /// Name-array form, with the same check order: axes, then positions, then speeds.
        /// </summary>
        public void MoveAbsolute(string[] axes, double[] positions, double[] speeds)
        {
            if (axes == null)
            {
                throw new ArgumentNullException(nameof(axes));
            }

            foreach (var x in axes)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(x);
            }

            if (positions == null)
            {
                throw new ArgumentNullException(nameof(positions));
            }

            if (speeds == null)
            {
                throw new ArgumentNullException(nameof(speeds));
            }

            // Names go in without a prefix: {"X", "Y"} with the same numbers gives
            // "MoveAbsolute([X, Y], [10, 20], [5, 5])".
            var commandString = FormattableString.Invariant($"MoveAbsolute([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", positions.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", speeds.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
            this.commandExecuter.Execute(commandString);
        }

        /// <summary>
        /// Radius form: only axes and distances are arrays. Radius is a single value written after
        /// them and is not checked.
        /// </summary>
        public void MoveCcw(int[] axes, double[] distances, double radius)
        {
            if (axes == null)
            {
                throw new ArgumentNullException(nameof(axes));
            }

            foreach (var x in axes)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(x);
            }

            if (distances == null)
            {
                throw new ArgumentNullException(nameof(distances));
            }

            // Axes {0, 1}, distances {5, 5} and radius 2.5 give "MoveCcw([@0, @1], [5, 5], 2.5)".
            var commandString = FormattableString.Invariant($"MoveCcw([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], {radius:G17})");
            this.commandExecuter.Execute(commandString);
        }

        /// <summary>
        /// Name version of the radius form: the same checks, but with ValidateAxisName and
        /// unprefixed names.
        /// </summary>
        public void MoveCcw(string[] axes, double[] distances, double radius)
        {
            if (axes == null)
            {
                throw new ArgumentNullException(nameof(axes));
            }

            foreach (var x in axes)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(x);
            }

            if (distances == null)
            {
                throw new ArgumentNullException(nameof(distances));
            }

            var commandString = FormattableString.Invariant($"MoveCcw([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], {radius:G17})");
            this.commandExecuter.Execute(commandString);
        }

        /// <summary>
        /// Adds coordinatedSpeed as a fourth argument. Otherwise it is built exactly like the
        /// three-argument radius form.
        /// </summary>
        public void MoveCcw(int[] axes, double[] distances, double radius, double coordinatedSpeed)
        {
            if (axes == null)
            {
                throw new ArgumentNullException(nameof(axes));
            }

            foreach (var x in axes)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(x);
            }

            if (distances == null)
            {
                throw new ArgumentNullException(nameof(distances));
            }

            // With the earlier example and speed 100, this gives "MoveCcw([@0, @1], [5, 5], 2.5,
            // 100)".
            var commandString = FormattableString.Invariant($"MoveCcw([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], {radius:G17}, {coordinatedSpeed:G17})");
            this.commandExecuter.Execute(commandString);
        }

        /// <summary>
        /// Name version of the radius-plus-speed form.
        /// </summary>
        public void MoveCcw(string[] axes, double[] distances, double radius, double coordinatedSpeed)
        {
            if (axes == null)
            {
                throw new ArgumentNullException(nameof(axes));
            }

            foreach (var x in axes)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(x);
            }

            if (distances == null)
            {
                throw new ArgumentNullException(nameof(distances));
            }

            var commandString = FormattableString.Invariant($"MoveCcw([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], {radius:G17}, {coordinatedSpeed:G17})");
            this.commandExecuter.Execute(commandString);
        }

        /// <summary>
        /// Center form: the arc is given by a center array instead of a radius. That array is
        /// checked for null after distances.
        /// </summary>
        public void MoveCcw(int[] axes, double[] distances, double[] center)
        {
            if (axes == null)
            {
                throw new ArgumentNullException(nameof(axes));
            }

            foreach (var x in axes)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(x);
            }

            if (distances == null)
            {
                throw new ArgumentNullException(nameof(distances));
            }

            if (center == null)
            {
                throw new ArgumentNullException(nameof(center));
            }

            // Center {2.5, 0} is written as its own bracketed list: "MoveCcw([@0, @1], [5, 5],
            // [2.5, 0])".
            var commandString = FormattableString.Invariant($"MoveCcw([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", center.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
            this.commandExecuter.Execute(commandString);
        }

        /// <summary>
        /// Name version of the center form, using the same order of null checks.
        /// </summary>
        public void MoveCcw(string[] axes, double[] distances, double[] center)
        {
            if (axes == null)
            {
                throw new ArgumentNullException(nameof(axes));
            }

            foreach (var x in axes)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(x);
            }

            if (distances == null)
            {
                throw new ArgumentNullException(nameof(distances));
            }

            if (center == null)
            {
                throw new ArgumentNullException(nameof(center));
            }

            var commandString = FormattableString.Invariant($"MoveCcw([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", center.Select(a => FormattableString.Invariant($"{a:G17}")))}])");
            this.commandExecuter.Execute(commandString);
        }

        /// <summary>
        /// Center form plus coordinatedSpeed, which is appended after the center list.
        /// </summary>
        public void MoveCcw(int[] axes, double[] distances, double[] center, double coordinatedSpeed)
        {
            if (axes == null)
            {
                throw new ArgumentNullException(nameof(axes));
            }

            foreach (var x in axes)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(x);
            }

            if (distances == null)
            {
                throw new ArgumentNullException(nameof(distances));
            }

            if (center == null)
            {
                throw new ArgumentNullException(nameof(center));
            }

            // Center {2.5, 0} and speed 100 give "MoveCcw([@0, @1], [5, 5], [2.5, 0], 100)".
            var commandString = FormattableString.Invariant($"MoveCcw([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", center.Select(a => FormattableString.Invariant($"{a:G17}")))}], {coordinatedSpeed:G17})");
            this.commandExecuter.Execute(commandString);
        }

        /// <summary>
        /// Name version of the center-plus-speed form.
        /// </summary>
        public void MoveCcw(string[] axes, double[] distances, double[] center, double coordinatedSpeed)
        {
            if (axes == null)
            {
                throw new ArgumentNullException(nameof(axes));
            }

            foreach (var x in axes)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(x);
            }

            if (distances == null)
            {
                throw new ArgumentNullException(nameof(distances));
            }

            if (center == null)
            {
                throw new ArgumentNullException(nameof(center));
            }

            var commandString = FormattableString.Invariant($"MoveCcw([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], [{string.Join(", ", center.Select(a => FormattableString.Invariant($"{a:G17}")))}], {coordinatedSpeed:G17})");
            this.commandExecuter.Execute(commandString);
        }

        /// <summary>
        /// MoveCw overloads mirror MoveCcw and differ only in the keyword written into the command.
        /// </summary>
        public void MoveCw(int[] axes, double[] distances, double radius)
        {
            if (axes == null)
            {
                throw new ArgumentNullException(nameof(axes));
            }

            foreach (var x in axes)
            {
                this.refreshableAxisSet.Value.ValidateAxisIndex(x);
            }

            if (distances == null)
            {
                throw new ArgumentNullException(nameof(distances));
            }

            // Axes {0, 1}, distances {5, 5} and radius 2.5 give "MoveCw([@0, @1], [5, 5], 2.5)".
            var commandString = FormattableString.Invariant($"MoveCw([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"@{a}")))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], {radius:G17})");
            this.commandExecuter.Execute(commandString);
        }

        /// <summary>
        /// Name version of the MoveCw radius form: names are validated, then written into the list
        /// without an @ prefix.
        /// </summary>
        public void MoveCw(string[] axes, double[] distances, double radius)
        {
            if (axes == null)
            {
                throw new ArgumentNullException(nameof(axes));
            }

            foreach (var x in axes)
            {
                this.refreshableAxisSet.Value.ValidateAxisName(x);
            }

            if (distances == null)
            {
                throw new ArgumentNullException(nameof(distances));
            }

            // {"X", "Y"} with the same numbers gives "MoveCw([X, Y], [5, 5], 2.5)".
            var commandString = FormattableString.Invariant($"MoveCw([{string.Join(", ", axes.Select(a => FormattableString.Invariant($"{a}")))}], [{string.Join(", ", distances.Select(a => FormattableString.Invariant($"{a:G17}")))}], {radius:G17})");
            this.commandExecuter.Execute(commandString);
        }
    }
}
