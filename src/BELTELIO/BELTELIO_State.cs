namespace BELTELIO
{
    /// <summary>
    /// Marker for the data object shared by the states of one state machine.
    /// </summary>
    public interface IStateData
    {
    }

    /// <summary>
    /// What a state machine calls on its states.
    /// </summary>
    public interface IState
    {
        void OnEnter();
        void OnExit();
        void OnUpdate();
    }

    /// <summary>
    /// Base of a state: keeps the shared data and gets enter/exit/update calls from its FSM.
    /// </summary>
    public class BELTELIO_State<TState, TData> : IState where TState : BELTELIO_State<TState, TData>
    {
        #region Fields
        public TData _Data;
        #endregion

        #region Lifecycle
        /// <summary>
        /// Keeps the shared data and returns this state.
        /// </summary>
        public virtual TState Init(TData data)
        {
            _Data = data;
            return (TState)this;
        }

        public virtual void OnEnter()
        {
        }

        public virtual void OnExit()
        {
        }

        public virtual void OnUpdate()
        {
        }
        #endregion
    }
}
