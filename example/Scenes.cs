// The levels' scenes, one builder a level, loaded as Unity loads a scene: the GameObjects, the
// game's own components, their inspector fields and the buttons' click listeners. Art and sounds
// are blank placeholders.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Builds each level's scene from code as a tree of GameObjects. Load picks a builder by name and
/// hands it to Host.Load, which wakes the active objects only after the builder returns, so every
/// field set here is already in place by Awake and OnEnable. Every builder except Test starts from
/// Canvas, which also makes the AudioHandler. The builders share a few helpers: UI creates an
/// object with a RectTransform and the given components, Hidden deactivates an object, Picture and
/// Art make images with named placeholder sprites, and Button wires up a click listener.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Load accepts exactly these names, and matching is case-sensitive, so 'Bike' is refused.
    /// </summary>
    public static readonly string[] Names = { "bike", "school", "room", "spa", "shop", "test" };

    /// <summary>Unloads the current scene and loads the named one; false for an unknown name.</summary>
    public static bool Load(string name)
    {
        Action build = name switch
        {
            "bike" => Bike,
            "school" => School,
            "room" => Room,
            "spa" => Spa,
            "shop" => Shop,
            "test" => Test,
            _ => null
        };
        if (build == null) return false;
        // Only a known name gets this far, so an unknown name leaves the current scene loaded.
        Host.Load(build);
        return true;
    }

    /// <summary>
    /// BikeDrag tools get ids 1 to 5. Brush, Sponge and Chain each own a row of drop spots, while
    /// Pump and ChainCover own none and use pointerControlled instead.
    /// </summary>
    static void Bike()
    {
        Transform canvas = Canvas();
        BikeLevelManager blm = UI<BikeLevelManager>("Bike", canvas);
        blm.frontTyre = Picture("Front Tyre", canvas, Art("Flat Tyre"));
        // Gives three sprites named 'Tyre 1' to 'Tyre 3'.
        blm.frontTyreSprite = Arts("Tyre", 3);
        blm.popUpChain = UI("Chain PopUp", canvas);
        blm.chainBox = UI("Chain Box", canvas);
        // Kept in a local so that every Link spot below can share this one Image as its
        // attachedImage.
        Image chainArt = Picture("Chain Art", canvas, Art("Chain"));
        // Makes six spots, 'Dirt 1' to 'Dirt 6', each using its own Image.
        Tool("Brush", 1, canvas, Spots("Dirt", 6, "Brush", canvas, spot => spot.attachedImage = spot.GetComponent<Image>()));
        Tool("Sponge", 2, canvas, Spots("Stain", 4, "Sponge", canvas, spot =>
        {
            spot.hasAnimation = true;
            spot.attachedImage = spot.GetComponent<Image>();
            // fromT starts at the spot's own position and toT sits 100 units higher, so 'Stain 1'
            // at (400, 100) gets a To point at (400, 200).
            spot.fromT = UI(spot.name + " From", canvas).transform;
            spot.fromT.localPosition = spot.transform.localPosition;
            spot.toT = UI(spot.name + " To", canvas).transform;
            spot.toT.localPosition = spot.transform.localPosition + new Vector3(0, 100, 0);
            // The foam object starts hidden, and its tween is created disabled, set to move over 1
            // second.
            spot.containAnim = Hidden(UI(spot.name + " Foam", canvas, typeof(ITweenAnimationProper)));
            ITweenAnimationProper foam = spot.containAnim.GetComponent<ITweenAnimationProper>();
            foam.enabled = false;
            foam.animType = ITweenAnimationProper.AnimationType.move;
            foam.time = 1;
        }));
        Tool("Chain", 3, canvas, Spots("Link", 5, "Chain", canvas, spot =>
        {
            spot.hasImage = true;
            spot.attachedImage = chainArt;
        })).spriteToChange = Art("Chain In Hand");
        BikeDrag pump = Tool("Pump", 4, canvas, new GameObject[0]);
        pump.pointerControlled = true;
        pump.pointerControlledAssociated = UI("Pump Hose", canvas, typeof(Animator));
        // The pump's blm points back to the level manager created above.
        pump.blm = blm;
        BikeDrag cover = Tool("ChainCover", 5, canvas, new GameObject[0]);
        cover.pointerControlled = true;
        cover.pointerControlledAssociated = Hidden(UI("Chain Cover Open", canvas));
    }

    static BikeDrag Tool(string name, int id, Transform canvas, GameObject[] pointers)
    {
        BikeDrag tool = UI<BikeDrag>(name, canvas, typeof(Image), typeof(CanvasGroup));
        tool.myID = id;
        tool.arrayOfPointers = pointers;
        // Tools stack at x = 100, 100 units apart, so Pump (id 4) sits at (100, 400).
        tool.transform.localPosition = new Vector3(100, 100 * id, 0);
        return tool;
    }

    /// <summary>Drop spots that take the named tool; returns their pointers, shown while it is dragged.</summary>
    static GameObject[] Spots(string name, int count, string tool, Transform canvas, Action<BikeDropHover> setUp)
    {
        // Spots are numbered from 1 in their names but from 0 in progressIndex, and step 100 units
        // to the right: i = 2 gives 'Dirt 3', index 2, at (600, 100).
        return Enumerable.Range(0, count).Select(i =>
        {
            BikeDropHover spot = UI<BikeDropHover>(name + " " + (i + 1), canvas, typeof(Image), typeof(CanvasGroup));
            spot.receiveFrom = tool;
            spot.progressIndex = i;
            spot.transform.localPosition = new Vector3(400 + 100 * i, 100, 0);
            // The pointer is created before setUp runs. setUp also sees receiveFrom, progressIndex
            // and the position already set, which lets Sponge copy the position into fromT.
            spot.aPointer = Hidden(UI(spot.name + " Pointer", canvas));
            setUp(spot);
            return spot.aPointer;
        }).ToArray();
    }

    /// <summary>
    /// A CoolSchoolManager with a cane pop-up holding three sub-menus, three canes built from eight
    /// named parts each, part buttons, progress buttons and a draggable balloon.
    /// </summary>
    static void School()
    {
        Transform canvas = Canvas();
        CoolSchoolManager manager = UI<CoolSchoolManager>("School", canvas);
        manager.lvlComplete = Hidden(UI("Level Complete", canvas));
        manager.flyerImage = Picture("Flyer", canvas, Art("Flyer"));
        manager.popUpCane = Hidden(UI("Cane PopUp", canvas));
        Transform popUp = manager.popUpCane.transform;
        manager.canePopUpCaneImage = UI<Image>("PopUp Cane", popUp);
        manager.popUpFlyerColor = UI<Image>("PopUp Flyer Color", popUp);
        manager.popUpFlyerSprite = UI<Image>("PopUp Flyer Sprite", popUp);
        manager.SubMenuArrayPopUpCane = new[] { "Parts", "Boards", "Flyers" }.Select(menu => UI(menu + " Menu", popUp)).ToArray();
        for (int i = 0; i < 3; i++)
        {
            // The lambda needs this per-iteration copy. If it captured i itself, all three tabs
            // would call setSubViewActive(3), the value i has after the loop ends.
            int tab = i;
            Button("Tab " + (i + 1), popUp, () => manager.setSubViewActive(tab));
            Transform cane = UI("Cane " + (i + 1), canvas).transform;
            foreach (string part in new[] { "Hand R", "Hand L", "Foot", "CaneImage Nill", "Eyes", "Lips", "Hair", "Nose" })
                Picture(part, cane, Art(cane.name + " " + part));
            Button pick = Button("Pick " + cane.name, cane, null);
            Image pickImage = pick.GetComponent<Image>();
            // The listener is added after the button exists so it can pass in the button's own
            // Image.
            pick.onClick.AddListener(() => manager.CaneButtonClicked(pickImage));
            pick.gameObject.AddComponent<CanvasGroup>();
            // The DisableEnable ids run from 0 to 2, following i.
            pick.gameObject.AddComponent<DisableEnable>().myID = i;
        }
        // Only the Parts menu stays visible at load.
        Hidden(manager.SubMenuArrayPopUpCane[1]);
        Hidden(manager.SubMenuArrayPopUpCane[2]);
        Transform parts = manager.SubMenuArrayPopUpCane[0].transform;
        Part("Hands 2", parts).img = new[] { UI<Image>("Preview Hands", popUp) };
        CustomButtonScript hair = Part("Hair 2", parts);
        hair.inexOfPart = 6;
        hair.img = new[] { UI<Image>("Preview Hair", popUp) };
        CustomButtonScript board = Part("Board 2", manager.SubMenuArrayPopUpCane[1].transform);
        board.isBoard = true;
        board.img = new[] { UI<Image>("Board", canvas) };
        Transform flyers = manager.SubMenuArrayPopUpCane[2].transform;
        CustomButtonScript solo = Part("Flyer 2", flyers);
        solo.isSelfImage = true;
        // The flyer entry writes into the pop-up sprite Image and into the flyer on the canvas.
        solo.soloImage = manager.popUpFlyerSprite;
        solo.flyer = manager.flyerImage;
        solo.sprt = Art("Flyer 2 Print");
        CustomButtonScript paint = Part("Red Paint", flyers);
        paint.isColorPanel = true;
        paint.soloImage = manager.popUpFlyerColor;
        // The red colour is set on the paint button's own Image.
        paint.GetComponent<Image>().color = new Color(1, 0, 0, 1);
        Button("Save Flyer", flyers, manager.SaveFlyer);
        Button("Progress 3", canvas, () => manager.ProgressSetter(3));
        Button("Progress 4", canvas, () => manager.ProgressSetter(4));
        CoolSchoolDrag baloons = UI<CoolSchoolDrag>("Baloons", canvas, typeof(Image), typeof(ITweenAnimationProper));
        baloons.aPointer = Hidden(UI("Baloons Pointer", canvas));
        baloons.imageToChange = baloons.GetComponent<Image>();
        baloons.imageToChange.sprite = Art("Baloons");
        baloons.spriteToChange = Art("Baloons In Hand");
        ITweenAnimationProper bob = baloons.GetComponent<ITweenAnimationProper>();
        bob.toState = new Vector3(1.1f, 1.1f, 1);
        bob.time = 1;
        // The drop spot holds the balloon, which starts hidden.
        UI<CoolSchoolDrop>("Baloon Spot", canvas).baloon = Hidden(UI("Baloon", canvas));
    }

    static CustomButtonScript Part(string name, Transform menu)
    {
        CustomButtonScript part = UI<CustomButtonScript>(name, menu, typeof(Image), typeof(Button));
        part.GetComponent<Image>().sprite = Art(name);
        // img starts as an empty array rather than null. Callers that need preview images replace
        // it.
        part.img = new Image[0];
        return part;
    }

    /// <summary>
    /// The room's decor pieces are stored as Transforms of Images. Each of the five kinds gets a
    /// tab button and a menu with one option, plus extra animated objects.
    /// </summary>
    static void Room()
    {
        Transform canvas = Canvas();
        RoomManager room = UI<RoomManager>("Room", canvas);
        room.LampCoverLeft = UI<Image>("Lamp Left", canvas).transform;
        room.LampCOverRight = UI<Image>("Lamp Right", canvas).transform;
        room.LampCOverRight.localPosition = new Vector3(800, 500, 0);
        room.curtains = UI<Image>("Curtains", canvas).transform;
        room.carpet = UI<Image>("Carpet", canvas).transform;
        room.wall = UI<Image>("Wall", canvas).transform;
        room.hanging = UI<Image>("Hanging", canvas).transform;
        room.lvlComplete = Hidden(UI("Level Complete", canvas));
        // Touch Effect's root, Effects, is hidden, so the effect starts inactive and is not woken
        // at load.
        room.particleEE = UI("Touch Effect", Hidden(UI("Effects", null)).transform, typeof(ParticleSystem), typeof(Renderer), typeof(LayerSetter));
        string[] kinds = { "Curtain", "Carpet", "Wall", "Hanging", "Lamp" };
        // This array lines up with kinds by index, so the fifth entry, Lamp, goes to SetSprite.
        Action<Sprite>[] picks = { room.SetCurtain, room.SetCarpet, room.SetWall, room.SetHanging, room.SetSprite };
        room.Menu = new GameObject[kinds.Length];
        for (int i = 0; i < kinds.Length; i++)
        {
            int tab = i;
            Action<Sprite> pick = picks[i];
            Sprite sprite = Art(kinds[i] + " 2");
            room.Menu[i] = UI(kinds[i] + " Menu", canvas);
            Button(kinds[i] + " Tab", canvas, () => room.ActiveManagerCat(tab));
            // For example, the 'Curtain 2' button inside the Curtain menu calls SetCurtain with
            // the sprite 'Curtain 2'.
            Button(kinds[i] + " 2", room.Menu[i].transform, () => pick(sprite));
        }
        UI<RoomButtonClick>("Room Button", canvas, typeof(Button));
        UI<RoomKitCont>("Kit", canvas, typeof(Animator));
        MoveWithMouse map = UI<MoveWithMouse>("Map", canvas);
        map.speed = 2;
        map.transform.localPosition = new Vector3(1, 0, 0);
        // BackButin is a child of Map and also has its own MoveWithMouse.
        UI<MoveWithMouse>("BackButin", map.transform);
        UI("Sparkles", canvas, typeof(ParticleRenderer), typeof(LayerSetterParticleRenderer));
        UI<iTweenAnimation>("Fan", canvas, typeof(Image));
        // The bird follows the three-node path 'Path 1' over 2 seconds.
        GameObject bird = UI("Bird", canvas, typeof(iTweenPath), typeof(ITweenAnimationProper));
        iTweenPath path = bird.GetComponent<iTweenPath>();
        path.pathName = "Path 1";
        path.nodes = new[] { new Vector3(0, 0, 0), new Vector3(100, 50, 0), new Vector3(200, 0, 0) };
        ITweenAnimationProper flight = bird.GetComponent<ITweenAnimationProper>();
        flight.hasPath = true;
        flight.time = 2;
        flight.toState = new Vector3(1, 1, 1);
    }

    /// <summary>
    /// The spa's five rubbing areas take activeNext values 2 to 6, and the matching ShowerScript
    /// tools take ids 1 to 5.
    /// </summary>
    static void Spa()
    {
        Transform canvas = Canvas();
        UI<SpaManager>("Spa", canvas).lvlComplete = Hidden(UI("Level Complete", canvas));
        // A single drops object is shared, since the shower and the towel both set it as
        // goSetActive.
        GameObject drops = Hidden(UI("Water Drops", canvas));
        HoverAndRubbing soap = Area("Soap", canvas, 2), scrub = Area("Scrub", canvas, 3), shower = Area("Shower", canvas, 4);
        HoverAndRubbing towel = Area("Towel", canvas, 5), cream = Area("Cream", canvas, 6);
        soap.soapFoam = Hidden(UI("Soap Foam", canvas));
        scrub.soapFoam = Hidden(UI("Scrub Foam", canvas));
        shower.mytype = HoverAndRubbing.PopUpType.hoverTime;
        shower.goSetActive = drops;
        shower.goSetDeActive = UI("Dry Hair", canvas);
        towel.rubbingTowerl = Hidden(UI("Towel Rub", canvas));
        towel.goSetActive = drops;
        HoverAndRubbing[] areas = { soap, scrub, shower, towel, cream };
        for (int i = 0; i < areas.Length; i++)
        {
            // The tool takes its area's name without ' Area', so 'Soap Area' gives a tool named
            // 'Soap'.
            ShowerScript tool = UI<ShowerScript>(areas[i].name.Replace(" Area", ""), canvas, typeof(Image), typeof(CanvasGroup));
            // Soap gets id 1 and progress index 0, and its only pointer is its own area.
            tool.myID = i + 1;
            tool.progressIndex = i;
            tool.arrayOfPointers = new[] { areas[i].gameObject };
            tool.transform.localPosition = new Vector3(100, 100 * (i + 1), 0);
        }
    }

    /// <summary>A hidden rubbing area under its own parent, with a three-step bar.</summary>
    static HoverAndRubbing Area(string name, Transform canvas, int activeNext)
    {
        // The area sits under an active '... Spot' parent, and only the area itself is hidden.
        HoverAndRubbing area = UI<HoverAndRubbing>(name + " Area", UI(name + " Spot", canvas).transform);
        Hidden(area.gameObject);
        area.iterations = 4;
        area.activeNext = activeNext;
        area.bars = UI<Image>(name + " Bar", canvas);
        area.sprtsBar = Arts(name + " Bar", 3);
        area.finalGO = Hidden(UI(name + " Done", canvas));
        return area;
    }

    static void Shop()
    {
        Transform canvas = Canvas();
        InAppPurchases shop = UI<InAppPurchases>("Shop", canvas);
        Button("Remove Ads", canvas, () => shop.InitiateInApp(0));
        Button("Full Version", canvas, () => shop.InitiateInApp(1));
        Button("Restore", canvas, shop.InitializaRestore);
        // The Store object is created inline, and its fStartUniBill is bound as the Buy listener.
        Button("Buy", canvas, UI<InAppScript>("Store", canvas).fStartUniBill);
    }

    static void Test()
    {
        // Makes a single root object, with no canvas and no AudioHandler.
        UI<testests>("Test", null);
    }

    /// <summary>The scene's canvas, with the AudioHandler: 36 placeholder sounds and 5 effect prefabs.</summary>
    static Transform Canvas()
    {
        // The AudioHandler sits on its own root object. Its clips are named 'Sound 0' to 'Sound
        // 35'.
        AudioHandler ado = UI<AudioHandler>("Audio", null, typeof(AudioSource));
        ado.sounds = Enumerable.Range(0, 36).Select(i => new AudioClip { name = "Sound " + i }).ToArray();
        // The effect objects sit under a hidden root, so they stay inactive and are never woken,
        // serving only as templates.
        Transform prefabs = Hidden(UI("Prefabs", null)).transform;
        ado.effects = Enumerable.Range(0, 5).Select(i => UI("Effect " + i, prefabs)).ToArray();
        return UI("Canvas", null).transform;
    }

    static GameObject UI(string name, Transform parent, params Type[] components)
    {
        // Every object built here gets a RectTransform ahead of its other components.
        GameObject go = new GameObject(name, components.Prepend(typeof(RectTransform)).ToArray());
        // A null parent leaves the object as a scene root.
        go.transform.parent = parent;
        return go;
    }

    static T UI<T>(string name, Transform parent, params Type[] more) where T : Component
    {
        // T goes in right after the RectTransform. UI<BikeDrag>(name, canvas, typeof(Image),
        // typeof(CanvasGroup)) gives RectTransform, BikeDrag, Image, CanvasGroup, and returns the
        // BikeDrag.
        return UI(name, parent, more.Prepend(typeof(T)).ToArray()).GetComponent<T>();
    }

    static GameObject Hidden(GameObject go)
    {
        go.SetActive(false);
        // Returns the same object so calls can chain, as in Hidden(UI(...)).
        return go;
    }

    static Image Picture(string name, Transform parent, Sprite sprite)
    {
        Image image = UI<Image>(name, parent);
        image.sprite = sprite;
        return image;
    }

    static Button Button(string name, Transform parent, UnityAction onClick)
    {
        Button button = UI<Button>(name, parent, typeof(Image));
        // A null listener is allowed because School's Pick buttons get their listener later.
        if (onClick != null) button.onClick.AddListener(onClick);
        return button;
    }

    static Sprite Art(string name)
    {
        // Each call makes a new Sprite, so two calls with the same name give two separate objects.
        return new Sprite { name = name };
    }

    static Sprite[] Arts(string name, int count)
    {
        // Numbering starts at 1, so Arts("Soap Bar", 3) gives 'Soap Bar 1' to 'Soap Bar 3'.
        return Enumerable.Range(1, count).Select(i => Art(name + " " + i)).ToArray();
    }
}
