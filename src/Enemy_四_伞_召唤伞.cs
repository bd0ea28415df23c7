/*
 * A summoned umbrella that, once F_进入跟随阶段 is called, drifts toward its target and spawns lightning
 * hits inside an area. Appearing, disappearing and hiding each drive the animator and reset the
 * follow flag.
 */
using DG.Tweening;
using UnityEngine;
using Random = UnityEngine.Random;

public class Enemy_四_伞_召唤伞 : MonoBehaviour
{
    public C_攻击判断 _C_小落雷_Prefab;
    DataInfo_Enemy招式数值 _小落雷;
    public Animator _Ani;
    float _Atk;
    public Transform _Tsf_落雷范围;
    /// <summary>
    /// Makes a repeated F_伞出现 or F_伞消失 do nothing, so the appear animation is not restarted.
    /// </summary>
    bool _已经出现 = false;

    /// <summary>
    /// Damage values come only through F_Init, which must run before the first bolt spawns.
    /// </summary>
    public void F_Init(DataInfo_Enemy招式数值 小落雷, float atk)
    {
        _小落雷 = 小落雷;
        _Atk = atk;
    }


    public float _跟随速度 = 5f;
    public float _概率召雷率 = 0.3f;


    Transform _Tsf_跟随目标;
    bool _进入跟随阶段;

    public void F_设置跟随目标(Transform tsf)
    {
        _Tsf_跟随目标 = tsf;
    }


    public void F_伞出现()
    {
        if (_已经出现)
        {
            return;
        }
        _已经出现 = true;
        _Ani.Play("伞出现", 0, 0);
        _Ani.SetBool("is伞消失", false);
        _进入跟随阶段 = false;
    }
    public void F_伞消失()
    {
        if (!_已经出现)
        {
            return;
        }
        _已经出现 = false;
        _Ani.SetBool("is伞消失", true);
        _进入跟随阶段 = false;
    }
    public void F_隐藏()
    {
        _已经出现 = false;
        _Ani.Play("已消失", 0, 0);
        _Ani.SetBool("is伞消失", false);
        _进入跟随阶段 = false;
    }

    public void F_进入跟随阶段()
    {
        _进入跟随阶段 = true;
    }

    public void F_Ani_召雷()
    {
        F_生成小落雷();
    }

    public void F_Ani_概率召雷()
    {
        if (Random.value < _概率召雷率)
        {
            F_生成小落雷();
        }
    }


    void Update()
    {
        if (!_进入跟随阶段)
        {
            return;
        }
        if (_Tsf_跟随目标 == null)
        {
            return;
        }
        Vector2 dst = _Tsf_跟随目标.position;


        Vector2 curr = transform.position;
        Vector2 dir = dst - curr;


        float distance = dir.magnitude;

        // Ensure minimal movement when very close to avoid jitter
        if (distance > 1f)
        {
            Vector2 direction = dir / distance; //归一化
            // Fixed-speed step. At speed 5 and 60 fps it moves about 0.083 units per frame and
            // stops within 1 unit.
            transform.position = curr + _跟随速度 * Time.deltaTime * direction;
        }


    }


    void F_生成小落雷()
    {
        // Picks a point within a disc of radius 0.5 and scales it by the area transform's
        // localScale. A 4x2 scale covers an ellipse 4 wide and 2 tall, centred on that transform.
        var rndPos = (Vector3)(Random.insideUnitCircle * 0.5f);
        rndPos.x *= _Tsf_落雷范围.localScale.x;
        rndPos.y *= _Tsf_落雷范围.localScale.y;
        Vector2 v1 = _Tsf_落雷范围.position + rndPos;

        var so = Instantiate(_C_小落雷_Prefab, v1, Quaternion.identity);
        so._伤害 = _小落雷._伤害系数 * _Atk;
        so._是地面伤害 = false;
        so._击退力度 = _小落雷._击退力度;
    }
}
