/*
 * Builds the top-level category for one task and ties it to a TaskId. The constructor stores the
 * TaskId and converts it to an int, which becomes the contextKey for init. Init builds the memory
 * allocation and motion child categories, then requests four task parameters through CreateTask.
 * The static Creator method is the reverse entry point: it turns an int into a TaskId before
 * calling the constructor.
 */
using Garvaren.Common;

namespace Garvaren.Ensemble.Parameters
{
    public class TaskParameterCategory : ParameterCategory, INamed<TaskId>
    {
        /// <summary>
        /// Children are built first. Then come AutoRunProgram, as a string, and the three axis
        /// settings, as ints; every request uses the same contextKey.
        /// </summary>
        internal override void init(IParameterCreator creator, int contextKey)
        {
            MemoryAllocation_ = new TaskMemoryAllocationParameterCategory(creator, contextKey);
            Motion_ = new TaskMotionParameterCategory(creator, contextKey);

            AutoRunProgram_ = (TypedParameter<string>) creator.CreateTask("AutoRunProgram", contextKey);
            TaskErrorAbortAxes_ = (TypedParameter<int>) creator.CreateTask("TaskErrorAbortAxes", contextKey);
            TaskTerminationAxes_ = (TypedParameter<int>) creator.CreateTask("TaskTerminationAxes", contextKey);
            TaskStopAbortAxes_ = (TypedParameter<int>) creator.CreateTask("TaskStopAbortAxes", contextKey);

            init("Task", new ParameterCategory[] { MemoryAllocation_, Motion_ },new Parameter[] { AutoRunProgram_, TaskErrorAbortAxes_, TaskTerminationAxes_, TaskStopAbortAxes_ });
        }

        private TaskMemoryAllocationParameterCategory MemoryAllocation_;
        public TaskMemoryAllocationParameterCategory MemoryAllocation
        {
            get { return MemoryAllocation_; }
        }

        private TaskMotionParameterCategory Motion_;
        public TaskMotionParameterCategory Motion
        {
            get { return Motion_; }
        }

        private TypedParameter<string> AutoRunProgram_;
        public TypedParameter<string> AutoRunProgram
        {
            get { return AutoRunProgram_; }
        }

        private TypedParameter<int> TaskErrorAbortAxes_;
        public TypedParameter<int> TaskErrorAbortAxes
        {
            get { return TaskErrorAbortAxes_; }
        }

        private TypedParameter<int> TaskTerminationAxes_;
        public TypedParameter<int> TaskTerminationAxes
        {
            get { return TaskTerminationAxes_; }
        }

        private TypedParameter<int> TaskStopAbortAxes_;
        public TypedParameter<int> TaskStopAbortAxes
        {
            get { return TaskStopAbortAxes_; }
        }

        /// <summary>
        /// Set only by the constructor. The explicit INamed&lt;TaskId&gt;.Name returns it, and the
        /// public TaskId property reads through that interface member rather than the field.
        /// </summary>
        private TaskId taskId;
        TaskId INamed<TaskId>.Name { get { return taskId; } }
        public TaskId TaskId
        {
            get { return ((INamed<TaskId>)this).Name; }
        }

        /// <summary>
        /// taskId is stored before init runs. A TaskId whose value is 3, for example, becomes
        /// contextKey 3 for every child and parameter.
        /// </summary>
        internal TaskParameterCategory(IParameterCreator creator, TaskId task)
        {
            taskId = task;

            init(creator, (int)task);
        }
        /// <summary>
        /// Takes the task as an int and casts it to TaskId with no range check. The constructor
        /// casts it back, so the contextKey equals the input: 2 gives 2.
        /// </summary>
        internal static TaskParameterCategory Creator(IParameterCreator creator, int task)
        {
            return new TaskParameterCategory(creator, (TaskId)task);
        }
    }
}
