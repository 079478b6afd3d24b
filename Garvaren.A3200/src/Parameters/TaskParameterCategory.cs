/*
 * Builds the root parameter category for one task and names it by that task's TaskId. The
 * constructor stores the id and passes its integer form to init as the context key. init builds
 * seven child categories and four direct int parameters, all with that key, and registers them
 * with the base class as "Task". The static Creator method builds the whole tree from a plain int.
 */
using Garvaren.Common;
namespace Garvaren.A3200.Parameters
{
    public class TaskParameterCategory : ParameterCategory, INamed<TaskId>
    {
        TaskFiberParameterCategory Fiber_;
        TaskIOParameterCategory IO_;
        TaskMemoryAllocationParameterCategory MemoryAllocation_;
        TaskMFOParameterCategory MFO_;
        TaskMotionParameterCategory Motion_;
        TaskCNCParameterCategory CNC_;
        TaskJoystickParameterCategory Joystick_;
        TypedParameter<int> TaskErrorAbortAxes_;
        TypedParameter<int> TaskTerminationAxes_;
        TypedParameter<int> TaskStopAbortAxes_;
        TypedParameter<int> ExecuteNumLines_;
        /// <summary>
        /// This field is set once in the constructor and is the only thing the Name and TaskId
        /// properties read.
        /// </summary>
        TaskId taskId;
        /// <summary>
        /// The same contextKey reaches every child constructor, so each parameter in the subtree is
        /// created for this one task.
        /// </summary>
        internal override void init(IParameterCreator creator, int contextKey)
        {
            this.Fiber_ =  (new TaskFiberParameterCategory(creator, contextKey));
        this.IO_ =  (new TaskIOParameterCategory(creator, contextKey));
        this.MemoryAllocation_ =  (new TaskMemoryAllocationParameterCategory(creator, contextKey));
        this.MFO_ =  (new TaskMFOParameterCategory(creator, contextKey));
        this.Motion_ =  (new TaskMotionParameterCategory(creator, contextKey));
        this.CNC_ =  (new TaskCNCParameterCategory(creator, contextKey));
        this.Joystick_ =  (new TaskJoystickParameterCategory(creator, contextKey));
        this.TaskErrorAbortAxes_ =  ((TypedParameter<int>)creator.CreateTask("TaskErrorAbortAxes", contextKey));
        this.TaskTerminationAxes_ =  ((TypedParameter<int>)creator.CreateTask("TaskTerminationAxes", contextKey));
        this.TaskStopAbortAxes_ =  ((TypedParameter<int>)creator.CreateTask("TaskStopAbortAxes", contextKey));
        this.ExecuteNumLines_ =  ((TypedParameter<int>)creator.CreateTask("ExecuteNumLines", contextKey));
            
            // Seven sub-groups and four direct parameters are registered, each array in its field
            // order. The four int parameters are created before this call so the array holds real
            // references.
            init("Task",new ParameterCategory[] {this.Fiber_, this.IO_, this.MemoryAllocation_, this.MFO_, this.Motion_, this.CNC_, this.Joystick_},new Parameter[] {this.TaskErrorAbortAxes_, this.TaskTerminationAxes_, this.TaskStopAbortAxes_, this.ExecuteNumLines_});
        }

        public TaskFiberParameterCategory Fiber {
			get {
				return this.Fiber_;
			}
		}

        public TaskIOParameterCategory IO {
			get {
				return this.IO_;
			}
		}

        public TaskMemoryAllocationParameterCategory MemoryAllocation {
			get {
				return this.MemoryAllocation_;
			}
		}

        public TaskMFOParameterCategory MFO {
			get {
				return this.MFO_;
			}
		}

        public TaskMotionParameterCategory Motion {
			get {
				return this.Motion_;
			}
		}

        public TaskCNCParameterCategory CNC {
			get {
				return this.CNC_;
			}
		}

        public TaskJoystickParameterCategory Joystick {
			get {
				return this.Joystick_;
			}
		}

        public TypedParameter<int> TaskErrorAbortAxes {
			get {
				return this.TaskErrorAbortAxes_;
			}
		}

        public TypedParameter<int> TaskTerminationAxes {
			get {
				return this.TaskTerminationAxes_;
			}
		}

        public TypedParameter<int> TaskStopAbortAxes {
			get {
				return this.TaskStopAbortAxes_;
			}
		}

        public TypedParameter<int> ExecuteNumLines {
			get {
				return this.ExecuteNumLines_;
			}
		}
        /// <summary>
        /// taskId is stored before init runs, although init itself never reads it. The key passed
        /// to init is the int cast of the same id, so for TaskId value 1 every parameter below is
        /// created with key 1.
        /// </summary>
        internal TaskParameterCategory(IParameterCreator creator, TaskId task)
        {
            this.taskId = task;
            init(creator, (int)task);
        }

        /// <summary>
        /// Because this is an explicit interface member, Name is visible only through
        /// INamed&lt;TaskId&gt;. The public TaskId property returns the same value.
        /// </summary>
        TaskId INamed<TaskId>.Name {
            get { return taskId; }
        }

        public TaskId TaskId
        {
            get { return taskId; }
        }

        /// <summary>
        /// The int becomes both the TaskId and the context key, with no range check made here. For
        /// example, Creator(creator, 2) builds the tree with (TaskId)2 and creates every parameter
        /// with key 2.
        /// </summary>
        internal static TaskParameterCategory Creator(IParameterCreator creator, int task)
        {
            return new TaskParameterCategory(creator, ((TaskId)task));
        }
    }
}
