/*
 * Mirror of PlayerMovement for player 2 with the E and D keys. A jump arms kicking2 and a kick
 * uses it up, and the direction comes from comparing x with player 1's stored position. Leaving
 * the base sets inAir2 and landing clears it. Both flags are static, and B2Script reads inAir2.
 */
using UnityEngine;

/// <summary>
/// Player movement code for player2
/// </summary>
public class PlayerMovementTwo : MonoBehaviour 
{

	public Animator anim;//Animator variable 
	public Rigidbody2D rigidbody2d;//Rigidibody2d variable
	public float jumpHeight; //The force we would like our player to jump higher
	/// <summary>
	/// Static, so every PlayerMovementTwo instance shares one kick state.
	/// </summary>
	public static bool kicking2 = false;//Bool variable to check if the player is kicking or not
	/// <summary>
	/// Static and read by B2Script to gate the kick sound and cooldown.
	/// </summary>
	public static bool inAir2 = false;//Bool var to see if the player is in the air and make it false
	public bool facingright=false;//Bool var to see if the player is facing right and make it false
	public PlayerMovement p1;//Public PlayerMovement variable
	/// <summary>
	/// Refreshed each Update; player 1 compares against it to choose direction and facing.
	/// </summary>
	public Vector3 myPosTwo;//Vector3 var to know what the co-ordinates of the player 2 are
	public BoxCollider2D col2d;//Boxcolider2d variable


	/// <summary>
	/// when the user touches the screen one time it acts like a jump surge
	/// </summary>
	public void TouchUp()
	{

		if(inAir2==false)
		{
			kicking2 = true;//when he jumps kick is true where he can press IsKick
			rigidbody2d.AddForce(new Vector2(0f, 500f)); //Add force to jump up into the air
			anim.SetBool ("isJumping", true); //when he touches up the jumping animation is on
		}
	}
	/// <summary>
	/// Switches the ground off and makes the inAir variable true so where the player cant jump
	/// </summary>
	/// <param name="coll">Colider.</param>
	void OnCollisionExit2D(Collision2D coll)
	{
		// Leaving a non-base collider clears inAir2, so bumping off player 1 mid-air re-enables
		// the jump.
		if (coll.gameObject.tag=="base")
		{ 
			col2d.enabled = false;
			inAir2 = true;//it makes the object not in the ground to prevent from double jump
		}
		else
		{col2d.enabled = true;
			inAir2 = false;
		}
	}
	/// <summary>
	/// Pushes player2 down when he touches the down button
	/// </summary>
	public void TouchKick()
	{
		// On the right, the kick pushes (-300, -300), left and down toward player 1. At equal x,
		// neither branch fires and kicking2 stays set.
		if (myPosTwo.x > p1.myPosOne.x && kicking2==true)
		{
			col2d.enabled = true;  
			kicking2 = false; 
			anim.SetBool("isKicking", true); 
			rigidbody2d.AddForce(new Vector2(-300f,-300f));
		}
		//similairy to the previous method but when the player is facing left automatically
		if ( myPosTwo.x < p1.myPosOne.x && kicking2==true )
		{
			col2d.enabled = true;
			kicking2 = false;
			anim.SetBool("isKicking", true);
			rigidbody2d.AddForce(new Vector2(300f,-300f));
		}
	}
	/// <summary>
	/// Method that move player2 opposite the p1
	/// </summary>
	void MoveOpposite ()
	{
		// On the right, the usual keys go through MovePlayer; otherwise the kick x force is
		// flipped below so D still dives toward player 1.
		if (myPosTwo.x > p1.myPosOne.x) //if p2 is right of p1 it moves the usual way
		{
			MovePlayer ();

		} else 
		{
			if (Input.GetKeyDown (KeyCode.E) && inAir2==false) //no jump in the air, as TouchUp
			{
				kicking2 = true;
				rigidbody2d.AddForce( new Vector2( 0, 500 ) );
				anim.SetBool ("isJumping", true);
			}

			if (Input.GetKeyDown (KeyCode.D) && kicking2) 
			{
				col2d.enabled = true; //the kick turns the foot on, as TouchKick does
				kicking2 = false;
				anim.SetBool ("isKicking", true);
				// Positive x because player 1 is to the right in this branch.
				rigidbody2d.AddForce (new Vector2 (300, -300));
			}

		}

	}

	/// <summary>
	/// Flips the player and handles its movement
	/// </summary>
	void FlipAndMovement ()
	{
		Flip ();
		MoveOpposite();
	}

	/// <summary>
	/// Method that private  function that Flips the player (scales) for movement when needed
	/// </summary>
	public void Flip()
	{
		// The unflipped scale is used when player 2 is left of player 1; equal x takes the
		// mirrored -5 branch.
		if (myPosTwo.x < p1.myPosOne.x)
		{
			transform.localScale = new Vector3(5f, 5f, 0f); 
		} else
		{
			transform.localScale = new Vector3(-5f, 5f, 0f);
		}
	}

	/// <summary>
	/// Moves player2
	/// </summary>
	public void MovePlayer ()
	{
		// Jumps only when grounded per inAir2, on the frame E goes down.
		if (Input.GetKeyDown (KeyCode.E) && inAir2==false) //no jump in the air, as TouchUp
		{ 
			kicking2 = true;
			rigidbody2d.AddForce( new Vector2( 0, 500 ) ); 
			anim.SetBool ("isJumping", true);
		}
		// The kick needs a prior jump to have set kicking2; it pushes left and down.
		if (Input.GetKeyDown (KeyCode.D) && kicking2)    
		{
			col2d.enabled = true; //the kick turns the foot on, as TouchKick does
			kicking2 = false;
			anim.SetBool ("isKicking", true);
			rigidbody2d.AddForce (new Vector2 (-300, -300));
		}


	}

	/// <summary>
	/// Jumbs back down incase when the player went into the air
	/// </summary>
	/// <param name="col">Col.</param>
	void OnCollisionEnter2D (Collision2D col)
	{ 

		// Touching the base resets both jump state flags and animation flags, so a new jump can
		// arm a kick again.
		if (col.gameObject.tag == "base")
		{
			inAir2 = false; //Resets jump bools
			kicking2 = false; 
			anim.SetBool ("isJumping", false);  
			anim.SetBool ("isKicking", false);  
		}	
	}

	// Called every frame, as the keys are read here
	void Update () 
	{

		// Stored before flipping so this frame's comparisons use the current position.
		myPosTwo = transform.position; 
		FlipAndMovement ();
	}


}
