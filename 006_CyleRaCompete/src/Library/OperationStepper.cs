namespace CyleRa.Compete.Library;

/// <summary>
/// Type to manage and execute serial operational steps
/// 
/// In order to avoid expensive and unwanted repetitive operations, this implementation builds a database out 
/// of all completed "step" operations.
/// </summary>
/// <typeparam name="StepType"></typeparam>
public class OperationStepper<StepType>
{
    /// <summary>
    /// Holds steps only after their operation finished, so a step whose operation throws is not
    /// recorded and will run again.
    /// </summary>
    private ISet<StepType> StepCompletionSet { get; } = new HashSet<StepType>();

    /// <summary>
    /// Executes the given operation in the given step.
    /// 
    /// This step and operation will not be executed, for a given instance of an `OperationStepper`, if 
    /// this step was previously executed.
    /// </summary>
    /// <param name="step"></param>
    /// <param name="operation"></param>
    /// <returns></returns>
    public async Task RunStep(
        StepType step,
        Func<Task> operation
    )
    {
        // The set is not synchronised, so concurrent calls with the same step can both run the
        // operation.
        if (!StepCompletionSet.Contains(step))
        {
            // A null operation still marks the step completed.
            await (operation?.Invoke() ?? Task.CompletedTask);

            StepCompletionSet.Add(step);
        }
    }

    /// <summary>
    /// Executes the given operation in the given step.
    /// 
    /// This step and operation will not be executed unless `step` has been previously completed.
    /// </summary>
    /// <param name="step"></param>
    /// <param name="operation"></param>
    /// <returns></returns>
    public async Task RunStepIfCompleted(
        StepType step,
        Func<Task> operation
    )
    {
        if (IsCompleted(step))
        {
            await operation?.Invoke();
        }
    }

    /// <summary>
    /// Reports whether `step` has been completed or not.
    /// 
    /// Returns true if the step has been completed. false, otherwise.
    /// </summary>
    /// <param name="step"></param>
    /// <returns></returns>
    public bool IsCompleted(StepType step)
    {
        return StepCompletionSet.Contains(step);
    }
    
    /// <summary>
    /// Resets the step completion record for this instance.
    /// 
    /// After calling this function, all previous step operations will be executed when `RunStep(...)` is called.
    /// </summary>
    public void Reset()
    {
        StepCompletionSet.Clear();
    }
}
