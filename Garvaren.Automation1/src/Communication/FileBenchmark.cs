/*
 * Describes a file benchmark. FileBenchmarkTest names an operation, how many times to run it, the
 * batch size and the item size, and FileBenchmarkResult reports timing statistics in milliseconds.
 * Both are read-only to outside code because their setters are internal.
 */
using System;

namespace Garvaren.Automation1.Communication
{
	public class FileBenchmarkResult
	{
		internal FileBenchmarkResult() { }

		/// <summary>
		/// Stores the five timing figures exactly as given; no relation between them, such as min
		/// being at most max, is enforced here.
		/// </summary>
		public FileBenchmarkResult(System.Double totalTimeInMs, System.Double minInMs, System.Double maxInMs, System.Double averageInMs, System.Double standardDeviationInMs)
		{
			TotalTimeInMs = totalTimeInMs;
			MinInMs = minInMs;
			MaxInMs = maxInMs;
			AverageInMs = averageInMs;
			StandardDeviationInMs = standardDeviationInMs;
		}

		public System.Double TotalTimeInMs { get; internal set; }
		public System.Double MinInMs { get; internal set; }
		public System.Double MaxInMs { get; internal set; }
		public System.Double AverageInMs { get; internal set; }
		public System.Double StandardDeviationInMs { get; internal set; }
	}

	public class FileBenchmarkTest
	{
		internal FileBenchmarkTest() { }

		public FileBenchmarkTest(Garvaren.Automation1.Communication.FileBenchmarkOperation operation, System.Int32 numberOfExecutions, System.Int32 numberOfItemsPerBatch, System.Int32 sizeOfEachItem)
		{
			Operation = operation;
			NumberOfExecutions = numberOfExecutions;
			NumberOfItemsPerBatch = numberOfItemsPerBatch;
			SizeOfEachItem = sizeOfEachItem;
		}

		public Garvaren.Automation1.Communication.FileBenchmarkOperation Operation { get; internal set; }
		public System.Int32 NumberOfExecutions { get; internal set; }
		public System.Int32 NumberOfItemsPerBatch { get; internal set; }
		public System.Int32 SizeOfEachItem { get; internal set; }
	}

}
