using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Garvaren.AeroBasic.Coff;
using Garvaren.Common;
using Garvaren.Ensemble.Communication;
using Garvaren.Ensemble.Core;
using Garvaren.Ensemble.Status;

using aba = Garvaren.AeroBasic;
using abc = Garvaren.Ensemble.Information;

namespace Garvaren.Ensemble.Tasks.Debug {
	/// <summary>
	/// Represents the program debugging interface.
	/// </summary>
	public class ProgramDebug {
		private Controller controller;
		private Task task;
		private Symbols symbols;
		private BreakpointsManager breakpoints;

		internal ProgramDebug(Controller controller, Task task) {
			this.controller = controller;
			this.task = task;
			this.breakpoints = new BreakpointsManager(controller, task);
		}

		internal Symbols Symbols {
			get { return this.symbols; }
			set { this.symbols = value; }
		}

		/// <summary>
		/// Gets a value indicating whether the symbols are loaded for this program.
		/// </summary>
		/// <value>
		/// <c>true</c> if [symbols loaded]; otherwise, <c>false</c>.
		/// </value>
		public bool SymbolsLoaded {
			get {
				StringBuilder text = new StringBuilder(260);
				int areLoaded;
				Wrapper.dllAreSymbolsLoaded(this.controller, this.task.Number, out areLoaded, text);
				return areLoaded == 1;
			}
		}

		/// <summary>
		/// Gets the symbols file.
		/// </summary>
		/// <value>
		/// The symbols file.
		/// </value>
		public string SymbolsFile {
			get {
				StringBuilder text = new StringBuilder(260);
				int areLoaded;
				Wrapper.dllAreSymbolsLoaded(this.controller, this.task.Number, out areLoaded, text);
				return System.IO.Path.GetFullPath(text.ToString());
			}
		}

		internal string RawSymbols {
			get {
				string symbols;
				IntPtr found = IntPtr.Zero;
				Wrapper.dllDumpReferencesXmlString(this.controller, this.task.Number, out found);
				symbols = Marshal.PtrToStringAnsi(found);
				Wrapper.dllFreeReferecesXmlString(out found);
				return symbols;
			}
		}

		/// <summary>
		/// Gets the current position (reference path and line number) executing on the drive.
		/// </summary>
		/// <value>The position.</value>
		public FilePoint Location {
			get {
				// line number (SEM_LINE) can be stale if the task responsible for updating
				// the diagnostic packet has gone too long without an update
				// therefore, we use the diagnostic packet to ensure we're
				// reading from a task with an update, and then call it again
				// to ensure we get coherency across both views since there may
				// be multiple updates before we retrieve the actual values.
				// we don't need to read it a third time because we're using the
				// PC (task position) and not other diagnostic packet values.
				DiagPacket packet = new DiagPacket();
				// 1023 is passed to the diagnostic packet call as is.
				Wrapper.dllDriveDiagPacket(this.controller, Global.ControllerAxisNumber, ref packet);

				TaskInfoCollection<int> pcs = ControllerDiagPacket.GetTaskInformation(packet);

				LineNumberInfo info = new LineNumberInfo();
				// Uses this task's program counter from the packet to find its file and line.
				Wrapper.dllGetLineNumberFile(this.controller, this.task.Number, pcs[task.Name], ref info);
				info.FilePath = SafeFilePath(info.FilePath);

				// Throws if the native call leaves FilePath null, since GetFullPath does not
				// accept null.
				return new FilePoint(System.IO.Path.GetFullPath(info.FilePath), info.LineNumber);
			}
		}

		/// <summary>
		/// Gets the breakpoints manager.
		/// </summary>
		/// <value>The breakpoints manager.</value>
		public BreakpointsManager Breakpoints {
			get { return this.breakpoints; }
		}

		/// <summary>
		/// Gets the file names associated with this program.
		/// </summary>
		/// <value>The file names.</value>
		public string[] FileNames {
			get {
				// Without loaded symbols an empty array is returned, not null.
				if (this.symbols != null) {
					List<string> ret = new List<string>();
					foreach (Library lib in this.symbols.Libraries) {
						foreach (AerobasicFile file in lib.Files) {
							ret.Add(file.Path);
						}
					}
					return ret.ToArray();
				}
				return new string[0];
			}
		}

		/// <summary>
		/// Steps into a function.
		/// </summary>
		public void StepInto() {
			// Downloaded programs don't have symbols, therefore we should use none of the Step() functions that check if we leave the program.
			Wrapper.dllStepApplicationNoWait(this.controller, this.task.Number);
		}

		/// <summary>
		/// Steps over a function.
		/// </summary>
		public void StepOver() {
			// Unlike StepInto, this relies on native calls that expect symbols to be loaded.
			Wrapper.dllStepApplicationOverLine(this.controller, this.task.Number);
		}

		/// <summary>
		/// Steps out of a function.
		/// </summary>
		public void StepOut() {
			Wrapper.dllStepApplicationOut(this.controller, this.task.Number);
		}

		/// <summary>
		/// Pauses the program execution.
		/// </summary>
		public void Pause() {
			Wrapper.dllPauseApplication(this.controller, this.task.Number);
		}

		/// <summary>
		/// Loads the symbols to be used by debugger.
		/// </summary>
		/// <param name="path">The AeroBasic program.</param>
		public void LoadSymbols(string path) {
			// allow it to have 'relative' syntax.
			path = System.IO.Path.GetFullPath(path);

			// compile bco
			if (System.IO.Path.GetExtension(path).Equals(".ab")) {
				aba.BuildSettings settings = new aba.BuildSettings();
				foreach (abc.AxisInfo axis in this.controller.Information.Axes) {
					settings.Compiler.AxisNames[axis.Number] = axis.Name;
				}

				aba.BuildResults results = aba.Builder.Build(path, settings);
				if (!results.Succeeded) {
					// A failed build throws here rather than returning false as Program.Load does.
					throw new Exception(String.Format(Garvaren.Ensemble.Properties.Resources.ErrorCompilingFileText, path));
				}
				path = System.IO.Path.ChangeExtension(path, ".bco");
			}

			// Now open the application and check if the debug symbols match.
			Wrapper.dllOpenApplication(this.controller, this.task.Number, new StringBuilder(path));
			// Must follow the open call, since it validates against the application just opened.
			Wrapper.dllValidateSymbols(this.controller, this.task.Number);

			// check if the loaded AeroBasic program matches the debug file to ensure we don't show the incorrect position.            
			this.symbols = Parser.LoadSymbols(this.RawSymbols);
		}

		#region breakpoints, step(into,over,out)
		/// <summary>
		/// Gets the the program context at the current location.
		/// </summary>
		/// <returns>The current context.</returns>
		public CurrentContext LoadContext() {
			return this.LoadContext(this.Location);
		}

		/// <summary>
		/// Gets the scope associated with the specified position.
		/// </summary>
		/// <param name="position">The position.</param>
		/// <returns>The current context.</returns>
		public CurrentContext LoadContext(FilePoint position) {
			// Throws if no symbols are loaded.
			return this.LoadContext(this.symbols.Optimizer.ResolveFilePoint(position));
		}

		/// <summary>
		/// Gets scope at the specified program counter.
		/// </summary>
		/// <param name="programCounter">The program counter.</param>
		/// <returns>The current context.</returns>
		public CurrentContext LoadContext(int programCounter) {
			return new CurrentContext(this.controller, this.task, this.symbols, programCounter);
		}

		/// <summary>
		/// Converts a program counter to a file position.
		/// </summary>
		/// <param name="counter">The counter.</param>
		public FilePoint CounterToPosition(int counter) {
			LineNumberInfo info = new LineNumberInfo();
			// Preallocates 512 characters for the native call to write the path into.
			info.FilePath = new string('\0', 512);
			Wrapper.dllGetLineNumberFile(this.controller, this.task.Number, counter, ref info);
			info.FilePath = this.SafeFilePath(info.FilePath);

			FilePoint p = new FilePoint(System.IO.Path.GetFullPath(info.FilePath.Clone() as string), info.LineNumber);
			return p;
		}
		#endregion

		
		/// <summary>
		/// Drops everything up to and including the first '&gt;', e.g. "x&gt;C:\a.ab" becomes
		/// "C:\a.ab"; null is passed through.
		/// </summary>
		private string SafeFilePath(string path) {
			//Info released in the release notes: Dll file paths with ">" at the beginning of the line number information update only.
			if (path == null) {
				return path;
			}
			if (path.Contains(">")) {
				return path.Substring(path.IndexOf('>') + 1);
			}
			return path;
		}
	}
}
