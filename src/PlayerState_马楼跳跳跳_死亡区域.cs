/*
 * Acts as a kill zone: when a collider on the 玩家 layer with the Player tag and a PlayerController
 * enters, it raises _Event_玩家死亡 and then kills that player.
 */
using System;
using DG.Tweening;
using BELTELIO;
using UnityEngine;

public class PlayerState_马楼跳跳跳_死亡区域 : MonoBehaviour
{
    public event Action _Event_玩家死亡;
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.layer == (int)GameData.LayerName.玩家 && collision.gameObject.CompareTag("Player"))
        {
            if (collision.TryGetComponent<PlayerController>(out var Player))
            {
                // A player who is already dead is skipped, so re-entering does not raise the event
                // again.
                if( Player.F_玩家已经死亡())
                    return;
                
                _Event_玩家死亡?.Invoke();
                Player.F_杀死玩家();
            }
        }
    }
   
}
