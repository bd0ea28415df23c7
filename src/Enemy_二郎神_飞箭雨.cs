/*
 * Runs the sword rain. F_Init stores the attack and move data once. Each trigger scatters the
 * listed swords at random and switches them on one by one over _飞剑释放时间.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Enemy_二郎神_飞箭雨 : MonoBehaviour
{
    public Transform _Tsf_List_飞剑;
    public Enemy_二郎神_飞剑雨飞剑 _Enemy_二郎神_飞剑雨飞剑_Prefab;
    public List<Enemy_二郎神_飞剑雨飞剑> _List_飞剑;
    public Transform _Tsf_飞剑释放范围;
    public int _飞剑数量 = 66;
    public float _飞剑释放时间 = 1.28f;
    float _Atk;
    DataInfo_Enemy招式数值 _招式Info_飞剑雨;
    public void F_Init(float atk)
    {
        _Atk = atk;
        _招式Info_飞剑雨 = MyDataManager.Instance._SOData_Enemy.F_招式数值(30002);
        // The range marker is hidden; only its scale is read later.
        _Tsf_飞剑释放范围.gameObject.SetActive(false);
    }

    public void F_触发飞剑雨()
    {
        // Half the range object's scale gives the spread. For example, scale (20, 6) scatters
        // swords within ±10 by ±3 of the swords' parent.
        float x = _Tsf_飞剑释放范围.localScale.x / 2;
        float y = _Tsf_飞剑释放范围.localScale.y / 2;
        float 实际_伤害 = _招式Info_飞剑雨._伤害系数 * _Atk;
        float 实际_击退 = _招式Info_飞剑雨._击退力度;

        foreach (var item in _List_飞剑)
        {
            item.F_设置伤害(实际_伤害, 实际_击退);
            item.gameObject.SetActive(false);
            Vector2 offsetPos = new Vector2(UnityEngine.Random.Range(-x, x), UnityEngine.Random.Range(-y, y));
            item.transform.localPosition = offsetPos;
        }
        // Stopping the coroutines ends a release still running from an earlier trigger, so only
        // the new one turns swords on.
        StopAllCoroutines();
        StartCoroutine(Cor_触发飞剑雨());
    }
    IEnumerator Cor_触发飞剑雨()
    {
        // Spreads the release over the set time, e.g. 1.28 s / 66 swords ≈ 0.019 s apart.
        float 间隔时间 = _飞剑释放时间 / _List_飞剑.Count;

        foreach (var item in _List_飞剑)
        {
            item.gameObject.SetActive(true);
            yield return new WaitForSeconds(间隔时间);
        }
    }

}
