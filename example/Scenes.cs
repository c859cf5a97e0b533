// Builds the game's scenes from its own classes, in place of the engine's scene files. Art, sounds and
// animator controllers are blank named placeholders.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each builder creates its GameObjects and fills the components' public fields by hand, wiring
/// references between objects directly.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The Scores scene is only an active Next button that leads back to Lobby.
    /// </summary>
    public static void Register()
    {
        Add("Menu", Menu);
        Add("Lobby", Lobby);
        Add("Photos", Photos);
        Add("Rules", Rules);
        Add("Scores", () => SceneButton("Next", "Lobby", true));
    }

    /// <summary>
    /// The wrapper prints "scene NAME" each time a scene is built; adding a name twice replaces the
    /// earlier builder in Host.scenes.
    /// </summary>
    static void Add(string name, Action build) => Host.scenes[name] = () =>
    {
        Console.WriteLine("scene " + name);
        build();
    };

    static void Menu()
    {
        // Index i of both arrays holds assets named Robot(i+1), so index 0 is Robot1 and index 5
        // is Robot6.
        MrSingleton single = new GameObject("MrSingle").AddComponent<MrSingleton>();
        single.sprites = new Sprite[6];
        single.animators = new RuntimeAnimatorController[6];
        for (int i = 0; i < 6; i++)
        {
            single.sprites[i] = new Sprite { name = "Robot" + (i + 1) };
            single.animators[i] = new RuntimeAnimatorController { name = "Robot" + (i + 1) };
        }
        ManageMenu menu = new GameObject("Menu").AddComponent<ManageMenu>();
        menu.single = single;
        // The Start button is created with isActive false, unlike the Scores scene's Next button.
        menu.button = SceneButton("Start", "Lobby", false);
        menu.players = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            // Each character carries its index 0 to 5 and a link back to the menu; its Button
            // calls character.OnClick, so "click Character3" runs OnClick with characterNumber 2.
            menu.players[i] = new GameObject("Character" + (i + 1));
            menu.players[i].AddComponent<Image>();
            MenuCharacter character = menu.players[i].AddComponent<MenuCharacter>();
            character.characterNumber = i;
            character.menu = menu;
            menu.players[i].AddComponent<Button>().onClick.AddListener(character.OnClick);
        }
        new GameObject("Credits").AddComponent<Creditos>();
    }

    static void Lobby()
    {
        LobbyManager lobby = new GameObject("Lobby").AddComponent<LobbyManager>();
        lobby.players = new GameObject[6];
        // x = 2i - 5 spaces the six robots two units apart: -5, -3, -1, 1, 3, 5, all at y = 2.
        for (int i = 0; i < 6; i++) lobby.players[i] = Place("Robot" + (i + 1), new Vector3(2 * i - 5, 2, 0));
        lobby.spawners = new List<GameObject> { Place("Spawner1", new Vector3(-2, -2, 0)), Place("Spawner2", new Vector3(2, -2, 0)) };
        lobby.virusDialogue = new GameObject("Virus").AddComponent<Text>();
    }

    static void Photos()
    {
        FotosManager fotos = new GameObject("Fotos").AddComponent<FotosManager>();
        fotos.player1Char = Place("Player1", new Vector3(-10, 6, 0));
        fotos.player2Char = Place("Player2", new Vector3(10, 6, 0));
        foreach (GameObject player in new[] { fotos.player1Char, fotos.player2Char })
        {
            player.AddComponent<SpriteRenderer>();
            player.AddComponent<Animator>();
        }
        // Picture serves as the template passed to both creators as imgPrefab: a sprite, a body, a
        // box, an ImageElement and a Title text 0.7 below it.
        GameObject picture = new GameObject("Picture");
        picture.AddComponent<SpriteRenderer>();
        picture.AddComponent<Rigidbody>();
        picture.AddComponent<Collider>();
        ImageElement element = picture.AddComponent<ImageElement>();
        element.Imgs = new List<Sprite> { new Sprite { name = "Photo" } };
        element.tempImgs = new List<Sprite> { new Sprite { name = "Temp" } };
        element.colorIn = new Color(0, 1, 0, 1);
        element.colorOut = Color.white;
        Place("Title", new Vector3(0, -0.7f, 0), picture.transform).AddComponent<TextMesh>();
        Host.Prefab(picture);
        for (int p = 1; p <= 2; p++)
        {
            // Player 1's column is at x = -10 and player 2's at x = 10; in each, the 8 by 5
            // creator box sits at y = 0, the score at y = 4, the OkArea at y = -6 and the OutArea
            // at y = -10, both 8 by 2 and tagged.
            float x = p == 1 ? -10 : 10;
            ImageCreators creator = Box(Place("Creator" + p, new Vector3(x, 0, 0)), 8, 5).AddComponent<ImageCreators>();
            creator.playerNumber = p;
            creator.imgPrefab = picture;
            creator.mScore = Place("Score" + p, new Vector3(x, 4, 0)).AddComponent<Text>();
            Box(Place("OkArea" + p, new Vector3(x, -6, 0)), 8, 2, "OkArea");
            Box(Place("OutArea" + p, new Vector3(x, -10, 0)), 8, 2, "OutArea");
        }
    }

    static void Rules()
    {
        NumpadManagerScript numpad = new GameObject("NumpadManager").AddComponent<NumpadManagerScript>();
        // All nine keys share these two materials.
        Material on = new Material { name = "On" }, off = new Material { name = "Off" };
        for (int k = 0; k < 9; k++)
        {
            // k % 3 picks the column and k / 3 the row, so key 0 is at (0, 4), key 4 at (2, 2) and
            // key 8 at (4, 0), all at z = 5.
            GameObject key = Box(Place("Key" + k, new Vector3(2 * (k % 3), 4 - 2 * (k / 3), 5)), 1, 1, "Numpad");
            key.AddComponent<MeshRenderer>();
            NumpadSoloScript solo = key.AddComponent<NumpadSoloScript>();
            solo.number = k;
            solo.OnMaterial = on;
            solo.OffMaterial = off;
        }
        SwitchManagerScript switches = new GameObject("Switches").AddComponent<SwitchManagerScript>();
        for (int id = 0; id < 4; id++)
            Box(Place("Switch" + id, new Vector3(6 + 2 * id, 4, 5), switches.transform), 1, 2, "Switch").AddComponent<InterruptorSoloScript>().id = id;
        PerillaManagerScript knobs = new GameObject("Knobs").AddComponent<PerillaManagerScript>();
        for (int id = 0; id < 3; id++)
        {
            GameObject knob = Box(Place("Knob" + id, new Vector3(6 + 2 * id, 0, 5), knobs.transform), 1, 1, "Perilla");
            // Each knob's screen sits one unit above it as its child and starts showing "1".
            Place("Screen" + id, new Vector3(6 + 2 * id, 1, 5), knob.transform).AddComponent<TextMesh>().text = "1";
            knob.AddComponent<PerillaSoloScript>().id = id;
        }
        GameObject beeper = Place("Beeper", new Vector3(12, 0, 5));
        beeper.AddComponent<AudioSource>();
        BeepManagerScript beep = beeper.AddComponent<BeepManagerScript>();
        beep.lowBeep = new AudioClip { name = "LowBeep" };
        beep.shortBeep = new AudioClip { name = "ShortBeep" };
        beep.musicalBeep = new AudioClip { name = "MusicalBeep" };
        // The BeepControl box shares the Beeper's position and is its child.
        Box(Place("BeepControl", new Vector3(12, 0, 5), beeper.transform), 1, 1, "BeepControl").AddComponent<BeepControllerScript>();
        // Physics.Step tests only box pairs where at least one side has a Rigidbody, so this body
        // is what lets the player's box trigger the tagged boxes; with drag 5 and a 0.02 step it
        // keeps 90% of its velocity each step.
        GameObject player = Box(Place("Player", new Vector3(0.2f, -2.5f, 0)), 1, 2);
        Rigidbody body = player.AddComponent<Rigidbody>();
        body.useGravity = false;
        body.drag = 5;
        player.AddComponent<Clic>().force = 20;

        // The blueprint gets the four managers built above; its children Numpad, Beep, Password
        // and SlidersArray hang under its transform.
        Blueprint blueprint = Place("Blueprint", new Vector3(-10, 0, 5)).AddComponent<Blueprint>();
        blueprint.numpad = numpad;
        blueprint.beep = beep;
        blueprint.perilla = knobs;
        blueprint.slider = switches;
        Numpad squares = Place("Numpad", new Vector3(-11, 3, 5), blueprint.transform).AddComponent<Numpad>();
        squares.onSprite = new Sprite { name = "On" };
        squares.offSprite = new Sprite { name = "Off" };
        squares.Squares = new GameObject[9];
        for (int k = 0; k < 9; k++)
        {
            // The squares form a 3 by 3 grid from (-12, 4) to (-10, 2), one unit apart, and all
            // start on offSprite.
            squares.Squares[k] = Place("Square" + k, new Vector3(-12 + k % 3, 4 - k / 3, 5), squares.transform);
            squares.Squares[k].AddComponent<SpriteRenderer>().sprite = squares.offSprite;
        }
        GameObject sound = Place("Beep", new Vector3(-10, 0, 5), blueprint.transform);
        sound.AddComponent<SoundCheck>();
        Place("SoundDescription", new Vector3(-10, -0.5f, 5), sound.transform).AddComponent<TextMesh>();
        GameObject password = Place("Password", new Vector3(-10, -2, 5), blueprint.transform);
        password.AddComponent<Password>();
        Place("Number", new Vector3(-10, -2, 5), password.transform).AddComponent<TextMesh>();
        SlidersArray sliders = Place("SlidersArray", new Vector3(-10, -4, 5), blueprint.transform).AddComponent<SlidersArray>();
        sliders.sliders = new List<GameObject>();
        // The four sliders sit at x = -11.5, -10.5, -9.5 and -8.5.
        for (int i = 0; i < 4; i++) sliders.sliders.Add(Place("Slider" + i, new Vector3(-11.5f + i, -4, 5), sliders.transform));
    }

    /// <summary>
    /// The Button's onClick calls GoToNextScene on the same object's ButtonToScene, which is given
    /// the target scene name and the isActive flag.
    /// </summary>
    static GameObject SceneButton(string name, string nextScene, bool isActive)
    {
        GameObject button = new GameObject(name);
        ButtonToScene toScene = button.AddComponent<ButtonToScene>();
        toScene.nextScene = nextScene;
        toScene.isActive = isActive;
        button.AddComponent<Button>().onClick.AddListener(toScene.GoToNextScene);
        return button;
    }

    static GameObject Place(string name, Vector3 position, Transform parent = null)
    {
        GameObject o = new GameObject(name);
        // The parent is set before the position; the default null parent leaves the object at the
        // root.
        o.transform.parent = parent;
        o.transform.position = position;
        return o;
    }

    /// <summary>
    /// The box is width by height by 1; the tag defaults to "Untagged" for boxes that no script
    /// needs to recognise.
    /// </summary>
    static GameObject Box(GameObject o, float width, float height, string tag = "Untagged")
    {
        o.AddComponent<Collider>().size = new Vector3(width, height, 1);
        o.tag = tag;
        return o;
    }
}
