/*
 * Drives the placement loop of a round. Each frame it moves the shifted world and the spawn height
 * upward together and turns a pending touch into the real material at the hovering model's
 * position. It then checks for a lost game. Finally, it either swings the current model between x
 * = -2 and 2 or, once 0.5 s have passed since the last touch, spawns a new model of a random
 * material. The id chosen for the model is the one GeneratePrefab uses later, so the two switches
 * must map ids the same way.
 */
using UnityEngine;
using UnityEngine.UI;

public class RectangleGenerator : MonoBehaviour
{
    /// <summary>
    /// The ids index both prefab sets; MATERIALS_COUNT must equal the number of ids because
    /// random.Next excludes its upper bound.
    /// </summary>
    private const int DIAMOND_ID = 0;
    private const int COAL_ID = 1;
    private const int COPPER_ID = 2;
    private const int GOLD_ID = 3;
    private const int IRON_ID = 4;
    private const int RUBY_ID = 5;
    private const int SAPPHIRE_ID = 6;
    private const int URAN_ID = 7;

    private const int MATERIALS_COUNT = 8;

    #region Materials

    public GameObject floor;

    public GameObject shiftedObjects;

    #region Models

    public GameObject diamondModel_Prefab;
    public GameObject coalModel_Prefab;
    public GameObject copperModel_Prefab;
    public GameObject goldModel_Prefab;
    public GameObject ironModel_Prefab;
    public GameObject rubyModel_Prefab;
    public GameObject sapphireModel_Prefab;
    public GameObject uranModel_Prefab;

    #endregion

    #region Prefabs

    public GameObject diamond_Prefab;
    public GameObject coal_Prefab;
    public GameObject copper_Prefab;
    public GameObject gold_Prefab;
    public GameObject iron_Prefab;
    public GameObject ruby_Prefab;
    public GameObject sapphire_Prefab;
    public GameObject uran_Prefab;

    #endregion

    /// <summary>
    /// Static reference to the hovering model, found by tag after spawning. Unity's null check on
    /// it turns false once the model is destroyed, and that is what lets a new one spawn.
    /// </summary>
    public static GameObject materialModel;

    private int currentMaterialId;

    #endregion

    /// <summary>
    /// Static, so Start resets it; otherwise the height reached in a previous round would carry
    /// over.
    /// </summary>
    public static float generateY = 3.25f;

    private bool isRightDirection = true;
    private float shiftingSpeed = 0.03f;

    // One time-seeded generator for the whole round; instances created in the same tick would
    // repeat the same values.
    private System.Random random = new System.Random();

    public static bool IsTouched { get; set; }

    void Start()
    {
        generateY = 3.25f;
        // Backdating by 0.5 s lets the first model spawn on the first frame.
        touchTime = Time.time - 0.5f;
    }

    void Update()
    {
        WorldShifting();

        CheckTouching();

        CheckLose();

        //Generate Model

        if (materialModel)
        {
            // The model moves 2.5 units per second. The direction flips on the frame after
            // crossing a bound, so the model can pass 2 or -2 by one frame's step.
            if (isRightDirection)
            {
                if (materialModel.transform.position.x < 2)
                {
                    materialModel.transform.Translate(new Vector3(2.5f * Time.deltaTime, 0, 0));
                }
                else
                {
                    isRightDirection = false;
                }
            }
            else
            {
                if (materialModel.transform.position.x > -2)
                {
                    materialModel.transform.Translate(new Vector3(-2.5f * Time.deltaTime, 0, 0));
                }
                else
                {
                    isRightDirection = true;
                }
            }
        }
        else
        {
            if (Time.time - touchTime >= 0.5)
            {
                currentMaterialId = random.Next(0, MATERIALS_COUNT);

                // Base x is -1, 0 or 1 from Next(-1, 2).
                GenerateModelPrefab(new Vector3(random.Next(-1, 2), generateY));

                materialModel = GameObject.FindWithTag("Material Model Prefab");
            }
        }
    }

    float touchTime;

    /// <summary>
    /// IsTouched is consumed only while a model exists, so a touch with no model stays pending
    /// until one spawns. The position is read before Destroy so the material appears where the
    /// model hovered.
    /// </summary>
    void CheckTouching()
    {
        if (materialModel && IsTouched)
        {
            touchTime = Time.time;

            IsTouched = false;

            var position = materialModel.transform.position;

            Destroy(materialModel);

            GeneratePrefab(position);
        }
    }

    /// <summary>
    /// Ends the game only after the floor has left view and every tagged material's FailTrigger
    /// reports invisible. With no tagged materials at all, the loop leaves isFailed true.
    /// </summary>
    void CheckLose()
    {
        if (LivesController.IsGameOver) return;

        if (!floor.GetComponent<FloorController>().isInvisible) return;

        bool isFailed = true;

        var materials = GameObject.FindGameObjectsWithTag("Material Prefab");

        foreach (var material in materials)
        {
            if (!material.GetComponent<FailTrigger>().isInvisible) isFailed = false;
        }

        if (isFailed)
        {
            LivesController.IsGameOver = true;
        }
    }

    /// <summary>
    /// Adds a random offset in [0, 1) to the left or right, so base x 1 with a 0.4 draw gives 1.4
    /// or 0.6; x always ends strictly between -2 and 2.
    /// </summary>
    void GenerateModelPrefab(Vector3 position)
    {
        if (random.Next(0, 2) == 0)
        {
            position.x += (float)random.NextDouble();
        }
        else
        {
            position.x -= (float)random.NextDouble();
        }

        switch (currentMaterialId)
        {
            case DIAMOND_ID: { Instantiate(diamondModel_Prefab, position, Quaternion.identity); break; }
            case COAL_ID: { Instantiate(coalModel_Prefab, position, Quaternion.identity); break; }
            case COPPER_ID: { Instantiate(copperModel_Prefab, position, Quaternion.identity); break; }
            case GOLD_ID: { Instantiate(goldModel_Prefab, position, Quaternion.identity); break; }
            case IRON_ID: { Instantiate(ironModel_Prefab, position, Quaternion.identity); break; }
            case RUBY_ID: { Instantiate(rubyModel_Prefab, position, Quaternion.identity); break; }
            case SAPPHIRE_ID: { Instantiate(sapphireModel_Prefab, position, Quaternion.identity); break; }
            case URAN_ID: { Instantiate(uranModel_Prefab, position, Quaternion.identity); break; }
        }
    }

    void GeneratePrefab(Vector3 position)
    {
        switch (currentMaterialId)
        {
            case DIAMOND_ID: { Instantiate(diamond_Prefab, position, Quaternion.identity); break; }
            case COAL_ID: { Instantiate(coal_Prefab, position, Quaternion.identity); break; }
            case COPPER_ID: { Instantiate(copper_Prefab, position, Quaternion.identity); break; }
            case GOLD_ID: { Instantiate(gold_Prefab, position, Quaternion.identity); break; }
            case IRON_ID: { Instantiate(iron_Prefab, position, Quaternion.identity); break; }
            case RUBY_ID: { Instantiate(ruby_Prefab, position, Quaternion.identity); break; }
            case SAPPHIRE_ID: { Instantiate(sapphire_Prefab, position, Quaternion.identity); break; }
            case URAN_ID: { Instantiate(uran_Prefab, position, Quaternion.identity); break; }
        }
    }

    /// <summary>
    /// Moves the shifted group, the spawn height and the model by the same amount, so they keep
    /// their relative positions; at 0.03 units per second, 10 s raise them by 0.3.
    /// </summary>
    void WorldShifting()
    {
        //Object shifting
        shiftedObjects.transform.Translate(new Vector3(0, shiftingSpeed * Time.deltaTime, 0));

        generateY += shiftingSpeed * Time.deltaTime;

        //Model shifting
        if (materialModel)
        {
            materialModel.transform.Translate(new Vector3(0, shiftingSpeed * Time.deltaTime, 0));
        }
    }
}
