// The host's scenes, standing in for Unity's lost scene files and prefabs: each set-up creates the objects
// that shared/design.md lists (names, tags, hierarchy, scripts, the references the engine cannot fill,
// prefab assets and blank sprites), and the Resources prefab "Prefabs/SoundManager" with blank sounds.
// An object wired into a field is named after that field; the engine fills every other field. What the code
// shows only on an event and hides again is made here, hidden, as the scene held it; so is each popup page
// (Pop01..., non_sangjang_obj, sangjang_obj) with the fields that only that page shows.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static readonly string[] Names = { "Logo", "GameScene", "Basics", "Sequences" };

    /// <summary>Registers the scenes and the resources with the (just reset) engine.</summary>
    public static void Register()
    {
        Engine.RegisterScene("Logo", Logo);
        Engine.RegisterScene("GameScene", GameScene);
        Engine.RegisterScene("Basics", () => Make("Basics").AddComponent<Basics>());
        Engine.RegisterScene("Sequences", () => Make("Sequences").AddComponent<Sequences>());
        Engine.AddResource("Prefabs/SoundManager", SoundManagerPrefab());
    }

    static void Logo()
    {
        CtrLogo logo = Make("Logo").AddComponent<CtrLogo>();
        logo.Don = Engine.MakeAsset(Make("Don"));
        logo.Don.AddComponent<Don>();
    }

    static void GameScene()
    {
        GameObject gameManager = Make("GameManager", null, "gamemanager");
        gameManager.AddComponent<GameManager>().ExitPop = Pop<CtrExit>("ExitPop", gameManager).gameObject;

        GameObject touchObj = Make("JungjaTouchManager", null, "jungja_touch");
        JungjaTouchManager touch = touchObj.AddComponent<JungjaTouchManager>();
        touch.ExplePop = Pop<explPop>("ExplePop", touchObj).gameObject;
        touch.ExplePop01 = Pop<explPop>("ExplePop01", touchObj).gameObject;
        touch.MomentMessagePopObj = Pop<CtrMomentMessagePop>("MomentMessagePopObj", touchObj).gameObject;
        touch.aGreenTimer = Timer("green", touchObj);
        touch.aRedTimer = Timer("red", touchObj);
        touch.besu_txt = Pop<TextMesh>("besu_txt", Make("besu_txt_holder", touchObj));

        GameObject kimObj = Make("Kim", null, "kim");
        kimObj.AddComponent<Kim>();
        Hidden("dance_obj", kimObj);

        GameObject bgObj = Make("BGManager", null, "bg_manager");
        BGManager bg = bgObj.AddComponent<BGManager>();
        foreach (string figure in new[] { "betman", "superman", "baby", "ebulle", "girl", "hulk", "worrior", "god", "bee", "husuabi", "ironman" })
        {
            Figuer figuer = Pop<Figuer>(figure, bgObj);
            figuer.talk_txt = Bubble("talk_txt", figuer.gameObject);
        }
        Make("dog", bgObj).AddComponent<Dog>();
        bg.staff01_talk_txt = Bubble("staff01_talk_txt", bgObj);
        bg.staff0101_talk_txt = Bubble("staff0101_talk_txt", bgObj);
        bg.staff02_talk_txt = Bubble("staff02_talk_txt", bgObj);
        bg.staff0202_talk_txt = Bubble("staff0202_talk_txt", bgObj);
        bg.staff03_talk_txt = Bubble("staff03_talk_txt", bgObj);
        bg.staff0303_talk_txt = Bubble("staff0303_talk_txt", bgObj);
        bg.staff04_talk_txt = Bubble("staff04_talk_txt", bgObj);
        bg.staff0404_talk_txt = Bubble("staff0404_talk_txt", bgObj);

        GameObject uiObj = Make("UIManager", null, "ui_manager");
        UIManager ui = uiObj.AddComponent<UIManager>();
        Hidden("Back", uiObj);
        ui.Env = Hidden("Env", uiObj);
        ui.GamengPop = Hidden("GamengPop", uiObj);
        ui.ConversePop = Hidden("ConversePop", uiObj);
        ui.FactoryWarn = Hidden("FactoryWarn", uiObj);
        ui.CargoWarn = Hidden("CargoWarn", uiObj);
        ui.ButtonGroup_Factory = Hidden("ButtonGroup_Factory", uiObj);
        ui.ButtonGroup_Cargo = Hidden("ButtonGroup_Cargo", uiObj);
        ui.ButtonGroup_Street = Hidden("ButtonGroup_Street", uiObj);
        ui.ButtonGroup_Global = Hidden("ButtonGroup_Global", uiObj);
        ui.DownBtnObj = Hidden("DownBtnObj", uiObj);
        ui.AlbaPop = Pop<CtrAlbaPop>("AlbaPop", uiObj).gameObject;
        StaffPop staff = Pop<StaffPop>("FrancisePop", uiObj);
        ui.FrancisePop = staff.gameObject;
        staff.Pop01 = Page(staff, "Pop01", "pizza_", "factory01_");
        staff.Pop02 = Page(staff, "Pop02", "dduck_", "factory02_");
        staff.Pop03 = Page(staff, "Pop03", "chiken_", "factory03_");
        staff.Pop04 = Page(staff, "Pop04", "jjajang_", "factory04_");
        Sprites(staff.ItemSprite, Numbered("factory0", "_level", 1, 6, 1).ToArray());
        CardPop card = Pop<CardPop>("CardPop", uiObj);
        ui.CardPop = card.gameObject;
        card.Pop01 = Page(card, "Pop01", "TropyObj_t");
        card.Pop02 = Page(card, "Pop02", "GibuObj_t");
        card.Pop03 = Page(card, "Pop03", "CardObj_t");
        card.Pop04 = Page(card, "Pop04", "AlbaObj_t");
        MissionPop mission = Pop<MissionPop>("Mission", uiObj);
        ui.Mission = mission.gameObject;
        mission.aBGManager = bg;
        Sprites(mission.ItemSprite, "mission_mark", "mission_mark_blank");
        CtrShopScroll shop = Pop<CtrShopScroll>("ShopPop", uiObj);
        ui.ShopPop = shop.gameObject;
        shop.Pop01 = Page(shop, "Pop01", "price0", "price_chungsobu_txt");
        shop.Pop02 = Page(shop, "Pop02", "tropy_price");
        shop.Pop03 = Page(shop, "Pop03", "gibu_price");
        ui.BuziPop = Pop<BuziPop>("BuziPop", uiObj).gameObject;
        ui.GlobalPop = Pop<GlobalPop>("GlobalPop", uiObj).gameObject;
        ui.GlobalStaffPop = Pop<GlobalStaffPop>("GlobalStaffPop", uiObj).gameObject;
        CardGetPop cardGet = Pop<CardGetPop>("CardGetPop", uiObj);
        ui.CardGetPop = cardGet.gameObject;
        Sprites(cardGet.ItemSprite, Numbered("costume_", "", 1, 16, 1)
            .Concat(Numbered("alba_", "_level", 1, 11, 2))
            .Concat(Numbered("tropy_", "_level", 1, 10, 1))
            .Concat(new[] { "f004", "f014", "f015", "f016", "f021", "f035", "f037", "f038", "f043", "f050", "f068", "f070", "f071", "f072", "f077", "f094" })
            .ToArray());
        StockPop stock = Pop<StockPop>("StockPop", uiObj);
        ui.StockPop = stock.gameObject;
        stock.ExplePop = Pop<explPop>("ExplePop", stock.gameObject).gameObject;
        Page(stock, "non_sangjang_obj", "kosdaq_condition_txt");
        Page(stock, "sangjang_obj", "stock_price", "stock_record_price");
        ui.Item = Pop<ItemPop>("Item", uiObj).gameObject;
        ui.Rank = Pop<RankPop>("Rank", uiObj).gameObject;
        ui.EndObj = Pop<Ending>("EndObj", uiObj).gameObject;

        Make("CargoManager", null, "CargoManager").AddComponent<CargoManager>();

        GameObject factoryObj = Make("FactoryManager");
        FactoryManager factory = factoryObj.AddComponent<FactoryManager>();
        factory.line_work_warning01 = Hidden("line_work_warning01", factoryObj);
        factory.line_work_warning02 = Hidden("line_work_warning02", factoryObj);
        factory.line_work_warning03 = Hidden("line_work_warning03", factoryObj);
        factory.line_work_warning04 = Hidden("line_work_warning04", factoryObj);
        factory.stuff = Engine.MakeAsset(Make("stuff"));
        factory.stuff.AddComponent<CtrStuff>();

        GameObject streetObj = Make("StreetManager", null, "StreetManager");
        StreetManager street = streetObj.AddComponent<StreetManager>();
        street.StockPop = stock.gameObject;
        GamengDetailPop gameng = Pop<GamengDetailPop>("GamengDetailPop", streetObj);
        street.GamengDetailPop = gameng.gameObject;
        gameng.ExplePop = Pop<explPop>("ExplePop", gameng.gameObject).gameObject;
        Sprites(gameng.ItemSprite, "star_empty", "g_mana_ui");

        GameObject worldObj = Make("WorldManager", null, "WorldManager");
        WorldManager world = worldObj.AddComponent<WorldManager>();
        world.StockPop = stock.gameObject;
        GlobalDetailPop global = Pop<GlobalDetailPop>("GlobalDetailPop", worldObj);
        world.GlobalDetailPop = global.gameObject;
        global.ExplePop = Pop<explPop>("ExplePop", global.gameObject).gameObject;
        Sprites(global.ItemSprite, "star_empty", "g_mana_ui");

        GameObject storyObj = Make("StoryManager");
        StoryManager story = storyObj.AddComponent<StoryManager>();
        story.VoicePop = Pop<CtrVoicePop>("VoicePop", storyObj).gameObject;
        Contract contract = Pop<Contract>("ContractPop", storyObj);
        story.ContractPop = contract.gameObject;
        Sprites(contract.ItemSprite, "saupja_c_sprite");
    }

    /// <summary>The Resources prefab: a SoundManager whose lists hold sound prefabs with blank clips.</summary>
    static GameObject SoundManagerPrefab()
    {
        SoundManager sound = Engine.MakeAsset(Make("SoundManager")).AddComponent<SoundManager>();
        foreach (string name in new[] { "button", "taza", "tata", "not_money", "japangi" })
            sound.NormalSoundList.Add(Sound(name));
        sound.PitchSoundList.Add(Sound("coin"));
        return sound.gameObject;
    }

    static GameObject Sound(string name)
    {
        GameObject go = Engine.MakeAsset(Make(name));
        go.AddComponent<AudioSource>().clip = new AudioClip(name, 0.5f);
        return go;
    }

    static GameObject Make(string name, GameObject parent = null, string tag = null)
    {
        GameObject go = new GameObject(name);
        if (parent != null) go.transform.parent = parent.transform;
        if (tag != null) go.tag = tag;
        return go;
    }

    /// <summary>An inactive object (a popup, a hidden figure, a hidden text) holding its script.</summary>
    static T Pop<T>(string name, GameObject parent) where T : Component => Hidden(name, parent).AddComponent<T>();

    /// <summary>An object that the code shows only on an event: it starts hidden.</summary>
    static GameObject Hidden(string name, GameObject parent)
    {
        GameObject go = Make(name, parent);
        go.SetActive(false);
        return go;
    }

    /// <summary>A talk bubble, hidden, holding its text: the code shows the text's parent.</summary>
    static TextMesh Bubble(string name, GameObject parent) =>
        Make(name, Hidden(name + "_holder", parent)).AddComponent<TextMesh>();

    /// <summary>A popup's page: each public field of the script whose name starts with one of the prefixes
    /// is made under it, as the engine would fill it, so that hiding the page hides them.</summary>
    static GameObject Page(Component script, string name, params string[] prefixes)
    {
        GameObject page = Make(name, script.gameObject);
        foreach (FieldInfo f in script.GetType().GetFields().Where(f => prefixes.Any(f.Name.StartsWith)))
        {
            GameObject go = Make(f.Name, Make(f.Name + "_holder", page));
            f.SetValue(script, f.FieldType == typeof(Transform) ? go.transform : (object)go.AddComponent(f.FieldType));
        }
        return page;
    }

    /// <summary>A mana timer: "green" or "red", with its child Image "cooldown".</summary>
    static GiftTimer Timer(string name, GameObject parent)
    {
        GameObject go = Make(name, parent);
        Make("cooldown", go).AddComponent<Image>();
        return go.AddComponent<GiftTimer>();
    }

    static void Sprites(List<Sprite> list, params string[] names)
    {
        foreach (string name in names) list.Add(new Sprite(name));
    }

    /// <summary>prefix + n + suffix for n = first..last, n written with at least that many digits.</summary>
    static IEnumerable<string> Numbered(string prefix, string suffix, int first, int last, int digits) =>
        Enumerable.Range(first, last - first + 1).Select(n => prefix + n.ToString("D" + digits) + suffix);
}
