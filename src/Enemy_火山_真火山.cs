/*
 * Acts as a volcano that stands in the room before the fight. Each hit plays a hurt animation,
 * shakes the model and types a random taunt until a budget of 16 to 21 hits runs out. The final
 * hit types the last line, turns the model toward the attacker and plays 变身; F_Ani_创建_火山EnemyAI
 * then hides the volcano and asks the generator to spawn the boss facing that side.
 */
using DG.Tweening;

using UnityEngine;

using System.Collections;
using System.Collections.Generic;

using BELTELIO;

using UnityEngine.UI;


public class Enemy_火山_真火山 : MonoBehaviour, IBeAttack
{
    public Animator _Ani;
    public Transform _Tsf_Model;

    Vector3 _StartPos_Model;

    public List<string> _List_挨打发言;

    int _变身挨打次数 = 10;

    Tween _Tween_震动;
    public string _最后一个对话 = "直接来吧!";
    private bool _朝右 = true;

    public Text _Text_对话文本;
    private float _打字间隔 = 0.06f;

    Coroutine _Cor_对话;

    public Transform _Tsf_Model人;

    Enemy_火山_生成器 _Enemy_火山_生成器;
    public int _阵营 { get { return (int)Enum_阵营ID.敌人; } set { Debug.LogError("Set_IBeAttack_阵营"); } }


    public Vector2 _BeAttack_Pos { get; set; }
    public float _BeAttack_击退力度 { get; set; }


    private void Awake()
    {
        _StartPos_Model = _Tsf_Model.position;
    }

    public void BeAttack(AttackInfo attackInfo)
    {
        _BeAttack_Pos = attackInfo.atk_Pos;

        // Once the count reaches zero, later hits only record their position.
        if (_变身挨打次数 > 0)
        {
            _变身挨打次数--;
            // Stops the previous line so two lines never type into the text at once.
            if(_Cor_对话 != null)StopCoroutine(_Cor_对话);

            if(_变身挨打次数 == 0)
            {
                _Cor_对话 = StartCoroutine(Cor_对话(_最后一个对话));
                F_召唤红发人();
            }
            else
            {
                _Ani.Play("受击", 0, 0);
                F_震动();
                _Cor_对话 = StartCoroutine(Cor_对话(_List_挨打发言.GetRandom()));

            }
        }
    }

    public void F_Init(Enemy_火山_生成器 enemy_火山_生成器)
    {
        _Enemy_火山_生成器 = enemy_火山_生成器;
        if(_Enemy_火山_生成器 == null)
        {
            gameObject.SetActive(false);
            return;
        }

        _Text_对话文本.text = "";
        // Random.Range on ints excludes 22, so the budget is 16 to 21 hits.
        _变身挨打次数 = Random.Range(16, 22);
        gameObject.SetActive(true);
    }

    void F_召唤红发人()
    {
        _朝右 = transform.position.x < _BeAttack_Pos.x;
        _Tsf_Model人.localScale = new Vector3((_朝右 ? 1 : -1), 1, 1);

        _Ani.Play("变身", 0, 0);
    }

    public void F_Ani_创建_火山EnemyAI()
    {
        gameObject.SetActive(false);

        if (_Enemy_火山_生成器 == null)
        {
            return;
        }

        _Enemy_火山_生成器.F_生成火山EnemyAI(_朝右);
    }


    void F_震动()
    {
        // Kills the running shake and snaps back to the start position, so repeated shakes don't
        // drift the model.
        if(_Tween_震动 != null) _Tween_震动.Kill();
        _Tsf_Model.position = _StartPos_Model;
        _Tween_震动 = _Tsf_Model.DOShakePosition(0.5f, 0.2f, 10, 90, false, true);
    }

    IEnumerator Cor_对话(string str)
    {
        // Runs to Length inclusive so the last step shows the whole line; unscaled time keeps
        // typing going when the time scale is 0.
        for (int i = 0; i <= str.Length; i++)
        {
            float timer = 0;
            while (true)
            {
                timer += Time.unscaledDeltaTime;
                if (timer >= _打字间隔) break;
                yield return null;
            }
            _Text_对话文本.text = str.Substring(0, i);
        }
    }
}
