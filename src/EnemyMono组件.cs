using UnityEngine;

/// <summary>
/// Component hub of an enemy body (a boss or one of the player's form bodies).
/// </summary>
public class EnemyMono组件 : MonoBehaviour
{
    public Enum_Enemy _EnemyID;
    public Enum_Enemy _EnemyID2;
    public Rigidbody2D _Rb2D;
    public Animator _Ani;
    public SpriteRenderer _SR_Model;
    public Collider2D _Co2D_自身碰撞器;
    public C_攻击判断 _C_攻击判断;
    public Enemy出招控制器 _Enemy出招控制器;
    public EnemyAni招式 _EnemyAni招式;
    public GameObject _拍地板特效Prefab;
}
