/*
 * Runs a queued list of steps as one all-or-nothing operation. Each step returns a StepResult that
 * carries an undo action, and the undo action of every successful step is pushed onto a stack.
 * When a step reports failure or throws, the stack is replayed from the most recent step back and
 * a failure FinalResult is returned. Callers use Start, chain Add, then call Execute once, because
 * Execute empties the queue on every exit path.
 */
using Mps.Client.Mfp.Xerox.Deployment;
using System;
using System.Collections.Generic;

namespace Mps.Client.Mfp.Xerox.Deployment.Implementation
{
    public class UnwindableSteps
    {

        /// <summary>
        /// Steps run in the order they were added.
        /// </summary>
        private Queue<Func<StepResult>> _stepQueue = new Queue<Func<StepResult>>();
        /// <summary>
        /// A stack, so the undo actions come back most recent first during Unwind.
        /// </summary>
        private Stack<Action> _undoStack = new Stack<Action>();

        /// <summary>
        /// Private, so instances can only come from Start.
        /// </summary>
        private UnwindableSteps() { }

        public static UnwindableSteps Start()
        {
            return new UnwindableSteps();
        }

        public UnwindableSteps Add(Func<StepResult> step)
        {
            _stepQueue.Enqueue(step);
            return this;
        }

        public FinalResult Execute()
        {
            try
            {
                // A step that calls Add on this same instance changes the queue while it is being
                // enumerated; that throws and ends in the catch below.
                foreach (var step in _stepQueue)
                {
                    var stepResult = step.Invoke();
                    if (stepResult.Result)
                    {
                        // StepResult.Success() supplies a no-op lambda, so steps without cleanup
                        // still push a callable entry.
                        AddUndo(stepResult.UndoAction);
                    }
                    else
                    {
                        // Only earlier steps are undone; the failing step pushed nothing, so it
                        // must leave no partial change of its own.
                        Unwind();
                        return FinalResult.Failure(stepResult.Message);
                    }
                }
            }
            catch (Exception)
            {
                Unwind();
                // The exception's own message is discarded; callers only see the generic resource
                // text.
                return FinalResult.Failure(App_GlobalResources.GlobalResource.generic_error_unknown);
            }
            finally
            {
                // Runs after every return path above, so a second Execute call on the same
                // instance runs no steps.
                _stepQueue.Clear();
            }
            return FinalResult.Success();
        }

        private void Unwind()
        {
            // Stack enumeration yields items in pop order, so steps A, B, C are undone as C, B, A.
            foreach (Action action in _undoStack)
            {
                try
                {
                    action.Invoke();
                }
                catch (Exception)
                {
                    // undo operations should, wherever possible, be non-failing
                    // even if they do fail we don't give up, continue & do our best
                }
            }
            // Cleared so a later failure on this instance does not replay undo actions that have
            // already run.
            _undoStack.Clear();
        }

        private void AddUndo(Action action)
        {
            _undoStack.Push(action);
        }
    }

    /// <summary>
    /// Outcome of one step: a failure carries a message and a null undo action, while a success
    /// carries an undo action.
    /// </summary>
    public class StepResult
    {
        private StepResult(bool success, Action undoAction, string msg)
        {
            Result = success;
            UndoAction = undoAction;
            Message = msg;
        }

        public static StepResult Failure(string msg)
        {
            return new StepResult(false, null, msg);
        }

        public static StepResult Success()
        {
            return new StepResult(true, () => { }, null);
        }

        public static StepResult Success(Action undoAction)
        {
            return new StepResult(true, undoAction, null);
        }

        public bool Result { get; private set; }
        public Action UndoAction { get; private set; }
        public string Message { get; private set; }
    }

    /// <summary>
    /// Overall outcome of Execute: a failure carries a message, and a success carries a null
    /// message.
    /// </summary>
    public class FinalResult
    {
        private FinalResult(bool success, string msg)
        {
            Result = success;
            Message = msg;
        }

        public static FinalResult Failure(string msg)
        {
            return new FinalResult(false, msg);
        }

        public static FinalResult Success()
        {
            return new FinalResult(true, null);
        }

        public bool Result { get; private set; }
        public string Message { get; private set; }
    }
}
