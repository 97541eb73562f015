/*
 * Drives player 1's jump and diving kick from the W and S keys or from touch-button calls. The
 * kick direction and sprite facing come from comparing this x position with player 2's. Leaving
 * the base sets inAir and landing clears it; a jump arms kicking and a kick uses it up, allowing
 * one kick per jump. Update stores the position before flipping and reading keys.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Player movement code
/// </summary>
public class PlayerMovement : MonoBehaviour 
{

	public Animator anim;//Animator variable 
	public Rigidbody2D rigidbody2d;//Rigidibody2d variable
	public float jumpHeight;//The force we would like our player to jump higher
	public bool kicking = false;//Bool variable to check if the player is kicking or not
	/// <summary>
	/// Static and shared by all instances; B1Script reads it to decide whether a kick press plays
	/// its sound.
	/// </summary>
	public static bool inAir = false;//Bool var to see if the player is in the air and make it false
	/// <summary>
	/// Disabled when leaving the base and enabled by any kick or by leaving a non-base collider.
	/// </summary>
	public BoxCollider2D col2d;
	public bool jumping = false;//Bool var to see if the player is jumping and make it false
	public bool facingright=false;//Bool var to see if the player is facing right and make it false
	public PlayerMovementTwo p2;//Public PlayerMovementTwo variable
	/// <summary>
	/// Player 2 reads this to pick its own direction, so it must be refreshed every frame.
	/// </summary>
	public Vector3 myPosOne;//Vector3 var to know what the co-ordinates of the player 1 are



	/// <summary>
	/// when the user touches the screen one time it acts like a jump surge
	/// </summary>
	public void TouchUp()
	{

		// Same jump as the W key, but called from a screen button instead of reading Input.
		if(inAir==false)
		       {
			      kicking = true;//when he jumps kick is true where he can press IsKick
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
		// Leaving any collider other than base also clears inAir, so separating from the other
		// player mid-air allows another jump.
		if (coll.gameObject.tag=="base")
		{ 
			col2d.enabled = false;
			inAir = true; //it makes the object not in the fround to prevent from double jump
		}
		else
		{col2d.enabled = true;
			inAir = false;//it makes the object in the fround to be able to push up the jump button
		}
	}

	/// <summary>
	/// Pushes player1 down when he touches the down button
	/// </summary>
	public void TouchKick()
	{
		// Kicks toward player 2: with p1 at x 1 and p2 at x 4, the force is (300, -300), a dive to
		// the right. When the x values are equal, neither branch runs and kicking stays armed.
		if (myPosOne.x < p2.myPosTwo.x && kicking) 
		{
			col2d.enabled = true;  
			kicking = false; 
			anim.SetBool("isKicking", true); 
			rigidbody2d.AddForce(new Vector2(300f,-300f));
		}
		//similairy to the previous method but when the player is facing left automatically
		if ( myPosOne.x > p2.myPosTwo.x && kicking==true )
		{
			col2d.enabled = true;
			kicking = false;
			anim.SetBool("isKicking", true);
			rigidbody2d.AddForce(new Vector2(-300f,-300f));
		}
	}
	/// <summary>
	/// Method that private  function that Flips the player (scales) for movement when needed
	/// </summary>
	public void Flip()
	{
		// An x scale of -5 mirrors the sprite when player 1 is to the right; equal positions keep
		// the +5 scale.
		if (myPosOne.x > p2.myPosTwo.x)
		{
			transform.localScale = new Vector3(-5f, 5f, 0f); 
		} else
		{
			transform.localScale = new Vector3(5f, 5f, 0f);
		}
	}

	/// <summary>
	/// Method that move player1 opposite the p2
	/// </summary>
	void MoveOpposite ()
	{
		// On the left, the usual keys go through MovePlayer. Otherwise the same keys are handled
		// below with the kick x force negated, so S always dives toward player 2. Equal x goes to
		// the else branch.
		if (myPosOne.x<p2.myPosTwo.x) //if p1 is left of p2 it moves the usual way
		{
			MovePlayer ();

		} else 
		{
			if (Input.GetKeyDown (KeyCode.W) && inAir==false) //no jump in the air, as TouchUp
			{
				kicking = true;
				rigidbody2d.AddForce( new Vector2( 0, 500 ) );
				anim.SetBool ("isJumping", true);
			}

			// Negative x force, since player 2 is to the left here.
			if (Input.GetKeyDown (KeyCode.S) && kicking) 
			{
				col2d.enabled = true; //the kick turns the foot on, as TouchKick does
				kicking = false;
				anim.SetBool ("isKicking", true);
				rigidbody2d.AddForce (new Vector2 (-300, -300));
			}

		}

	}

	/// <summary>
	/// Flips the player and handles its movement
	/// </summary>
	void FlipAndMovement ()
	{
		// Flip runs before input so the facing matches the positions stored this frame.
		Flip ();
		MoveOpposite();
	}

	/// <summary>
	/// Moves player1
	/// </summary>
	public void MovePlayer ()
	{
		// GetKeyDown is true only on the frame the key is pressed, so holding W does not repeat
		// the jump.
		if (Input.GetKeyDown (KeyCode.W) && inAir==false) //no jump in the air, as TouchUp
		{ 
			kicking = true;
			rigidbody2d.AddForce( new Vector2( 0, 500 ) ); 
			anim.SetBool ("isJumping", true);
		}
		// Works only after a jump has armed kicking; the force pushes right and down.
		if (Input.GetKeyDown (KeyCode.S) && kicking)    
		{
			col2d.enabled = true; //the kick turns the foot on, as TouchKick does
			kicking = false;
			anim.SetBool ("isKicking", true);
			rigidbody2d.AddForce (new Vector2 (300, -300));
		}


	}

	/// <summary>
	/// Jumbs back down incase when the player went into the air
	/// </summary>
	/// <param name="col">Colission.</param>
	void OnCollisionEnter2D (Collision2D col)
	{ 

		// Landing on the base re-allows jumping and throws away any unused kick, resetting both
		// animation flags.
		if (col.gameObject.tag == "base")
		{
			inAir = false;  
			kicking = false;  
			anim.SetBool ("isJumping", false); 
			anim.SetBool ("isKicking", false);  
		}	
	}

	void Start()
	{

	}

	// Called every frame, as the keys are read here
	void Update () 
	{

		// Must be stored before FlipAndMovement compares it with p2.myPosTwo, which holds whatever
		// player 2 last stored in its own Update.
		myPosOne = transform.position; 
		FlipAndMovement ();
	}

  
}
