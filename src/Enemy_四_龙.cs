/*
 * Dragon piece. Its attack plays 攻击1, and F_Ani_召唤龙 sends the summoned dragon across the arena in
 * a random direction.
 */
using BELTELIO;
using UnityEngine;
using Random = UnityEngine.Random;

public class Enemy_四_龙 : Enemy_四_Base
{
    public Transform _Tsf_召唤龙位置;
    public Enemy_四_龙_召唤龙 _Enemy_四_龙_召唤龙;
    public override Enum_Enemy _EnemyID => Enum_Enemy.广目天王;

    public override void F_Init(EnemyAI_四_总控制器 enemyAI_四_总控制器, int 初始状态)
    {
        base.F_Init(enemyAI_四_总控制器, 初始状态);
        _Enemy_四_龙_召唤龙.gameObject.SetActive(false); ;
        _Enemy_四_龙_召唤龙._C_攻击判断._伤害 = _EnemyData._攻击力;
    }
    protected override void F_进入状态_攻击()
    {
        _Ani.Play("攻击1", 0, 0);
    }

    public void F_Ani_召唤龙()
    {
        bool 是否朝右 = Random.value < 0.5f;
        Vector2 v = _Tsf_召唤龙位置.position;
        // Mirrors the spawn point's x for a left-moving dragon, so the spawn point should sit on
        // the left-hand side.
        v.x *= 是否朝右 ? 1 : -1;
        // Random vertical offset of up to half the spawn transform's y scale either way. For
        // example, a scale of 4 gives -2 to +2.
        v.y += Random.Range(-_Tsf_召唤龙位置.localScale.y / 2, _Tsf_召唤龙位置.localScale.y / 2);
        _Enemy_四_龙_召唤龙.transform.position = v;
        _Enemy_四_龙_召唤龙.transform.localScale = new Vector3(是否朝右 ? 1 : -1, 1, 1);
        _Enemy_四_龙_召唤龙.F_被召唤(是否朝右);
    }
}
