/*
 * Runs the player through a state machine whose states all share one Player_StateData. Awake
 * builds that data from the PlayerMono组件 on the same object, registers one state object per listed
 * state name, and enters 正常移动 at once. Each Update first applies any switch queued by ChangeState,
 * then counts down the data's timers, then passes every key press and release in
 * MyInputManager._按键表 to the current state, and last runs that state's OnUpdate. ChangeToState
 * switches at once and drops any queued switch. Incoming hits go to whichever state is current.
 */
using UnityEngine;
using BELTELIO;

/// <summary>
/// The player: owns the state machine, feeds it input every frame, moves and turns the body, takes hits.
/// </summary>
public class PlayerController : MonoBehaviour, IBeAttack
{
    #region Fields
    /// <summary>
    /// Built in Awake and handed to every state through Init, so all states read and write this one
    /// object.
    /// </summary>
    public Player_StateData _Data;
    public BELTELIO_FSM<Player_StateName_Type, Player_StateBase> _FSM;
    public bool _m开启反弹弹道;
    /// <summary>
    /// While set, F_PlayerMove stops the body and reports no movement, but it still records the
    /// input direction in _Dir.
    /// </summary>
    public bool _静止玩家;
    public int _阵营 { get; set; } = (int)Enum_阵营ID.玩家;
    /// <summary>
    /// Player_StateData.BeAttack writes this and the knockback below before it switches state, so
    /// stagger states can push away from the hit.
    /// </summary>
    public Vector2 _BeAttack_Pos { get; set; }
    public float _BeAttack_击退力度 { get; set; }
    /// <summary>
    /// Each ChangeState call overwrites the queued state, so only the last request before the next
    /// Update takes effect.
    /// </summary>
    private bool _有待切换;
    private Player_StateName_Type _待切换状态;
    #endregion

    #region Lifecycle
    private void Awake()
    {
        _Data = new Player_StateData(this, GetComponent<PlayerMono组件>());
        _FSM = new BELTELIO_FSM<Player_StateName_Type, Player_StateBase>();
        F_添加状态(Player_StateName_Type.正常移动, new PlayerState_正常移动());
        F_添加状态(Player_StateName_Type.受击, new PlayerState_受击());
        F_添加状态(Player_StateName_Type.喝酒, new PlayerState_喝酒());
        F_添加状态(Player_StateName_Type.棍花, new PlayerState_棍花());
        F_添加状态(Player_StateName_Type.定身术, new PlayerState_定身术());
        F_添加状态(Player_StateName_Type.死亡, new PlayerState_死亡());
        F_添加状态(Player_StateName_Type.打坐, new PlayerState_打坐());
        F_添加状态(Player_StateName_Type.打飞机, new PlayerState_打飞机());
        F_添加状态(Player_StateName_Type.斩棍式, new PlayerState_斩棍式());
        F_添加状态(Player_StateName_Type.完美闪避, new PlayerState_完美闪避());
        F_添加状态(Player_StateName_Type.坦克, new PlayerState_坦克());
        F_添加状态(Player_StateName_Type.化形, new PlayerState_化形());
        F_添加状态(Player_StateName_Type.马楼跳跳跳, new PlayerState_马楼跳跳跳());
        // Entering the first state here gives the first Update a current state to send input and
        // OnUpdate to.
        ChangeToState(Player_StateName_Type.正常移动);
    }

    private void Update()
    {
        // The queued switch is applied before input, so a state requested last frame receives this
        // frame's keys.
        if (_有待切换)
        {
            _有待切换 = false;
            _FSM.ChangeState(_待切换状态);
        }
        // Cooldowns and the combo window count down before any state reacts to this frame's input.
        _Data.F_Update(Time.deltaTime);
        // The current state is read again for every call, so if a hook switches with
        // ChangeToState, later keys in the same frame go to the new state. If a key goes down and
        // up in one frame, its press hook runs before its release hook.
        foreach (var 按键 in MyInputManager._按键表)
        {
            if (Input.GetKeyDown(按键._键))
            {
                // The null checks matter because keys built without a release hook have a null
                // _抬起.
                按键._按下?.Invoke(_FSM.currState);
            }
            if (Input.GetKeyUp(按键._键))
            {
                按键._抬起?.Invoke(_FSM.currState);
            }
        }
        _FSM.currState.OnUpdate();
    }
    #endregion

    #region 状态
    private void F_添加状态(Player_StateName_Type key, Player_StateBase state)
    {
        // The value Init returns is what gets registered, and that state is bound to _Data.
        _FSM.AddState(key, state.Init(_Data));
    }

    /// <summary>Switches at once.</summary>
    public void ChangeToState(Player_StateName_Type state)
    {
        // Clearing the flag stops a switch queued earlier from replacing this one on the next
        // Update.
        _有待切换 = false;
        _FSM.ChangeState(state);
    }

    /// <summary>Switches at the start of the next update.</summary>
    public void ChangeState(Player_StateName_Type state)
    {
        _有待切换 = true;
        _待切换状态 = state;
    }
    #endregion

    #region 移动
    /// <summary>Moves on the axes at speed; false when there is no input (or the player is held still).</summary>
    public bool F_PlayerMove(float speed, bool can转向 = true)
    {
        float x = MyInputManager.Horizontal;
        float y = MyInputManager.Vertical;
        // Normalizing keeps speed equal in every direction: input (1, 1) becomes about (0.707,
        // 0.707), and no input gives (0, 0).
        _Data._Dir = new Vector2(x, y).normalized;
        if (_静止玩家)
        {
            _Data._Mono组件._Rb2D.velocity = Vector2.zero;
            return false;
        }
        _Data._Mono组件._Rb2D.velocity = speed * _Data._Dir;
        if (can转向)
        {
            F_玩家转向(x);
        }
        // True only when some axis has input.
        return _Data._Dir != Vector2.zero;
    }

    /// <summary>Faces the sign of x; 0 keeps the facing.</summary>
    public void F_玩家转向(float x)
    {
        // Inputs within ±0.01 of zero leave the facing unchanged.
        if (x > 0.01f || x < -0.01f)
        {
            F_玩家转向_强制(x);
        }
    }

    /// <summary>Faces right for x ≥ 0, left otherwise, by mirroring the body.</summary>
    public void F_玩家转向_强制(float x)
    {
        // An x of exactly 0 faces right.
        _Data._朝向右边 = x >= 0f;
        Vector3 scale = transform.localScale;
        // Only the sign of scale.x changes and its size is kept. For example, -2 becomes 2 when
        // the player turns right.
        scale.x = Mathf.Abs(scale.x) * (_Data._朝向右边 ? 1 : -1);
        transform.localScale = scale;
    }
    #endregion

    #region 受击与死亡
    public void BeAttack(AttackInfo attackInfo)
    {
        // The current state decides what a hit does.
        _FSM.currState.BeAttack(attackInfo);
    }

    public bool F_玩家已经死亡()
    {
        return _Data._Is死亡;
    }

    public void F_杀死玩家()
    {
        // The health property setter also sends the low-health tip. The state switch happens
        // before the death event is triggered.
        _Data._Curr生命 = 0f;
        ChangeToState(Player_StateName_Type.死亡);
        EventArgs_Player_死亡.Trigger();
    }

    /// <summary>The boat shakes off a crash.</summary>
    public void F_马楼划龙舟_发生撞击()
    {
        _Data._Mono组件._GO_老猴子换船._Ani.Play("撞击");
    }
    #endregion
}
