using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Handles the transported car's contact with the park triggers, the fall trigger and crash
/// obstacles, and drives the parking fill bar that gates boarding and the final drop.
/// </summary>
public class CarCollision : MonoBehaviour
{

    Gameplay obj;
    CarTruckPark obj1;
    TruckCollision obj2;
    public bool con1;


	// Use this for initialization
	void Start ()
    {
        // Each reference is the first scene instance found, so exactly one Gameplay, CarTruckPark
        // and TruckCollision is assumed to exist when this starts.
        obj = FindObjectOfType(typeof(Gameplay)) as Gameplay;
        obj1 = FindObjectOfType(typeof(CarTruckPark)) as CarTruckPark;
        obj2 = FindObjectOfType(typeof(TruckCollision)) as TruckCollision;
    }

    // Update is called once per frame
    void Update ()
    {
        if (obj.parkcheck == true)
        {
            GameObject a = GameObject.Find("Item[Button](Clone)");
            Destroy(a);

            // Boarding phase: while parkcheck is set the truck is frozen and the bar grows by 0.04
            // per frame, then the truck is released and parkcheck cleared.
            if (obj.fill.fillAmount <= 1f)
            {
            
                if(obj.fill.fillAmount < 1f)
                {
                    obj.truck[inappurchase.count].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
                    obj.fill.fillAmount += 0.04f;
                }

                // Exact float equality with 1: fillAmount is clamped to 0..1 by Unity UI, so
                // repeated +0.04 steps end pinned at 1 and this test eventually passes.
                if (obj.fill.fillAmount == 1f)
                {
                    obj.truck[inappurchase.count].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                    obj.parking.SetActive(false);
                  
                    // Resetting to 0 lets the same bar be reused for the drop phase that con1
                    // starts.
                    obj.fill.fillAmount = 0f;
                    obj.parkcheck = false;
           
                }

            }
        }

        // Drop phase: starting from the reset bar, 25 steps of 0.04 take about 25 frames before
        // the win sequence starts.
        if (con1 && obj.fill.fillAmount <= 1f)
        {

            if (obj.fill.fillAmount < 1f)
            {
                obj.fill.fillAmount += 0.04f;
            }

            if (obj.fill.fillAmount == 1f)
            {
                obj.truck[inappurchase.count].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
                obj.parking.SetActive(false);
                StartCoroutine(Parkend());
                StartCoroutine(obj.Success());
                // Cleared so the win coroutines start only once even though the bar stays at 1.
                con1 = false;
             
            }

        }

    
    }
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Cartruckpark")
        {
            // The car is frozen during the 1.5 second wait in Parkstart so it cannot roll off
            // before it is parented to the truck.
            obj.cars[obj1.t].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
            obj.parking.SetActive(true);
            obj.parkcheck = true;
            StartCoroutine(Parkstart());
         
        }

        if (col.gameObject.tag == "Parkingend")
        {
            con1 = true;
            obj.parking.SetActive(true);
         
        }

        if (col.gameObject.tag == "FallCol")
        {
            StartCoroutine(obj.failed1());
            print(1);
        }

    }


    void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "Collision")
        {
            // Each hit removes 0.2 of the bar, so five hits empty it; c counts hits and reaching
            // exactly 5 triggers failure once.
            if (obj.life.fillAmount > 0f)
            {
                obj.life.fillAmount -= 0.2f;
                obj2.c++;

                if (obj2.c == 5)
                {
                    print(3);
                    StartCoroutine(obj.failed1());
                }

            }
            
       
        }

        if (col.gameObject.tag == "Enemy")
        {
            if (obj.life.fillAmount > 0f)
            {
                obj.life.fillAmount -= 0.2f;
                obj2.c++;

                if (obj2.c == 5)
                {
                    print(4);
                    StartCoroutine(obj.failed1());
                }

            }
        

        }

    }

    /// <summary>
    /// After the delay the car becomes a kinematic child of the active truck, its controller is
    /// turned off and control switches to the truck camera.
    /// </summary>
    IEnumerator Parkstart()
    {
        yield return new WaitForSeconds(1.5f);
        obj.truckcam[inappurchase.count].SetActive(true);
        obj.carcam.SetActive(false);
        obj.lower.SetActive(false);
        obj.lower1.Play("Close");

        obj.droppark.SetActive(true);

        obj.cars[obj1.t].transform.SetParent(obj.truck[inappurchase.count].transform);
        obj.cars[obj1.t].GetComponent<Rigidbody>().isKinematic = true;
        // Positioned through cars1 while cars is parented, so both arrays are expected to refer to
        // the same car at index t.
        obj.cars1[obj1.t].transform.position = obj.carpos.transform.position;

        obj.truckcol.SetActive(false);
        obj.cars[obj1.t].GetComponent<RCC_CarControllerV3>().enabled = false;

        obj.truck[inappurchase.count].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
    }

    IEnumerator Parkend()
    {
        yield return new WaitForSeconds(0.1f);

        obj.truckcam[inappurchase.count].SetActive(true);
        obj.carcam.SetActive(false);
        obj.lower1.Play("Close");

        obj.endpark.SetActive(false);

        obj.cars[obj1.t].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

        obj.cars[obj1.t].GetComponent<RCC_CarControllerV3>().enabled = false;
    }
}
