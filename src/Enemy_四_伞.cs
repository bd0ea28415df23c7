/*
 * Umbrella piece. Its attack plays 站立_伞消失, and F_Ani_召唤伞_出现 places a separate umbrella object on
 * the target to follow it. An integer timer of 8 to 15 s then plays 站立_伞回来.
 */
using UnityEngine;
using Random = UnityEngine.Random;


public class Enemy_四_伞 : Enemy_四_Base
{
    public Enemy_四_伞_召唤伞 _Enemy_四_伞_召唤伞;
    public override Enum_Enemy _EnemyID => Enum_Enemy.多闻天王;
    public override void F_Init(EnemyAI_四_总控制器 enemyAI_四_总控制器, int 初始状态)
    {
        base.F_Init(enemyAI_四_总控制器, 初始状态);
        _Enemy_四_伞_召唤伞.F_Init(MyDataManager.Instance._SOData_Enemy.F_招式数值(23001), _Atk);
    }

    protected override void F_进入状态_0()
    {
        base.F_进入状态_0();
        _Enemy_四_伞_召唤伞.F_隐藏();
    }
    protected override void F_进入状态_待机()
    {

        _Ani.Play("站立_有伞", 0, 0);
        _Co_受击碰撞器.enabled = true;
        _Timer1 = F_获得随机站立时间();
    }

    protected override void F_进入状态_攻击()
    {

        _Ani.Play("站立_伞消失", 0, 0);
        _Timer1 = Random.Range(8, 16);
    }

    protected override void F_Update状态_攻击()
    {
        if (_Timer1 > 0)
        {
            _Timer1 -= Time.deltaTime;
            if (_Timer1 <= 0)
            {
                _Ani.Play("站立_伞回来", 0, 0);
            }
        }
    }



    protected override void F_退出状态_攻击()
    {
        _Enemy_四_伞_召唤伞.F_伞消失();
    }


    public void F_Ani_召唤伞_出现()
    {
        // The umbrella starts on the target and keeps that target to follow. Leaving state 2 or
        // entering state 0 dismisses it.
        var tsf = _EnemyAI_四_总控制器._C_AI_范围检测._目标Tsf;
        _Enemy_四_伞_召唤伞.transform.position = tsf.transform.position;
        _Enemy_四_伞_召唤伞.F_伞出现();
        _Enemy_四_伞_召唤伞.F_设置跟随目标(tsf);
    }
    public void F_Ani_召唤伞_消失()
    {
        _Enemy_四_伞_召唤伞.F_伞消失();
    }
}
