/*
 * Builds the named scene by creating GameObjects, adding the game's scripts and filling their
 * public fields, when Engine.LoadScene calls it through Engine.BuildScene. Each new GameObject
 * adds itself to Engine.Objects, and Awake waits until Build returns, so scripts wake only after
 * all fields are set; Start then runs in the first frame. Several fields are found by reflection
 * from ore names, so if a script's field is renamed, GetField returns null and SetValue throws a
 * NullReferenceException. Object names such as "Canvas …", "Life …", "… Icon" and "Progress Bar"
 * are what Game's screen readout looks for.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds "Menu", "Middle Scene" and "Game Play" from the scripts, as their scene files would.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Index i here matches index i in oreLabels, and the lower-cased name forms the generator's
    /// field names, e.g. "Coal" gives coalModel_Prefab and coal_Prefab.
    /// </summary>
    public static readonly string[] Ores = { "Diamond", "Coal", "Copper", "Gold", "Iron", "Ruby", "Sapphire", "Uran" };

    /// <summary>
    /// How Data and LivesController name each ore's label field, after "text_".
    /// </summary>
    static readonly string[] oreLabels = { "Diamonds", "Coals", "Copper", "Gold", "Iron", "Ruby", "Sapphire", "Uran" };

    public static void Build(string name)
    {
        // A name not listed here builds nothing, leaving an empty scene whose SceneName is still
        // set.
        switch (name)
        {
            case "Menu": { _Menu(); break; }
            case "Middle Scene": { _Middle(); break; }
            case "Game Play": { _Game(); break; }
        }
    }

    static void _Menu()
    {
        new GameObject("Start Init").AddComponent<StartInit>();
        new GameObject("Unity Ads").AddComponent<UnityAdsExample>();
        _Sound("Orb Sound");
        _Sound("Click Sound");
        new GameObject("Menu Actions").AddComponent<UserActions_Menu>().canvasOut = _Canvas("Out", false);

        // The title letters fall onto the ground; R2's landing reveals bc above it.
        _Box("Ground", 0, -3, 8, 1);
        string[] letters = { "Letter 1", "Letter 2", "Letter 3", "R2" };
        // Letters sit at x = -2.25 + 1.5 × i, that is -2.25, -0.75, 0.75 and 2.25, all within the
        // 8-wide ground, whose top is at -2.5, so each lands and rests at y -2.
        for (int i = 0; i < letters.Length; i++)
        {
            var letter = _Box(letters[i], -2.25f + 1.5f * i, 4, 1, 1).AddComponent<WordController>();
            letter.gameObject.AddComponent<Body>();
            if (letter.name != "R2") continue;
            // bc starts inactive at R2's x, so World skips it and its Awake waits until something
            // calls SetActive(true).
            letter.bc = _Box("bc", letter.transform.position.x, 5.5f, 1, 1);
            letter.bc.AddComponent<BCController>();
            letter.bc.AddComponent<Body>();
            letter.bc.SetActive(false);
        }
    }

    static void _Middle()
    {
        var init = new GameObject("Init Middle").AddComponent<Init_Middle>();
        var actions = new GameObject("Middle Actions").AddComponent<UserActions_Middle>();
        // Both scripts get the same array and labels, so either one's changes show on the same
        // objects.
        init.livesImages = actions.livesImages = _Lives();
        init.textScore = actions.textScore = _Label("Points");
        init.textPrize = actions.textPrize = _Label("Price");
        // The label is named after the part of the field name following the 10 letters of
        // "textRecord"; a field textRecord2 would get a label "Record 2".
        foreach (var field in typeof(Init_Middle).GetFields().Where(f => f.Name.StartsWith("textRecord")))
        {
            field.SetValue(init, _Label("Record " + field.Name.Substring(10)));
        }
        actions.canvasLoader = _Canvas("Loader", false);
        actions.progressBar = new GameObject("Progress Bar").AddComponent<Image>();
        actions.progressBar.fillAmount = 0;
        // Ads is the only canvas in this scene that starts open.
        actions.canvasAds = _Canvas("Ads", true);
        actions.canvasOut = _Canvas("Out", false);
    }

    static void _Game()
    {
        var camera = new GameObject("Main Camera");
        // World finds the camera by this tag to decide what is in view, and the generator moves it
        // as shiftedObjects.
        camera.tag = "MainCamera";
        _Sound("Orb Sound");
        _Sound("Click Sound");
        _Sound("PlumbersRag");
        // Ground spans x -1.25 to 1.25 with its top at -4; Floor lies at the same height but is 20
        // wide, and World never lets a body rest on it, so a block missing the ground falls past
        // it.
        _Box("Ground", 0, -4.5f, 2.5f, 1);
        var floor = _Box("Floor", 0, -4.5f, 20, 0.2f);
        floor.AddComponent<FloorController>();

        var generator = new GameObject("Generator").AddComponent<RectangleGenerator>();
        generator.floor = floor;
        generator.shiftedObjects = camera;
        foreach (var ore in Ores)
        {
            // Templates stay out of the scene list; only their Instantiate clones fall, collide
            // and are counted.
            var model = _Template(ore + " Model", "Material Model Prefab");
            typeof(RectangleGenerator).GetField(ore.ToLower() + "Model_Prefab").SetValue(generator, model);

            var block = _Template(ore + " 2D", "Material Prefab");
            block.AddComponent<Collider2D>();
            block.AddComponent<Renderer>();
            block.AddComponent<CollisionChecker>();
            // Instantiate redirects a reference to the template to the clone, so each clone's
            // center is the clone itself.
            block.AddComponent<FailTrigger>().center = block;
            block.AddComponent<Body>();
            typeof(RectangleGenerator).GetField(ore.ToLower() + "_Prefab").SetValue(generator, block);
        }

        new GameObject("Check Height").AddComponent<CheckHeight>().textHeight = _Label("Height");

        var data = new GameObject("Data").AddComponent<Data>();
        var icons = new GameObject("Icons").AddComponent<IgnotAnimation>();
        var lives = new GameObject("Lives").AddComponent<LivesController>();
        for (int i = 0; i < Ores.Length; i++)
        {
            // For i = 1 this sets Data.text_Coals to label "Coal", text_Coals2 to "Coal 2",
            // LivesController.text_Coals to "Coal Score" and IgnotAnimation.image_Coal to image
            // "Coal Icon".
            typeof(Data).GetField("text_" + oreLabels[i]).SetValue(data, _Label(Ores[i]));
            typeof(Data).GetField("text_" + oreLabels[i] + "2").SetValue(data, _Label(Ores[i] + " 2"));
            typeof(LivesController).GetField("text_" + oreLabels[i]).SetValue(lives, _Label(Ores[i] + " Score"));
            typeof(IgnotAnimation).GetField("image_" + Ores[i]).SetValue(icons, new GameObject(Ores[i] + " Icon").AddComponent<Image>());
        }
        data.text_Height2 = _Label("Max Height");
        lives.text_HeightScore = _Label("Height Score");
        lives.text_Total = _Label("Total");
        lives.loseCanvas = _Canvas("Lose", false);

        var init = new GameObject("Init Game").AddComponent<Init_Game>();
        init.livesImages = _Lives();
        // Same order as the life objects, so both scripts refer to the same ten icons.
        lives.lives_GameObjects = init.livesImages.Select(o => o.GetComponent<Image>()).ToArray();
        init.canvasTutorial_1 = _Canvas("Tutorial 1", false);

        var actions = new GameObject("Actions").AddComponent<UserActions>();
        actions.floor = floor;
        actions.canvasTutorial_1 = init.canvasTutorial_1;
        actions.canvasTutorial_2 = _Canvas("Tutorial 2", false);
        actions.canvasTutorial_3 = _Canvas("Tutorial 3", false);
        actions.canvasPause = _Canvas("Pause", false);
        actions.canvasOut = _Canvas("Out", false);
        actions.canvasLoose = lives.loseCanvas;
    }

    static Text _Label(string name)
    {
        var label = new GameObject(name).AddComponent<Text>();
        // Every label starts showing "0" until a script writes it.
        label.text = "0";
        return label;
    }

    static GameObject _Canvas(string name, bool open)
    {
        // Game reports any object whose name starts with "Canvas " as open or closed; a closed one
        // gets no Awake until it is opened.
        var canvas = new GameObject("Canvas " + name);
        canvas.SetActive(open);
        return canvas;
    }

    static void _Sound(string tag)
    {
        var sound = new GameObject(tag);
        // The name and tag are the same; Game treats the "PlumbersRag" tag as music, and every
        // other playing source as a short sound.
        sound.tag = tag;
        sound.AddComponent<AudioSource>();
    }

    /// <summary>
    /// Ten dim life icons; the scripts light as many as there are lives.
    /// </summary>
    static GameObject[] _Lives()
    {
        return Enumerable.Range(1, 10).Select(i =>
        {
            var life = new GameObject("Life " + i);
            // A red of 0.4 does not count as lit, since Game counts only icons whose red is
            // exactly 1.
            life.AddComponent<Image>().color = new Color(0.4f, 0.4f, 0.4f);
            return life;
        }).ToArray();
    }

    static GameObject _Box(string name, float x, float y, float width, float height)
    {
        var box = new GameObject(name);
        box.transform.position = new Vector3(x, y);
        // The position is the box's centre, so World puts its top at y + height / 2.
        box.AddComponent<Collider2D>().size = new Vector2(width, height);
        return box;
    }

    /// <summary>
    /// A prefab: kept out of the scene, so tag look-ups never see it.
    /// </summary>
    static GameObject _Template(string name, string tag)
    {
        var template = new GameObject(name);
        template.tag = tag;
        // Because the template is removed before its components are added, it also gets no Awake,
        // Start or Update and is never moved by World.
        Engine.Objects.Remove(template);
        return template;
    }
}
