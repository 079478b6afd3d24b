using System.Text;

namespace Garvaren.Ensemble.Commands
{
    using System;
    using AxisFunctions = AxesRootCommands;

    /// <summary>
    /// Contains commands for motion.
    /// </summary>
    public class MotionCommands : CommandCategory
    {
        /// <summary>
        /// Each text-building method below builds one command line and hands it to ExecuteInternal
        /// with TaskNumber. Every argument check throws before that call, so rejected input never
        /// reaches the controller.
        /// </summary>
        private MotionSetupCommands Setup_;
        private MotionAdvancedCommands Advanced_;

        internal MotionCommands(Controller controller, int taskNumber, AxisSelectionEnumerator axisEnumerator)
            : base(controller, taskNumber, axisEnumerator)
        {
            // Setup and Advanced are built once, with the same controller, task number and axis
            // enumerator as this category, so their commands go to the same task.
            this.Setup_ = new MotionSetupCommands(controller, taskNumber, axisEnumerator);
            this.Advanced_ = new MotionAdvancedCommands(controller, taskNumber, axisEnumerator);
        }

        public MotionSetupCommands Setup
        {
            // Only the constructor assigns these fields, so each getter returns the same instance
            // on every call.
            get { return this.Setup_; }
        }

        public MotionAdvancedCommands Advanced
        {
            get { return this.Advanced_; }
        }

        /// <summary>
        /// Clockwise circular move
        /// </summary>
        /// <param name="Axis1">Axis1</param>
        /// <param name="Axis1End">Axis1 End</param>
        /// <param name="Axis2">Axis2</param>
        /// <param name="Axis2End">Axis2 End</param>
        /// <param name="Radius">Radius</param>
        public void CWRadius(int Axis1, double Axis1End, int Axis2, double Axis2End, double Radius)
        {
            // The axis numbers are used as given; this overload checks neither them nor the other
            // values. The text is "CW @<a1> <end1> @<a2> <end2> R <radius>", with each value
            // formatted by ToString.
            int _Axis1 = Axis1;
            int _Axis2 = Axis2;

            StringBuilder commandBuilder = new StringBuilder();
            // The keyword sets the direction. The CW and CCW bodies differ only in this word.
            commandBuilder.Append("CW "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis1));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis1End));
            commandBuilder.Append(" "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis2));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis2End));
            commandBuilder.Append(" R "); 
            commandBuilder.Append(this.ToString(Radius));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Clockwise circular move
        /// </summary>
        /// <param name="Axis1">Axis1 name</param>
        /// <param name="Axis1End">Axis1 End</param>
        /// <param name="Axis2">Axis2 name</param>
        /// <param name="Axis2End">Axis2 End</param>
        /// <param name="Radius">Radius</param>
        public void CWRadius(string Axis1, double Axis1End, string Axis2, double Axis2End, double Radius)
        {
            // Both names are resolved to axis numbers before any text is built, so the command
            // carries numbers, never names. Anything that fails in these lookups fails before
            // anything is sent.
            int _Axis1 = this.Controller.Information.Axes[Axis1].Number;
            int _Axis2 = this.Controller.Information.Axes[Axis2].Number;

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("CW "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis1));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis1End));
            commandBuilder.Append(" "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis2));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis2End));
            commandBuilder.Append(" R "); 
            commandBuilder.Append(this.ToString(Radius));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Clockwise circular move
        /// </summary>
        /// <param name="Axis1">Axis1</param>
        /// <param name="Axis1End">Axis1 End</param>
        /// <param name="Axis2">Axis2</param>
        /// <param name="Axis2End">Axis2 End</param>
        /// <param name="Axis1Center">Axis1 Center</param>
        /// <param name="Axis2Center">Axis2 Center</param>
        public void CWCenter(int Axis1, double Axis1End, int Axis2, double Axis2End, double Axis1Center, double Axis2Center)
        {
            // Int centre form: "CW @<a1> <end1> @<a2> <end2> I <c1> J <c2>".
            int _Axis1 = Axis1;
            int _Axis2 = Axis2;

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("CW "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis1));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis1End));
            commandBuilder.Append(" "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis2));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis2End));
            commandBuilder.Append(" I "); 
            commandBuilder.Append(this.ToString(Axis1Center));
            commandBuilder.Append(" J "); 
            commandBuilder.Append(this.ToString(Axis2Center));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Clockwise circular move
        /// </summary>
        /// <param name="Axis1">Axis1 name</param>
        /// <param name="Axis1End">Axis1 End</param>
        /// <param name="Axis2">Axis2 name</param>
        /// <param name="Axis2End">Axis2 End</param>
        /// <param name="Axis1Center">Axis1 Center</param>
        /// <param name="Axis2Center">Axis2 Center</param>
        public void CWCenter(string Axis1, double Axis1End, string Axis2, double Axis2End, double Axis1Center, double Axis2Center)
        {
            // The names are looked up as in the radius form. After resolution this builds exactly
            // the same text as the int overload.
            int _Axis1 = this.Controller.Information.Axes[Axis1].Number;
            int _Axis2 = this.Controller.Information.Axes[Axis2].Number;

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("CW "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis1));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis1End));
            commandBuilder.Append(" "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis2));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis2End));
            commandBuilder.Append(" I "); 
            commandBuilder.Append(this.ToString(Axis1Center));
            commandBuilder.Append(" J "); 
            commandBuilder.Append(this.ToString(Axis2Center));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Clockwise circular move
        /// </summary>
        /// <param name="Axis1">Axis1</param>
        /// <param name="Axis1End">Axis1 End</param>
        /// <param name="Axis2">Axis2</param>
        /// <param name="Axis2End">Axis2 End</param>
        /// <param name="Radius">Radius</param>
        /// <param name="CoordinatedSpeed">Coordinated Speed</param>
        public void CWRadius(int Axis1, double Axis1End, int Axis2, double Axis2End, double Radius, double CoordinatedSpeed)
        {
            // This is the five-argument radius form with a coordinated speed added at the end.
            int _Axis1 = Axis1;
            int _Axis2 = Axis2;

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("CW "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis1));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis1End));
            commandBuilder.Append(" "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis2));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis2End));
            commandBuilder.Append(" R "); 
            commandBuilder.Append(this.ToString(Radius));
            // F is appended only in the overloads that take CoordinatedSpeed; the others send no
            // speed at all. It is always the last token.
            commandBuilder.Append(" F "); 
            commandBuilder.Append(this.ToString(CoordinatedSpeed));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Clockwise circular move
        /// </summary>
        /// <param name="Axis1">Axis1 name</param>
        /// <param name="Axis1End">Axis1 End</param>
        /// <param name="Axis2">Axis2 name</param>
        /// <param name="Axis2End">Axis2 End</param>
        /// <param name="Radius">Radius</param>
        /// <param name="CoordinatedSpeed">Coordinated Speed</param>
        public void CWRadius(string Axis1, double Axis1End, string Axis2, double Axis2End, double Radius, double CoordinatedSpeed)
        {
            // The names resolve to numbers first. The text matches the int overload: "CW @<a1>
            // <end1> @<a2> <end2> R <radius> F <speed>".
            int _Axis1 = this.Controller.Information.Axes[Axis1].Number;
            int _Axis2 = this.Controller.Information.Axes[Axis2].Number;

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("CW "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis1));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis1End));
            commandBuilder.Append(" "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis2));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis2End));
            commandBuilder.Append(" R "); 
            commandBuilder.Append(this.ToString(Radius));
            commandBuilder.Append(" F "); 
            commandBuilder.Append(this.ToString(CoordinatedSpeed));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Clockwise circular move
        /// </summary>
        /// <param name="Axis1">Axis1</param>
        /// <param name="Axis1End">Axis1 End</param>
        /// <param name="Axis2">Axis2</param>
        /// <param name="Axis2End">Axis2 End</param>
        /// <param name="Axis1Center">Axis1 Center</param>
        /// <param name="Axis2Center">Axis2 Center</param>
        /// <param name="CoordinatedSpeed">Coordinated Speed</param>
        public void CWCenter(int Axis1, double Axis1End, int Axis2, double Axis2End, double Axis1Center, double Axis2Center, double CoordinatedSpeed)
        {
            // Centre form plus speed: "CW @<a1> <end1> @<a2> <end2> I <c1> J <c2> F <speed>".
            int _Axis1 = Axis1;
            int _Axis2 = Axis2;

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("CW "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis1));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis1End));
            commandBuilder.Append(" "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis2));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis2End));
            commandBuilder.Append(" I "); 
            commandBuilder.Append(this.ToString(Axis1Center));
            commandBuilder.Append(" J "); 
            commandBuilder.Append(this.ToString(Axis2Center));
            // F comes after the centre pair and is the last token.
            commandBuilder.Append(" F "); 
            commandBuilder.Append(this.ToString(CoordinatedSpeed));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Clockwise circular move
        /// </summary>
        /// <param name="Axis1">Axis1 name</param>
        /// <param name="Axis1End">Axis1 End</param>
        /// <param name="Axis2">Axis2 name</param>
        /// <param name="Axis2End">Axis2 End</param>
        /// <param name="Axis1Center">Axis1 Center</param>
        /// <param name="Axis2Center">Axis2 Center</param>
        /// <param name="CoordinatedSpeed">Coordinated Speed</param>
        public void CWCenter(string Axis1, double Axis1End, string Axis2, double Axis2End, double Axis1Center, double Axis2Center, double CoordinatedSpeed)
        {
            // Name variant of the centre-plus-speed form. Both lookups happen before building.
            int _Axis1 = this.Controller.Information.Axes[Axis1].Number;
            int _Axis2 = this.Controller.Information.Axes[Axis2].Number;

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("CW "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis1));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis1End));
            commandBuilder.Append(" "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis2));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis2End));
            commandBuilder.Append(" I "); 
            commandBuilder.Append(this.ToString(Axis1Center));
            commandBuilder.Append(" J "); 
            commandBuilder.Append(this.ToString(Axis2Center));
            commandBuilder.Append(" F "); 
            commandBuilder.Append(this.ToString(CoordinatedSpeed));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Counterclockwise circular move
        /// </summary>
        /// <param name="Axis1">Axis1</param>
        /// <param name="Axis1End">Axis1 End</param>
        /// <param name="Axis2">Axis2</param>
        /// <param name="Axis2End">Axis2 End</param>
        /// <param name="Radius">Radius</param>
        public void CCWRadius(int Axis1, double Axis1End, int Axis2, double Axis2End, double Radius)
        {
            // The CCW radius form has the same layout as CWRadius with the keyword changed: "CCW
            // @<a1> <end1> @<a2> <end2> R <radius>".
            int _Axis1 = Axis1;
            int _Axis2 = Axis2;

            StringBuilder commandBuilder = new StringBuilder();
            // Only this keyword separates the counterclockwise bodies from their clockwise twins.
            commandBuilder.Append("CCW "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis1));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis1End));
            commandBuilder.Append(" "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis2));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis2End));
            commandBuilder.Append(" R "); 
            commandBuilder.Append(this.ToString(Radius));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Counterclockwise circular move
        /// </summary>
        /// <param name="Axis1">Axis1 name</param>
        /// <param name="Axis1End">Axis1 End</param>
        /// <param name="Axis2">Axis2 name</param>
        /// <param name="Axis2End">Axis2 End</param>
        /// <param name="Radius">Radius</param>
        public void CCWRadius(string Axis1, double Axis1End, string Axis2, double Axis2End, double Radius)
        {
            // The name lookups resolve both axes to numbers first, so the sent text matches the
            // int overload.
            int _Axis1 = this.Controller.Information.Axes[Axis1].Number;
            int _Axis2 = this.Controller.Information.Axes[Axis2].Number;

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("CCW "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis1));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis1End));
            commandBuilder.Append(" "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis2));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis2End));
            commandBuilder.Append(" R "); 
            commandBuilder.Append(this.ToString(Radius));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Counterclockwise circular move
        /// </summary>
        /// <param name="Axis1">Axis1</param>
        /// <param name="Axis1End">Axis1 End</param>
        /// <param name="Axis2">Axis2</param>
        /// <param name="Axis2End">Axis2 End</param>
        /// <param name="Axis1Center">Axis1 Center</param>
        /// <param name="Axis2Center">Axis2 Center</param>
        public void CCWCenter(int Axis1, double Axis1End, int Axis2, double Axis2End, double Axis1Center, double Axis2Center)
        {
            int _Axis1 = Axis1;
            int _Axis2 = Axis2;

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("CCW "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis1));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis1End));
            commandBuilder.Append(" "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis2));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis2End));
            commandBuilder.Append(" I "); 
            commandBuilder.Append(this.ToString(Axis1Center));
            commandBuilder.Append(" J "); 
            commandBuilder.Append(this.ToString(Axis2Center));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Counterclockwise circular move
        /// </summary>
        /// <param name="Axis1">Axis1 name</param>
        /// <param name="Axis1End">Axis1 End</param>
        /// <param name="Axis2">Axis2 name</param>
        /// <param name="Axis2End">Axis2 End</param>
        /// <param name="Axis1Center">Axis1 Center</param>
        /// <param name="Axis2Center">Axis2 Center</param>
        public void CCWCenter(string Axis1, double Axis1End, string Axis2, double Axis2End, double Axis1Center, double Axis2Center)
        {
            // The names are resolved before building, and the text is the same as the int centre
            // overload.
            int _Axis1 = this.Controller.Information.Axes[Axis1].Number;
            int _Axis2 = this.Controller.Information.Axes[Axis2].Number;

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("CCW "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis1));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis1End));
            commandBuilder.Append(" "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis2));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis2End));
            commandBuilder.Append(" I "); 
            commandBuilder.Append(this.ToString(Axis1Center));
            commandBuilder.Append(" J "); 
            commandBuilder.Append(this.ToString(Axis2Center));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Counterclockwise circular move
        /// </summary>
        /// <param name="Axis1">Axis1</param>
        /// <param name="Axis1End">Axis1 End</param>
        /// <param name="Axis2">Axis2</param>
        /// <param name="Axis2End">Axis2 End</param>
        /// <param name="Radius">Radius</param>
        /// <param name="CoordinatedSpeed">Coordinated Speed</param>
        public void CCWRadius(int Axis1, double Axis1End, int Axis2, double Axis2End, double Radius, double CoordinatedSpeed)
        {
            // CCW radius with a coordinated speed. F follows R as the last token.
            int _Axis1 = Axis1;
            int _Axis2 = Axis2;

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("CCW "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis1));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis1End));
            commandBuilder.Append(" "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis2));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis2End));
            commandBuilder.Append(" R "); 
            commandBuilder.Append(this.ToString(Radius));
            commandBuilder.Append(" F "); 
            commandBuilder.Append(this.ToString(CoordinatedSpeed));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Counterclockwise circular move
        /// </summary>
        /// <param name="Axis1">Axis1 name</param>
        /// <param name="Axis1End">Axis1 End</param>
        /// <param name="Axis2">Axis2 name</param>
        /// <param name="Axis2End">Axis2 End</param>
        /// <param name="Radius">Radius</param>
        /// <param name="CoordinatedSpeed">Coordinated Speed</param>
        public void CCWRadius(string Axis1, double Axis1End, string Axis2, double Axis2End, double Radius, double CoordinatedSpeed)
        {
            // Name variant. Both lookups finish before any text is built.
            int _Axis1 = this.Controller.Information.Axes[Axis1].Number;
            int _Axis2 = this.Controller.Information.Axes[Axis2].Number;

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("CCW "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis1));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis1End));
            commandBuilder.Append(" "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis2));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis2End));
            commandBuilder.Append(" R "); 
            commandBuilder.Append(this.ToString(Radius));
            commandBuilder.Append(" F "); 
            commandBuilder.Append(this.ToString(CoordinatedSpeed));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Counterclockwise circular move
        /// </summary>
        /// <param name="Axis1">Axis1</param>
        /// <param name="Axis1End">Axis1 End</param>
        /// <param name="Axis2">Axis2</param>
        /// <param name="Axis2End">Axis2 End</param>
        /// <param name="Axis1Center">Axis1 Center</param>
        /// <param name="Axis2Center">Axis2 Center</param>
        /// <param name="CoordinatedSpeed">Coordinated Speed</param>
        public void CCWCenter(int Axis1, double Axis1End, int Axis2, double Axis2End, double Axis1Center, double Axis2Center, double CoordinatedSpeed)
        {
            // CCW centre with a coordinated speed: "CCW @<a1> <end1> @<a2> <end2> I <c1> J <c2> F
            // <speed>".
            int _Axis1 = Axis1;
            int _Axis2 = Axis2;

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("CCW "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis1));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis1End));
            commandBuilder.Append(" "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis2));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis2End));
            commandBuilder.Append(" I "); 
            commandBuilder.Append(this.ToString(Axis1Center));
            commandBuilder.Append(" J "); 
            commandBuilder.Append(this.ToString(Axis2Center));
            commandBuilder.Append(" F "); 
            commandBuilder.Append(this.ToString(CoordinatedSpeed));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Counterclockwise circular move
        /// </summary>
        /// <param name="Axis1">Axis1 name</param>
        /// <param name="Axis1End">Axis1 End</param>
        /// <param name="Axis2">Axis2 name</param>
        /// <param name="Axis2End">Axis2 End</param>
        /// <param name="Axis1Center">Axis1 Center</param>
        /// <param name="Axis2Center">Axis2 Center</param>
        /// <param name="CoordinatedSpeed">Coordinated Speed</param>
        public void CCWCenter(string Axis1, double Axis1End, string Axis2, double Axis2End, double Axis1Center, double Axis2Center, double CoordinatedSpeed)
        {
            // Name variant of the CCW centre-plus-speed form. It is resolved to numbers before
            // building.
            int _Axis1 = this.Controller.Information.Axes[Axis1].Number;
            int _Axis2 = this.Controller.Information.Axes[Axis2].Number;

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("CCW "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis1));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis1End));
            commandBuilder.Append(" "); 
            commandBuilder.Append("@"); 
            commandBuilder.Append(this.ToString(_Axis2));
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Axis2End));
            commandBuilder.Append(" I "); 
            commandBuilder.Append(this.ToString(Axis1Center));
            commandBuilder.Append(" J "); 
            commandBuilder.Append(this.ToString(Axis2Center));
            commandBuilder.Append(" F "); 
            commandBuilder.Append(this.ToString(CoordinatedSpeed));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Disables axes (software enabling)
        /// </summary>
        /// <param name="axisIndexes">Specifies which axis to select by axis index.
        /// This is a zero-based number.</param>
        public void Disable(int[] axisIndexes)
        {
            // The enumerator checks and resolves the indexes. Each selected axis adds "@<axis> ",
            // so two axes give "DISABLE @a @b " with a trailing space.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("DISABLE "); 
            // An empty selection throws before ExecuteInternal, so nothing is sent and the partly
            // built text is dropped.
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            // Axes are written in the enumerator's order, one token each. This command has no
            // per-axis value.
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Disables axes (software enabling)
        /// </summary>
        /// <param name="axisIndex">The axis index.</param>
        public void Disable(int axisIndex)
        {
            // Wrapping the index in a one-element array reuses the enumerator's checks. Anything
            // other than exactly one resolved axis throws. The text is "DISABLE @a" with no
            // trailing space.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[] { axisIndex }, "axisIndex");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("DISABLE "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Disables axes (software enabling)
        /// </summary>
        /// <param name="axisNames">Specifies which axis to select by axis name string.</param>
        public void Disable(string[] axisNames)
        {
            // Name-list form of Disable. It has the same layout as the index form, and an empty
            // selection throws before sending.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("DISABLE "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Disables axes (software enabling)
        /// </summary>
        /// <param name="axisName">Specifies which axis to select by axis name string.</param>
        public void Disable(string axisName)
        {
            // Single-name form. The name is wrapped in a one-element array and must resolve to
            // exactly one axis, giving "DISABLE @a".
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[] { axisName }, "axisName");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("DISABLE "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Disables axes (software enabling)
        /// </summary>
        public void Disable(AxisMask axisMask)
        {
            // The mask may select any number of axes. If it selects none, the check below throws
            // and nothing is sent.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("DISABLE "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Enables axes (closes power loop under software control)
        /// </summary>
        /// <param name="axisIndexes">Specifies which axis to select by axis index.
        /// This is a zero-based number.</param>
        public void Enable(int[] axisIndexes)
        {
            // Enable by indexes: one "@<axis> " token per selected axis after "ENABLE ", in the
            // enumerator's order, with a trailing space.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("ENABLE "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Enables axes (closes power loop under software control)
        /// </summary>
        /// <param name="axisIndex">The axis index.</param>
        public void Enable(int axisIndex)
        {
            // The single index is wrapped for the enumerator's checks; there must be exactly one
            // axis or it throws. It sends "ENABLE @a".
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[] { axisIndex }, "axisIndex");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("ENABLE "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Enables axes (closes power loop under software control)
        /// </summary>
        /// <param name="axisNames">Specifies which axis to select by axis name string.</param>
        public void Enable(string[] axisNames)
        {
            // Name-list form. An empty selection throws before sending; otherwise the layout is
            // the same as the index form.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("ENABLE "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Enables axes (closes power loop under software control)
        /// </summary>
        /// <param name="axisName">Specifies which axis to select by axis name string.</param>
        public void Enable(string axisName)
        {
            // One name, one axis: "ENABLE @a". Any other count throws first.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[] { axisName }, "axisName");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("ENABLE "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Enables axes (closes power loop under software control)
        /// </summary>
        /// <param name="axisMask">Specifies which axes to select.</param>
        public void Enable(AxisMask axisMask)
        {
            // Mask form. At least one axis must be selected, or nothing is sent.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("ENABLE "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Acknowledges and clears axis faults
        /// </summary>
        /// <param name="axisIndexes">Specifies which axis to select by axis index.
        /// This is a zero-based number.</param>
        public void FaultAck(int[] axisIndexes)
        {
            // Fault acknowledge for several axes: "FAULTACK @a @b ", one token per axis and no
            // values.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("FAULTACK "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Acknowledges and clears axis faults
        /// </summary>
        /// <param name="axisIndex">The axis index.</param>
        public void FaultAck(int axisIndex)
        {
            // Single-index form: "FAULTACK @a". The index is wrapped in an array only to reuse the
            // enumerator's checks.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[] { axisIndex }, "axisIndex");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("FAULTACK "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Acknowledges and clears axis faults
        /// </summary>
        /// <param name="axisNames">Specifies which axis to select by axis name string.</param>
        public void FaultAck(string[] axisNames)
        {
            // Name-list form. It has the same text layout, and an empty selection throws before
            // sending.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("FAULTACK "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Acknowledges and clears axis faults
        /// </summary>
        /// <param name="axisName">Specifies which axis to select by axis name string.</param>
        public void FaultAck(string axisName)
        {
            // Single-name form. The name must resolve to exactly one axis.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[] { axisName }, "axisName");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("FAULTACK "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Acknowledges and clears axis faults
        /// </summary>
        /// <param name="axisMask">Specifies which axes to select.</param>
        public void FaultAck(AxisMask axisMask)
        {
            // Mask form. Every axis the mask selects is acknowledged in one command line.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("FAULTACK "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Continuous motion at a specified speed
        /// </summary>
        /// <param name="axisIndexes">Specifies which axis to select by axis index.
        /// This is a zero-based number.</param>
        /// <param name="Speed">Speed command</param>
        public void FreeRun(int[] axisIndexes, Double[] Speed)
        {
            // Free run by indexes: "FREERUN @a s1 @b s2 ", with each axis followed by its own
            // speed.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("FREERUN "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            // Speed[i] drives the i-th selected axis, and the two lengths must agree exactly. The
            // check runs before the loop, so a mismatch sends nothing. A null Speed array fails on
            // Length with a NullReferenceException instead.
            if (Speed.Length != _AxisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Speed", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            // Each pair is "@<axis> <speed> ". The trailing space after the last pair is part of
            // the sent text.
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
                commandBuilder.Append(this.ToString(Speed[axis]));
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Continuous motion at a specified speed
        /// </summary>
        /// <param name="axisIndex">The axis index.</param>
        /// <param name="Speed">Speed command</param>
        public void FreeRun(int axisIndex, Double Speed)
        {
            // Single-axis free run: "FREERUN @a <speed>", with no trailing space.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[] { axisIndex }, "axisIndex");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("FREERUN "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Speed));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Continuous motion at a specified speed
        /// </summary>
        /// <param name="axisNames">Specifies which axis to select by axis name string.</param>
        /// <param name="Speed">Speed command</param>
        public void FreeRun(string[] axisNames, Double[] Speed)
        {
            // Name-list form. The Speed length is compared with the enumerator's count of selected
            // axes.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("FREERUN "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            if (Speed.Length != _AxisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Speed", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
                commandBuilder.Append(this.ToString(Speed[axis]));
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Continuous motion at a specified speed
        /// </summary>
        /// <param name="axisName">Specifies which axis to select by axis name string.</param>
        /// <param name="Speed">Speed command</param>
        public void FreeRun(string axisName, Double Speed)
        {
            // Single-name free run. The name must resolve to exactly one axis.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[] { axisName }, "axisName");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("FREERUN "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Speed));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Continuous motion at a specified speed
        /// </summary>
        /// <param name="axisMask">Specifies which axes to select.</param>
        /// <param name="Speed">Speed command</param>
        public void FreeRun(AxisMask axisMask, Double[] Speed)
        {
            // Mask form. Speed is matched by position to the axes in the order the enumerator
            // yields them for this mask.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("FREERUN "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            if (Speed.Length != _AxisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Speed", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
                commandBuilder.Append(this.ToString(Speed[axis]));
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Continuous motion at a specified speed
        /// </summary>
        public void FreeRun(AxisMask axisMask, Double Speed)
        {
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("FREERUN "); 
            // This overload takes one speed, so the mask must select exactly one axis. A mask that
            // selects several axes throws, and the array form must be used for them.
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Speed));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Terminates an axis motion started with the FREERUN command
        /// </summary>
        /// <param name="axisIndexes">Specifies which axis to select by axis index.
        /// This is a zero-based number.</param>
        public void FreeRunStop(int[] axisIndexes)
        {
            // Stops free run on every listed axis in one line. An empty selection throws first.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("FREERUN "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
                // Stopping reuses the FREERUN keyword with STOP in place of a speed, once for each
                // axis. Two axes give "FREERUN @a STOP @b STOP ".
                commandBuilder.Append("STOP");
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Terminates an axis motion started with the FREERUN command
        /// </summary>
        /// <param name="axisIndex">The axis index.</param>
        public void FreeRunStop(int axisIndex)
        {
            // The single index is wrapped for the enumerator's exactly-one check.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[] { axisIndex }, "axisIndex");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("FREERUN "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" "); 
            // The single-axis stop has no trailing space: "FREERUN @a STOP".
            commandBuilder.Append("STOP");

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Terminates an axis motion started with the FREERUN command
        /// </summary>
        /// <param name="axisNames">Specifies which axis to select by axis name string.</param>
        public void FreeRunStop(string[] axisNames)
        {
            // Name-list stop. It has the same layout as the index form.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("FREERUN "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
                commandBuilder.Append("STOP");
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Terminates an axis motion started with the FREERUN command
        /// </summary>
        /// <param name="axisName">Specifies which axis to select by axis name string.</param>
        public void FreeRunStop(string axisName)
        {
            // Single-name stop. The name must resolve to exactly one axis.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[] { axisName }, "axisName");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("FREERUN "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" "); 
            commandBuilder.Append("STOP");

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Terminates an axis motion started with the FREERUN command
        /// </summary>
        /// <param name="axisMask">Specifies which axes to select.</param>
        public void FreeRunStop(AxisMask axisMask)
        {
            // Mask stop. Every selected axis gets its own STOP token.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("FREERUN "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
                commandBuilder.Append("STOP");
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Homes an axis to its configured homed sensor
        /// </summary>
        /// <param name="axisIndexes">Specifies which axis to select by axis index.
        /// This is a zero-based number.</param>
        public void Home(int[] axisIndexes)
        {
            // Homing by indexes: "HOME @a @b ", with no per-axis values. HomeConditional differs
            // only by its trailing qualifier.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("HOME "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Homes an axis to its configured homed sensor
        /// </summary>
        /// <param name="axisIndex">The axis index.</param>
        public void Home(int axisIndex)
        {
            // Single-axis home: "HOME @a".
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[] { axisIndex }, "axisIndex");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("HOME "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Homes an axis to its configured homed sensor
        /// </summary>
        /// <param name="axisNames">Specifies which axis to select by axis name string.</param>
        public void Home(string[] axisNames)
        {
            // Name-list home. An empty selection throws before sending.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("HOME "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Homes an axis to its configured homed sensor
        /// </summary>
        /// <param name="axisName">Specifies which axis to select by axis name string.</param>
        public void Home(string axisName)
        {
            // Single-name home. There must be exactly one axis, or it throws.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[] { axisName }, "axisName");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("HOME "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Homes an axis to its configured homed sensor
        /// </summary>
        /// <param name="axisMask">Specifies which axes to select.</param>
        public void Home(AxisMask axisMask)
        {
            // Mask home. All selected axes are homed by one command line.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("HOME "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Homes a rotary axis only if it has never been homed
        /// </summary>
        /// <param name="axisIndexes">Specifies which axis to select by axis index.
        /// This is a zero-based number.</param>
        public void HomeConditional(int[] axisIndexes)
        {
            // The axis list is the same as in Home; only the appended qualifier makes this
            // conditional.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("HOME "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
            }
            // The qualifier follows the whole axis list. With the loop's trailing space, the text
            // has two spaces before it, e.g. "HOME @a @b  CONDITIONAL". Without this line the text
            // would be exactly what Home sends.
            commandBuilder.Append(" CONDITIONAL");

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Homes a rotary axis only if it has never been homed
        /// </summary>
        /// <param name="axisIndex">The axis index.</param>
        public void HomeConditional(int axisIndex)
        {
            // Single index wrapped for the exactly-one check before the qualifier is added.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[] { axisIndex }, "axisIndex");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("HOME "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            // Here the qualifier's own leading space is the only separator, giving "HOME @a
            // CONDITIONAL".
            commandBuilder.Append(" CONDITIONAL");

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Homes a rotary axis only if it has never been homed
        /// </summary>
        /// <param name="axisNames">Specifies which axis to select by axis name string.</param>
        public void HomeConditional(string[] axisNames)
        {
            // Name-list form. The qualifier is appended after the list, as in the index form.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("HOME "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
            }
            commandBuilder.Append(" CONDITIONAL");

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Homes a rotary axis only if it has never been homed
        /// </summary>
        /// <param name="axisName">Specifies which axis to select by axis name string.</param>
        public void HomeConditional(string axisName)
        {
            // Single-name form: "HOME @a CONDITIONAL".
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[] { axisName }, "axisName");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("HOME "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" CONDITIONAL");

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Homes a rotary axis only if it has never been homed
        /// </summary>
        /// <param name="axisMask">Specifies which axes to select.</param>
        public void HomeConditional(AxisMask axisMask)
        {
            // Mask form. One qualifier covers all selected axes.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("HOME "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
            }
            commandBuilder.Append(" CONDITIONAL");

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Linear motion to specified target positions
        /// </summary>
        /// <param name="axisIndexes">Specifies which axis to select by axis index.
        /// This is a zero-based number.</param>
        /// <param name="Distance">Distance command</param>
        public void Linear(int[] axisIndexes, Double[] Distance)
        {
            // Linear by indexes without a speed: "LINEAR @a d1 @b d2 ", with Distance paired to
            // the axes by position.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("LINEAR "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            // Distance must have one entry per selected axis. A mismatch throws before sending.
            if (Distance.Length != _AxisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
                commandBuilder.Append(this.ToString(Distance[axis]));
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Linear motion to specified target positions
        /// </summary>
        /// <param name="axisIndex">The axis index.</param>
        /// <param name="Distance">Distance command</param>
        public void Linear(int axisIndex, Double Distance)
        {
            // Single-axis linear: "LINEAR @a d".
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[] { axisIndex }, "axisIndex");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("LINEAR "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Distance));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Linear motion to specified target positions
        /// </summary>
        /// <param name="axisNames">Specifies which axis to select by axis name string.</param>
        /// <param name="Distance">Distance command</param>
        public void Linear(string[] axisNames, Double[] Distance)
        {
            // Name-list form. The Distance length is checked against the enumerator's count of
            // selected axes.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("LINEAR "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            if (Distance.Length != _AxisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
                commandBuilder.Append(this.ToString(Distance[axis]));
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Linear motion to specified target positions
        /// </summary>
        /// <param name="axisName">Specifies which axis to select by axis name string.</param>
        /// <param name="Distance">Distance command</param>
        public void Linear(string axisName, Double Distance)
        {
            // Single-name form. No speed is sent.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[] { axisName }, "axisName");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("LINEAR "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Distance));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Linear motion to specified target positions
        /// </summary>
        /// <param name="axisMask">Specifies which axes to select.</param>
        /// <param name="Distance">Distance command</param>
        public void Linear(AxisMask axisMask, Double[] Distance)
        {
            // Mask form. Distance follows the order in which the enumerator yields the mask's
            // axes.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("LINEAR "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            if (Distance.Length != _AxisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
                commandBuilder.Append(this.ToString(Distance[axis]));
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Linear motion to specified target positions
        /// </summary>
        public void Linear(AxisMask axisMask, Double Distance)
        {
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("LINEAR "); 
            // Only one Distance is given, so the mask must select exactly one axis.
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Distance));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Linear motion to specified target positions
        /// </summary>
        /// <param name="axisIndexes">Specifies which axis to select by axis index.
        /// This is a zero-based number.</param>
        /// <param name="Distance">Distance command</param>
        /// <param name="CoordinatedSpeed">Coordinated Speed</param>
        public void Linear(int[] axisIndexes, Double[] Distance, Double CoordinatedSpeed)
        {
            // Index form with a speed. The Distance check is unchanged, and F is added once after
            // the list.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("LINEAR "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            if (Distance.Length != _AxisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
                commandBuilder.Append(this.ToString(Distance[axis]));
                commandBuilder.Append(" "); 
            }
            // One coordinated speed for the whole multi-axis move goes after the list, giving
            // "LINEAR @a d1 @b d2  F <v>". Distance still needs one entry per axis.
            commandBuilder.Append(" F "); 
            commandBuilder.Append(this.ToString(CoordinatedSpeed));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Linear motion to specified target positions
        /// </summary>
        /// <param name="axisIndex">The axis index.</param>
        /// <param name="Distance">Distance command</param>
        /// <param name="CoordinatedSpeed">Coordinated Speed</param>
        public void Linear(int axisIndex, Double Distance, Double CoordinatedSpeed)
        {
            // Single index wrapped for the exactly-one check; the speed follows the distance.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[] { axisIndex }, "axisIndex");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("LINEAR "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Distance));
            // Single-axis form: "LINEAR @a d F <v>". F has spaces on both sides here, unlike the
            // per-axis speed token of MoveInc and MoveAbs.
            commandBuilder.Append(" F "); 
            commandBuilder.Append(this.ToString(CoordinatedSpeed));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Linear motion to specified target positions
        /// </summary>
        /// <param name="axisNames">Specifies which axis to select by axis name string.</param>
        /// <param name="Distance">Distance command</param>
        /// <param name="CoordinatedSpeed">Coordinated Speed</param>
        public void Linear(string[] axisNames, Double[] Distance, Double CoordinatedSpeed)
        {
            // Name-list form with a coordinated speed. It has the same layout as the index form.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("LINEAR "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            if (Distance.Length != _AxisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
                commandBuilder.Append(this.ToString(Distance[axis]));
                commandBuilder.Append(" "); 
            }
            commandBuilder.Append(" F "); 
            commandBuilder.Append(this.ToString(CoordinatedSpeed));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Linear motion to specified target positions
        /// </summary>
        /// <param name="axisName">Specifies which axis to select by axis name string.</param>
        /// <param name="Distance">Distance command</param>
        /// <param name="CoordinatedSpeed">Coordinated Speed</param>
        public void Linear(string axisName, Double Distance, Double CoordinatedSpeed)
        {
            // Single-name form with a speed: "LINEAR @a d F <v>".
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[] { axisName }, "axisName");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("LINEAR "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Distance));
            commandBuilder.Append(" F "); 
            commandBuilder.Append(this.ToString(CoordinatedSpeed));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Linear motion to specified target positions
        /// </summary>
        /// <param name="axisMask">Specifies which axes to select.</param>
        /// <param name="Distance">Distance command</param>
        /// <param name="CoordinatedSpeed">Coordinated Speed</param>
        public void Linear(AxisMask axisMask, Double[] Distance, Double CoordinatedSpeed)
        {
            // Mask form with a speed. One F covers all selected axes.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("LINEAR "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            if (Distance.Length != _AxisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
                commandBuilder.Append(this.ToString(Distance[axis]));
                commandBuilder.Append(" "); 
            }
            commandBuilder.Append(" F "); 
            commandBuilder.Append(this.ToString(CoordinatedSpeed));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Linear motion to specified target positions
        /// </summary>
        public void Linear(AxisMask axisMask, Double Distance, Double CoordinatedSpeed)
        {
            // Single-distance mask form. Exactly one axis must be selected.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("LINEAR "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Distance));
            commandBuilder.Append(" F "); 
            commandBuilder.Append(this.ToString(CoordinatedSpeed));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Halt in-progress motion without aborting path programs
        /// </summary>
        public void Halt()
        {
            AxisSelectionEnumerator _AxisEnumerator = AxisEnumerator;

            StringBuilder commandBuilder = new StringBuilder();
            // HALT carries no axis list; it is sent bare on this task's number.
            commandBuilder.Append("HALT"); 

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Resumes motion stopped by the HALT command
        /// </summary>
        public void Start()
        {
            AxisSelectionEnumerator _AxisEnumerator = AxisEnumerator;

            StringBuilder commandBuilder = new StringBuilder();
            // START is likewise sent bare on this task's number, with no axis list.
            commandBuilder.Append("START"); 

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Incremental move
        /// </summary>
        /// <param name="axisIndexes">Specifies which axis to select by axis index.
        /// This is a zero-based number.</param>
        /// <param name="Distance">Distance command</param>
        public void MoveInc(int[] axisIndexes, Double[] Distance)
        {
            // Incremental move by indexes: "MOVEINC @a d1 @b d2 ", with the distances paired to
            // the axes by position.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("MOVEINC "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            if (Distance.Length != _AxisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
                commandBuilder.Append(this.ToString(Distance[axis]));
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Incremental move
        /// </summary>
        /// <param name="axisIndex">The axis index.</param>
        /// <param name="Distance">Distance command</param>
        public void MoveInc(int axisIndex, Double Distance)
        {
            // Single-axis incremental move: "MOVEINC @a d".
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[] { axisIndex }, "axisIndex");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("MOVEINC "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Distance));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Incremental move
        /// </summary>
        /// <param name="axisNames">Specifies which axis to select by axis name string.</param>
        /// <param name="Distance">Distance command</param>
        public void MoveInc(string[] axisNames, Double[] Distance)
        {
            // Name-list form. The Distance length is checked against the enumerator's count.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("MOVEINC "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            if (Distance.Length != _AxisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
                commandBuilder.Append(this.ToString(Distance[axis]));
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Incremental move
        /// </summary>
        /// <param name="axisName">Specifies which axis to select by axis name string.</param>
        /// <param name="Distance">Distance command</param>
        public void MoveInc(string axisName, Double Distance)
        {
            // Single-name form. The name must resolve to exactly one axis.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[] { axisName }, "axisName");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("MOVEINC "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Distance));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Incremental move
        /// </summary>
        /// <param name="axisMask">Specifies which axes to select.</param>
        /// <param name="Distance">Distance command</param>
        public void MoveInc(AxisMask axisMask, Double[] Distance)
        {
            // Mask form. The distances follow the enumerator's order for the mask.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("MOVEINC "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            if (Distance.Length != _AxisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
                commandBuilder.Append(this.ToString(Distance[axis]));
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Incremental move
        /// </summary>
        public void MoveInc(AxisMask axisMask, Double Distance)
        {
            // Single-distance mask form. Exactly one axis must be selected.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("MOVEINC "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Distance));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Incremental move
        /// </summary>
        /// <param name="axisIndexes">Specifies which axis to select by axis index.
        /// This is a zero-based number.</param>
        /// <param name="Distance">Distance command</param>
        /// <param name="Speed">Speed command</param>
        public void MoveInc(int[] axisIndexes, Double[] Distance, Double[] Speed)
        {
            // Index form with per-axis speeds. The axis list is written twice, once with the
            // distances and once with the speeds.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("MOVEINC "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            // Distance[i] belongs to the i-th axis the enumerator yields. A null Distance array
            // fails on Length with a NullReferenceException rather than this range exception.
            if (Distance.Length != _AxisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
                commandBuilder.Append(this.ToString(Distance[axis]));
                commandBuilder.Append(" "); 
            }
            // This space and the trailing space left by the distance loop put two spaces before
            // the speed list. For two axes the text reads "MOVEINC @a d1 @b d2  @a F<s1> @b F<s2>
            // ", so every axis appears once in each list.
            commandBuilder.Append(" "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            // Speed is paired with the axes by position, the same way Distance is. A length
            // mismatch throws here, after the distance part is built but before ExecuteInternal,
            // so a partial move is never sent.
            if (Speed.Length != _AxisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Speed", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                // The per-axis speed is written as "F" joined straight to its value with no space,
                // after a second "@axis" token, e.g. "@a F<s>". Linear's coordinated form is
                // different: it writes " F " with spaces on both sides and gives one value for the
                // whole move.
                commandBuilder.Append(" F");
                commandBuilder.Append(this.ToString(Speed[axis]));
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Incremental move
        /// </summary>
        /// <param name="axisIndex">The axis index.</param>
        /// <param name="Distance">Distance command</param>
        /// <param name="Speed">Speed command</param>
        public void MoveInc(int axisIndex, Double Distance, Double Speed)
        {
            // Single-axis form with a speed. The axis token appears twice: "MOVEINC @a d @a F<s>".
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[] { axisIndex }, "axisIndex");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("MOVEINC "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Distance));
            commandBuilder.Append(" "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            // Same "F" joined to the value without a space as in the array form, giving "MOVEINC
            // @a d @a F<s>" with the axis token written twice.
            commandBuilder.Append(" F");
            commandBuilder.Append(this.ToString(Speed));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Incremental move
        /// </summary>
        /// <param name="axisNames">Specifies which axis to select by axis name string.</param>
        /// <param name="Distance">Distance command</param>
        /// <param name="Speed">Speed command</param>
        public void MoveInc(string[] axisNames, Double[] Distance, Double[] Speed)
        {
            // Name-list form with speeds. Both arrays must match the enumerator's count.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("MOVEINC "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            if (Distance.Length != _AxisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
                commandBuilder.Append(this.ToString(Distance[axis]));
                commandBuilder.Append(" "); 
            }
            commandBuilder.Append(" "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            if (Speed.Length != _AxisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Speed", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" F");
                commandBuilder.Append(this.ToString(Speed[axis]));
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Incremental move
        /// </summary>
        /// <param name="axisName">Specifies which axis to select by axis name string.</param>
        /// <param name="Distance">Distance command</param>
        /// <param name="Speed">Speed command</param>
        public void MoveInc(string axisName, Double Distance, Double Speed)
        {
            // Single-name form with a speed. It has the same doubled axis token as the index form.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[] { axisName }, "axisName");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("MOVEINC "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Distance));
            commandBuilder.Append(" "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" F");
            commandBuilder.Append(this.ToString(Speed));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Incremental move
        /// </summary>
        /// <param name="axisMask">Specifies which axes to select.</param>
        /// <param name="Distance">Distance command</param>
        /// <param name="Speed">Speed command</param>
        public void MoveInc(AxisMask axisMask, Double[] Distance, Double[] Speed)
        {
            // Mask form with speeds. Distance and Speed both follow the enumerator's order.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("MOVEINC "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            if (Distance.Length != _AxisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
                commandBuilder.Append(this.ToString(Distance[axis]));
                commandBuilder.Append(" "); 
            }
            commandBuilder.Append(" "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            if (Speed.Length != _AxisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Speed", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" F");
                commandBuilder.Append(this.ToString(Speed[axis]));
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Incremental move
        /// </summary>
        /// <param name="Distance">Distance command</param>
        /// <param name="Speed">Speed command</param>
        public void MoveInc(AxisMask axisMask, Double Distance, Double Speed)
        {
            // Single-value mask form with a speed. The mask must select exactly one axis.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("MOVEINC "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Distance));
            commandBuilder.Append(" "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" F");
            commandBuilder.Append(this.ToString(Speed));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Absolute move
        /// </summary>
        /// <param name="axisIndexes">Specifies which axis to select by axis index.
        /// This is a zero-based number.</param>
        /// <param name="Distance">Distance command</param>
        public void MoveAbs(int[] axisIndexes, Double[] Distance)
        {
            // Absolute move by indexes: "MOVEABS @a d1 @b d2 ". It has the same layout as MoveInc
            // with a different keyword.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("MOVEABS "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            if (Distance.Length != _AxisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
                commandBuilder.Append(this.ToString(Distance[axis]));
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Absolute move
        /// </summary>
        /// <param name="axisIndex">The axis index.</param>
        /// <param name="Distance">Distance command</param>
        public void MoveAbs(int axisIndex, Double Distance)
        {
            // Single-axis absolute move: "MOVEABS @a d".
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[] { axisIndex }, "axisIndex");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("MOVEABS "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Distance));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Absolute move
        /// </summary>
        /// <param name="axisNames">Specifies which axis to select by axis name string.</param>
        /// <param name="Distance">Distance command</param>
        public void MoveAbs(string[] axisNames, Double[] Distance)
        {
            // Name-list form. The Distance length is checked against the enumerator's count.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("MOVEABS "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            if (Distance.Length != _AxisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
                commandBuilder.Append(this.ToString(Distance[axis]));
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Absolute move
        /// </summary>
        /// <param name="axisName">Specifies which axis to select by axis name string.</param>
        /// <param name="Distance">Distance command</param>
        public void MoveAbs(string axisName, Double Distance)
        {
            // Single-name form. There must be exactly one axis.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[] { axisName }, "axisName");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("MOVEABS "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Distance));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Absolute move
        /// </summary>
        /// <param name="axisMask">Specifies which axes to select.</param>
        /// <param name="Distance">Distance command</param>
        public void MoveAbs(AxisMask axisMask, Double[] Distance)
        {
            // Mask form. Distance follows the enumerator's order.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("MOVEABS "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            if (Distance.Length != _AxisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
                commandBuilder.Append(this.ToString(Distance[axis]));
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Absolute move
        /// </summary>
        public void MoveAbs(AxisMask axisMask, Double Distance)
        {
            // Single-value mask form. Exactly one axis must be selected.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("MOVEABS "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Distance));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Absolute move
        /// </summary>
        /// <param name="axisIndexes">Specifies which axis to select by axis index.
        /// This is a zero-based number.</param>
        /// <param name="Distance">Distance command</param>
        /// <param name="Speed">Speed command</param>
        public void MoveAbs(int[] axisIndexes, Double[] Distance, Double[] Speed)
        {
            // Index form with speeds. As in MoveInc, the axes are listed twice.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("MOVEABS "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            if (Distance.Length != _AxisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
                commandBuilder.Append(this.ToString(Distance[axis]));
                commandBuilder.Append(" "); 
            }
            // Two spaces then the speed list: "MOVEABS @a d1 @b d2  @a F<s1> @b F<s2> ". The axes
            // are listed a second time for their speeds.
            commandBuilder.Append(" "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            if (Speed.Length != _AxisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Speed", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                // The speed token is "F" joined to the value without a space, matching MoveInc.
                commandBuilder.Append(" F");
                commandBuilder.Append(this.ToString(Speed[axis]));
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Absolute move
        /// </summary>
        /// <param name="axisIndex">The axis index.</param>
        /// <param name="Distance">Distance command</param>
        /// <param name="Speed">Speed command</param>
        public void MoveAbs(int axisIndex, Double Distance, Double Speed)
        {
            // Single-axis form with a speed: "MOVEABS @a d @a F<s>".
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[] { axisIndex }, "axisIndex");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("MOVEABS "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Distance));
            commandBuilder.Append(" "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" F");
            commandBuilder.Append(this.ToString(Speed));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Absolute move
        /// </summary>
        /// <param name="axisNames">Specifies which axis to select by axis name string.</param>
        /// <param name="Distance">Distance command</param>
        /// <param name="Speed">Speed command</param>
        public void MoveAbs(string[] axisNames, Double[] Distance, Double[] Speed)
        {
            // Name list with speeds. A Speed mismatch throws after the distances are built but
            // still before sending.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("MOVEABS "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            if (Distance.Length != _AxisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
                commandBuilder.Append(this.ToString(Distance[axis]));
                commandBuilder.Append(" "); 
            }
            commandBuilder.Append(" "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            if (Speed.Length != _AxisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Speed", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" F");
                commandBuilder.Append(this.ToString(Speed[axis]));
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Absolute move
        /// </summary>
        /// <param name="axisName">Specifies which axis to select by axis name string.</param>
        /// <param name="Distance">Distance command</param>
        /// <param name="Speed">Speed command</param>
        public void MoveAbs(string axisName, Double Distance, Double Speed)
        {
            // Single-name form with a speed. The axis token is written before both the distance
            // and the speed.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[] { axisName }, "axisName");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("MOVEABS "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Distance));
            commandBuilder.Append(" "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" F");
            commandBuilder.Append(this.ToString(Speed));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Absolute move
        /// </summary>
        /// <param name="axisMask">Specifies which axes to select.</param>
        /// <param name="Distance">Distance command</param>
        /// <param name="Speed">Speed command</param>
        public void MoveAbs(AxisMask axisMask, Double[] Distance, Double[] Speed)
        {
            // Mask form with speeds. Both arrays are matched to the enumerator's order.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("MOVEABS "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            if (Distance.Length != _AxisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Distance", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
                commandBuilder.Append(this.ToString(Distance[axis]));
                commandBuilder.Append(" "); 
            }
            commandBuilder.Append(" "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            if (Speed.Length != _AxisEnumerator.Count)
            {
                throw new ArgumentOutOfRangeException("Speed", Properties.Resources.ArraySizeMustMatchNumberOfAxes);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" F");
                commandBuilder.Append(this.ToString(Speed[axis]));
                commandBuilder.Append(" "); 
            }

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Absolute move
        /// </summary>
        public void MoveAbs(AxisMask axisMask, Double Distance, Double Speed)
        {
            // Single-value mask form with a speed. Exactly one axis must be selected.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("MOVEABS "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(Distance));
            commandBuilder.Append(" "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" F");
            commandBuilder.Append(this.ToString(Speed));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Locks out non-motion interrupt routines from control of the axis
        /// </summary>
        /// <param name="axisIndexes">Specifies which axis to select by axis index.
        /// This is a zero-based number.</param>
        /// <param name="OnOff">ON or OFF to control the block motion function</param>
        public void BlockMotion(int[] axisIndexes, OnOff OnOff)
        {
            // Lock by indexes. One state follows the whole list.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("BLOCKMOTION "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
            }
            // The ON/OFF state is written once after the whole list, not once per axis, so one
            // state covers every selected axis: "BLOCKMOTION @a @b  <state>".
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(OnOff));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Locks out non-motion interrupt routines from control of the axis
        /// </summary>
        /// <param name="axisIndex">The axis index.</param>
        /// <param name="OnOff">ON or OFF to control the block motion function</param>
        public void BlockMotion(int axisIndex, OnOff OnOff)
        {
            // Single axis: "BLOCKMOTION @a <state>".
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[] { axisIndex }, "axisIndex");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("BLOCKMOTION "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(OnOff));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Locks out non-motion interrupt routines from control of the axis
        /// </summary>
        /// <param name="axisNames">Specifies which axis to select by axis name string.</param>
        /// <param name="OnOff">ON or OFF to control the block motion function</param>
        public void BlockMotion(string[] axisNames, OnOff OnOff)
        {
            // Name-list form. One state covers every resolved axis.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("BLOCKMOTION "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
            }
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(OnOff));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Locks out non-motion interrupt routines from control of the axis
        /// </summary>
        /// <param name="axisName">Specifies which axis to select by axis name string.</param>
        /// <param name="OnOff">ON or OFF to control the block motion function</param>
        public void BlockMotion(string axisName, OnOff OnOff)
        {
            // Single-name form. The name must resolve to exactly one axis.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[] { axisName }, "axisName");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("BLOCKMOTION "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(OnOff));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Locks out non-motion interrupt routines from control of the axis
        /// </summary>
        /// <param name="axisMask">Specifies which axes to select.</param>
        /// <param name="OnOff">ON or OFF to control the block motion function</param>
        public void BlockMotion(AxisMask axisMask, OnOff OnOff)
        {
            // Mask form. At least one axis must be selected.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("BLOCKMOTION "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
            }
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(OnOff));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Selects the method used to determine move completion
        /// </summary>
        /// <param name="Type">One of the following wait types.
        /// <para><c>None</c></para>
        /// <para><c>Max</c></para>
        /// </param>
        public void WaitMode(WaitType Type)
        {
            AxisSelectionEnumerator _AxisEnumerator = AxisEnumerator;

            StringBuilder commandBuilder = new StringBuilder();
            // "WAIT MODE" is a two-word keyword followed by the mode. No axis list is sent.
            commandBuilder.Append("WAIT MODE "); 
            commandBuilder.Append(this.ToString(Type));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Enables the focus control if the autofocus option is installed
        /// </summary>
        /// <param name="axisIndexes">Specifies which axis to select by axis index.
        /// This is a zero-based number.</param>
        /// <param name="OnOff">Boolean value that specifies the state of automatic focusing</param>
        public void AutoFocus(int[] axisIndexes, OnOff OnOff)
        {
            // Autofocus by indexes: "AUTOFOCUS @a @b  <state>".
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisIndexes, "axisIndexes");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("AUTOFOCUS "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
            }
            // As in BlockMotion, a single state follows the full axis list and covers every
            // selected axis.
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(OnOff));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Enables the focus control if the autofocus option is installed
        /// </summary>
        /// <param name="axisIndex">The axis index.</param>
        /// <param name="OnOff">Boolean value that specifies the state of automatic focusing</param>
        public void AutoFocus(int axisIndex, OnOff OnOff)
        {
            // Single axis: "AUTOFOCUS @a <state>".
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, new int[] { axisIndex }, "axisIndex");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("AUTOFOCUS "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(OnOff));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Enables the focus control if the autofocus option is installed
        /// </summary>
        /// <param name="axisNames">Specifies which axis to select by axis name string.</param>
        /// <param name="OnOff">Boolean value that specifies the state of automatic focusing</param>
        public void AutoFocus(string[] axisNames, OnOff OnOff)
        {
            // Name-list form. One state follows the list.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisNames, "axisNames");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("AUTOFOCUS "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
            }
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(OnOff));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Enables the focus control if the autofocus option is installed
        /// </summary>
        /// <param name="axisName">Specifies which axis to select by axis name string.</param>
        /// <param name="OnOff">Boolean value that specifies the state of automatic focusing</param>
        public void AutoFocus(string axisName, OnOff OnOff)
        {
            // Single-name form. There must be exactly one axis.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, new string[] { axisName }, "axisName");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("AUTOFOCUS "); 
            if (_AxisEnumerator.Count != 1)
            {
                throw new ArgumentOutOfRangeException("AxisMask", Properties.Resources.ExactlyOneAxisMustBeSelected);
            }
            commandBuilder.Append("@"); 
            commandBuilder.Append(_AxisEnumerator[0]);
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(OnOff));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Enables the focus control if the autofocus option is installed
        /// </summary>
        /// <param name="axisMask">Specifies which axes to select.</param>
        /// <param name="OnOff">Boolean value that specifies the state of automatic focusing</param>
        public void AutoFocus(AxisMask axisMask, OnOff OnOff)
        {
            // Mask form. One state covers all selected axes.
            AxisSelectionEnumerator _AxisEnumerator = new AxisSelectionEnumerator(this.Controller, axisMask, "axisMask");

            StringBuilder commandBuilder = new StringBuilder();
            commandBuilder.Append("AUTOFOCUS "); 
            if (_AxisEnumerator.Count <= 0)
            {
                throw new ArgumentOutOfRangeException(_AxisEnumerator.ArgumentName, Properties.Resources.AtLeastOneAxisMustBeSelected);
            }
            for (int axis = 0; axis < _AxisEnumerator.Count; axis++)
            {
                commandBuilder.Append("@"); 
                commandBuilder.Append(_AxisEnumerator[axis]);
                commandBuilder.Append(" "); 
            }
            commandBuilder.Append(" "); 
            commandBuilder.Append(this.ToString(OnOff));

            this.Controller.Commands.ExecuteInternal(TaskNumber, commandBuilder.ToString());
        }

        /// <summary>
        /// Blocks the calling task from proceeding until the indicated axis has completed its move.
        /// </summary>
        /// <param name="waitOption">One of the enumerated values which determines the wait type.</param>
        /// <param name="axisIndex">The axis to be monitored.</param>
        /// <param name="timeout">Value in milliseconds to wait.
        /// <para>A value of -1 means to block without a timeout.</para>
        /// <para>A value of 0 means to return immediately regardless if the axis is done with motion.</para></param>
        /// <returns>
        /// True if the axis ends with motion done, false if it times out.
        /// </returns>
        public bool WaitForMotionDone(WaitOption waitOption, int axisIndex, int timeout)
        {
            // The index becomes a one-bit mask: index 3 gives 1 << 3 = 8. C# uses only the low
            // five bits of an int shift count, so an index must stay within 0 to 31 to land on its
            // own bit.
            return this.WaitForMotionDone(waitOption, (AxisMask)(1 << axisIndex), timeout);
        }

        /// <summary>
        /// Blocks the calling task from proceeding until all of the indicated axes have completed their moves.
        /// </summary>
        /// <param name="waitOption">One of the enumerated values which determines the wait type.</param>
        /// <param name="axisIndexes">The axes to be monitored.</param>
        /// <param name="timeout">Value in milliseconds to wait.
        /// <para>A value of -1 means to block without a timeout.</para>
        /// <para>A value of 0 means to return immediately regardless if the axes are done with motion.</para></param>
        /// <returns>
        /// True if the axes ends with motion done, false if it times out.
        /// </returns>
        public bool WaitForMotionDone(WaitOption waitOption, int[] axisIndexes, int timeout)
        {
            // Start with no bits set; each index adds one bit.
            int mask = 0;

            for (int i = 0; i < axisIndexes.Length; i++)
            {
                // Bits are ORed together, so a repeated index is harmless: {0, 2, 2} gives 1 | 4 |
                // 4 = 5. An empty array leaves the mask at 0, and that 0 is passed on as it is.
                mask |= 1 << axisIndexes[i];
            }

            return this.WaitForMotionDone(waitOption, (AxisMask)mask, timeout);
        }

        /// <summary>
        /// Blocks the calling task from proceeding until the indicated axis has completed its move.
        /// </summary>
        /// <param name="waitOption">One of the enumerated values which determines the wait type.</param>
        /// <param name="axisName">The axis to be monitored.</param>
        /// <param name="timeout">Value in milliseconds to wait.
        /// <para>A value of -1 means to block without a timeout.</para>
        /// <para>A value of 0 means to return immediately regardless if the axis is done with motion.</para></param>
        /// <returns>
        /// True if the axis ends with motion done, false if it times out.
        /// </returns>
        public bool WaitForMotionDone(WaitOption waitOption, string axisName, int timeout)
        {
            // The name is resolved to an axis number and routed through the index overload, which
            // builds the single-bit mask. All wait paths end in the mask overload.
            return this.WaitForMotionDone(waitOption, this.Controller.Information.Axes[axisName].Number, timeout);
        }

        /// <summary>
        /// Blocks the calling task from proceeding until all of the indicated axes have completed their moves.
        /// </summary>
        /// <param name="waitOption">One of the enumerated values which determines the wait type.</param>
        /// <param name="axisNames">The axes to be monitored.</param>
        /// <param name="timeout">Value in milliseconds to wait.
        /// <para>A value of -1 means to block without a timeout.</para>
        /// <para>A value of 0 means to return immediately regardless if the axes are done with motion.</para></param>
        /// <returns>
        /// True if the axes ends with motion done, false if it times out.
        /// </returns>
        public bool WaitForMotionDone(WaitOption waitOption, string[] axisNames, int timeout)
        {
            // Start with no bits set; each resolved name adds one bit.
            int mask = 0;

            for (int i = 0; i < axisNames.Length; i++)
            {
                // Each name is looked up to its axis number before the shift. Two names for the
                // same axis set the same bit only once. The axis number must stay within 0 to 31,
                // as in the index overloads.
                mask |= 1 << this.Controller.Information.Axes[axisNames[i]].Number;
            }

            return this.WaitForMotionDone(waitOption, (AxisMask)mask, timeout);
        }

        /// <summary>
        /// Blocks the calling task from proceeding until all of the indicated axes have completed their moves.
        /// </summary>
        /// <param name="waitOption">One of the enumerated values which determines the wait type.</param>
        /// <param name="axisMask">The axes to be monitored.</param>
        /// <param name="timeout">Value in milliseconds to wait.
        /// <para>A value of -1 means to block without a timeout.</para>
        /// <para>A value of 0 means to return immediately regardless if the axes are done with motion.</para></param>
        /// <returns>
        /// True if the axes ends with motion done, false if it times out.
        /// </returns>
        public bool WaitForMotionDone(WaitOption waitOption, AxisMask axisMask, int timeout)
        {
            // Every wait overload ends here. The mask picks an axis group from the controller's
            // command set, and that group's Motion object does the waiting and supplies the true
            // or false result.
            AxisFunctions axis = this.Controller.Commands.Axes[axisMask];
            return axis.Motion.WaitForMotionDone(waitOption, timeout);
        }

        /// <summary>
        /// Blocks the calling task from proceeding until the indicated axis has completed its move.
        /// </summary>
        /// <param name="waitOption">One of the enumerated values which determines the wait type.</param>
        /// <param name="axisIndex">The axis to be monitored.</param>
        public void WaitForMotionDone(WaitOption waitOption, int axisIndex)
        {
            // -1 is the documented no-timeout value, so this void overload blocks and drops the
            // boolean result.
            this.WaitForMotionDone(waitOption, axisIndex, -1);
        }

        /// <summary>
        /// Blocks the calling task from proceeding until all of the indicated axes have completed their moves.
        /// </summary>
        /// <param name="waitOption">One of the enumerated values which determines the wait type.</param>
        /// <param name="axisIndexes">The axes to be monitored.</param>
        public void WaitForMotionDone(WaitOption waitOption, int[] axisIndexes)
        {
            // -1 means no timeout, so this blocks and discards the result.
            this.WaitForMotionDone(waitOption, axisIndexes, -1);
        }

        /// <summary>
        /// Blocks the calling task from proceeding until the indicated axis has completed its move.
        /// </summary>
        /// <param name="waitOption">One of the enumerated values which determines the wait type.</param>
        /// <param name="axisName">The axis to be monitored.</param>
        public void WaitForMotionDone(WaitOption waitOption, string axisName)
        {
            // -1 means no timeout, so this blocks and discards the result.
            this.WaitForMotionDone(waitOption, axisName, -1);
        }

        /// <summary>
        /// Blocks the calling task from proceeding until all of the indicated axes have completed their moves.
        /// </summary>
        /// <param name="waitOption">One of the enumerated values which determines the wait type.</param>
        /// <param name="axisNames">The axes to be monitored.</param>
        public void WaitForMotionDone(WaitOption waitOption, string[] axisNames)
        {
            // -1 means no timeout, so this blocks and discards the result.
            this.WaitForMotionDone(waitOption, axisNames, -1);
        }

        /// <summary>
        /// Blocks the calling task from proceeding until all of the indicated axes have completed their moves.
        /// </summary>
        /// <param name="waitOption">One of the enumerated values which determines the wait type.</param>
        /// <param name="axisMask">The axes to be monitored.</param>
        public void WaitForMotionDone(WaitOption waitOption, AxisMask axisMask)
        {
            // -1 means no timeout, so this blocks and discards the result.
            this.WaitForMotionDone(waitOption, axisMask, -1);
        }

        /// <summary>
        /// Terminates all motion on a set of axes
        /// </summary>
        /// <param name="axisIndex">The axis index.</param>
        public void Abort(int axisIndex)
        {
            // Abort builds no text and does not pass TaskNumber. It goes to the axis functions for
            // the selection instead of ExecuteInternal.
            AxisFunctions axis = this.Controller.Commands.Axes[axisIndex];
            axis.Motion.Abort();
        }

        /// <summary>
        /// Terminates all motion on a set of axes
        /// </summary>
        /// <param name="axisIndexes">Specifies which axis to select by axis index.
        /// This is a zero-based number.</param>
        public void Abort(int[] axisIndexes)
        {
            // The index array selects the axis group directly, with no mask built here.
            AxisFunctions axis = this.Controller.Commands.Axes[axisIndexes];
            axis.Motion.Abort();
        }

        /// <summary>
        /// Terminates all motion on a set of axes
        /// </summary>
        /// <param name="axisName">Specifies which axis to select by axis name string.</param>
        public void Abort(string axisName)
        {
            // The name is handed straight to the axis indexer.
            AxisFunctions axis = this.Controller.Commands.Axes[axisName];
            axis.Motion.Abort();
        }

        /// <summary>
        /// Terminates all motion on a set of axes
        /// </summary>
        /// <param name="axisNames">Specifies which axis to select by axis name string.</param>
        public void Abort(string[] axisNames)
        {
            // The name array is handed straight to the axis indexer.
            AxisFunctions axis = this.Controller.Commands.Axes[axisNames];
            axis.Motion.Abort();
        }

        /// <summary>
        /// Terminates all motion on a set of axes
        /// </summary>
        /// <param name="axisMask">Specifies which axes to select.</param>
        public void Abort(AxisMask axisMask)
        {
            // The mask selects the group, and Motion.Abort acts on all of it.
            AxisFunctions axis = this.Controller.Commands.Axes[axisMask];
            axis.Motion.Abort();
        }
    }
}
