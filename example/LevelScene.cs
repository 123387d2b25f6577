/*
 * Builds a fresh level scene: it clears the engine loop's objects and coroutines and PlayerPrefs,
 * stores the chosen level and truck in the statics the game reads, then creates Gameplay and
 * CarTruckPark and fills their reference fields with new objects. Most of these objects sit at
 * distinct fixed spots, so a later move by the layout can be seen. Run then advances the frame
 * loop in fixed 0.02 s steps, and Cargo and Status read the result back. Build must come first,
 * because Cargo and Status read the fields it fills, and its resets of static state leave only one
 * scene live at a time.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level scene as the scene file would hold it, built from the game's own classes.
/// </summary>
public class LevelScene
{
    /// <summary>
    /// Frame length in seconds passed to EngineLoop.Frame. Run divides by it, so 0.1 s is 5 frames
    /// and 3 s is 150.
    /// </summary>
    public const float step = 0.02f;

    public Gameplay gameplay;
    public CarTruckPark layout;
    public GameObject fallcol;
    public GameObject obstacle;
    public GameObject enemy;

    // Clears the last scene; the level and truck stand in for the saved game and the garage's choice.
    public static LevelScene Build(int level, int truck)
    {
        // This must run before any GameObject is made here, because each new GameObject adds
        // itself to EngineLoop's object list; clearing afterwards would drop this scene from the
        // frame loop.
        EngineLoop.Clear();
        // PlayerPrefs is static and outlives a scene, so it is wiped and no key from an earlier
        // build reaches this level.
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetInt("CurrentLevel", level);
        inappurchase.count = truck;

        LevelScene scene = new LevelScene();
        Gameplay g = new GameObject("Gameplay").AddComponent<Gameplay>();
        scene.gameplay = g;

        g.truck = new GameObject[2];
        g.truckcam = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            // Trucks start active at x = -50 and -100, away from every layout point, so a test can
            // tell whether the layout moved one.
            g.truck[i] = Place("truck" + i, -50f * (i + 1), 0f, true);
            g.truck[i].AddComponent<Rigidbody>();
            g.truck[i].AddComponent<TruckCollision>();
            g.truckcam[i] = Place("truckcam" + i, 0f, 0f, false);
        }
        // The "1" arrays are the same array instances, not copies, so a change made through either
        // name shows through both.
        g.trucks1 = g.truck;

        g.cars = new GameObject[10];
        for (int i = 0; i < 10; i++)
        {
            // Cars start inactive at z = -50, 5 apart in x. Cargo takes the first active one, so
            // whichever car the level switches on becomes the cargo.
            g.cars[i] = Place("car" + i, 5f * i, -50f, false);
            g.cars[i].AddComponent<Rigidbody>();
            g.cars[i].AddComponent<RCC_CarControllerV3>();
            g.cars[i].AddComponent<CarCollision>();
        }
        g.cars1 = g.cars;

        g.trailer = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            g.trailer[i] = Place("trailer" + i, 5f * i, -100f, false);
            g.trailer[i].AddComponent<Rigidbody>();
            g.trailer[i].AddComponent<CarCollision>();
        }
        g.trailer1 = g.trailer;

        g.carcam = Place("carcam", 0f, 0f, true);
        g.lower = Place("lower", 0f, 0f, true);
        g.lower1 = g.lower.AddComponent<Animator>();
        g.parking = Place("parking", 0f, 0f, false);
        // fill is set to 0, while life keeps the Image's starting amount of 1, so the life bar
        // starts full.
        g.fill = Place("fill", 0f, 0f, true).AddComponent<Image>();
        g.fill.fillAmount = 0f;
        g.life = Place("life", 0f, 0f, true).AddComponent<Image>();
        g.levelcomplete = Place("levelcomplete", 0f, 0f, false);
        g.levelfailed = Place("levelfailed", 0f, 0f, false);
        g.startpark = Trigger("startpark", "Cartruckpark", false);
        g.endpark = Trigger("endpark", "Parkingend", true);
        g.droppark = Place("droppark", 0f, 0f, false);
        // carpos is at (-50, 0, 3), 3 units past truck 0's start in z.
        g.carpos = Place("carpos", -50f, 3f, true);
        g.truckcol = Place("truckcol", -50f, 0f, true);

        scene.fallcol = Trigger("fallcol", "FallCol", true);
        scene.obstacle = Trigger("obstacle", "Collision", true);
        scene.enemy = Trigger("enemy", "Enemy", true);

        CarTruckPark p = new GameObject("CarTruckPark").AddComponent<CarTruckPark>();
        scene.layout = p;
        // Each row lies on its own z line with points 10 apart in x. For example, pickpos[7] is at
        // (70, 0, 200) and truckparkcol[5] is at (50, 0, 400).
        p.truckpos = Points("truckpos", 5, 100f);
        p.pickpos = Points("pickpos", 12, 200f);
        p.droppos = Points("droppos", 12, 300f);
        p.truckparkcol = Points("truckparkcol", 7, 400f);
        // CarTruckPark gets the very Transforms of Gameplay's park objects, so moving one moves
        // what Gameplay sees.
        p.startpark = g.startpark.transform;
        p.endpark = g.endpark.transform;
        p.droppark = g.droppark.transform;
        return scene;
    }

    static GameObject Place(string name, float x, float z, bool active)
    {
        GameObject go = new GameObject(name);
        go.transform.position = new Vector3(x, 0f, z);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Triggers sit at the origin. The added Collider is what GetComponent&lt;Collider&gt; returns
    /// when the trigger is sent to a cargo's OnTriggerEnter.
    /// </summary>
    static GameObject Trigger(string name, string tag, bool active)
    {
        GameObject go = Place(name, 0f, 0f, active);
        go.tag = tag;
        go.AddComponent<Collider>();
        return go;
    }

    static GameObject[] Points(string name, int n, float z)
    {
        GameObject[] points = new GameObject[n];
        for (int i = 0; i < n; i++)
        {
            points[i] = Place(name + i, 10f * i, z, true);
        }
        return points;
    }

    public void Run(float seconds)
    {
        // Rounding keeps a float quotient just under a whole number from losing a frame; a plain
        // cast would turn 4.9999 into 4.
        int frames = (int)System.Math.Round(seconds / step);
        for (int i = 0; i < frames; i++)
        {
            EngineLoop.Frame(step);
        }
    }

    // The car or trailer in play.
    public GameObject Cargo()
    {
        // Cars are searched before trailers, so an active car wins. With nothing active, both
        // Finds give null and so does Cargo.
        return System.Array.Find(gameplay.cars, go => go.activeSelf) ?? System.Array.Find(gameplay.trailer, go => go.activeSelf);
    }

    // What the player would see.
    public string Status()
    {
        Gameplay g = gameplay;
        // Indexes by the current inappurchase.count, which TruckCar and TruckTrailer can reset
        // after Build, so the line reports the truck actually in play.
        Transform truck = g.truck[inappurchase.count].transform;
        GameObject cargo = Cargo();
        List<string> cams = new List<string>();
        foreach (GameObject cam in new[] { g.truckcam[0], g.truckcam[1], g.carcam })
        {
            if (cam.activeSelf)
            {
                cams.Add(cam.name);
            }
        }
        string carried = cargo == null ? "no cargo" : cargo.name + " at " + cargo.transform.position
            + (cargo.transform.parent == null ? "" : " on " + cargo.transform.parent.gameObject.name);
        // InvariantCulture makes the numbers use a dot for decimals, as Vector3's own text does.
        // Time is shown to one decimal and the bars to two.
        return string.Format(System.Globalization.CultureInfo.InvariantCulture,
            "level {0}: truck {1} at {2} turned {3}; {4}; {5}; {6}; {7}; time {8:F1}; fill {9:F2}, life {10:F2}; parking {11}; cameras {12}; complete {13}, failed {14}",
            layout.level, inappurchase.count, truck.position, truck.eulerAngles, carried, Park(g.startpark), Park(g.droppark),
            Park(g.endpark), g.MyTimer, g.fill.fillAmount, g.life.fillAmount, OnOff(g.parking), string.Join("+", cams),
            OnOff(g.levelcomplete), OnOff(g.levelfailed));
    }

    static string Park(GameObject park)
    {
        return park.name + " " + OnOff(park) + " at " + park.transform.position + " turned " + park.transform.eulerAngles;
    }

    static string OnOff(GameObject go)
    {
        return go.activeSelf ? "on" : "off";
    }
}
