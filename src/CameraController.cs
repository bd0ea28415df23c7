using UnityEngine;
using DG.Tweening;
using BELTELIO;

/// <summary>
/// A rig following the player, its Camera a child at the Launcher's offset; zoom and shake tween the Camera.
/// </summary>
public class CameraController : BELTELIO_MonoSingleton<CameraController>
{
    #region 字段
    public bool _由外部控制中;
    public Camera _Camera;
    /// <summary>Half width of the level; the view is kept inside it.</summary>
    public float _关卡半宽 = 60f;

    float _补间跟随剩余;
    float _目标大小;
    float _边界;
    Tween _Tween_大小;
    Tween _Tween_震动;
    #endregion

    protected override void Awake()
    {
        base.Awake();
        _Camera = Prefab工具.F_子组件<Camera>(gameObject, "Main Camera", new Vector3(0, Launcher._镜头偏移.y, 0));
        _Camera.orthographicSize = _目标大小 = Launcher._镜头默认大小;
        F_刷新边界(-1f);
    }

    void LateUpdate()
    {
        var pc = GameManager.Instance._PC;
        if (_由外部控制中 || pc == null)
        {
            return;
        }
        Vector3 目标 = pc.transform.position;
        目标.x = Mathf.Clamp(目标.x, -_边界, _边界);
        if (_补间跟随剩余 > Time.deltaTime)
        {
            目标 = Vector3.Lerp(transform.position, 目标, Time.deltaTime / _补间跟随剩余);
            _补间跟随剩余 -= Time.deltaTime;
        }
        else
        {
            _补间跟随剩余 = 0;
        }
        transform.position = 目标;
    }

    #region 方法
    public void F_DOOrthoSize_设置镜头大小(float size, float duration)
    {
        _目标大小 = size;
        _Tween_大小?.Kill();
        _Tween_大小 = _Camera.DOOrthoSize(size, duration);
    }

    /// <summary>
    /// For the next time seconds the rig eases toward the player instead of snapping to it.
    /// </summary>
    public void F_设置补间跟随时间(float time)
    {
        _补间跟随剩余 = time;
    }

    /// <summary>
    /// Sets how far the rig may go from the centre; a negative value derives it from the target size.
    /// </summary>
    public void F_刷新边界(float val)
    {
        _边界 = val >= 0 ? val : Mathf.Max(0, _关卡半宽 - _目标大小 * 16f / 9f);
    }

    public void F_屏幕震动(float time, float strength = 0.25f, int perMag = 10, bool fadeOut = true)
    {
        _Tween_震动?.Kill(true);
        _Tween_震动 = _Camera.transform.DOShakePosition(time, strength, perMag, 90, false, fadeOut);
    }
    #endregion
}
