using System.Collections.Generic;
using UnityEngine;

namespace BELTELIO
{
    /// <summary>
    /// State machine: states by key, one current state; a change exits the old state and enters the new one.
    /// </summary>
    public class BELTELIO_FSM<TKey, TState> where TState : class, IState
    {
        #region Fields
        public Dictionary<TKey, TState> states = new Dictionary<TKey, TState>();
        public TState currState { get; private set; }
        public TKey currStateName { get; private set; }
        #endregion

        #region Methods
        public void AddState(TKey key, TState state)
        {
            states[key] = state;
        }

        /// <summary>
        /// Exits the current state and enters the one under key; an unknown key is logged and changes nothing.
        /// </summary>
        public void ChangeState(TKey key)
        {
            if (!states.TryGetValue(key, out TState 新状态))
            {
                Debug.LogError("BELTELIO_FSM: no state " + key);
                return;
            }
            currState?.OnExit();
            currState = 新状态;
            currStateName = key;
            新状态.OnEnter();
        }
        #endregion
    }
}
