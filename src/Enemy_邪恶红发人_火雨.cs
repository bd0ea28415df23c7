/*
 * Spawns an explosion effect at its own position and scale, and shakes the camera only for the
 * enlarged 地爆天星 variant.
 */
using BELTELIO;

using UnityEngine;

public class Enemy_邪恶红发人_火雨 : MonoBehaviour
{
    public GameObject _GO_爆炸特效Prefab;
    public C_攻击判断 _C_攻击判断;

    public bool _是地爆天星;

    public void F_Ani_生成爆炸特效()
    {
        var 爆炸特效 = Instantiate(_GO_爆炸特效Prefab, transform.position, Quaternion.identity);
        爆炸特效.transform.localScale = transform.localScale;

        if (_是地爆天星)
        {
            BELTELIO_MonoSingleton<CameraController>.Instance.F_屏幕震动(0.66f, 0.25f, 13, true);
        }
    }
}
