using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The level's scene references, its clock and its outcome: the level-complete or level-failed panel.
/// </summary>
public class Gameplay : MonoBehaviour
{
    public GameObject[] truck;
    public GameObject[] trucks1;
    public GameObject[] truckcam;
    public GameObject[] cars;
    public GameObject[] cars1;
    public GameObject[] trailer;
    public GameObject[] trailer1;

    public GameObject parking;
    public GameObject carcam;
    public GameObject lower;
    public GameObject droppark;
    public GameObject endpark;
    public GameObject startpark;
    public GameObject carpos;
    public GameObject truckcol;
    public GameObject levelcomplete;
    public GameObject levelfailed;

    public Animator lower1;

    public Image fill;
    public Image life;

    public bool parkcheck;
    public int t_var;
    public float MyTimer;

    void Update ()
    {
        if (MyTimer > 0f)
        {
            MyTimer -= Time.deltaTime;

            if (MyTimer <= 0f)
            {
                MyTimer = 0f;
                StartCoroutine(failed1());
            }
        }
    }

    public IEnumerator Success()
    {
        // Disabling stops Update and with it the clock; the coroutines run on.
        enabled = false;
        yield return new WaitForSeconds(1f);
        levelcomplete.SetActive(true);
    }

    public IEnumerator failed1()
    {
        enabled = false;
        yield return new WaitForSeconds(1f);
        levelfailed.SetActive(true);
    }

    /// <summary>
    /// Car levels are played with truck 0, so the level is laid out again with it.
    /// </summary>
    public IEnumerator TruckCar()
    {
        yield return null;
        inappurchase.count = 0;
        (FindObjectOfType(typeof(CarTruckPark)) as CarTruckPark).gameObject.SendMessage("Start");
    }

    /// <summary>
    /// Trailer levels are played with truck 1, so the level is laid out again with it.
    /// </summary>
    public IEnumerator TruckTrailer()
    {
        yield return null;
        inappurchase.count = 1;
        (FindObjectOfType(typeof(CarTruckPark)) as CarTruckPark).gameObject.SendMessage("Start");
    }
}
