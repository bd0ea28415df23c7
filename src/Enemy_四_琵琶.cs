/*
 * Lute piece. Its attack plays 攻击1 and fires arrow projectiles at the target. After an integer
 * timer of 2 to 5 s, F_Ani_检测是否退出攻击 sets 攻击结束 the next time it is called, rather than cutting the
 * animation off.
 */
using UnityEngine;
using Random = UnityEngine.Random;

public class Enemy_四_琵琶 : Enemy_四_Base
{
    bool _可以退出攻击状态 = false;

    public Transform _Tsf_琵琶;
    public C_弹道_弓箭 _C_弹道_弓箭;

    public override Enum_Enemy _EnemyID => Enum_Enemy.持国天王;


    protected override void F_进入状态_攻击()
    {
        _Timer1 = Random.Range(2, 6);
        _可以退出攻击状态 = false;
        _Ani.Play("攻击1", 0, 0);
        _Ani.SetBool("攻击结束", false);
    }

    void F_生成_琵琶攻击()
    {
        // Aims half a unit above the target position. The projectile model's y scale follows this
        // piece's x facing.
        Vector2 v1 = _EnemyAI_四_总控制器._C_AI_范围检测._目标位置 + new Vector2(0, 0.5f);
        Vector2 v2 = _Tsf_琵琶.position;
        var box = Instantiate(_C_弹道_弓箭, v2, Quaternion.identity);
        box._Tsf_Model.localScale = new Vector3(1, transform.localScale.x, 1); ;
        Vector2 dir = (v1 - v2).normalized;
        box.F_Init(dir, _EnemyData._攻击力);
    }

    public void F_Ani_琵琶攻击()
    {
        F_生成_琵琶攻击();
    }



    protected override void F_Update状态_攻击()
    {
        if (_Timer1 > 0)
        {
            _Timer1 -= Time.deltaTime;
            if (_Timer1 <= 0)
            {
                _可以退出攻击状态 = true;
            }
        }
    }

    public void F_Ani_检测是否退出攻击()
    {
        if (_可以退出攻击状态)
        {
            _Ani.SetBool("攻击结束", true);
        }
    }
}
