using UnityEngine;

/// <summary>
/// Something that can be hit.
/// </summary>
public interface IBeAttack
{
    int _阵营 { get; set; }
    Vector2 _BeAttack_Pos { get; set; }
    float _BeAttack_击退力度 { get; set; }
    void BeAttack(AttackInfo attackInfo);
}

/// <summary>
/// Something the immobilising spell can freeze.
/// </summary>
public interface I定身术
{
    int F_得到阵营();
    void F_定身(float 时间);
}

/// <summary>
/// A level's boss spawner, initialised when the level loads.
/// </summary>
public interface IBoss生成器
{
    void Init();
}
