using System;

namespace Garvaren.Ensemble.Parameters
{    
    #region SystemMemoryAllocationParameterCategory
    /// <summary>Memory Allocation</summary>
    public class SystemMemoryAllocationParameterCategory : ParameterCategory
    {
        #region Internal Declarations
        /// <summary>
        /// Every setting here is an int count of reserved memory. The units differ: data points,
        /// kilobytes, or numbers of variables.
        /// </summary>
        TypedParameter<int> DataCollectionPoints_;
        TypedParameter<int> PrintBufferSize_;
        TypedParameter<int> GlobalIntegers_;
        TypedParameter<int> GlobalDoubles_;
        TypedParameter<int> GlobalStrings_;
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor.
        /// </summary>
        internal SystemMemoryAllocationParameterCategory(IParameterCreator creator, int contextKey) { init(creator, contextKey); }
        /// <summary>
        /// Parameter creation/initialization.
        /// </summary>
        internal override void init(IParameterCreator creator, int contextKey)
        {
            // All five are system-level parameters, created with the same contextKey as the rest
            // of this category.
            DataCollectionPoints_ = (TypedParameter<int>)(creator.CreateSystem("DataCollectionPoints", contextKey));
            PrintBufferSize_ = (TypedParameter<int>)(creator.CreateSystem("PrintBufferSize", contextKey));
            GlobalIntegers_ = (TypedParameter<int>)(creator.CreateSystem("GlobalIntegers", contextKey));
            GlobalDoubles_ = (TypedParameter<int>)(creator.CreateSystem("GlobalDoubles", contextKey));
            GlobalStrings_ = (TypedParameter<int>)(creator.CreateSystem("GlobalStrings", contextKey));


            // This category has no subcategories. The reserves are listed in declaration order.
            init("Memory Allocation", new ParameterCategory[0] {
			},
			new Parameter[] {
   				DataCollectionPoints_,
				PrintBufferSize_,
				GlobalIntegers_,
				GlobalDoubles_,
				GlobalStrings_
               });
        }

        #endregion
        
        #region Parameter Accessors
        /// <summary>
        /// Amount of memory (in Data Collection Points) to reserve for data collection.
        /// <para>Valid Values: 0-9999999</para>
        /// <para>Units: Data Values</para>
        /// </summary>
        public TypedParameter<int> DataCollectionPoints { get { return DataCollectionPoints_; } }
        /// <summary>
        /// Amount of memory (in Kbytes) to reserve on the controller for the print buffer.
        /// <para>Units: K-Bytes</para>
        /// </summary>
        public TypedParameter<int> PrintBufferSize { get { return PrintBufferSize_; } }
        /// <summary>
        /// Amount of memory (integers) to reserve for global integers. The G0 variables are integers.
        /// <para>Units: Integers</para>
        /// </summary>
        public TypedParameter<int> GlobalIntegers { get { return GlobalIntegers_; } }
        /// <summary>
        /// Amount of memory (doubles) to reserve for global doubles. The GD0 variables are doubles.
        /// <para>Units: Doubles</para>
        /// </summary>
        public TypedParameter<int> GlobalDoubles { get { return GlobalDoubles_; } }
        /// <summary>
        /// Amount of memory (strings) to reserve for global strings. The GS0 variables are strings.
        /// <para>Units: Strings</para>
        /// </summary>
        public TypedParameter<int> GlobalStrings { get { return GlobalStrings_; } }
        #endregion
    }
    #endregion
}
