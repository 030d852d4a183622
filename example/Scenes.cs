// The engine's part of the game, which Unity's scenes do in the real build: which components each
// scene holds, how their fields are joined, blank placeholders for the art, the buttons' calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Creates each scene's objects in code and resets the game's statics for a new run. NewRun
/// installs a scene loader that calls Build. Build adds one object per component, then Fill links
/// fields, creates placeholders and wires button calls. Find then serves Player's commands.
/// </summary>
public static class Scenes
{
    /// <summary>Address of the game's server, set on every APIManager.</summary>
    public static string serverUrl = "http://127.0.0.1:8085";

    /// <summary>
    /// Component types per scene name; Build throws for a name not listed here. Each type gets its
    /// own object named after the type, so ButtonsManager is a new instance in each of the three
    /// scenes that list it.
    /// </summary>
    static readonly Dictionary<string, Type[]> components = new Dictionary<string, Type[]>
    {
        ["Boot"] = new[] { typeof(InitManager), typeof(InicioManager), typeof(APIManager) },
        ["Lobby"] = new[] { typeof(QuestBehaviour), typeof(ButtonsManager), typeof(MenuAlliesManager), typeof(MenuKepperManager),
            typeof(MenuBuyItemsManager), typeof(MenuInventario), typeof(MenuOpcionesManager), typeof(InvocationManager),
            typeof(TutorialManager), typeof(SelecMapManager), typeof(APIManager), typeof(IAPController) },
        ["Map"] = new[] { typeof(EnemyManager), typeof(GameQuestBehaviour), typeof(MapSelector), typeof(ButtonsManager) },
        ["Game"] = new[] { typeof(TurnBehaviour), typeof(AllyBehaviour), typeof(EnemyBehaviour), typeof(GuiBehaviour),
            typeof(ActionBehaviour), typeof(GameQuestBehaviour), typeof(InterstitialAds), typeof(ButtonsManager) },
    };

    /// <summary>
    /// The Map scene's level objects, each holding a MapBehaviour. The level at index i becomes
    /// MapSelector.Maps[i + 1] and uses levelBoxes[i].
    /// </summary>
    static readonly string[] levels = { "LevelS01", "LevelS02", "LevelS03", "LevelS04", "LevelS05", "LevelM01", "LevelM02", "LevelM03", "LevelM04", "LevelM05" };
    /// <summary>
    /// Box counts, matched to levels by index: LevelS02 gets 25 boxes and LevelM03 gets 48.
    /// </summary>
    static readonly int[] levelBoxes = { 15, 25, 27, 18, 24, 25, 37, 48, 42, 41 };

    // GameObject fields that point at the object holding a component.
    static readonly Dictionary<string, Type> links = new Dictionary<string, Type>
    {
        ["menuInventarioScript"] = typeof(MenuInventario), ["objectMenuInventarioBehaviour"] = typeof(MenuInventario),
        ["menuKepperManagerScript"] = typeof(MenuKepperManager), ["menuKepperScript"] = typeof(MenuKepperManager),
        ["menuAlliesManagerScript"] = typeof(MenuAlliesManager), ["menuAllyScript"] = typeof(MenuAlliesManager),
        ["selecMapManagerScript"] = typeof(SelecMapManager), ["menuOpcionesManagerScript"] = typeof(MenuOpcionesManager),
        ["menuBuyItemsManagerScript"] = typeof(MenuBuyItemsManager), ["questBehaviourScript"] = typeof(QuestBehaviour),
        ["APIScript"] = typeof(APIManager), ["APIBehaviourScript"] = typeof(APIManager), ["objectAPIBehaviour"] = typeof(APIManager),
        ["buttonsManagerScript"] = typeof(ButtonsManager), ["buttonsManagerObj"] = typeof(ButtonsManager),
        ["invocationManagerScript"] = typeof(InvocationManager), ["objectQuestBehaviour"] = typeof(GameQuestBehaviour),
        ["objectTurnBehaviour"] = typeof(TurnBehaviour), ["objectEnemyBehaviour"] = typeof(EnemyBehaviour),
        ["objectAllyBehaviour"] = typeof(AllyBehaviour), ["objectGuiBehaviour"] = typeof(GuiBehaviour),
        ["objectActionBehaviour"] = typeof(ActionBehaviour), ["objectInterstitialAds"] = typeof(InterstitialAds),
    };

    // Array lengths the code relies on, as it indexes or loops over them; any other array gets 5.
    static readonly Dictionary<string, int> lengths = new Dictionary<string, int>
    {
        ["imgAllies"] = 34, ["animAllies"] = 34, ["infoAllies"] = 34, ["imgBanner1"] = 34, ["imgBanner2"] = 34, ["portraits"] = 34,
        ["alliesAnimations"] = 34, ["portraitSprites"] = 34, ["slotsInvtAllies"] = 33, ["currencyText"] = 61, ["spriteCurrency"] = 61,
        ["spriteSpells"] = 77, ["spellSFX"] = 77, ["effectAnimations"] = 42, ["attackRangeSprites"] = 7,
        ["alliesAnimators"] = 4, ["enemyAnimators"] = 4, ["charBtns"] = 8, ["atkIndicators"] = 8, ["spellsAnimators"] = 8,
        ["effectAnimators"] = 8, ["textAnimators"] = 8, ["textDamage"] = 8, ["textBleed"] = 8, ["textBleedAnimators"] = 8,
        ["hpImages"] = 8, ["shadows"] = 8, ["turnBar"] = 8, ["slotsDebuffImg"] = 40, ["textDebuff"] = 40, ["debuffImg"] = 9,
        ["starsSprites"] = 6, ["spritesStar"] = 6, ["starSprites"] = 6, ["tierSprites"] = 6,
        ["goldItems"] = 15, ["expItems"] = 18, ["ascendItems"] = 21, ["goldItemsSprites"] = 15, ["goldItemsImages"] = 15, ["goldItemsText"] = 15,
        ["expItemsSprites"] = 18, ["expItemsImages"] = 18, ["expItemsText"] = 18, ["ascendItemsSprites"] = 21, ["ascendItemsImages"] = 21,
        ["ascendItemsText"] = 21, ["obtainedItemsFS"] = 55, ["obtainedItemsTextFS"] = 55, ["obtainedExtraItems"] = 55,
        ["imgRewards"] = 10, ["imageLockReward"] = 10, ["infoRewards"] = 10, ["imageRewardsInfo"] = 10, ["textInfoRewards"] = 10,
        ["spritesRewards"] = 41, ["orbsSprites"] = 20, ["spritesCurrencyAscend"] = 22, ["spritesTraining"] = 19,
        ["itemsTextSlotTraining"] = 18, ["levelSpellsSprites"] = 6, ["menus"] = 9, ["itemsScroll"] = 6, ["imgItems"] = 6,
        ["imageQuestCompleted"] = 18, ["spriteRewards"] = 9, ["buttonsTutorial"] = 34, ["arrows"] = 33, ["levelStars"] = 21,
        ["lvlLocked"] = 21, ["spriteLevelStars"] = 8, ["Maps"] = 11, ["eventOptions"] = 3, ["eventOptionsBtnFunction"] = 3,
        ["eventButtonsTransparente"] = 3, ["enemyAnimations"] = 12,
        ["MenuBuyItemsManager.textInfoSpells"] = 6, ["MenuBuyItemsManager.textPrices"] = 6, ["AllyBehaviour.spriteItems"] = 6,
        ["InvocationManager.orbSprites"] = 21,
    };

    /// <summary>
    /// Names of the nine debuffImg placeholders in order, matching its length of 9. Entry 0 is the
    /// sprite every debuff slot starts with.
    /// </summary>
    static readonly string[] debuffNames = { "blank", "status_poison", "status_bleed", "status_stun", "status_atkdown", "status_atkup", "status_defdown", "status_defup", "status_guard" };

    // Objects that the scenes hold switched off at start, as the code only switches them on to show
    // something: the lobby's menus and pop-ups; the map's loot and event pop-ups, combat overlay,
    // run-away dialog and inventory; the fight's target markers and result and last screens.
    static readonly HashSet<string> hidden = new HashSet<string> { "menus", "Maps", "adsUnlocked", "menuInfoAllies", "m_BuyItems", "info", "learderMarcs",
        "eventBG", "ObtainedItemGameObjectBG", "ObtainedItemGameObject", "ObtainedItemGameObjects", "EventGameObjects", "eventButtonsTransparente",
        "combatGameobject", "combatGameobject2", "runaway", "inventory", "atkIndicators", "m_RewardLevelUp", "blockBG", "rewardsBtn",
        "separators", "titleObtainedExp", "obtainedExp", "goldImage", "titleObtainedItems", "ObtainedItems", "continueBtn", "continueBtnLS",
        "BGLastScreen", "separatorsFS", "titleObtainedItemsFS", "titleObtainedExpFS", "obtainedGoldText", "obtainedExpText", "victoryFS", "defeatFS",
        "alliesFS", "alliesSkull", "lvlUpAllies", "obtainedItemsFS", "obtainedItemsTextFS", "obtainedExtraItems", "backtolobbyBtn" };
    // Components that start disabled, as the code only enables them to show the result (TurnBehaviour).
    static readonly HashSet<string> disabled = new HashSet<string> { "BGVictoryDefeat", "BGFinal", "TitleVictory", "TitleDefeat" };

    /// <summary>
    /// Objects that Add made for the current scene; Build clears the list first. Placeholders made
    /// by Blank are never added.
    /// </summary>
    public static readonly List<GameObject> objects = new List<GameObject>();

    /// <summary>Builds a scene: Engine.SceneLoader.</summary>
    public static void Build(string scene)
    {
        objects.Clear();
        // Every object and component is created before any is filled, so a link can point to a
        // component later in the list.
        var built = new List<(GameObject go, MonoBehaviour c)>();
        foreach (var t in components[scene])
            built.Add(Add(t.Name, t, true));
        // Levels start inactive, and Find skips inactive objects, so no level answers a tap until
        // something switches it on.
        if (scene == "Map")
            for (int i = 0; i < levels.Length; i++)
                built.Add(Add(levels[i], typeof(MapBehaviour), false));
        // The object's own name goes to Fill, which uses it to pick a level's box count.
        foreach (var (go, c) in built)
            Fill(c, built, go.name);
        if (scene == "Map")
        {
            // Maps has 11 entries from lengths; the ten levels fill entries 1 to 10, and entry 0
            // keeps the placeholder Fill made.
            var selector = (MapSelector)built.First(b => b.c is MapSelector).c;
            for (int i = 0; i < levels.Length; i++) selector.Maps[i + 1] = built.First(b => b.go.name == levels[i]).go;
        }
    }

    /// <summary>
    /// Every scene object carries an AudioSource, Image and Animator besides its component.
    /// AddComponent is invoked through reflection because t is known only at run time.
    /// </summary>
    static (GameObject, MonoBehaviour) Add(string name, Type t, bool active)
    {
        var go = new GameObject(name);
        go.AddComponent<AudioSource>();
        go.AddComponent<Image>();
        go.AddComponent<Animator>();
        var c = (MonoBehaviour)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(go, null);
        if (!active) go.SetActive(false);
        objects.Add(go);
        return (go, c);
    }

    /// <summary>
    /// Sets each public or SerializeField instance field of c. Other fields keep whatever the
    /// component's own code gives them.
    /// </summary>
    static void Fill(MonoBehaviour c, List<(GameObject go, MonoBehaviour c)> built, string objectName)
    {
        foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
        {
            if (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
            var ft = f.FieldType;
            // APIManager gets the address stored in the static, which Program sets before the
            // first scene loads.
            if (f.Name == "serverUrl") f.SetValue(c, serverUrl);
            // A link name applies only to a GameObject field. It gets the object of the first
            // built component of that type, or null when the scene has none, as
            // objectTurnBehaviour does in the lobby.
            if (links.TryGetValue(f.Name, out var target) && ft == typeof(GameObject))
            {
                f.SetValue(c, built.FirstOrDefault(b => target.IsInstanceOfType(b.c)).go);
                continue;
            }
            if (ft.IsArray && typeof(UnityEngine.Object).IsAssignableFrom(ft.GetElementType()))
            {
                // Level arrays take the level's box count. IndexOf gives -1 for a non-level
                // object, and Max turns that into index 0, giving 15. Otherwise a Type.field key
                // beats a plain field key: MenuBuyItemsManager.textPrices gets 6, and an unlisted
                // array gets 5.
                int n = f.Name == "boxes" || f.Name == "boxesImages" || f.Name == "animatorSlots" || f.Name == "spellAS"
                    ? levelBoxes[Math.Max(0, Array.IndexOf(levels, objectName))]
                    : lengths.TryGetValue(c.GetType().Name + "." + f.Name, out var len) || lengths.TryGetValue(f.Name, out len) ? len : 5;
                var arr = Array.CreateInstance(ft.GetElementType(), n);
                // Each element is a new placeholder named like "AllyBehaviour.charBtns[3]";
                // debuffImg elements take their debuffNames entry instead.
                for (int i = 0; i < n; i++) arr.SetValue(Blank(ft.GetElementType(), f.Name == "debuffImg" ? debuffNames[i] : c.GetType().Name + "." + f.Name + "[" + i + "]"), i);
                f.SetValue(c, arr);
            }
            else if (typeof(UnityEngine.Object).IsAssignableFrom(ft))
                f.SetValue(c, Blank(ft, c.GetType().Name + "." + f.Name));
            // Switches off the object itself or, for a component, its GameObject; for an array,
            // every element is switched off.
            if (hidden.Contains(f.Name))
                foreach (var o in f.GetValue(c) is Array all ? all.Cast<object>() : new[] { f.GetValue(c) })
                    (o is Component part ? part.gameObject : (GameObject)o).SetActive(false);
            // Only the component is disabled and its object stays active, so Describe shows "
            // (disabled)" rather than " (hidden)".
            if (disabled.Contains(f.Name)) ((Behaviour)f.GetValue(c)).enabled = false;
        }
        // Calls the scene wires on buttons, and art that starts in place.
        if (c is MapBehaviour map)
        {
            // k copies i so each box's call keeps its own index; a lambda capturing the loop
            // variable would see its final value.
            for (int i = 0; i < map.boxes.Length; i++) { int k = i; map.boxes[i].onClick.AddPersistentListener(() => map.ButtonMap(k)); }
            map.ObtainedItemAnimator = map.ObtainedItemGameObject.GetComponent<Animator>();   // fades the loot pop-up in
        }
        if (c is AllyBehaviour ally)
            for (int i = 0; i < ally.charBtns.Length; i++) { int k = i < 4 ? i : i - 4; ally.charBtns[i].onClick.AddPersistentListener(() => ally.GetTarget(k)); }
        if (c is InicioManager boot)
            boot.barImage.fillAmount = 0;
        if (c is ActionBehaviour action)
            foreach (var img in action.slotsDebuffImg) img.sprite = action.debuffImg[0];
        if (c is TurnBehaviour turns)
            turns.objetoTransparente.gameObject.AddComponent<Animator>();
    }

    /// <summary>A blank placeholder: an empty object, asset or UI element, named after its field.</summary>
    static object Blank(Type t, string name)
    {
        // GameObject placeholders carry an Image, an Animator and a Button, so code asking them
        // for any of these gets one.
        if (t == typeof(GameObject))
        {
            var go = new GameObject(name);
            go.AddComponent<Image>();
            go.AddComponent<Animator>();
            go.AddComponent<Button>();
            return go;
        }
        // A component placeholder gets its own object. An Image is added first unless the
        // component is itself an Image, so the object ends up with one Image.
        if (typeof(Component).IsAssignableFrom(t))
        {
            var go = new GameObject(name);
            if (t != typeof(Image)) go.AddComponent<Image>();
            return typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(t).Invoke(go, null);
        }
        // Assets such as sprites are built with their parameterless constructor and named after
        // the field, and Describe prints that name.
        var o = (UnityEngine.Object)Activator.CreateInstance(t);
        o.name = name;
        return o;
    }

    /// <summary>The first active component of a type in the scene.</summary>
    public static T Find<T>() where T : class { return Find(typeof(T)) as T; }

    /// <summary>
    /// Returns the first match in Engine.Behaviours whose own object is active, or null if none. A
    /// disabled component on an active object still counts.
    /// </summary>
    public static MonoBehaviour Find(Type t)
    {
        return Engine.Behaviours.FirstOrDefault(b => t.IsInstanceOfType(b) && b.gameObject.activeSelf);
    }

    /// <summary>
    /// Start values of every writable static field, taken at the first NewRun and reused by later
    /// ones.
    /// </summary>
    static Dictionary<FieldInfo, object> initial;

    /// <summary>A new program run: the game's statics as they are at start, a seed, the boot scene.</summary>
    public static void NewRun(int seed)
    {
        // Every static field of the game's assembly except const and readonly ones. Generic type
        // definitions are left out because their statics cannot be read without type arguments.
        var fields = typeof(DataBase).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition)
            .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)).Where(f => !f.IsLiteral && !f.IsInitOnly);
        // Arrays are cloned when saved and again when restored, so a run's changes never reach the
        // saved copy. Clone is shallow, and any other reference value is put back as the same
        // object.
        initial = initial ?? fields.ToDictionary(f => f, f => f.GetValue(null) is Array a ? a.Clone() : f.GetValue(null));
        foreach (var f in initial)
            f.Key.SetValue(null, f.Value is Array a ? a.Clone() : f.Value);
        UnityEngine.Random.InitState(seed);
        UnityEngine.Social.Reset();
        // Both hooks are set before Boot loads, so the first scene's errors and loads already go
        // through Player.
        Engine.ExceptionHandler = Player.Print;
        Engine.SceneLoader = scene => { Player.output.WriteLine("scene: " + scene); Build(scene); };
        Engine.LoadNow("Boot");
    }
}
