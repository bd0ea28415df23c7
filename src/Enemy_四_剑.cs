/*
 * Sword piece. Its attack plays 站立_剑消失 with a 5 s timer. F_Ani_召唤剑_出现 moves the sword to the
 * target and resets the timer to 1.5 s; when the timer runs out, 站立_剑回来 plays.
 */
using BELTELIO;
using UnityEngine;
using Random = UnityEngine.Random;

public class Enemy_四_剑 : Enemy_四_Base
{
    public Enemy_四_剑_召唤剑 _Enemy_四_剑_召唤剑;
    public override Enum_Enemy _EnemyID => Enum_Enemy.增长天王;

    public override void F_Init(EnemyAI_四_总控制器 enemyAI_四_总控制器, int 初始状态)
    {
        base.F_Init(enemyAI_四_总控制器, 初始状态);
        _Enemy_四_剑_召唤剑.gameObject.SetActive(false); ;
        // Uses the base data value, without the _周目加成 factor that is applied to _Atk.
        _Enemy_四_剑_召唤剑._C_攻击判断._伤害 = _EnemyData._攻击力;
    }
    protected override void F_进入状态_待机()
    {

        _Ani.Play("站立_有剑", 0, 0);
        _Co_受击碰撞器.enabled = true;
        _Timer1 = F_获得随机站立时间();
    }
    protected override void F_进入状态_攻击()
    {

        _Ani.Play("站立_剑消失", 0, 0);

        _Timer1 = 5;
    }

    public void F_Ani_召唤剑_出现()
    {
        _Timer1 = 1.5f;
        _Enemy_四_剑_召唤剑.transform.position = _EnemyAI_四_总控制器._C_AI_范围检测._目标位置;
        _Enemy_四_剑_召唤剑.F_被召唤();
    }

    protected override void F_Update状态_攻击()
    {
        if (_Timer1 > 0)
        {
            _Timer1 -= Time.deltaTime;
            if (_Timer1 <= 0)
            {
                _Ani.Play("站立_剑回来", 0, 0);
            }
        }
    }
}
