using UnityEngine;

namespace MonsterLove.StateMachine
{
    /// <summary>
    /// The interface for using the Monster Love State Machine
    /// </summary>
    public interface IStateMachine
    {
        /// <summary>
        /// Get the Monobehavior that is used for the MLSM
        /// </summary>
        MonoBehaviour Component { get; }

        /// <summary>
        /// Are we currently in a transition state
        /// </summary>
        bool IsInTransition { get; }

        /// <summary>
        /// Get the current state mapping
        /// </summary>
        StateMapping CurrentStateMap { get; }
    }

    /// <summary>
    /// Defines whether to overwrite a current state transition or run it safely
    /// </summary>
    public enum StateTransition
    {
        /// <summary>
        /// Do not overwrite current state transitions and run the next commands safely
        /// </summary>
        Safe,
        /// <summary>
        /// Overwrite any current state transitions and move to the new state instead
        /// </summary>
        Overwrite
    }
}
