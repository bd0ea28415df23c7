/*
 * Holds the player's scene parts: the physics body, animator, sprites, collider with two size
 * presets, hitbox, rides, the bodies used by 化形 and the effect prefabs. The controller and states
 * reach them through Player_StateData._Mono组件. It has no logic of its own.
 */
using UnityEngine;

/// <summary>
/// The player's parts: body, sprites, colliders, hitbox, rides, form bodies and effect prefabs.
/// </summary>
public class PlayerMono组件 : MonoBehaviour
{
    #region 本体
    public Rigidbody2D _Rb2D;
    public Animator _Ani;
    public SpriteRenderer _SR_Model;
    public SpriteRenderer _SR_影子;
    public SpriteRenderer _SR_名刀;
    public CapsuleCollider2D _Co_自身碰撞器;
    /// <summary>
    /// Offset and size come in pairs, a default pair and a 凤翅将军 pair, both meant for _Co_自身碰撞器.
    /// </summary>
    public Vector2 _碰撞器_默认偏移;
    public Vector2 _碰撞器_默认大小;
    public Vector2 _碰撞器_凤翅将军偏移;
    public Vector2 _碰撞器_凤翅将军大小;
    public C_攻击判断 _C_攻击判断;
    public GameObject _GO_CO_攻击判断触发器;
    public Transform _TipsUI;
    #endregion

    #region 坐骑与载具
    public GameObject _打飞机云;
    public PlayerState_坦克_坦克控制 _GO_坦克;
    public PlayerState_马楼跳跳跳_凤翅将军 _GO_凤翅将军;
    public PlayerState_马楼划龙舟_老猴子换船 _GO_老猴子换船;
    #endregion

    #region 化形
    /// <summary>
    /// These form bodies use EnemyMono组件, the same component the enemy prefabs use.
    /// </summary>
    public EnemyMono组件 _Mono组件_广智;
    public EnemyMono组件 _Mono组件_寅虎;
    public EnemyMono组件 _Mono组件_黄龙;
    public EnemyMono组件 _Mono组件_二郎神;
    public ParticleSystem _PS_黄龙_识破特效;
    #endregion

    #region 特效
    public GameObject _GO_烟雾特效Prefab;
    public GameObject _GO_完美闪避残影Prefab;
    public 特效_火花 _特效_火花Prefab;
    public ParticleSystem _Player_蓄力特效;
    #endregion
}
