/*
 * Builds the "Memory Allocation" category of a task from three int-typed parameters: CodeSize,
 * DataSize and StackSize. Unlike the axis categories, it requests them through the creator's
 * CreateTask, passing the contextKey unchanged. The three stored parameters then go to the base
 * init overload with no subcategories.
 */
using Garvaren.Common;
using System;

namespace Garvaren.Ensemble.Parameters
{
    public class TaskMemoryAllocationParameterCategory : ParameterCategory
    {
        internal TaskMemoryAllocationParameterCategory(IParameterCreator creator, int contextKey)
        {
            init(creator, contextKey);
        }

        internal override void init(IParameterCreator creator, int contextKey)
        {
            // Each result must be a TypedParameter<int>, or the cast throws.
            CodeSize_ = (TypedParameter<int>) creator.CreateTask("CodeSize", contextKey);
            DataSize_ = (TypedParameter<int>) creator.CreateTask("DataSize", contextKey);
            StackSize_ = (TypedParameter<int>) creator.CreateTask("StackSize", contextKey);

            init("Memory Allocation", new ParameterCategory[0], new Parameter[] { CodeSize_, DataSize_, StackSize_ });
        }

        private TypedParameter<int> CodeSize_;
        public TypedParameter<int> CodeSize
        {
            get { return CodeSize_; }
        }
        private TypedParameter<int> DataSize_;
        public TypedParameter<int> DataSize
        {
            get { return DataSize_; }
        }
        private TypedParameter<int> StackSize_;
        public TypedParameter<int> StackSize
        {
            get { return StackSize_; }
        }
    }
}
