/*
 * Turns on-screen touches into driving input for a CarController: a draggable steering wheel,
 * accelerator and brake pads, and a three-way gear selector. Update reads Input.touches each
 * frame, accumulates the wheel angle and sets the throttle value v from the gear and the pads.
 * OnGUI draws the rotated wheel and the pads and publishes the wheel angle in the static turn.
 * FixedUpdate turns that into the steering value h and passes h and v to CarController.Move. Start
 * lays out every rectangle as a fraction of the screen size and loads the textures and skin that
 * OnGUI draws.
 */
using System;
using UnityEngine;

/// <summary>
/// Guarantees a CarController on the same object, so the GetComponent call in Awake finds one.
/// </summary>
[RequireComponent(typeof (CarController))]
public class CarUserControl : MonoBehaviour
{
    private CarController car;

	private GUISkin carGUI;
	public  Texture2D wheelTexture;
	public Light light1;
	public Light light2;
	private float wheelAngle;
	public float SteeringAngle;
	/// <summary>
	/// Limit in degrees for the accumulated wheel angle in each direction; the default of 500 lets
	/// the wheel turn past a full revolution.
	/// </summary>
	public float maximumAngle = 500;
	
	private bool wheelBeingHeld;
	public Rect wheelPosition;
	float wheelSize;
	
	private Vector2 wheelCenter;
	public Vector2 deltaPivot = Vector2.zero;
	private float wheelTempAngle;
	/// <summary>
	/// Degrees per second at which a released wheel turns back to zero.
	/// </summary>
	float wheelFreeSpeed = 750;
	/// <summary>
	/// Finger id of the touch that grabbed the wheel; starts at -1.
	/// </summary>
	private int touchId = -1;
	public static float turn; 

	public Texture2D BrakeTextureReleased;
	public Texture2D BrakeTexturePressed;
	private Texture2D ActiveBrakeTexture;
	public bool BrakePressed;

	float BrakeX;
	float BrakeY;
	float BrakeWidth;
	float BrakeHeight;	
	Rect BrakeRect; 

	public Texture2D AcceleratorTextureReleased;
	public Texture2D AcceleratorTexturePressed;
	private Texture2D ActiveAcceleratorTexture;
	public bool AcceleratorPressed;
	
	float AcceleratorX;
	float AcceleratorY;
	float AcceleratorWidth;
	float AcceleratorHeight;
	Rect AcceleratorRect; 


	public Texture2D TransmissionDriveTexture;
	public Texture2D TransmissionReverseTexture;
	public Texture2D TransmissionNeutralTexture;
	private Texture2D ActiveTransmissionTexture;
	public bool TransmissionDrive = true;
	public bool neutraldrive = true;
	public bool reversedrive = true;

	float TransmissionX;
	float TransmissionY;
	float TransmissionWidth;
	float TransmissionHeight;
	Rect TransmissionRect;
	public static string current_level_name;

	public float v;
	public float h;
	public static bool breake = false;
	public AudioClip transmission_switich_sound;
	/// <summary>
	/// Gear index cycled by the selector: 1 is drive, 2 neutral, 3 reverse.
	/// </summary>
	public int counter;
    // Use this for initialization

    private void Start()
    {
		wheelSize = Screen.width * 0.3f;
		BrakeX = Screen.width * 0.75f;
		BrakeY = Screen.height * 0.79f;
		BrakeWidth = Screen.width * 0.1f;
		BrakeHeight = Screen.height * 0.2f;
		AcceleratorX = Screen.width * 0.89f;
		AcceleratorY = Screen.height * 0.69f;
		AcceleratorWidth = Screen.width * 0.1f;
		AcceleratorHeight = Screen.height * 0.30f;
		TransmissionX = Screen.width * 0.90f;
		TransmissionY = Screen.height * 0.425f;
		TransmissionWidth = Screen.width * 0.08f;
		TransmissionHeight = Screen.height * 0.225f;
		h = 0;
		v = 0;
		carGUI = Resources.Load ("CarGUI") as GUISkin;
		
		// Loaded from a Resources folder, replacing any textures assigned in the inspector.
		BrakeTextureReleased  = Resources.Load("break") as Texture2D;
		BrakeTexturePressed  = Resources.Load("break_h") as Texture2D;
		
		AcceleratorTextureReleased  = Resources.Load("race") as Texture2D;
		AcceleratorTexturePressed  = Resources.Load("race_h") as Texture2D;
		
		TransmissionDriveTexture   = Resources.Load("drive") as Texture2D;
		TransmissionReverseTexture = Resources.Load("revers") as Texture2D;
		TransmissionNeutralTexture = Resources.Load("nutel") as Texture2D;
		
		wheelTexture = Resources.Load("Steering") as Texture2D;

		counter = 1;
		TransmissionDrive = true;



		// Both lights must be assigned in the inspector; they start dark and only the brake pad
		// lights them.
		light1.intensity = 0;
		light2.intensity = 0;
		light1.range = 0;
		light2.range = 0;

		ActiveTransmissionTexture = TransmissionDriveTexture;
		ActiveAcceleratorTexture = AcceleratorTextureReleased;
		ActiveBrakeTexture = BrakeTextureReleased;
		
		wheelBeingHeld = false;
		// The wheel rect is in GUI coordinates (origin top-left), placed bottom-left with a margin
		// of 2.5% of the screen width.
		wheelPosition = new Rect(Screen.width * 0.025f, Screen.height - wheelSize - Screen.width * 0.025f, wheelSize, wheelSize);
		// The centre is in touch coordinates (origin bottom-left), so y is flipped: on a 1000x600
		// screen the rect y is 600-300-25=275 and the centre y is 600-275-150=175.
		wheelCenter   = new Vector2(wheelPosition.x + wheelPosition.width * 0.5f, Screen.height - wheelPosition.y - wheelPosition.height * 0.5f);
		wheelAngle    = 0.0f ;

		AcceleratorRect = new Rect (AcceleratorX, AcceleratorY,
		                            AcceleratorWidth, AcceleratorHeight);
		
		BrakeRect = new Rect (BrakeX, BrakeY, 
		                      BrakeWidth, BrakeHeight);


		// Hit-test rect for the selector in touch coordinates, so it matches touches with y from
		// 0.275 to 0.5 of the screen height.
		TransmissionRect = new Rect (TransmissionX, TransmissionY - Screen.height * 0.15f,
		                             TransmissionWidth, TransmissionHeight);		
	
	}


    private void Awake()
    {
        // Set up the reference.
        car = GetComponent<CarController>();



    }


    private void Update()
    {
		current_level_name = Application.loadedLevelName;
		// Steering wheel Part 
		if (wheelBeingHeld)
		{
			Vector2 fingerPosition = Vector2.zero;
			
			// If the held finger is not in the touch list, fingerPosition stays at zero.
			foreach (Touch curTouch in Input.touches)
			{
				if (curTouch.fingerId == touchId)
				{
					//new wheel position&rotation
					fingerPosition = curTouch.position;
					
					if (curTouch.phase == TouchPhase.Ended || curTouch.phase == TouchPhase.Canceled)
						wheelBeingHeld = false;
				}
			}

			//final angle
			float currentAngle = Vector2.Angle(Vector2.up, fingerPosition - wheelCenter);
			
            // Vector2.Angle is unsigned (0 to 180 degrees from straight up), so the side of the
            // centre picks the sign; within 20 pixels of the centre the change is ignored, but
            // wheelTempAngle is still updated.
            if (Vector2.Distance(fingerPosition, wheelCenter) > 20)
            {
                if (fingerPosition.x > wheelCenter.x)
                {
                    wheelAngle -= currentAngle - wheelTempAngle;
                }
                else
                {
                    wheelAngle += currentAngle - wheelTempAngle;
                }
            }

			// Each frame only the change since the previous frame is added, which lets the wheel
			// wind up past 180 degrees.
			wheelTempAngle = currentAngle;

            if (wheelAngle > maximumAngle)
            {
                wheelAngle = maximumAngle;
            }
            else if (wheelAngle < -maximumAngle)
            {
                wheelAngle = -maximumAngle;
            }

			
		}//end if wheelBeingHeld equals true
		else 
		{
			//Checks touches
			foreach (Touch curTouch in Input.touches)
			{
				// A grab starts only on a fresh touch inside the wheel; the touch y is flipped
				// because wheelPosition is in GUI coordinates.
				if (curTouch.phase == TouchPhase.Began)
				{
					//Is the wheel touched?
					if (wheelPosition.Contains(new  Vector2(curTouch.position.x, Screen.height - curTouch.position.y)))
					{
						//new wheel position&rotation
						wheelBeingHeld = true;
						//stores the starting rotation
						wheelTempAngle = Vector2.Angle(Vector2.up, curTouch.position - wheelCenter);
						touchId = curTouch.fingerId;
					}
				}
			}//end foreach curTouch
			
			//move the wheel back to the starting position
			if (!Mathf.Approximately(0.0f, wheelAngle))
			{
				// At 60 frames per second the step is about 12.5 degrees; an angle smaller than
				// the step snaps to zero instead of overshooting.
				float deltaAngle = wheelFreeSpeed * Time.deltaTime;
				if (Mathf.Abs(deltaAngle) > Mathf.Abs(wheelAngle))
				{
					wheelAngle = 0.0f;
				}
				else
				{
					if (wheelAngle > 0.0f)
						wheelAngle -= deltaAngle;
					else
						wheelAngle += deltaAngle;
				}
			}// End wheel back to start
		}//end else wheelbeingheld equals false
		



		SteeringAngle = wheelAngle;
		
		//loop through all touches on the screen
		
		for(int tch=0; tch<Input.touches.Length; tch++)
		{
			
			
			if (TransmissionRect.Contains(Input.GetTouch(tch).position))
			{
				// The click sound plays when the touch begins, but the gear changes only when it
				// ends, so one tap advances exactly one gear.
				if(Input.GetTouch(tch).phase == TouchPhase.Began)
				{
					GetComponent<AudioSource>().clip = transmission_switich_sound;
					GetComponent<AudioSource>().Play();
				}
				print("Clicked On Transmission");
				if(Input.GetTouch(tch).phase == TouchPhase.Ended)
				{
					if(counter< 3)
					{
						counter++;
					}
					else
					{
						counter = 1;
					}
					// Each case sets exactly one of the three gear flags and the matching texture.
					switch(counter)
					{
					case 1:
						TransmissionDrive = true;
						neutraldrive = false;
						reversedrive= false;
						ActiveTransmissionTexture = TransmissionDriveTexture;
						break;
					case 2:
						TransmissionDrive = false;
						neutraldrive = true;
						reversedrive = false;
						ActiveTransmissionTexture = TransmissionNeutralTexture; 
						
						break;
						
					case 3:
						ActiveTransmissionTexture = TransmissionReverseTexture;
						TransmissionDrive = false;
						neutraldrive = false;
						reversedrive= true;
						break;
					}
				}
			}
			
			
			
			//if on top of the accelerator button
			if (AcceleratorRect.Contains(Input.GetTouch(tch).position + new Vector2(0,
			                                                                        Screen.height - AcceleratorHeight )))
			{
				
				// The hit test adds Screen.height - AcceleratorHeight to the touch y, so a touch
				// counts for y from -0.01 to 0.29 of the screen height measured from the bottom.
				print ("Clicked On Accelerator");
				//if finger first hits the button
				if (Input.GetTouch(tch).phase == TouchPhase.Began){

					// v is set only when the touch begins and cleared when it ends, so it holds
					// its value while the finger stays down.
					AcceleratorPressed = true;
					if(TransmissionDrive)
					{
							
							v = 1.0f;
							
					}

					else if(neutraldrive)
					{
						
						v = 0;
						
					}
					else if(reversedrive)
					{	
							// Reverse clears the static breake flag that the brake pad sets.
							v = -1.0f;
							breake = false;

					}


				}
				//else if finger no longer touches button
				else if(Input.GetTouch(tch).phase == TouchPhase.Ended){
				
					AcceleratorPressed = false;
					v=0;
				}
			}
			
			//if on top of break button
			if (BrakeRect.Contains(Input.GetTouch(tch).position + new Vector2(0,
			                                                                  Screen.height - BrakeHeight )))
			{
                // With the same offset as the accelerator, the brake matches touches with y from
                // -0.01 to 0.19 of the screen height.
                light1.intensity = 5;
				light2.intensity = 5;
				light1.range = 2;
				light2.range = 2;

                print("Clicked On Brake");
				//if finger first hits button
				if (Input.GetTouch(tch).phase == TouchPhase.Began){
					
                    BrakePressed = true;
					breake = true;

					// The brake drives v to -1, the same value reverse throttle uses.
					v=-1.0f;
				}//if finger is lifted 
				else if(Input.GetTouch(tch).phase == TouchPhase.Ended){
                    light1.intensity = 0;
                    light2.intensity = 0;
                    light1.range = 0;
                    light2.range = 0;
                    BrakePressed = false;
                    
                    v=0;
				}
                
                

			}
             
			else if (!BrakePressed)
			{
                
                 // Runs for each touch that misses the brake pad, so lights lit earlier in the
                 // loop stay on only while BrakePressed is true.
                 light1.intensity = 0;
                 light2.intensity = 0;
                light1.range = 0;
                light2.range = 0;

			}

			
		}

        
	}
	//End of Update

    


	void OnGUI()
	{


		// Published here and read by FixedUpdate to compute steering.
		turn = GetAngle();
		Matrix4x4 temp = GUI.matrix;
		// Rotates the GUI matrix by the negated angle about the wheel centre, shifted by
		// deltaPivot.
		GUIUtility.RotateAroundPivot(-wheelAngle, wheelPosition.center + deltaPivot);
		GUI.DrawTexture(wheelPosition, wheelTexture);
				
		// Restoring the saved matrix keeps the pads and selector unrotated.
		GUI.matrix = temp;
		
		
		GUI.DrawTexture(new Rect(TransmissionX, TransmissionY, 
		                         TransmissionWidth, TransmissionHeight),
		                ActiveTransmissionTexture);
		
		
		// The buttons only draw the pads with the skin's custom styles 0 and 1; presses are
		// handled by the touch loop in Update.
		if (GUI.Button(new Rect(AcceleratorX, AcceleratorY, 
		                        AcceleratorWidth, AcceleratorHeight), 
		               string.Empty, carGUI.customStyles[0]))
		{
			
		}
		
		if (GUI.Button(new Rect(BrakeX, BrakeY, 
		                        BrakeWidth, BrakeHeight), 
		               string.Empty, carGUI.customStyles[1]))
		{
			
		}
		
  }///////End OnGUI	
	public float GetAngle()
	{
		return wheelAngle;
	}

    /// <summary>
    /// Steering is -turn/400: a wheel angle of 200 gives h = -0.5, and the 500 limit gives -1.25.
    /// </summary>
    private void FixedUpdate()
    {
        // pass the input to the car!
		h = -turn/ 400;
		car.Move(h, v);
    }
}
