using UnityEngine;

public class Player : MonoBehaviour 
{

	public float USER_FORCE = 1.0f;

	// Use this for initialization
	void Start () 
	{
	}
	
	// FixedUpdate is called once per physics step
	void FixedUpdate () 
	{
		ApplyUserControl();
		ApplyAirResistance();
	}

	//PRIVATE:
	private void ApplyUserControl()
	{
	
		Vector2 v = Vector2.zero;
		if(Input.GetKey(KeyCode.LeftArrow))
		{
			v.x -= USER_FORCE;
		}
	
		if(Input.GetKey(KeyCode.RightArrow))
		{
			v.x += USER_FORCE;
		}
	
		if(Input.GetKey(KeyCode.DownArrow))
		{
			v.y -= USER_FORCE;
		}

		if(Input.GetKey(KeyCode.UpArrow))
		{
			v.y += USER_FORCE;
		}
		// Brake with less than one key's push: no key held, or opposing keys that cancel to zero.
		if(v.sqrMagnitude < USER_FORCE * USER_FORCE)
		{
			// Squared speed, so braking stops below about 0.032.
			if(rigidbody2D.velocity.sqrMagnitude > 0.001f)
			{
				ApplyStoppingForce();
			}
		}

		// Scaling by mass gives an acceleration of USER_FORCE whatever the body's mass.
		v *= rigidbody2D.mass;
		rigidbody2D.AddForce(v);

	}

	private void ApplyAirResistance()
	{
		rigidbody2D.AddForce( -rigidbody2D.velocity / 2.0f);
	}

	private void ApplyStoppingForce()
	{
		rigidbody2D.AddForce( -rigidbody2D.velocity * 5.0f);
	}

	//STATIC:
	/// <summary>
	/// Applies the vector threshold. Just an extension since if the mag of the vecotr to be small
	/// it will have tiny rounding errors
	/// </summary>
	/// <returns>The sanitized vector.</returns>
	/// <param name="v">The vector.</param>
	/// <param name="THRESHOLD">Threshold.</param>
	private static Vector3 ApplyVectorThreshold(Vector3 v, float THRESHOLD = 0.001f)
	{
		if(areClose(v.x, 0, THRESHOLD))
		{
			v.x = 0;
			
		}
		if(areClose(v.y, 0, THRESHOLD))
		{
			v.y = 0;
		}
		if(areClose(v.z, 0, THRESHOLD))
		{
			v.z = 0;
		}

		return v;
	}

	private static bool areClose(float f1, float f2, float THRESHOLD = 0.001f)
	{
		return (f1 >= (f2-THRESHOLD) && f1 <= (f2+THRESHOLD)) || (f2 >= (f1-THRESHOLD) && f2 <= (f1+THRESHOLD));
	}
}
