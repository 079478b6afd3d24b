/*
 * Exposes the programs loaded on a controller as a collection, reading their info through the
 * wrapper with the controller's handle. Each lookup builds a new LoadedProgram, and any error code
 * from a wrapper call is thrown by ExceptionResolver.
 */
using System.Collections;
using System.Collections.Generic;
using Garvaren.A3200.Exceptions;
using Garvaren.A3200.SystemDLLWrapper;

namespace Garvaren.A3200.Tasks
{
	public class LoadedProgramCollection : IEnumerable<LoadedProgram>
	{
		private readonly Controller controller;

		internal LoadedProgramCollection(Controller controller)
		{
			this.controller = controller;
		}

		public LoadedProgram this[string name]
		{
			get
			{
				tagAER_PROG_HANDLE item = new tagAER_PROG_HANDLE();
				tagAER_PROG_INFO info = new tagAER_PROG_INFO();
				// Only the name is set to find the program, and the other handle fields keep their
				// defaults.
				item.szName = name;
				ExceptionResolver.ResolveThrow(Wrapper.AerSysProgramGetInfoFromHandle(controller.Handle.Value, ref item, ref info));
				return new LoadedProgram(controller, info);
			}
		}

		public void Load(string filePath)
		{
			ExceptionResolver.ResolveThrow(Wrapper.AerProgramAddFile(controller.Handle.Value, filePath));
		}

		public IEnumerator<LoadedProgram> GetEnumerator()
		{
			List<LoadedProgram> list = new List<LoadedProgram>();
			// Checks slot numbers 0 to 99 and keeps the slots whose handle name is not empty. A
			// failed call on any slot throws and ends the whole enumeration.
			for (int i = 0; i < 100; i++)
			{
				tagAER_PROG_INFO info = new tagAER_PROG_INFO();
				ExceptionResolver.ResolveThrow(Wrapper.AerSysProgramGetInfoFromNumber(controller.Handle.Value, i, ref info));
				if (!string.IsNullOrEmpty(info.ProgHandle.szName))
				{
					list.Add(new LoadedProgram(controller, info));
				}
			}
			// The list is filled before returning, so the enumerator holds what was loaded when
			// this was called.
			return list.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
