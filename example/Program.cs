/*
 * Arguments 0 and 1 give the level and the truck. Each further argument is one event name,
 * optionally followed by a colon and a value. After each event the scene runs 3 s, or the number
 * of seconds given with "wait", and its status line is printed.
 */
using System;
using UnityEngine;

// Does the engine's part: loads the level scene, runs its frames, and sends the physics and Android
// messages that the arguments name to the cargo in play.
LevelScene scene = LevelScene.Build(int.Parse(args[0]), int.Parse(args[1]));
scene.Run(0.1f);
Console.WriteLine(scene.Status());

for (int i = 2; i < args.Length; i++)
{
    // The limit of 2 keeps everything after the first colon as the value. ev[1] exists only when
    // the argument has a colon.
    string[] ev = args[i].Split(':', 2);
    try
    {
        switch (ev[0])
        {
            case "park":
                // On a level with no cargo, Cargo() is null and the call throws; the catch below
                // prints that and the run goes on.
                scene.Cargo().SendMessage("OnTriggerEnter", scene.gameplay.startpark.GetComponent<Collider>());
                break;
            case "end":
                scene.Cargo().SendMessage("OnTriggerEnter", scene.gameplay.endpark.GetComponent<Collider>());
                break;
            case "fall":
                scene.Cargo().SendMessage("OnTriggerEnter", scene.fallcol.GetComponent<Collider>());
                break;
            case "hit":
                scene.Cargo().SendMessage("OnCollisionEnter", new Collision(scene.obstacle));
                break;
            case "enemy":
                scene.Cargo().SendMessage("OnCollisionEnter", new Collision(scene.enemy));
                break;
            case "share":
                AN_PlusShareListener listener = new GameObject("AN_PlusShareListener").AddComponent<AN_PlusShareListener>();
                listener.AttachBuilderCallback(result => Console.WriteLine("share result: " + result.IsSucceeded));
                listener.gameObject.SendMessage("OnPlusShareCallback", ev[1]);
                break;
            case "wait":
                break;
            default:
                Console.WriteLine("unknown event " + args[i]);
                break;
        }
    }
    catch (Exception e)
    {
        // A failed event is reported by type and message, and the scene still runs and prints its
        // status afterwards.
        Console.WriteLine(e.GetType().Name + ": " + e.Message);
    }
    scene.Run(ev[0] == "wait" ? float.Parse(ev[1]) : 3f);
    Console.WriteLine(args[i] + " -> " + scene.Status());
}
