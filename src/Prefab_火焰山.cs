/*
 * Assembles the red-haired boss in code. The body comes from Prefab_Boss, then it gets move-name
 * lists, marker transforms and separate prefab roots for fire rain, rasengan, text bullets and the
 * volcano, each kept in a controller field. The roots come from Prefab工具 and sit inactive under
 * its holder, so none of them runs until it is cloned.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the prefab of the red-haired boss with its fire rain, summoned volcano, rasengan and text bullets.
/// </summary>
public static class Prefab_火焰山
{
    public static EnemyAI_邪恶红发人 F_创建()
    {
        var ai = Prefab_Boss.F_创建身体<EnemyAI_邪恶红发人>("邪恶红发人", Enum_Enemy.邪恶红发人);
        GameObject go = ai.gameObject;
        ai._List_招式名字_1 = new List<string> { "黑客攻击", "攻击_1_火雨", "攻击_2_召唤火山", "攻击_3_螺旋丸" };
        // Repeats the first list and adds 攻击_6_地爆天星 as a fifth move.
        ai._List_招式名字_2 = new List<string> { "黑客攻击", "攻击_1_火雨", "攻击_2_召唤火山", "攻击_3_螺旋丸", "攻击_6_地爆天星" };
        ai._List_黑客攻击发言 = new List<string> { "404", "DDoS", "sudo", "rm -rf" };
        ai._Tsf_召唤火山 = Prefab工具.F_子物体(go, "召唤火山位置", new Vector3(3f, 0f)).transform;
        ai._Tsf_螺旋丸 = Prefab工具.F_子物体(go, "螺旋丸位置", new Vector3(1.5f, 1f)).transform;
        ai._Tsf_黑客攻击 = Prefab工具.F_子物体(go, "黑客攻击位置", new Vector3(1f, 1.5f)).transform;
        ai._GO_爆炸特效Prefab = Prefab工具.F_特效("螺旋丸_爆炸特效");

        var 火雨 = Prefab工具.F_创建预制体("邪恶红发人_火雨").AddComponent<Enemy_邪恶红发人_火雨>();
        火雨._GO_爆炸特效Prefab = Prefab工具.F_特效("火雨_爆炸特效");
        火雨._C_攻击判断 = Prefab_Boss.F_攻击判断(火雨.gameObject, "火雨_攻击判断", Vector3.zero, new Vector2(2f, 2f));
        ai._Enemy_邪恶红发人_火雨Prefab = 火雨;

        ai._螺旋丸Prefab = Prefab工具.F_弹道<C_弹道>("螺旋丸", new Vector2(1.5f, 1.5f));
        var 文字 = Prefab工具.F_弹道<C_弹道_弓箭>("弹幕文字", new Vector2(0.6f, 0.6f));
        // The text bullet is two components on one object, the arrow projectile from F_弹道 and this
        // script. The script holds the arrow and the Text child, whose transform also serves as
        // the arrow's model.
        var 弹幕文字 = 文字.gameObject.AddComponent<Enemy_邪恶红发人_弹幕文字>();
        弹幕文字._C_弹道_弓箭 = 文字;
        弹幕文字._Text = Prefab工具.F_子组件<Text>(文字.gameObject, "Text");
        文字._Tsf_Model = 弹幕文字._Text.transform;
        ai._Enemy_邪恶红发人_弹幕文字_Prefab = 弹幕文字;

        var 火山 = Prefab工具.F_创建预制体("召唤火山").AddComponent<Enemy_邪恶红发人_召唤火山>();
        火山.gameObject.AddComponent<BoxCollider2D>().size = new Vector2(3f, 2f);
        火山._Ani = 火山.gameObject.AddComponent<Animator>();
        火山._Tsf_发射点 = Prefab工具.F_子物体(火山.gameObject, "发射点", new Vector3(0f, 2f)).transform;
        // Both curves go from 0 to 1 over time 0 to 1. The low one dips to -0.6 at 0.4, and the
        // high one overshoots to 1.6 at 0.6.
        火山._Ani_运动曲线 = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(0.4f, -0.6f), new Keyframe(1f, 1f));
        火山._Ani_运动曲线_高位 = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(0.6f, 1.6f), new Keyframe(1f, 1f));
        // Fireball and explosion are roots of their own, not children of the volcano, so cloning
        // the volcano does not clone them.
        火山._火焰弹_Prefab = Prefab工具.F_创建预制体("天降火球").AddComponent<Enemy_火焰山_天降火球特效>();
        var 爆炸 = Prefab工具.F_创建预制体("火焰弹爆炸");
        火山._火焰弹爆炸伤害_Prefab = Prefab_Boss.F_攻击判断(爆炸, "火焰弹爆炸伤害", Vector3.zero, new Vector2(2f, 2f));
        ai._Enemy_邪恶红发人_召唤火山 = 火山;
        return ai;
    }
}
