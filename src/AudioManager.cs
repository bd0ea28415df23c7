using System.Runtime.CompilerServices;
using UnityEngine;
using BELTELIO;

/// <summary>
/// Plays each sound as its own blank clip, named after the method, through one AudioSource.
/// </summary>
public class AudioManager : BELTELIO_MonoSingleton<AudioManager>
{
    public AudioSource _AudioSource;

    protected override void Awake()
    {
        base.Awake();
        _AudioSource = gameObject.AddComponent<AudioSource>();
    }

    void F_Play([CallerMemberName] string 名字 = null)
    {
        _AudioSource.PlayOneShot(new AudioClip { name = 名字 });
    }

    #region SFX
    public void F_Play_SFX_弓狼射箭() => F_Play();
    public void F_Play_SFX_呱呱释放电球() => F_Play();
    public void F_Play_SFX_收集灵韵() => F_Play();
    public void F_Play_SFX_大风车() => F_Play();
    public void F_Play_SFX_挥砍() => F_Play();
    public void F_Play_SFX_拔刀() => F_Play();
    public void F_Play_SFX_砸地() => F_Play();
    public void F_Play_SFX_敲地() => F_Play();
    public void F_Play_SFX_玩家_变身广智() => F_Play();
    public void F_Play_SFX_广智闪避() => F_Play();
    public void F_Play_SFX_玩家_跳跃_翻滚() => F_Play();
    public void F_Play_SFX_爆炸1() => F_Play();
    public void F_Play_SFX_打碎罐子() => F_Play();
    public void F_Play_SFX_撞击() => F_Play();
    public void F_Play_SFX_玩家_喝酒() => F_Play();
    public void F_Play_SFX_玩家_名刀司命() => F_Play();
    public void F_Play_SFX_玩家_死亡() => F_Play();
    public void F_Play_SFX_玩家_力竭() => F_Play();
    public void F_Play_SFX_玩家_定身术() => F_Play();
    public void F_Play_SFX_玩家_精魄() => F_Play();
    public void F_Play_SFX_玩家_完美闪避() => F_Play();
    #endregion

    #region BGM
    public void F_Play_BGM_广智BGM() => F_Play();
    public void F_Play_BGM_黑神话_悟空() => F_Play();
    #endregion
}
