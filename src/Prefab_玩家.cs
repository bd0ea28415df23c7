/*
 * Assembles the player as one prefab root: a Rigidbody2D without gravity and a horizontal capsule,
 * then PlayerMono组件, whose fields receive every part built here. Those parts are the model sprite
 * and animator, shadow, sword, hitboxes, tips point, particles, cloud, tank, mount, boat, four
 * form bodies and effect prefabs. The cloud, vehicles, forms and the player's own hitbox start
 * inactive. PlayerController is added last, after every field is set.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the player prefab: body, sprites, hitbox, cloud, tank, mount, boat, the four form bodies and the effect prefabs.
/// </summary>
public static class Prefab_玩家
{
    public static GameObject F_创建()
    {
        GameObject root = Prefab工具.F_创建预制体("玩家");
        root.tag = "Player";
        root.layer = (int)GameData.LayerName.玩家;
        var rb = root.AddComponent<Rigidbody2D>();
        rb.gravityScale = 0f;
        rb.drag = 5f;
        rb.mass = 5f;
        var co = root.AddComponent<CapsuleCollider2D>();
        var mono = root.AddComponent<PlayerMono组件>();
        mono._Rb2D = rb;
        mono._Co_自身碰撞器 = co;
        // Only the default pair is applied to the capsule below, spanning local y 0 to 0.5. The
        // 凤翅将军 pair, 3.5 by 1 raised 0.5 and so spanning y 0 to 1, is only stored.
        mono._碰撞器_默认偏移 = new Vector2(0f, 0.25f);
        mono._碰撞器_默认大小 = new Vector2(1f, 0.5f);
        mono._碰撞器_凤翅将军偏移 = new Vector2(0f, 0.5f);
        mono._碰撞器_凤翅将军大小 = new Vector2(3.5f, 1f);
        // Horizontal makes the rounded ends left and right; at 1 by 0.5 each end is a half circle
        // of radius 0.25.
        co.direction = CapsuleDirection2D.Horizontal;
        co.offset = mono._碰撞器_默认偏移;
        co.size = mono._碰撞器_默认大小;

        #region 本体
        var model = Prefab工具.F_子物体(root, "玩家_Model");
        mono._SR_Model = model.AddComponent<SpriteRenderer>();
        mono._Ani = model.AddComponent<Animator>();
        mono._SR_影子 = Prefab工具.F_子组件<SpriteRenderer>(root, "玩家_影子");
        mono._SR_名刀 = Prefab工具.F_子组件<SpriteRenderer>(root, "玩家_名刀", new Vector3(0f, 1f));
        // Alpha 0 keeps the sword sprite invisible while its object stays active.
        mono._SR_名刀.color = new Color(1f, 1f, 1f, 0f);
        mono._C_攻击判断 = F_攻击判断(root, "玩家_攻击判断", new Vector3(1.5f, 1f), new Vector2(3f, 2f), 0f);
        mono._GO_CO_攻击判断触发器 = mono._C_攻击判断.gameObject;
        // Tip text appears at this point's world position, 3 above the player's origin.
        mono._TipsUI = Prefab工具.F_子物体(root, "玩家_TipsUI", new Vector3(0f, 3f)).transform;
        mono._Player_蓄力特效 = Prefab工具.F_子组件<ParticleSystem>(root, "玩家_蓄力特效");
        mono._PS_黄龙_识破特效 = Prefab工具.F_子组件<ParticleSystem>(root, "黄龙_识破特效");
        #endregion

        #region 坐骑与载具
        mono._打飞机云 = Prefab工具.F_子物体(root, "打飞机云");
        mono._打飞机云.AddComponent<SpriteRenderer>();
        mono._打飞机云.SetActive(false);
        mono._GO_坦克 = F_坦克(root);
        mono._GO_凤翅将军 = F_凤翅将军(root);
        mono._GO_老猴子换船 = F_老猴子换船(root);
        #endregion

        #region 化形
        mono._Mono组件_广智 = F_化形身体(root, "广智");
        // Only 广智 gets an extra effect prefab.
        mono._Mono组件_广智._拍地板特效Prefab = Prefab工具.F_特效("广智_拍地板特效");
        mono._Mono组件_寅虎 = F_化形身体(root, "寅虎");
        mono._Mono组件_黄龙 = F_化形身体(root, "黄龙");
        mono._Mono组件_二郎神 = F_化形身体(root, "二郎神");
        #endregion

        #region 特效
        mono._GO_烟雾特效Prefab = Prefab工具.F_特效("烟雾特效");
        mono._GO_完美闪避残影Prefab = Prefab工具.F_特效("完美闪避残影");
        mono._特效_火花Prefab = Prefab工具.F_创建预制体("特效_火花").AddComponent<特效_火花>();
        #endregion

        // The root is under the inactive holder, so this component's Awake does not run until the
        // root is cloned.
        root.AddComponent<PlayerController>();
        return root;
    }

    #region 部件
    /// <summary>An inactive trigger hitbox of the player's side.</summary>
    static C_攻击判断 F_攻击判断(GameObject parent, string name, Vector3 pos, Vector2 size, float 伤害)
    {
        var c = Prefab工具.F_攻击判断(parent, name, pos, size, Enum_阵营ID.玩家);
        c._伤害 = 伤害;
        // Knockback is 10 on every player hitbox; only damage differs, 0 for the body and forms,
        // 30 for the ram and 80 for the blast.
        c._击退力度 = 10f;
        c.gameObject.SetActive(false);
        return c;
    }

    static PlayerState_坦克_坦克控制 F_坦克(GameObject root)
    {
        var tank = Prefab工具.F_子组件<PlayerState_坦克_坦克控制>(root, "坦克");
        tank._Ani = tank.gameObject.AddComponent<Animator>();
        // Both controllers are only stored; neither is assigned to the Animator here.
        tank._AniC_马楼 = new RuntimeAnimatorController("坦克_马楼");
        tank._AniC_大圣 = new RuntimeAnimatorController("坦克_大圣");
        tank._C_攻击判断 = F_攻击判断(tank.gameObject, "坦克_冲撞判断", new Vector3(2f, 1f), new Vector2(2f, 2f), 30f);
        tank._Tsf_枪口 = Prefab工具.F_子物体(tank.gameObject, "坦克_枪口", new Vector3(3f, 1.5f)).transform;
        tank._Tsf_枪焰 = Prefab工具.F_子物体(tank.gameObject, "坦克_枪焰位置", new Vector3(3.5f, 1.5f)).transform;
        tank._GO_枪焰 = Prefab工具.F_特效("坦克_枪焰");
        GameObject 爆炸 = Prefab工具.F_创建预制体("坦克_爆炸伤害范围");
        // The blast is a root of its own, not a child of the tank. Its hitbox is switched back on
        // because the root stays inactive under the holder anyway, so a clone's hitbox is live at
        // once.
        F_攻击判断(爆炸, "爆炸_攻击判断", Vector3.zero, new Vector2(3f, 3f), 80f).gameObject.SetActive(true);
        tank._CO_爆炸伤害范围 = 爆炸;
        tank.gameObject.SetActive(false);
        return tank;
    }

    static PlayerState_马楼跳跳跳_凤翅将军 F_凤翅将军(GameObject root)
    {
        var mount = Prefab工具.F_子组件<PlayerState_马楼跳跳跳_凤翅将军>(root, "凤翅将军");
        mount._Ani = mount.gameObject.AddComponent<Animator>();
        mount._Ani_背上 = Prefab工具.F_子组件<Animator>(mount.gameObject, "凤翅将军_背上", new Vector3(0f, 1.5f));
        mount._AniC_背上_马楼 = new RuntimeAnimatorController("背上_马楼");
        mount._AniC_背上_大圣 = new RuntimeAnimatorController("背上_大圣");
        // CanvasGroup and ItemUI_能量条 share one object 3 above the mount, and only the 能量条_实 image
        // child is wired in.
        GameObject 能量条 = Prefab工具.F_子物体(mount.gameObject, "凤翅将军_能量条", new Vector3(0f, 3f));
        mount._CG_能量条 = 能量条.AddComponent<CanvasGroup>();
        mount._ItemUI_能量条 = 能量条.AddComponent<ItemUI_能量条>();
        mount._ItemUI_能量条._Img_实 = Prefab工具.F_子组件<Image>(能量条, "能量条_实");
        mount.gameObject.SetActive(false);
        return mount;
    }

    static PlayerState_马楼划龙舟_老猴子换船 F_老猴子换船(GameObject root)
    {
        var boat = Prefab工具.F_子组件<PlayerState_马楼划龙舟_老猴子换船>(root, "老猴子换船");
        boat._Ani = boat.gameObject.AddComponent<Animator>();
        boat._Ani_背上 = Prefab工具.F_子组件<Animator>(boat.gameObject, "老猴子换船_背上", new Vector3(0f, 1f));
        boat._AniC_背上_马楼 = new RuntimeAnimatorController("背上_马楼");
        boat._AniC_背上_大圣 = new RuntimeAnimatorController("背上_大圣");
        boat.gameObject.SetActive(false);
        return boat;
    }

    /// <summary>A form body: animator, sprite and its own hitbox, hidden until the form is taken.</summary>
    static EnemyMono组件 F_化形身体(GameObject root, string 名字)
    {
        // The object is named 化形_ plus the form, but the hitbox uses the form alone; 广智 gives
        // 化形_广智 and 广智_攻击判断.
        GameObject go = Prefab工具.F_子物体(root, "化形_" + 名字);
        var body = go.AddComponent<EnemyMono组件>();
        body._Ani = go.AddComponent<Animator>();
        body._SR_Model = go.AddComponent<SpriteRenderer>();
        body._C_攻击判断 = F_攻击判断(go, 名字 + "_攻击判断", new Vector3(1.5f, 1f), new Vector2(3f, 2f), 0f);
        go.SetActive(false);
        return body;
    }
    #endregion
}
