/*
 * Tests drive LevelScene as the game would run it. Each test builds a fresh scene and runs 0.1 s
 * so Start and the first Updates happen. It then sends trigger or collision messages to the cargo
 * and checks positions, angles, panels, bars and the clock. The tests cover the layout for each
 * level and truck, the swap to the other truck, boarding, delivery, and failing by time, by
 * falling or by crashes.
 */
using UnityEngine;
using Xunit;

// The scene, PlayerPrefs and inappurchase.count are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LevelTests
{
    /// <summary>
    /// 0.1 s is 5 frames: Start runs on the first, and coroutines waiting one frame, such as
    /// TruckCar and TruckTrailer, get to finish.
    /// </summary>
    static LevelScene Load(int level, int truck)
    {
        LevelScene scene = LevelScene.Build(level, truck);
        scene.Run(0.1f);
        return scene;
    }

    static void Enter(LevelScene scene, GameObject trigger)
    {
        scene.Cargo().SendMessage("OnTriggerEnter", trigger.GetComponent<Collider>());
    }

    /// <summary>
    /// Vector3 here has no custom equality, so the three floats must match exactly. This holds only
    /// for positions that are copied rather than computed.
    /// </summary>
    static void AssertAt(GameObject expected, Transform actual)
    {
        Assert.Equal(expected.transform.position, actual.position);
    }

    [Fact]
    public void CarLevelIsLaidOutWithTheCarTransporter()
    {
        LevelScene scene = Load(3, 0);
        Gameplay g = scene.gameplay;
        CarTruckPark p = scene.layout;

        AssertAt(p.truckpos[2], g.truck[0].transform);
        Assert.Equal(new Vector3(0, 170, 0), g.truck[0].transform.eulerAngles);
        AssertAt(p.pickpos[7], g.cars[2].transform);
        Assert.Equal(new Vector3(0, 130, 0), g.cars[2].transform.eulerAngles);
        AssertAt(p.truckparkcol[5], p.startpark);
        Assert.Equal(new Vector3(0, 0, 50), p.startpark.eulerAngles);
        AssertAt(p.truckparkcol[1], p.droppark);
        Assert.Equal(new Vector3(0, 11, 70), p.droppark.eulerAngles);
        AssertAt(p.droppos[1], p.endpark);
        Assert.Equal(new Vector3(0, 0, 128), p.endpark.eulerAngles);
        Assert.Same(g.cars[2], scene.Cargo());
        Assert.True(g.startpark.activeSelf);
        Assert.Equal(2, p.t);
        // The 5 frames of Load take at most 0.1 s off a 240 s clock; the range allows for the
        // frame in which the clock is set.
        Assert.InRange(g.MyTimer, 239.8f, 240f);
    }

    [Fact]
    public void TrailerLevelIsLaidOutWithTheTrailerTruck()
    {
        LevelScene scene = Load(12, 1);
        Gameplay g = scene.gameplay;
        CarTruckPark p = scene.layout;

        AssertAt(p.truckpos[4], g.truck[1].transform);
        Assert.Equal(new Vector3(0, 90, 0), g.truck[1].transform.eulerAngles);
        AssertAt(p.pickpos[11], g.trailer[1].transform);
        Assert.Equal(new Vector3(0, 130, 0), g.trailer[1].transform.eulerAngles);
        AssertAt(p.droppos[3], p.endpark);
        Assert.Equal(new Vector3(0, 0, 180), p.endpark.eulerAngles);
        Assert.Same(g.trailer[1], scene.Cargo());
        Assert.False(g.startpark.activeSelf);
        Assert.Equal(1, p.t);
        Assert.InRange(g.MyTimer, 164.8f, 165f);
    }

    /// <summary>
    /// The truck chosen at Build doesn't decide: level 1 ends on truck 0 and level 6 on truck 1,
    /// each laid out again after the swap.
    /// </summary>
    [Fact]
    public void LevelFoundWithTheOtherTruckIsLaidOutAgainWithTheRightOne()
    {
        LevelScene scene = Load(1, 1);
        Assert.Equal(0, inappurchase.count);
        AssertAt(scene.layout.truckpos[0], scene.gameplay.truck[0].transform);
        Assert.Same(scene.gameplay.cars[0], scene.Cargo());

        scene = Load(6, 0);
        Assert.Equal(1, inappurchase.count);
        AssertAt(scene.layout.truckpos[0], scene.gameplay.truck[1].transform);
        AssertAt(scene.layout.pickpos[2], scene.gameplay.trailer[1].transform);
        Assert.Same(scene.gameplay.trailer[1], scene.Cargo());
        Assert.InRange(scene.gameplay.MyTimer, 179.8f, 180f);
    }

    [Fact]
    public void NoSavedLevelPlacesNothing()
    {
        // With level 0, MyTimer stays 0, so Gameplay.Update never counts down and 10 s pass
        // without a failure.
        LevelScene scene = Load(0, 0);
        Assert.Null(scene.Cargo());
        Assert.Equal(new Vector3(-50, 0, 0), scene.gameplay.truck[0].transform.position);
        Assert.False(scene.gameplay.startpark.activeSelf);
        scene.Run(10f);
        Assert.Equal(0f, scene.gameplay.MyTimer);
        Assert.False(scene.gameplay.levelfailed.activeSelf);
    }

    [Fact]
    public void CarBoardsTheTruck()
    {
        LevelScene scene = Load(1, 0);
        Gameplay g = scene.gameplay;
        GameObject car = g.cars[0];
        Rigidbody truck = g.truck[0].GetComponent<Rigidbody>();

        Enter(scene, g.startpark);
        Assert.True(g.parkcheck);
        Assert.True(g.parking.activeSelf);
        Assert.Equal(RigidbodyConstraints.FreezeAll, car.GetComponent<Rigidbody>().constraints);
        scene.Run(LevelScene.step);
        // The third argument compares to 3 decimal places. One 0.02 s frame after parking brings
        // the fill to 0.04, and the 0.6 s run that follows covers the end of parking.
        Assert.Equal(0.04f, g.fill.fillAmount, 3);
        Assert.Equal(RigidbodyConstraints.FreezeAll, truck.constraints);

        scene.Run(0.6f);
        Assert.False(g.parkcheck);
        Assert.False(g.parking.activeSelf);
        Assert.Equal(0f, g.fill.fillAmount);
        Assert.Equal(RigidbodyConstraints.None, truck.constraints);
        Assert.Null(car.transform.parent);

        // Loading completes within a further second: the car is parented to the truck, its world
        // position matches carpos, and the view moves to the truck camera.
        scene.Run(1f);
        Assert.Same(g.truck[0].transform, car.transform.parent);
        Assert.True(car.GetComponent<Rigidbody>().isKinematic);
        AssertAt(g.carpos, car.transform);
        Assert.False(car.GetComponent<RCC_CarControllerV3>().enabled);
        Assert.True(g.truckcam[0].activeSelf);
        Assert.False(g.carcam.activeSelf);
        Assert.False(g.lower.activeSelf);
        Assert.True(g.droppark.activeSelf);
        Assert.False(g.truckcol.activeSelf);
    }

    [Fact]
    public void DeliveredCargoWinsTheLevelOnce()
    {
        LevelScene scene = Load(3, 0);
        Gameplay g = scene.gameplay;
        Enter(scene, g.startpark);
        scene.Run(3f);

        Enter(scene, g.endpark);
        CarCollision cargo = scene.Cargo().GetComponent<CarCollision>();
        Assert.True(cargo.con1);
        Assert.True(g.parking.activeSelf);
        scene.Run(0.3f);
        Assert.False(g.levelcomplete.activeSelf);
        // Success waits 1 s before showing the panel, so it is still off 1.1 s after delivery and
        // is only shown during the run that follows.
        scene.Run(0.8f);
        Assert.False(cargo.con1);
        Assert.False(g.parking.activeSelf);
        Assert.False(g.endpark.activeSelf);
        Assert.Equal(RigidbodyConstraints.FreezeAll, g.cars[2].GetComponent<Rigidbody>().constraints);
        Assert.Equal(RigidbodyConstraints.FreezeAll, g.truck[0].GetComponent<Rigidbody>().constraints);

        float left = g.MyTimer;
        scene.Run(1f);
        Assert.True(g.levelcomplete.activeSelf);
        Assert.False(g.levelfailed.activeSelf);
        // Success disables Gameplay, so Update stops and MyTimer stays where it was.
        Assert.Equal(left, g.MyTimer);
    }

    [Fact]
    public void RunningOutOfTimeFailsTheLevel()
    {
        LevelScene scene = Load(5, 0);
        // failed1 waits 1 s after the clock reaches 0 before showing the panel, so the 2 s run has
        // to cover both.
        scene.Run(239f);
        Assert.False(scene.gameplay.levelfailed.activeSelf);
        scene.Run(2f);
        Assert.Equal(0f, scene.gameplay.MyTimer);
        Assert.True(scene.gameplay.levelfailed.activeSelf);
    }

    [Fact]
    public void FallingFailsTheLevel()
    {
        LevelScene scene = Load(2, 0);
        Enter(scene, scene.fallcol);
        scene.Run(1.5f);
        Assert.True(scene.gameplay.levelfailed.activeSelf);
    }

    [Fact]
    public void FifthCrashFailsTheLevel()
    {
        LevelScene scene = Load(4, 0);
        Gameplay g = scene.gameplay;
        TruckCollision hits = g.truck[0].GetComponent<TruckCollision>();
        for (int i = 0; i < 4; i++)
        {
            // Obstacle and enemy hits alternate; both count toward the same total.
            scene.Cargo().SendMessage("OnCollisionEnter", new Collision(i % 2 == 0 ? scene.obstacle : scene.enemy));
        }
        scene.Run(1.5f);
        // Four hits leave 0.2 of the full bar, so each hit takes 0.2 and the fifth empties it.
        Assert.Equal(0.2f, g.life.fillAmount, 3);
        Assert.Equal(4, hits.c);
        Assert.False(g.levelfailed.activeSelf);

        scene.Cargo().SendMessage("OnCollisionEnter", new Collision(scene.enemy));
        scene.Run(1.5f);
        Assert.Equal(0f, g.life.fillAmount, 3);
        Assert.Equal(5, hits.c);
        Assert.True(g.levelfailed.activeSelf);
    }
}
