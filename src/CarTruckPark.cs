/*
 * Lays out the current level once, when the scene starts. It reads the saved level number and, for
 * one of twenty levels, either places the truck, a car or trailer and the park markers itself, or
 * starts a Gameplay coroutine to do it, depending on inappurchase.count. Car levels do their own
 * layout when the count is 0 and call TruckCar when it is 1; trailer levels do the reverse and
 * call TruckTrailer when the count is 0. Both paths of a level set the same timer value.
 * CarCollision later reads the car index t chosen here.
 */
using UnityEngine;

public class CarTruckPark : MonoBehaviour
{
    /// <summary>
    /// Found once in Start; every level branch writes into its arrays and fields.
    /// </summary>
    Gameplay gameplay;

    /// <summary>
    /// Saved level number. PlayerPrefs.GetInt gives 0 when nothing is stored, and 0 or any value
    /// above 20 matches no branch, so nothing is placed and no coroutine starts.
    /// </summary>
    public int level;

    /// <summary>
    /// Truck start points. Indices 0, 2 and 4 are read, so at least five entries are needed.
    /// </summary>
    public GameObject[] truckpos;

    /// <summary>
    /// Pickup points for the car or trailer. Indices up to 11 are read, so twelve entries are
    /// needed.
    /// </summary>
    public GameObject[] pickpos;

    /// <summary>
    /// Final park points. Indices 1, 3, 4, 6, 7, 8, 9, 10 and 11 are read, so twelve entries are
    /// needed.
    /// </summary>
    public GameObject[] droppos;

    /// <summary>
    /// Load zone and drop zone points. Indices 0 to 6 are read, so seven entries are needed.
    /// </summary>
    public GameObject[] truckparkcol;

    /// <summary>
    /// Marker moved to the final park point; both car and trailer layouts place it.
    /// </summary>
    public Transform endpark;

    /// <summary>
    /// Marker moved to the load zone; only car layouts place it.
    /// </summary>
    public Transform startpark;

    /// <summary>
    /// Marker moved to the drop zone; only car layouts place it.
    /// </summary>
    public Transform droppark;

    /// <summary>
    /// Index into gameplay.cars and cars1 for the car in play, which CarCollision uses to freeze,
    /// parent and disable that car. It is set only on the self-layout paths: car levels set it to
    /// the index of the car they place, and trailer levels set it to 1.
    /// </summary>
    public int t;

	// Use this for initialization
	void Start ()
    {

        gameplay = FindObjectOfType(typeof(Gameplay)) as Gameplay;

        // The levels below are tested one after another, but the values are distinct, so at most
        // one branch runs.
        level = PlayerPrefs.GetInt("CurrentLevel");

        Debug.Log(level);

        // Level 1, car: with count 0, trucks1[0] goes to truckpos[0] and car 0 to pickpos[0], the
        // load zone to truckparkcol[0], the drop zone to truckparkcol[2] and the end to
        // droppos[9]. A count other than 0 or 1 sets up nothing, not even the timer.
        if (level == 1)
        {
            

            if (inappurchase.count==0)
            {
                gameplay.trucks1[inappurchase.count].transform.position =  truckpos[0].transform.position; 
                // Transform.Rotate adds to the rotation the object already has, in its local axes,
                // so each angle here is an offset from its scene rotation and not an absolute
                // heading.
                gameplay.trucks1[inappurchase.count].transform.Rotate(0, -145, 0);
                gameplay.cars1[0].transform.position =  pickpos[0].transform.position;
                gameplay.cars1[0].transform.Rotate(0, -215, 0);

                startpark.transform.position = truckparkcol[0].transform.position;
                // Marker turns are also added to the marker's current rotation; most car levels
                // turn only about z.
                startpark.transform.Rotate(0, 0, 70);

                droppark.transform.position = truckparkcol[2].transform.position;
                droppark.transform.Rotate(0,0, 40);

                endpark.transform.position = droppos[9].transform.position;
                endpark.transform.Rotate(0, 0, 143);

                gameplay.cars[0].SetActive(true);
                gameplay.startpark.SetActive(true); //enable co cart start park object
                t = 0;
                // Every self-layout path of every level clears t_var.
                gameplay.t_var = 0;
                gameplay.MyTimer = 180;
            }

            else if (inappurchase.count == 1)
            {
                // With count 1, the level leaves all placement to gameplay.TruckCar and only sets
                // the timer, here 180, before starting it.
                gameplay.MyTimer = 180;
                StartCoroutine(gameplay.TruckCar());
            }
        }

        // Level 2 starts from truckpos[4] and pickpos[4] with car 1. Level 11 repeats this layout
        // with car 8 and a timer of 195 instead of 210.
        if (level == 2)
        {


            if (inappurchase.count == 0)
            {
                gameplay.trucks1[inappurchase.count].transform.position =  truckpos[4].transform.position;
                // -260 degrees about y is the same net turn as +100.
                gameplay.trucks1[inappurchase.count].transform.Rotate(0, -260, 0);
                gameplay.cars1[1].transform.position =  pickpos[4].transform.position;
                gameplay.cars1[1].transform.Rotate(0, -215, 0);

                startpark.transform.position = truckparkcol[4].transform.position;
                startpark.transform.Rotate(0, 0, 70);

                droppark.transform.position = truckparkcol[3].transform.position;
                droppark.transform.Rotate(0, 0, 40);

                endpark.transform.position = droppos[10].transform.position;
                endpark.transform.Rotate(0, 0, 143);

                gameplay.cars[1].SetActive(true);
                gameplay.startpark.SetActive(true); //enable co cart start park object
                t = 1;
                gameplay.t_var = 0;
                gameplay.MyTimer = 210;
            }

            else if (inappurchase.count == 1)
            {
                gameplay.MyTimer = 210;
                StartCoroutine(gameplay.TruckCar());

            }
        }


        // Level 3 shares its layout with level 13, which uses car 9 instead of car 2 and a timer
        // of 210 instead of 240.
        if (level == 3)
        {


            if (inappurchase.count == 0)
            {
                gameplay.trucks1[inappurchase.count].transform.position =  truckpos[2].transform.position;
                gameplay.trucks1[inappurchase.count].transform.Rotate(0, -190, 0);
                gameplay.cars1[2].transform.position =  pickpos[7].transform.position;
                gameplay.cars1[2].transform.Rotate(0, -230, 0);

                startpark.transform.position = truckparkcol[5].transform.position;
                startpark.transform.Rotate(0, 0, 50);

                droppark.transform.position = truckparkcol[1].transform.position;
                // Besides the z turn, this drop zone turns 11 degrees about y; levels 5, 7, 16 and
                // 17 add an x turn to theirs instead.
                droppark.transform.Rotate(0, 11, 70);

                endpark.transform.position = droppos[1].transform.position;
                endpark.transform.Rotate(0, 0, 128);

                gameplay.cars[2].SetActive(true);
                gameplay.startpark.SetActive(true); //enable co cart start park object
                t = 2;
                gameplay.t_var = 0;
                gameplay.MyTimer = 240;
            }

            else if (inappurchase.count == 1)
            {
                gameplay.MyTimer = 240;
                StartCoroutine(gameplay.TruckCar());

            }
        }


        // Levels 4 and 14 place car 3 at the same points with the same turns; only the timer
        // differs, 225 here against 210 there.
        if (level == 4)
        {


            if (inappurchase.count == 0)
            {
                gameplay.trucks1[inappurchase.count].transform.position =  truckpos[0].transform.position;
                gameplay.trucks1[inappurchase.count].transform.Rotate(0, -145, 0);
                gameplay.cars1[3].transform.position =  pickpos[0].transform.position;
                gameplay.cars1[3].transform.Rotate(0, -215, 0);

                startpark.transform.position = truckparkcol[0].transform.position;
                startpark.transform.Rotate(0, 0, 70);

                droppark.transform.position = truckparkcol[4].transform.position;
                droppark.transform.Rotate(0, 0, 70);

                endpark.transform.position = droppos[4].transform.position;
                endpark.transform.Rotate(0, 0, 128);

                gameplay.cars[3].SetActive(true);
                gameplay.startpark.SetActive(true); //enable co cart start park object
                t = 3;
                gameplay.t_var = 0;
                gameplay.MyTimer = 225;
            }

            else if (inappurchase.count == 1)
            {
                gameplay.MyTimer = 225;
                StartCoroutine(gameplay.TruckCar());

            }
        }


        // Level 5 matches level 16 except for the truck turn and the timer. Here the turn is -325,
        // the same as +35, against -145 there, and the timer is 240 against 210.
        if (level == 5)
        {


            if (inappurchase.count == 0)
            {
                gameplay.trucks1[inappurchase.count].transform.position =  truckpos[0].transform.position;
                gameplay.trucks1[inappurchase.count].transform.Rotate(0, -325, 0);
                gameplay.cars1[4].transform.position =  pickpos[4].transform.position;
                gameplay.cars1[4].transform.Rotate(0, -215, 0);

                startpark.transform.position = truckparkcol[4].transform.position;
                startpark.transform.Rotate(0, 0, 70);

                droppark.transform.position = truckparkcol[6].transform.position;
                // This drop zone tilts 11 degrees about x as well as 30 about z.
                droppark.transform.Rotate(11, 0, 30);

                endpark.transform.position = droppos[8].transform.position;
                endpark.transform.Rotate(0, 0, 143);

                gameplay.cars[4].SetActive(true);
                gameplay.startpark.SetActive(true); //enable co cart start park object
                t = 4;
                gameplay.t_var = 0;
                gameplay.MyTimer = 240;
            }

            else if (inappurchase.count == 1)
            {
                gameplay.MyTimer = 240;
                StartCoroutine(gameplay.TruckCar());

            }
        }


        // Level 6, trailer: the count checks are reversed, so count 1 does the layout and count 0
        // starts gameplay.TruckTrailer. The truck is trucks1[1], and trailer1[1] moves to
        // pickpos[2] without a turn. No load or drop zone is placed and gameplay.startpark stays
        // as it was.
        if (level == 6)
        {


            if (inappurchase.count == 1)
            {
                gameplay.trucks1[inappurchase.count].transform.position =  truckpos[0].transform.position;
                // -330 degrees about y is the same net turn as +30.
                gameplay.trucks1[inappurchase.count].transform.Rotate(0,  -330, 0);
                gameplay.trailer1[1].transform.position =  pickpos[2].transform.position;



                endpark.transform.position = droppos[11].transform.position;
                endpark.transform.Rotate(0, 0, 143);

                gameplay.trailer[1].SetActive(true);

                // Trailer layouts set t to 1 even though no car is placed.
                t = 1;
                gameplay.t_var = 0;
                gameplay.MyTimer = 180;
            }

            else if (inappurchase.count == 0)
            {
                gameplay.MyTimer = 180;
                StartCoroutine(gameplay.TruckTrailer());
            }
        }


        // Levels 7 and 17 share one layout with car 5; their timers are 210 and 195.
        if (level == 7)
        {


            if (inappurchase.count == 0)
            {
                gameplay.trucks1[inappurchase.count].transform.position =  truckpos[0].transform.position;
                gameplay.trucks1[inappurchase.count].transform.Rotate(0, -145, 0);
                gameplay.cars1[5].transform.position =  pickpos[0].transform.position;
                gameplay.cars1[5].transform.Rotate(0, -215, 0);

                startpark.transform.position = truckparkcol[0].transform.position;
                startpark.transform.Rotate(0, 0, 70);

                droppark.transform.position = truckparkcol[5].transform.position;
                // This drop zone also tilts 6 degrees about x.
                droppark.transform.Rotate(6, 0, 30);

                endpark.transform.position = droppos[7].transform.position;
                endpark.transform.Rotate(0, 0, 143);

                gameplay.cars[5].SetActive(true);
                gameplay.startpark.SetActive(true); //enable co cart start park object
                t = 5;
                gameplay.t_var = 0;
                gameplay.MyTimer = 210;
            }

            else if (inappurchase.count == 1)
            {
                gameplay.MyTimer = 210;
                StartCoroutine(gameplay.TruckCar());

            }
        }


        // Level 8 matches level 19 except for the car, 6 against 8, and the timer, 225 against
        // 210. Both use level 4's drop zone and end point.
        if (level == 8)
        {


            if (inappurchase.count == 0)
            {
                gameplay.trucks1[inappurchase.count].transform.position =  truckpos[2].transform.position;
                gameplay.trucks1[inappurchase.count].transform.Rotate(0, -190, 0);
                gameplay.cars1[6].transform.position =  pickpos[7].transform.position;
                gameplay.cars1[6].transform.Rotate(0, -230, 0);

                startpark.transform.position = truckparkcol[5].transform.position;
                startpark.transform.Rotate(0, 0, 50);

                droppark.transform.position = truckparkcol[4].transform.position;
                droppark.transform.Rotate(0, 0, 70);

                endpark.transform.position = droppos[4].transform.position;
                endpark.transform.Rotate(0, 0, 128);

                gameplay.cars[6].SetActive(true);
                gameplay.startpark.SetActive(true); //enable co cart start park object
                t = 6;
                gameplay.t_var = 0;
                gameplay.MyTimer = 225;
            }

            else if (inappurchase.count == 1)
            {
                gameplay.MyTimer = 225;
                StartCoroutine(gameplay.TruckCar());

            }
        }


        // Level 9, trailer: trucks1[1] starts at truckpos[2] and the trailer at pickpos[5], and
        // the end point is droppos[11] as in level 6.
        if (level == 9)
        {


            if (inappurchase.count == 1)
            {
                gameplay.trucks1[inappurchase.count].transform.position =  truckpos[2].transform.position;
                // -370 degrees is a full turn plus -10, so the net turn is -10 degrees about y.
                gameplay.trucks1[inappurchase.count].transform.Rotate(0, -370, 0);

                gameplay.trailer1[1].transform.position =  pickpos[5].transform.position;


                endpark.transform.position = droppos[11].transform.position;
                endpark.transform.Rotate(0, 0, 143);

                gameplay.trailer[1].SetActive(true);

                t = 1;
                gameplay.t_var = 0;
                gameplay.MyTimer = 165;
            }

            else if (inappurchase.count == 0)
            {
                gameplay.MyTimer = 165;
                StartCoroutine(gameplay.TruckTrailer());
            }
        }

        // Level 10 uses level 3's start and load points with level 2's drop and end points, car 7,
        // and a timer of 300, the highest value set.
        if (level == 10)
        {


            if (inappurchase.count == 0)
            {
                gameplay.trucks1[inappurchase.count].transform.position =  truckpos[2].transform.position;
                gameplay.trucks1[inappurchase.count].transform.Rotate(0, -190, 0);
                gameplay.cars1[7].transform.position =  pickpos[7].transform.position;
                gameplay.cars1[7].transform.Rotate(0, -230, 0);

                startpark.transform.position = truckparkcol[5].transform.position;
                startpark.transform.Rotate(0, 0, 50);

                droppark.transform.position = truckparkcol[3].transform.position;
                droppark.transform.Rotate(0, 0, 40);

                endpark.transform.position = droppos[10].transform.position;
                endpark.transform.Rotate(0, 0, 143);

                gameplay.cars[7].SetActive(true);
                gameplay.startpark.SetActive(true); //enable co cart start park object
                t = 7;
                gameplay.t_var = 0;
                gameplay.MyTimer = 300;
            }

            else if (inappurchase.count == 1)
            {
                gameplay.MyTimer = 300;
                StartCoroutine(gameplay.TruckCar());

            }
        }

        // Level 11 uses level 2's layout with car 8.
        if (level == 11)
        {


            if (inappurchase.count == 0)
            {
                gameplay.trucks1[inappurchase.count].transform.position =  truckpos[4].transform.position;
                gameplay.trucks1[inappurchase.count].transform.Rotate(0, -260, 0);
                gameplay.cars1[8].transform.position =  pickpos[4].transform.position;
                gameplay.cars1[8].transform.Rotate(0, -215, 0);

                startpark.transform.position = truckparkcol[4].transform.position;
                startpark.transform.Rotate(0, 0, 70);

                droppark.transform.position = truckparkcol[3].transform.position;
                droppark.transform.Rotate(0, 0, 40);

                endpark.transform.position = droppos[10].transform.position;
                endpark.transform.Rotate(0, 0, 143);

                gameplay.cars[8].SetActive(true);
                gameplay.startpark.SetActive(true); //enable co cart start park object
                t = 8;
                gameplay.t_var = 0;
                gameplay.MyTimer = 195;
            }

            else if (inappurchase.count == 1)
            {
                gameplay.MyTimer = 195;
                StartCoroutine(gameplay.TruckCar());

            }
        }

        // Level 12, trailer: this and the later trailer levels all take the trailer from
        // pickpos[11] and turn it 130 degrees about y.
        if (level == 12)
        {


            if (inappurchase.count == 1)
            {
                gameplay.trucks1[inappurchase.count].transform.position =  truckpos[4].transform.position;
                gameplay.trucks1[inappurchase.count].transform.Rotate(0, -270, 0);

                gameplay.trailer1[1].transform.position =  pickpos[11].transform.position;

                // The trailer turn is added to its current rotation, like the truck turns.
                gameplay.trailer1[1].transform.Rotate(0, 130, 0);

                endpark.transform.position = droppos[3].transform.position;


                // The end marker turns 180 about z here, as in levels 15 and 18, against 143 or
                // 128 on the other levels.
                endpark.transform.Rotate(0, 0, 180);

              

                gameplay.trailer[1].SetActive(true);

                t = 1;
                gameplay.t_var = 0;
                gameplay.MyTimer = 165;
            }

            else if (inappurchase.count == 0)
            {
                gameplay.MyTimer = 165;
                StartCoroutine(gameplay.TruckTrailer());
            }
        }


        // Level 13 uses level 3's layout with car 9, so t becomes 9.
        if (level == 13)
        {


            if (inappurchase.count == 0)
            {
                gameplay.trucks1[inappurchase.count].transform.position =  truckpos[2].transform.position;
                gameplay.trucks1[inappurchase.count].transform.Rotate(0, -190, 0);
                gameplay.cars1[9].transform.position =  pickpos[7].transform.position;
                gameplay.cars1[9].transform.Rotate(0, -230, 0);

                startpark.transform.position = truckparkcol[5].transform.position;
                startpark.transform.Rotate(0, 0, 50);

                droppark.transform.position = truckparkcol[1].transform.position;
                droppark.transform.Rotate(0, 11, 70);

                endpark.transform.position = droppos[1].transform.position;
                endpark.transform.Rotate(0, 0, 128);

                gameplay.cars[9].SetActive(true);
                gameplay.startpark.SetActive(true); //enable co cart start park object
                t = 9;
                gameplay.t_var = 0;
                gameplay.MyTimer = 210;
            }

            else if (inappurchase.count == 1)
            {
                gameplay.MyTimer = 210;
                StartCoroutine(gameplay.TruckCar());

            }
        }


        // Level 14 uses level 4's layout and car 3 again; only the timer is lower.
        if (level == 14)
        {


            if (inappurchase.count == 0)
            {
                gameplay.trucks1[inappurchase.count].transform.position =  truckpos[0].transform.position;
                gameplay.trucks1[inappurchase.count].transform.Rotate(0, -145, 0);
                gameplay.cars1[3].transform.position =  pickpos[0].transform.position;
                gameplay.cars1[3].transform.Rotate(0, -215, 0);

                startpark.transform.position = truckparkcol[0].transform.position;
                startpark.transform.Rotate(0, 0, 70);

                droppark.transform.position = truckparkcol[4].transform.position;
                droppark.transform.Rotate(0, 0, 70);

                endpark.transform.position = droppos[4].transform.position;
                endpark.transform.Rotate(0, 0, 128);

                gameplay.cars[3].SetActive(true);
                gameplay.startpark.SetActive(true); //enable co cart start park object
                t = 3;
                gameplay.t_var = 0;
                gameplay.MyTimer = 210;
            }

            else if (inappurchase.count == 1)
            {
                gameplay.MyTimer = 210;
                StartCoroutine(gameplay.TruckCar());

            }
        }


        // Level 15, trailer: the truck starts as in level 6, and the end point is droppos[6] with
        // a 180 turn.
        if (level == 15)
        {


            if (inappurchase.count == 1)
            {
                gameplay.trucks1[inappurchase.count].transform.position =  truckpos[0].transform.position;
                gameplay.trucks1[inappurchase.count].transform.Rotate(0, -330, 0);

                gameplay.trailer1[1].transform.position =  pickpos[11].transform.position;

                gameplay.trailer1[1].transform.Rotate(0, 130, 0);

                endpark.transform.position = droppos[6].transform.position;


                endpark.transform.Rotate(0, 0, 180);



                gameplay.trailer[1].SetActive(true);

                t = 1;
                gameplay.t_var = 0;
                gameplay.MyTimer = 180;
            }

            else if (inappurchase.count == 0)
            {
                gameplay.MyTimer = 180;
                StartCoroutine(gameplay.TruckTrailer());
            }
        }


        // Level 16 uses level 5's layout with the truck turned -145 instead of -325.
        if (level == 16)
        {


            if (inappurchase.count == 0)
            {
                gameplay.trucks1[inappurchase.count].transform.position =  truckpos[0].transform.position;
                gameplay.trucks1[inappurchase.count].transform.Rotate(0, -145, 0);
                gameplay.cars1[4].transform.position =  pickpos[4].transform.position;
                gameplay.cars1[4].transform.Rotate(0, -215, 0);

                startpark.transform.position = truckparkcol[4].transform.position;
                startpark.transform.Rotate(0, 0, 70);

                droppark.transform.position = truckparkcol[6].transform.position;
                droppark.transform.Rotate(11, 0, 30);

                endpark.transform.position = droppos[8].transform.position;
                endpark.transform.Rotate(0, 0, 143);

                gameplay.cars[4].SetActive(true);
                gameplay.startpark.SetActive(true); //enable co cart start park object
                t = 4;
                gameplay.t_var = 0;
                gameplay.MyTimer = 210;
            }

            else if (inappurchase.count == 1)
            {
                gameplay.MyTimer = 210;
                StartCoroutine(gameplay.TruckCar());

            }
        }

        // Level 17 uses level 7's layout and car 5 with a timer of 195.
        if (level == 17)
        {


            if (inappurchase.count == 0)
            {
                gameplay.trucks1[inappurchase.count].transform.position =  truckpos[0].transform.position;
                gameplay.trucks1[inappurchase.count].transform.Rotate(0, -145, 0);
                gameplay.cars1[5].transform.position =  pickpos[0].transform.position;
                gameplay.cars1[5].transform.Rotate(0, -215, 0);

                startpark.transform.position = truckparkcol[0].transform.position;
                startpark.transform.Rotate(0, 0, 70);

                droppark.transform.position = truckparkcol[5].transform.position;
                droppark.transform.Rotate(6, 0, 30);

                endpark.transform.position = droppos[7].transform.position;
                endpark.transform.Rotate(0, 0, 143);

                gameplay.cars[5].SetActive(true);
                gameplay.startpark.SetActive(true); //enable co cart start park object
                t = 5;
                gameplay.t_var = 0;
                gameplay.MyTimer = 195;
            }

            else if (inappurchase.count == 1)
            {
                gameplay.MyTimer = 195;
                StartCoroutine(gameplay.TruckCar());

            }
        }


        // Level 18 repeats level 12's trailer layout and timer, but starts the truck from
        // truckpos[2] turned -370 instead of truckpos[4] turned -270.
        if (level == 18)
        {


            if (inappurchase.count == 1)
            {
                gameplay.trucks1[inappurchase.count].transform.position =  truckpos[2].transform.position;
                gameplay.trucks1[inappurchase.count].transform.Rotate(0, -370, 0);

                gameplay.trailer1[1].transform.position =  pickpos[11].transform.position;

                gameplay.trailer1[1].transform.Rotate(0, 130, 0);

                endpark.transform.position = droppos[3].transform.position;


                endpark.transform.Rotate(0, 0, 180);



                gameplay.trailer[1].SetActive(true);

                t = 1;
                gameplay.t_var = 0;
                gameplay.MyTimer = 165;
            }

            else if (inappurchase.count == 0)
            {
                gameplay.MyTimer = 165;
                StartCoroutine(gameplay.TruckTrailer());
            }
        }


        // Level 19 uses level 8's layout with car 8, the same car as level 11.
        if (level == 19)
        {


            if (inappurchase.count == 0)
            {
                gameplay.trucks1[inappurchase.count].transform.position =  truckpos[2].transform.position;
                gameplay.trucks1[inappurchase.count].transform.Rotate(0, -190, 0);
                gameplay.cars1[8].transform.position =  pickpos[7].transform.position;
                gameplay.cars1[8].transform.Rotate(0, -230, 0);

                startpark.transform.position = truckparkcol[5].transform.position;
                startpark.transform.Rotate(0, 0, 50);

                droppark.transform.position = truckparkcol[4].transform.position;
                droppark.transform.Rotate(0, 0, 70);

                endpark.transform.position = droppos[4].transform.position;
                endpark.transform.Rotate(0, 0, 128);

                gameplay.cars[8].SetActive(true);
                gameplay.startpark.SetActive(true); //enable co cart start park object
                t = 8;
                gameplay.t_var = 0;
                gameplay.MyTimer = 210;
            }

            else if (inappurchase.count == 1)
            {
                gameplay.MyTimer = 210;
                StartCoroutine(gameplay.TruckCar());

            }
        }


        // Level 20, trailer: the end point is droppos[7] with a 143 turn, and the timer is 300. A
        // saved level above 20 sets nothing up.
        if (level == 20)
        {


            if (inappurchase.count == 1)
            {
                gameplay.trucks1[inappurchase.count].transform.position =  truckpos[0].transform.position;
                gameplay.trucks1[inappurchase.count].transform.Rotate(0, -330, 0);

                gameplay.trailer1[1].transform.position =  pickpos[11].transform.position;

                gameplay.trailer1[1].transform.Rotate(0, 130, 0);

                endpark.transform.position = droppos[7].transform.position;

              
                endpark.transform.Rotate(0, 0, 143);

               

                gameplay.trailer[1].SetActive(true);

                t = 1;
                gameplay.t_var = 0;
                gameplay.MyTimer = 300;
            }

            else if (inappurchase.count == 0)
            {
                // As on every trailer level, count 0 only sets the timer and hands the layout to
                // TruckTrailer.
                gameplay.MyTimer = 300;
                StartCoroutine(gameplay.TruckTrailer());
            }
        }
    }

    // Update is called once per frame
    void Update ()
    {
      	
	}
}
