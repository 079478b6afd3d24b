namespace Garvaren.Automation1.DotNet
{
	using Garvaren.Automation1.Communication;

	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Xml.Linq;

	/// <summary>
	/// Configuration item for which programs to automatically load on the controller.
	/// </summary>
	public sealed class ConfiguredProgramAutomation : ConfigurationItem
	{
		/// <summary>
		/// Programs to load on the controller after the controller has been reset.
		/// </summary>
		public List<CompiledProgram> CompiledProgramsToLoad { get; } = new List<CompiledProgram>();

		/// <summary>
		/// Programs to run on the controller after the controller has been reset.
		/// </summary>
		public List<CompiledProgram> CompiledProgramsToRun { get; } = new List<CompiledProgram>();

		/// <summary>
		/// Source files to include when running <see cref="CommandString.ActivateProgramAutomation"/>.
		/// </summary>
		public List<ProgramSourceFile> ProgramSourceFilesToInclude { get; } = new List<ProgramSourceFile>();

		/// <summary>
		/// Libraries to automatically load into every program.
		/// </summary>
		public List<CompiledLibrary> CompiledLibrariesToLoad { get; } = new List<CompiledLibrary>();

		/// <summary>
		/// Create an instance of this class.
		/// </summary>
		public ConfiguredProgramAutomation() { }

		/// <summary>
		/// Reads the layout written by GetBytes. Programs, SourceFiles and Libraries may each be
		/// absent, which yields an empty list.
		/// </summary>
		internal ConfiguredProgramAutomation(byte[] content)
		{
			if (content == null)
			{
				throw ExceptionResolver.InternalErrorException_VersionedConfiguration_ProgramAutomationCorrupt("nothing retrieved");
			}

			VersionedXmlFile.LoadXmlFromBytes(content, Constants.SupportedProgramAutomationSchemaVersion, Constants.OldestCompatibleProgramAutomationFileVersion, out XElement root);

			IEnumerable<XElement> programElements = root.Element("Programs")?.Elements("Program");
			if (programElements != null)
			{
				foreach (XElement programElement in programElements)
				{
					XElement modeElement = programElement.Element("Mode");
					// Mode, Path and TaskId are all checked before the mode is parsed, so the
					// first missing field is the one reported.
					if (modeElement == null || string.IsNullOrWhiteSpace(modeElement.Value))
					{
						throw ExceptionResolver.InternalErrorException_VersionedConfiguration_ProgramAutomationCorrupt("missing mode");
					}

					XElement pathElement = programElement.Element("Path");
					if (pathElement == null || string.IsNullOrWhiteSpace(pathElement.Value))
					{
						throw ExceptionResolver.InternalErrorException_VersionedConfiguration_ProgramAutomationCorrupt("missing program path");
					}

					if (!ControllerConfiguration.TryGetIntCultureInvariant(programElement.Element("TaskId"), out int taskIndex))
					{
						throw ExceptionResolver.InternalErrorException_VersionedConfiguration_ProgramAutomationCorrupt("missing task index");
					}

					// Enum.Parse throws for an unknown name before the default branch can run, so
					// the default case catches only numeric text that names no member, such as
					// "5".
					switch ((ProgramMode)Enum.Parse(typeof(ProgramMode), modeElement.Value))
					{
						case ProgramMode.AutoRun:
							// Running and loading go to separate lists; GetBytes writes them back
							// as one Programs element, distinguished by Mode.
							this.CompiledProgramsToRun.Add(new CompiledProgram(pathElement.Value, taskIndex));
							break;

						case ProgramMode.AutoLoad:
							// The CompiledProgram constructor validates the path and task again,
							// so a stored reserved or out-of-range task index fails here.
							this.CompiledProgramsToLoad.Add(new CompiledProgram(pathElement.Value, taskIndex));
							break;

						default:
							throw ExceptionResolver.InternalErrorException_VersionedConfiguration_ProgramAutomationCorrupt("invalid mode");
					}
				}
			}

			IEnumerable<XElement> sourceFileElements = root.Element("SourceFiles")?.Elements("SourceFile");
			if (sourceFileElements != null)
			{
				foreach (XElement sourceFileElement in sourceFileElements)
				{
					XElement pathElement = sourceFileElement.Element("Path");
					if (pathElement == null || string.IsNullOrWhiteSpace(pathElement.Value))
					{
						throw ExceptionResolver.InternalErrorException_VersionedConfiguration_ProgramAutomationCorrupt("missing source file path");
					}

					this.ProgramSourceFilesToInclude.Add(new ProgramSourceFile(pathElement.Value));
				}
			}

			IEnumerable<XElement> libraryElements = root.Element("Libraries")?.Elements("Library");
			if (libraryElements != null)
			{
				foreach (XElement libraryElement in libraryElements)
				{
					XElement pathElement = libraryElement.Element("Path");
					if (pathElement == null || string.IsNullOrWhiteSpace(pathElement.Value))
					{
						throw ExceptionResolver.InternalErrorException_VersionedConfiguration_ProgramAutomationCorrupt("missing library path");
					}

					XElement autoImportElement = libraryElement.Element("AutoImport");
					// A missing or blank AutoImport means false; any other value that is not
					// "true" or "false" makes the bool conversion throw.
					bool shouldAutoImport = autoImportElement == null || string.IsNullOrWhiteSpace(autoImportElement.Value)
						? false
						: (bool)autoImportElement;
					this.CompiledLibrariesToLoad.Add(new CompiledLibrary(pathElement.Value, shouldAutoImport));
				}
			}
		}

		/// <summary>
		/// The order is run programs, then load programs, libraries and source files; the reader
		/// looks elements up by name, so order is not relied on.
		/// </summary>
		internal override byte[] GetBytes()
		{
			return VersionedXmlFile.CreateAsBytes(Constants.SupportedProgramAutomationSchemaVersion, Constants.OldestCompatibleProgramAutomationFileVersion, new[]
			{
				new XElement("Programs", new[]
				{
					this.CompiledProgramsToRun.Select(program => new XElement("Program", new[]
					{
						new XElement("Mode", ProgramMode.AutoRun),
						new XElement("Path", program.Path),
						new XElement("TaskId", program.TaskIndex)
					})),
					this.CompiledProgramsToLoad.Select(program => new XElement("Program", new[]
					{
						new XElement("Mode", ProgramMode.AutoLoad),
						new XElement("Path", program.Path),
						new XElement("TaskId", program.TaskIndex)
					}))
				}),
				new XElement("Libraries", this.CompiledLibrariesToLoad.Select(library => new XElement("Library", new[]
				{
					new XElement("AutoImport", library.ShouldAutoImport),
					new XElement("Path", library.Path)
				}))),
				new XElement("SourceFiles", this.ProgramSourceFilesToInclude.Select(sourceFile => new XElement("SourceFile", new XElement("Path", sourceFile.Path))))
			});
		}

		/// <summary>
		/// Stored by name in the Mode element, so renaming a member breaks existing files.
		/// </summary>
		internal enum ProgramMode
		{
			AutoRun,
			AutoLoad
		}

		/// <summary>
		/// Defines the compiled program to load on initialization.
		/// </summary>
		public sealed class CompiledProgram : IEquatable<CompiledProgram>
		{
			/// <summary>
			/// Create an instance of this class.
			/// </summary>
			/// <param name="path">The path to load the program from.</param>
			/// <param name="taskIndex">The task index to load the program on.</param>
			public CompiledProgram(string path, int taskIndex)
			{
				if (string.IsNullOrEmpty(path))
				{
					throw new ArgumentNullException(nameof(path));
				}

				// Valid task indices run from 0 to MaxTheoreticalTaskCount minus one, and the
				// reserved index is rejected on its own.
				if (taskIndex < 0 || taskIndex >= Constants.MaxTheoreticalTaskCount)
				{
					throw ExceptionResolver.ArgumentException_ArgumentChecking_InvalidTask();
				}

				if (taskIndex == Constants.ReservedTaskIndex)
				{
					throw ExceptionResolver.ArgumentException_API_CannotUseReservedTask();
				}

				// The path must pass both the program-file check and the compiled-file check.
				if (!Compiler.IsAeroScriptProgramFile(path) || !Compiler.IsCompiledAeroScriptFile(path))
				{
					throw new ArgumentException("The path must point to a compiled AeroScript program.");
				}

				this.Path = path;
				this.TaskIndex = taskIndex;
			}

			/// <summary>
			/// The path to the program on your computer.
			/// </summary>
			public string Path { get; }

			/// <summary>
			/// The task index to load the program on.
			/// </summary>
			public int TaskIndex { get; }

			/// <inheritdoc />
			public override int GetHashCode()
			{
				// Overflow wraps in the unchecked block. The seed 17 and multiplier 29 mix both
				// fields so that equal objects hash alike, in line with Equals.
				unchecked
				{
					int hash = 17;
					hash = (hash * 29) + this.Path.GetHashCode();
					hash = (hash * 29) + this.TaskIndex.GetHashCode();
					return hash;
				}
			}

			/// <inheritdoc />
			public override bool Equals(object obj)
			{
				// The as cast yields null for other types, so Equals returns false instead of
				// throwing.
				return this.Equals(obj as CompiledProgram);
			}

			/// <inheritdoc />
			public bool Equals(CompiledProgram other)
			{
				if (other == null)
				{
					return false;
				}

				// Paths are compared with ordinal, case-sensitive string equality.
				return this.Path == other.Path
					&& this.TaskIndex == other.TaskIndex;
			}

			/// <summary>
			/// Determines whether two specified instances of <see cref="CompiledProgram"/> are equal.
			/// </summary>
			/// <param name="left">The left value to compare.</param>
			/// <param name="right">The right value to compare.</param>
			/// <returns>True if left and right are equal; otherwise, false.</returns>
			public static bool operator ==(CompiledProgram left, CompiledProgram right)
			{
				// Covers the case where both are null as well as the same instance.
				if (object.ReferenceEquals(left, right))
				{
					return true;
				}

				// The casts to object avoid calling this operator again, which would recurse
				// forever.
				if (((object)left == null) || ((object)right == null))
				{
					return false;
				}

				return left.Equals(right);
			}

			/// <summary>
			/// Determines whether two specified instances of <see cref="CompiledProgram"/> are not equal.
			/// </summary>
			/// <param name="left">The left value to compare.</param>
			/// <param name="right">The right value to compare.</param>
			/// <returns>True if left and right are not equal; otherwise, false.</returns>
			public static bool operator !=(CompiledProgram left, CompiledProgram right)
			{
				return !(left == right);
			}
		}

		/// <summary>
		/// Defines the compiled library to load on init.
		/// </summary>
		public sealed class CompiledLibrary : IEquatable<CompiledLibrary>
		{
			/// <summary>
			/// Create an instance of this class.
			/// </summary>
			/// <param name="path">The path to load the library from.</param>
			public CompiledLibrary(string path)
				: this(path, false)
			{
			}

			/// <summary>
			/// Create an instance of this class.
			/// </summary>
			/// <param name="path">The path to load the library from.</param>
			/// <param name="shouldAutoImport">True to auto import; otherwise, false.</param>
			public CompiledLibrary(string path, bool shouldAutoImport)
			{
				if (string.IsNullOrEmpty(path))
				{
					throw new ArgumentNullException(nameof(path));
				}

				// Libraries must pass the library-file check as well as the compiled-file check.
				if (!Compiler.IsAeroScriptLibraryFile(path) || !Compiler.IsCompiledAeroScriptFile(path))
				{
					throw new ArgumentException("The path must point to a compiled AeroScript library.");
				}

				this.Path = path;
				this.ShouldAutoImport = shouldAutoImport;
			}

			/// <summary>
			/// The path to the library on your computer.
			/// </summary>
			public string Path { get; }

			/// <summary>
			/// True will auto import the library; otherwise, false.
			/// </summary>
			public bool ShouldAutoImport { get; }

			/// <inheritdoc />
			public override int GetHashCode()
			{
				unchecked
				{
					int hash = 17;
					hash = (hash * 29) + this.Path.GetHashCode();
					hash = (hash * 29) + this.ShouldAutoImport.GetHashCode();
					return hash;
				}
			}

			/// <inheritdoc />
			public override bool Equals(object obj)
			{
				return this.Equals(obj as CompiledLibrary);
			}

			/// <inheritdoc />
			public bool Equals(CompiledLibrary other)
			{
				if (other == null)
				{
					return false;
				}

				// Two entries with the same path but different ShouldAutoImport values are not
				// equal.
				return this.Path == other.Path
					&& this.ShouldAutoImport == other.ShouldAutoImport;
			}

			/// <summary>
			/// Determines whether two specified instances of <see cref="CompiledLibrary"/> are equal.
			/// </summary>
			/// <param name="left">The left value to compare.</param>
			/// <param name="right">The right value to compare.</param>
			/// <returns>True if left and right are equal; otherwise, false.</returns>
			public static bool operator ==(CompiledLibrary left, CompiledLibrary right)
			{
				if (object.ReferenceEquals(left, right))
				{
					return true;
				}

				if (((object)left == null) || ((object)right == null))
				{
					return false;
				}

				return left.Equals(right);
			}

			/// <summary>
			/// Determines whether two specified instances of <see cref="CompiledLibrary"/> are not equal.
			/// </summary>
			/// <param name="left">The left value to compare.</param>
			/// <param name="right">The right value to compare.</param>
			/// <returns>True if left and right are not equal; otherwise, false.</returns>
			public static bool operator !=(CompiledLibrary left, CompiledLibrary right)
			{
				return !(left == right);
			}
		}

		/// <summary>
		/// Defines the program source file to include when running <see cref="CommandString.ActivateProgramAutomation"/>.
		/// </summary>
		public sealed class ProgramSourceFile : IEquatable<ProgramSourceFile>
		{
			/// <summary>
			/// Create an instance of this class.
			/// </summary>
			/// <param name="path">The path to the source file to load.</param>
			public ProgramSourceFile(string path)
			{
				if (string.IsNullOrEmpty(path))
				{
					throw new ArgumentNullException(nameof(path));
				}

				// Unlike the other two types, the source file must be uncompiled program source.
				if (!Compiler.IsAeroScriptSourceFile(path) || !Compiler.IsAeroScriptProgramFile(path))
				{
					throw new ArgumentException("The path must point to an AeroScript program source file.");
				}

				this.Path = path;
			}

			/// <summary>
			/// The path to the source file.
			/// </summary>
			public string Path { get; }

			/// <inheritdoc />
			public override int GetHashCode()
			{
				unchecked
				{
					int hash = 17;
					hash = (hash * 29) + this.Path.GetHashCode();
					return hash;
				}
			}

			/// <inheritdoc />
			public override bool Equals(object obj)
			{
				return this.Equals(obj as ProgramSourceFile);
			}

			/// <inheritdoc />
			public bool Equals(ProgramSourceFile other)
			{
				if (other == null)
				{
					return false;
				}

				return this.Path == other.Path;
			}

			/// <summary>
			/// Determines whether two specified instances of <see cref="ProgramSourceFile"/> are equal.
			/// </summary>
			/// <param name="left">The left value to compare.</param>
			/// <param name="right">The right value to compare.</param>
			/// <returns>True if left and right are equal; otherwise, false.</returns>
			public static bool operator ==(ProgramSourceFile left, ProgramSourceFile right)
			{
				if (object.ReferenceEquals(left, right))
				{
					return true;
				}

				if (((object)left == null) || ((object)right == null))
				{
					return false;
				}

				return left.Equals(right);
			}

			/// <summary>
			/// Determines whether two specified instances of <see cref="ProgramSourceFile"/> are not equal.
			/// </summary>
			/// <param name="left">The left value to compare.</param>
			/// <param name="right">The right value to compare.</param>
			/// <returns>True if left and right are not equal; otherwise, false.</returns>
			public static bool operator !=(ProgramSourceFile left, ProgramSourceFile right)
			{
				return !(left == right);
			}
		}
	}
}
