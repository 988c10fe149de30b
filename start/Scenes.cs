// The scenes that the Unity editor would hold: the first scene, which loads "Menu", and "Menu" with the game's objects.
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// The name of the scene that Program loads first.
    /// </summary>
    public const string First = "Loading";

    public static void Register()
    {
        // The first scene holds only a root LoadScene object.
        Host.Register(First, () => Add<LoadScene>(null, "LoadScene"));
        Host.Register("Menu", BuildMenu);
    }

    /// <summary>
    /// Creates a named object under parent (null for the root) at local x, y, active or not; every
    /// builder in this file goes through it.
    /// </summary>
    static GameObject Node(Transform parent, string name, float x = 0, float y = 0, bool active = true)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent);
        go.transform.localPosition = new Vector3(x, y, 0);
        go.SetActive(active);
        return go;
    }

    static T Add<T>(Transform parent, string name) where T : Component, new()
    {
        // Each component gets its own new object, named as given.
        return Node(parent, name).AddComponent<T>();
    }

    static Text Label(Transform parent, string name, string text = "")
    {
        Text label = Add<Text>(parent, name);
        label.text = text;
        return label;
    }

    static Button Click(Transform parent, string label, UnityAction action)
    {
        Button button = Add<Button>(parent, label);
        // The label is a Text on the button's own object, which is how the console's click command
        // and screen find it by text.
        button.gameObject.AddComponent<Text>().text = label;
        button.onClick.AddListener(action);
        return button;
    }

    /// <summary>
    /// Each panel is its own object named after the view class, hidden by default; MVCEngine
    /// registers views by that same class name, so the object name and the key match.
    /// </summary>
    static T Panel<T>(Transform canvas, bool active = false) where T : View, new()
    {
        T view = Add<T>(canvas, typeof(T).Name);
        view.mainObjectView = view.gameObject;
        view.gameObject.SetActive(active);
        return view;
    }

    static EventTrigger.Entry Entry(EventTriggerType type, UnityAction<BaseEventData> action)
    {
        EventTrigger.Entry entry = new EventTrigger.Entry { eventID = type };
        entry.callback.AddListener(action);
        return entry;
    }

    static void BuildMenu()
    {
        RewardAdManager reward = Add<RewardAdManager>(null, "RewardAdManager");
        FPS fps = Add<FPS>(null, "FPS");
        Canvas canvas = Add<Canvas>(null, "Canvas");
        Transform ui = canvas.transform;
        // MVCEngine is on the canvas, so its child search covers the models, controllers and
        // panels placed under the canvas below, but not the root objects.
        canvas.gameObject.AddComponent<MVCEngine>();
        GameObject models = Node(ui, "Models");
        models.AddComponent<PlayerModel>();
        // The two characters are root objects, outside the canvas.
        models.AddComponent<CharacterModel>().characters = new[] { Node(null, "Sailor"), Node(null, "Castaway") };
        GameObject controllers = Node(ui, "Controllers");
        controllers.AddComponent<GameController>();
        controllers.AddComponent<PlayerController>();

        // LoadingView is the only panel created active, and MVCEngine shows the registered views
        // whose panel is active.
        Panel<LoadingView>(ui, true);
        Panel<OptionsView>(ui);
        MenuView menu = Panel<MenuView>(ui);
        OptionsPopUp options = Panel<OptionsPopUp>(ui);
        Click(menu.transform, "New Game", menu.NewGame);
        menu.loadButton = Click(menu.transform, "Load Game", menu.LoadGame);
        Click(menu.transform, "Options", options.ShowOptionsUI);
        Click(menu.transform, "Facebook", menu.OpenFB);
        Click(menu.transform, "Quit", fps.Quit);
        // The options popup gets two sliders, named X and Y, that the console's slide command
        // finds by name.
        options.x = Add<Slider>(options.transform, "X");
        options.y = Add<Slider>(options.transform, "Y");
        Click(options.transform, "Apply", options.Apply);

        NewGamePopUp newGame = Panel<NewGamePopUp>(ui);
        newGame.input = Add<InputField>(newGame.transform, "Name");
        // The name field starts with the text "NAME".
        newGame.input.text = "NAME";
        newGame.info = Label(newGame.transform, "Info");
        Click(newGame.transform, "Create", newGame.CreateGame);

        LoadGamePopUp load = Panel<LoadGamePopUp>(ui);
        load.saveContenerObject = Node(load.transform, "Saves");
        // The save row is a template: a Text for the save name, a Button that calls Select, a
        // hidden "Selected" mark and a link back to the popup, handed over as saveInfoPrefab.
        ScrollSave row = Add<ScrollSave>(load.transform, "SaveRow");
        row.itemName = row.gameObject.AddComponent<Text>();
        row.gameObject.AddComponent<Button>().onClick.AddListener(row.Select);
        row.selectedMark = Node(row.transform, "Selected", active: false);
        row.loadGamePopUp = load;
        // Deactivated after setup, so the template is off screen, since the screen lists only
        // active objects.
        row.gameObject.SetActive(false);
        load.saveInfoPrefab = row.gameObject;
        load.loadButton = Click(load.transform, "Load", load.LoadSave);
        Click(load.transform, "Delete", load.DeleteSave);
        Click(load.transform, "Exit", load.Exit);

        GameView game = Panel<GameView>(ui);
        game.hp = Label(game.transform, "HP");
        game.hunger = Label(game.transform, "Hunger");
        game.thirst = Label(game.transform, "Thirst");
        game.communicat = Label(game.transform, "Message");
        game.mobileInterface = Node(game.transform, "MobileControls");
        // The joystick sits at local (200, 200) under the mobile controls, with a stick child and
        // a radius of 10.
        GameObject stick = Node(game.mobileInterface.transform, "Joystick", 200, 200);
        Add<Stic>(stick.transform, "Stick");
        Joystic joystic = stick.AddComponent<Joystic>();
        joystic.myCanvas = canvas;
        joystic.radius = 10;
        // Pointer down passes the event data to MovingJoystic; pointer up ignores it and calls
        // LetGo.
        EventTrigger trigger = stick.AddComponent<EventTrigger>();
        trigger.triggers.Add(Entry(EventTriggerType.PointerDown, joystic.MovingJoystic));
        trigger.triggers.Add(Entry(EventTriggerType.PointerUp, data => joystic.LetGo()));

        PausePopUp pause = Panel<PausePopUp>(ui);
        Click(pause.transform, "Continue", pause.Continue);
        Click(pause.transform, "Menu", pause.Menu);
        DeadPopUp dead = Panel<DeadPopUp>(ui);
        dead.reSpawn = Click(dead.transform, "Respawn", dead.ReSpawnButton);
        // The Respawn button starts hidden.
        dead.reSpawn.gameObject.SetActive(false);
        Click(dead.transform, "Menu", dead.Menu);
        InventoryPopUp inventory = Panel<InventoryPopUp>(ui);
        // The crafting panel lives on the inventory popup's own object, with its Item and Coins
        // labels under it.
        CraftingInfoPanel crafting = inventory.gameObject.AddComponent<CraftingInfoPanel>();
        crafting.itemName = Label(inventory.transform, "Item");
        crafting.money = Label(inventory.transform, "Coins");
        // Coin Video asks the reward ad manager for the "moneyVideo" placement.
        Click(inventory.transform, "Coin Video", () => reward.ShowAD("moneyVideo"));
        BuildingPopUp building = Panel<BuildingPopUp>(ui);
        building.gameObject.AddComponent<BuildingInfoPanel>().pieces = Label(building.transform, "Pieces");
        Panel<TutorialPopUp>(ui);

        // The spawn point is at (5, 1, 0) with water height 0.5, so with WaterItemSpawner's
        // defaults floating items land at y 1.5, z 8, and x from -3 to 13.
        MapController map = Add<MapController>(null, "MapController");
        map.defaultSpawnPoint = Node(null, "SpawnPoint", 5, 1).transform;
        map.mapObject = Node(null, "Map");
        map.waterHeight = 0.5f;
        ItemHolder holder = Add<ItemHolder>(null, "ItemHolder");
        // The prefab parent is inactive, so the prefabs stay hidden; GetNewItem sets each copy
        // active.
        Transform prefabs = Node(holder.transform, "Prefabs", active: false).transform;
        Buildable raft = Add<Buildable>(prefabs, "Raft");
        // The raft's collider starts as a trigger, a placement ghost, until SetThisAsASolidObject
        // makes it solid, as LoadSave does for saved buildables.
        raft.buildingCollider = raft.gameObject.AddComponent<BoxCollider>();
        raft.buildingCollider.size = new Vector3(2, 0.2f, 2);
        raft.buildingCollider.isTrigger = true;
        // Raft comes first, so it is CraftingInfoPanel's default current item and the only name
        // the building panel lists.
        holder.items = new Serializable[] { raft, Add<Serializable>(prefabs, "Plank"), Add<Serializable>(prefabs, "Barrel") };
        // These names must match prefab names in ItemHolder, or GetNewItem returns null.
        Add<WaterItemSpawner>(null, "WaterItemSpawner").floatingItems = new[] { "Plank", "Barrel" };
        Add<SlotManager>(null, "SlotManager");
        Add<CameraController>(null, "Camera");
        Add<AdManager>(null, "AdManager");
        Add<SaveGameManager>(null, "SaveGameManager");
        Add<PlayerBehaviour>(null, "Player");
        MusicController music = Add<MusicController>(null, "Music");
        music.audioSource = music.gameObject.AddComponent<AudioSource>();
        foreach (string track in new[] { "Calm Sea", "Open Water" })
        {
            // Each track is a child of Music with a 90-second clip named after it, tagged for the
            // "Menu" place.
            MusicClip clip = Add<MusicClip>(music.transform, track);
            clip.clip = new AudioClip { name = track, length = 90 };
            clip.place_id = "Menu";
        }
    }
}
