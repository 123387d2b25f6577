/*
 * Runs the car's load-onto-truck step, its final park step and its damage count. A trigger contact
 * starts a step by raising a flag on Gameplay or here; Update then adds to the shared fill bar
 * each frame and completes the step once the bar is full. Collisions drain the life bar and raise
 * a hit counter on TruckCollision until a failure coroutine starts. CarTruckPark.t picks the car,
 * and inappurchase.count picks the truck and its camera.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CarCollision : MonoBehaviour
{

    Gameplay gameplay;
    CarTruckPark carTruckPark;
    TruckCollision truckCollision;
    /// <summary>
    /// Raised by the Parkingend trigger and cleared once the bar fills and the final park
    /// completes.
    /// </summary>
    public bool con1;


	// Use this for initialization
	void Start ()
    {
        // Looked up once; Update and the handlers use these references without null checks, so
        // each object must exist when Start runs.
        gameplay = FindObjectOfType(typeof(Gameplay)) as Gameplay;
        carTruckPark = FindObjectOfType(typeof(CarTruckPark)) as CarTruckPark;
        truckCollision = FindObjectOfType(typeof(TruckCollision)) as TruckCollision;
    }

    // Update is called once per frame
    void Update ()
    {
        // Load step: the truck is held frozen while the bar fills by 0.04 per frame, about 25
        // frames from 0. When the bar is full the truck is released and the bar and flag are
        // reset, which ends the step.
        if (gameplay.parkcheck == true)
        {
            Destroy(GameObject.Find("Item[Button](Clone)"));

            if (gameplay.fill.fillAmount <= 1f)
            {
            
                if(gameplay.fill.fillAmount < 1f)
                {
                    gameplay.truck[inappurchase.count].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
                    gameplay.fill.fillAmount += 0.04f;
                }

                if (gameplay.fill.fillAmount == 1f)
                {
                    gameplay.truck[inappurchase.count].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                    gameplay.parking.SetActive(false);
                  
                    gameplay.fill.fillAmount = 0f;
                    gameplay.parkcheck = false;
           
                }

            }
        }

        // Final park: the same fill, but when the bar is full the truck is frozen, both finishing
        // coroutines start and the bar is left full.
        if (con1 && gameplay.fill.fillAmount <= 1f)
        {

            if (gameplay.fill.fillAmount < 1f)
            {
                gameplay.fill.fillAmount += 0.04f;
            }

            if (gameplay.fill.fillAmount == 1f)
            {
                gameplay.truck[inappurchase.count].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
                gameplay.parking.SetActive(false);
                StartCoroutine(Parkend());
                StartCoroutine(gameplay.Success());
                con1 = false;
             
            }

        }

    
    }
    void OnTriggerEnter(Collider col)
    {
        // Setting parkcheck starts the bar in Update; Parkstart moves the car onto the truck 1.5
        // seconds later.
        if (col.gameObject.tag == "Cartruckpark")
        {
            gameplay.cars[carTruckPark.t].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
            gameplay.parking.SetActive(true);
            gameplay.parkcheck = true;
            StartCoroutine(Parkstart());
         
        }

        if (col.gameObject.tag == "Parkingend")
        {
            con1 = true;
            gameplay.parking.SetActive(true);
         
        }

        if (col.gameObject.tag == "FallCol")
        {
            StartCoroutine(gameplay.failed1());
            print(1);
        }

    }


    void OnCollisionEnter(Collision col)
    {
        // Each hit takes 0.2 of life and adds one to the shared counter. From a full bar and a
        // count of 0, the fifth hit empties the bar and starts failed1; once life reads 0, further
        // hits are skipped.
        if (col.gameObject.tag == "Collision")
        {
            if (gameplay.life.fillAmount > 0f)
            {
                gameplay.life.fillAmount -= 0.2f;
                truckCollision.c++;

                if (truckCollision.c == 5)
                {
                    print(3);
                    StartCoroutine(gameplay.failed1());
                }

            }
            
       
        }

        // Enemies are handled exactly like walls.
        if (col.gameObject.tag == "Enemy")
        {
            if (gameplay.life.fillAmount > 0f)
            {
                gameplay.life.fillAmount -= 0.2f;
                truckCollision.c++;

                if (truckCollision.c == 5)
                {
                    print(4);
                    StartCoroutine(gameplay.failed1());
                }

            }
        

        }

    }

    /// <summary>
    /// Parents the car to the truck and makes it kinematic so it rides along without physics. It
    /// also disables the car's controller, and it releases the truck last.
    /// </summary>
    IEnumerator Parkstart()
    {
        yield return new WaitForSeconds(1.5f);
        gameplay.truckcam[inappurchase.count].SetActive(true);
        gameplay.carcam.SetActive(false);
        gameplay.lower.SetActive(false);
        gameplay.lower1.Play("Close");

        gameplay.droppark.SetActive(true);

        gameplay.cars[carTruckPark.t].transform.SetParent(gameplay.truck[inappurchase.count].transform);
        gameplay.cars[carTruckPark.t].GetComponent<Rigidbody>().isKinematic = true;
        gameplay.cars1[carTruckPark.t].transform.position = gameplay.carpos.transform.position;

        gameplay.truckcol.SetActive(false);
        gameplay.cars[carTruckPark.t].GetComponent<RCC_CarControllerV3>().enabled = false;

        gameplay.truck[inappurchase.count].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
    }

    /// <summary>
    /// Locks the car in place with its controller off and hides the end marker.
    /// </summary>
    IEnumerator Parkend()
    {
        yield return new WaitForSeconds(0.1f);

        gameplay.truckcam[inappurchase.count].SetActive(true);
        gameplay.carcam.SetActive(false);
        gameplay.lower1.Play("Close");

        gameplay.endpark.SetActive(false);

        gameplay.cars[carTruckPark.t].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;

        gameplay.cars[carTruckPark.t].GetComponent<RCC_CarControllerV3>().enabled = false;
    }
}
