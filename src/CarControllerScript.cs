using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Moves the player's vehicle forward by transform translation, with separate per-frame modes for
/// accelerating, coasting and braking, plus sideways steering from the device tilt.
/// </summary>
public class CarControllerScript : MonoBehaviour
{

    [SerializeField]
    public Transform centre;

    Rigidbody rb;

    private bool isRacing = false ,noRacing = false,isBraking = false;
    float coastStep,brakeStep;
    float brakeSpeed = 5f;
    float filter = 0.5f;
    float speed = 120f;
    float moveSpeed = 10f;
    float maxSpeed = 10f;
    float reverse = 14f;
    float maxReverse = 12f;
    float brakePos;
    float maxBrake = 1f;


    /// <summary>
    /// Sets the Rigidbody's centre of mass to the centre child's position.
    /// </summary>
    void Start()
    {
        rb = GetComponent<Rigidbody>();
        rb.centerOfMass = centre.localPosition;

    }

    public void Race()
    {
        Debug.Log("Race called");
        if (isRacing == true) //Car movement when accelerating 
        {
            // Both values grow by a fixed amount every frame the button is held, so forward speed
            // keeps rising with no cap in this method.
            moveSpeed += 1f;
            maxSpeed += 2f;
            Debug.Log("Inside race called");
            double Z1 = transform.position.z;
            transform.Translate(Vector3.forward * (moveSpeed * Time.deltaTime * filter)); // Car moves from its original position
            double Z2 = transform.position.z;
            double Speed = Z2 - Z1;

            Debug.Log(string.Format("Speed:{0}", Speed));
        }
    }

    public void OnButtonPress() 
    {
        Debug.Log("PointerDown");
        isRacing = true;
    }
    public void OnButtonRelease()
    {
        Debug.Log("OnPointerUp");
        isRacing = false;
        noRacing = true;

        // Restarts the coasting step and the coasting speed so each release begins slowing down from
        // moveSpeed minus 0.2.
        coastStep = 0.2f;
        reverse = 14f;
    }
    public void noRace()
    {
        Debug.Log("noRace Called");
        if (reverse > maxReverse)
        {

            // The step coastStep grows by 0.3 each frame, so the speed falls by a larger amount each
            // frame: moveSpeed 20 gives 19.8, then 19.5, then 19.2.
            reverse = moveSpeed - coastStep; //Speed is decreased at a constant rate if not accelerated
            coastStep = coastStep + 0.3f;
            double Z1 = transform.position.z;
            transform.Translate(Vector3.forward * (reverse * (Time.deltaTime * filter)));
            double Z2 = transform.position.z;
            double Speed = Z2 - Z1;

            Debug.Log(string.Format("Normal Speed:{0},Value of coastStep :{1}", Speed, coastStep));
        }
    }

    public void OnBrakePress()
    {
        isBraking = true;
        noRacing = false;
         // brakepos is original Z axis position of the player for calculate x units from its original position
        brakePos = transform.position.z;
        Debug.Log(string.Format("Z original:{0}", brakePos));
        // Resets the brake speed and the growing deceleration step so each brake starts from a speed
        // of 5 and a step of 1.
        brakeSpeed = 5f;
        brakeStep = 1f;
    }

    public void brake()
    {
        float X = transform.position.x;
        float Y = transform.position.y;
        Debug.Log("Brake");

        Debug.Log(string.Format("Z position:{0}", brakePos));
        float distance = brakePos + 5f;// 5 units from original Z position
        if (transform.position.z < distance)
        {
            // With brakeStep starting at 1 and rising by 0.5, this branch runs 8 frames (brakeStep from 1
            // to 4.5) before brakeStep reaches 5.
            if (brakeStep < maxBrake + 4f) // The brake speed is decreased by a growing step (brakeStep) until it reaches maxBrake + 4
            {
                brakeSpeed = Math.Max(brakeSpeed - brakeStep, 0f); // brakespeed has a constant motion speed and deceleration speed(brakeStep)
                brakeStep = brakeStep + 0.5f;
                transform.Translate(Vector3.forward * (brakeSpeed * (Time.deltaTime * filter)));
            }

            else if(brakeStep == maxBrake + 4f)
            {
                Debug.Log("Inside Brake");
                transform.Translate(Vector3.zero);

            }
        } 
    }
    
    void TiltControl()// Tilt Control
    {
        Vector3 dir = Vector3.zero;
       
        dir.x = Input.acceleration.x;
        

        // Only readings longer than 1 are scaled to unit length, so small tilts pass through
        // unchanged.
        if (dir.sqrMagnitude > 1)
        {
            dir.Normalize();
        }
        // Scaling by frame time keeps the sideways movement per second independent of frame rate.
        dir *= Time.deltaTime; //distance in frames
        transform.Translate(dir * speed);

    }

    void Clamp()
    {
        float X = transform.rotation.x;
        float Min = -30f; 
        float Max = 30f; 
        X = Mathf.Clamp(X, Min, Max);
        

    }

    void Update()
    {
       

        // Steering runs every frame, whatever the accelerate, coast or brake state.
        TiltControl();
        // Accelerating takes priority; coasting runs only after a release, and braking only once a
        // brake press has cleared the coasting flag.
        if (isRacing == true)
        {
            Race();

        }
        else if (isRacing == false && noRacing == true)
        {

            noRace();
        }
        else if(isBraking == true && noRacing == false)
        {
            brake();
        }

    }

}
