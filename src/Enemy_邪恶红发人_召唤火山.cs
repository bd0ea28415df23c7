/*
 * After 1.15 s the summoned volcano lobs 4 or 5 fireballs, each aimed near the target's current
 * position, and then plays its vanish animation; it also deals contact damage. Each fireball flies
 * along one of two curves, chosen by whether its landing point is above the launch point. When a
 * flight ends, an explosion hitbox with the fireball entry's damage is spawned at the landing
 * point.
 */
using System.Collections;

using UnityEngine;


public class Enemy_邪恶红发人_召唤火山 : MonoBehaviour
{
    public Vector2Int _发射数量 = new Vector2Int(4, 6);
    public float _定位半径 = 5;

    private Transform _Tsf_目标;
    private float _Atk;

    public Enemy_火焰山_天降火球特效 _火焰弹_Prefab;
    public C_攻击判断 _火焰弹爆炸伤害_Prefab;

    public AnimationCurve _Ani_运动曲线;
    public AnimationCurve _Ani_运动曲线_高位;

    public Transform _Tsf_发射点;
    public Animator _Ani;

    DataInfo_Enemy招式数值 _招式Info_召唤火山_碰撞;
    DataInfo_Enemy招式数值 _招式Info_召唤火山_火球;

    public void F_Init(Transform tsf, float atk, DataInfo_Enemy招式数值 碰撞, DataInfo_Enemy招式数值 火球)
    {
        _Tsf_目标 = tsf;
        _Atk = atk;
        _招式Info_召唤火山_碰撞 = 碰撞;
        _招式Info_召唤火山_火球 = 火球;

        StartCoroutine(Cor_炎弹散射());
    }


    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.TryGetComponent(out IBeAttack target))
        {
            // Skips targets on the enemy side, so the volcano's contact damage never hurts them.
            if (target._阵营 == (int)Enum_阵营ID.敌人) return;
            target.BeAttack(new AttackInfo
            {
                atk_生命 = _Atk * _招式Info_召唤火山_碰撞._伤害系数,
                atk_阴阳 = 0,
                atk_僵直 = 0,
                atk_击退力度 = _招式Info_召唤火山_碰撞._击退力度,
                atk_Pos = transform.position,
                atk_Is远程 = false,
                atk_Is地面 = false,
                atk_强破坏力 = false,
                atk_有僵直 = true,
                atk_可以被闪避 = false,
                atk_强制受击 = true,
            });
        }
    }

    protected IEnumerator Cor_炎弹散射()
    {
        yield return new WaitForSeconds(1.15f);

        // Int Random.Range excludes the upper bound, so (4, 6) gives 4 or 5.
        int ranCount = Random.Range(_发射数量.x, _发射数量.y);

        for (int i = 0; i < ranCount; i++)
        {
            _Ani.Play("发射火焰弹");

            Vector2 目标位置 = _Tsf_目标.position;
            // Lands up to 5 from the target, squashed vertically to 0.6.
            Vector2 offset = Random.insideUnitCircle * Random.Range(0.5f, _定位半径);
            offset.y *= 0.6f;

            目标位置 += offset;

            Vector2 发射点 = _Tsf_发射点.position;

            // Created at the unadjusted spot; the adjusted point goes to F_Init_生成 and to the
            // explosion.
            var 天降火焰弹 = GameObject.Instantiate(_火焰弹_Prefab, 目标位置, Quaternion.identity);
            // Keeps at least 0.5 of vertical gap from the launch point: with launch y 2, a target
            // y of 2.3 becomes 2.5, which then picks the high curve.
            if (Mathf.Abs(目标位置.y - 发射点.y) < 0.5f)
            {
                if (目标位置.y < 发射点.y)
                {
                    目标位置.y = 发射点.y - 0.5f;
                }
                else
                {
                    目标位置.y = 发射点.y + 0.5f;
                }
            }
            if (目标位置.y >= 发射点.y)
            {
                天降火焰弹.F_Init_生成(目标位置, 发射点, _Ani_运动曲线_高位);
            }
            else
            {
                天降火焰弹.F_Init_生成(目标位置, 发射点, _Ani_运动曲线);
            }

            天降火焰弹.F_发射_结束后销毁(() =>
            {
                // 目标位置 is declared inside the loop, so each callback keeps its own adjusted
                // landing point; the null check skips a fireball that is already destroyed.
                if(天降火焰弹 != null && 天降火焰弹.gameObject != null)
                {
                    var go = GameObject.Instantiate(_火焰弹爆炸伤害_Prefab, 目标位置, Quaternion.identity);
                    go._伤害 = _招式Info_召唤火山_火球._伤害系数 * _Atk;
                    go._击退力度 = _招式Info_召唤火山_火球._击退力度;
                }
            });

            yield return new WaitForSeconds(Random.Range(0.48f,0.85f));
        }

        yield return new WaitForSeconds(Random.Range(1.48f, 1.85f));
        _Ani.Play("火山消失");
    }
}
