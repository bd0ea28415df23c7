using UnityEngine;

/// <summary>
/// Gives the AI its target: the player's transform and position.
/// </summary>
public class C_AI_范围检测 : MonoBehaviour
{
    public Transform _目标Tsf => GameManager.Instance._PC.transform;
    public Vector2 _目标位置 => _目标Tsf.position;
}
