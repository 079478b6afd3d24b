/*
 * Serves as the controller-level root commands (task number 0, all controller axes) while also
 * holding one RootCommands per controller task. These can be reached by position or TaskId and
 * enumerated. Every property and enumerator call forwards to the NamedConstantCollection built
 * once in the constructor.
 */
using System.Collections;
using System.Collections.Generic;
using Garvaren.A3200.Information;
using Garvaren.Common.Collections;

namespace Garvaren.A3200.Commands
{
    /// <summary>
    /// New type of class that holds the entire top-level controller general commands.
    /// </summary>
    public class TaskSelectionCommands : RootCommands, INamedConstantCollection<RootCommands, TaskId>
    {
        #region Necessary Declarations

        private readonly NamedConstantCollection<RootCommands, TaskId> rootCommands;

        #endregion

        #region Constructors

        internal TaskSelectionCommands(Controller controller)
            : base(controller, 0, new AxisSelectionEnumerator(controller, controller.Information.Axes.Mask, "controller"))
        {
            // One entry per task in AllTasks; entry i gets task number i, so position matches task
            // index.
            RootCommands[] rootCommands = new RootCommands[controller.Tasks.AllTasks.Length];
            for (int i = 0; i < rootCommands.Length; i++)
            {
                // Each task gets its own enumerator over every controller axis, with "controller"
                // as the argument name reported in its exceptions.
                rootCommands[i] = new RootCommands(controller, i, new AxisSelectionEnumerator(controller, controller.Information.Axes.Mask, "controller"));
            }

            this.rootCommands = new NamedConstantCollection<RootCommands, TaskId>(rootCommands);
        }

        #endregion

        #region Properties

        public int Capacity
        {
            get { return this.rootCommands.Capacity; }
        }

        public int Count
        {
            get { return this.rootCommands.Count; }
        }

        public RootCommands this[int index]
        {
            get { return this.rootCommands[index]; }
        }

        public RootCommands this[TaskId name]
        {
            get { return this.rootCommands[name]; }
        }

        #endregion

        #region Methods

        public IEnumerator<RootCommands> GetEnumerator()
        {
            return this.rootCommands.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.rootCommands.GetEnumerator();
        }

        #endregion
    }
}
