/*
 * A summoned dragon that flies horizontally at a constant velocity. It deactivates itself and
 * zeroes its velocity once its x passes the _边界x limit.
 */
using BELTELIO;
using UnityEngine;

public class Enemy_四_龙_召唤龙 : MonoBehaviour
{
    public Rigidbody2D _Rb2D;

    public C_攻击判断 _C_攻击判断;

    public float _速度 = 5;
    public float _边界x = 40;

    bool _朝右 = false;


    public void F_Ani_Paly_AudioC_砸地()
    {
        BELTELIO_MonoSingleton<AudioManager>.Instance.F_Play_SFX_砸地();
    }
    public void F_Ani_Play_SFX_敲地()
    {
        BELTELIO_MonoSingleton<AudioManager>.Instance.F_Play_SFX_敲地();
    }

 
    public void F_被召唤(bool 朝右)
    {
        _朝右 = 朝右;
        gameObject.SetActive(true);
        _Rb2D.velocity = new Vector2(朝右 ? _速度 : -_速度, 0);
    }

    private void Update()
    {
        if (_朝右)
        {
            if (Mathf.Abs(transform.position.x) > _边界x)
            {
                gameObject.SetActive(false);
                _Rb2D.velocity = Vector2.zero;
            }
        }
        else
        {
            // With _边界x at 40, a left-moving dragon stops once x falls below -40.
            if (transform.position.x < -_边界x)
            {
                gameObject.SetActive(false);
                _Rb2D.velocity = Vector2.zero;
            }
        }

    }
}
