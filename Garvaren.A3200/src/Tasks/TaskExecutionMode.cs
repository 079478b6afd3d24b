/*
 * Four execution modes numbered 0 to 3. The default value, 0, is RunInto.
 */
namespace Garvaren.A3200.Tasks
{
	public enum TaskExecutionMode
	{
        [CustomDisplayName("Run Into")]
		RunInto,

        [CustomDisplayName("Step Into")]
		StepInto,

        [CustomDisplayName("Step Over")]
		StepOver,

        [CustomDisplayName("Run Over")]
		RunOver
    }
}
