using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Garvaren.Common;
using Garvaren.Ensemble.Core;

namespace Garvaren.Ensemble.Tasks.Debug {
	/// <summary>
	/// Allows for the addition/removal/enumeration of breakpoints.
	/// </summary>
	public class BreakpointsManager : IEnumerable<FilePoint> {
		private Controller controller;
		private Task task;
		private List<FilePoint> locations = new List<FilePoint>();

		internal BreakpointsManager(Controller controller, Task task) {
			this.controller = controller;
			this.task = task;
		}

		/// <summary>
		/// Adds the specified location to the breakpoint list.
		/// </summary>
		/// <param name="location">The location.</param>
		public void Add(FilePoint location) {
			// Paths are lower-cased before lookup, so breakpoint lookups ignore case; throws if no
			// symbols are loaded.
			string query = this.task.Program.Debug.Symbols.Optimizer.ResolvePath(location.Path.ToLower()).DebugPath;
			Wrapper.dllSetBreakpoint(this.controller, this.task.Number, location.LineNumber, new StringBuilder(query));
			// The controller call comes first, so a failure there leaves the local list unchanged;
			// duplicates are not checked.
			this.locations.Add(location);
		}

		/// <summary>
		/// Removes the specified location from the breakpoint list.
		/// </summary>
		/// <param name="location">The location.</param>
		public void Remove(FilePoint location) {
			string query = this.task.Program.Debug.Symbols.Optimizer.ResolvePath(location.Path.ToLower()).DebugPath;
			Wrapper.dllClearBreakpoint(this.controller, this.task.Number, location.LineNumber, new StringBuilder(query));
			// Removes only the first equal entry from the local list.
			this.locations.Remove(location);
		}

		/// <summary>
		/// Removes all breakpoints.
		/// </summary>
		public void RemoveAll() {
			Wrapper.dllClearAllBreakpoints(this.controller, this.task.Number);
			this.locations.Clear();
		}

		#region IEnumerable implementations
		System.Collections.IEnumerator IEnumerable.GetEnumerator() {
			return this.locations.GetEnumerator();
		}

		/// <summary>
		/// Iterating yields the local list, which covers only breakpoints set through this manager.
		/// </summary>
		IEnumerator<FilePoint> IEnumerable<FilePoint>.GetEnumerator() {
			foreach (FilePoint val in this.locations) {
				yield return val;
			}
		}
		#endregion
	}
}
