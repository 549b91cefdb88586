/*
 * Drives goalkeeper Animator bools from keys: releasing A sets throw, releasing S sets shoot. Both
 * clear once layer 0's current state passes 90% normalized time.
 */
using UnityEngine;

public class GKHandler : MonoBehaviour
{
	
	public Animator animator;	
	public AnimatorStateInfo animationState;
	public string currentAnimation;
	private float finishTime;
	
	void Start()
	{
		animator = GetComponent<Animator>();
		
	}
	
	void Update()
	{
		
		animationState = animator.GetCurrentAnimatorStateInfo(0);
		
		
		if(animationState.normalizedTime > 0.9f)
		{
			animator.SetBool("throw",false);
			
			animator.SetBool("shoot",false);
		}
		
	
		
		if(Input.GetKeyUp(KeyCode.A))
		{
		
			Debug.Log ("throw");
			animator.SetBool("throw",true);
			
		}
		
		if(Input.GetKeyUp(KeyCode.S))
		{
			animator.SetBool("shoot",true);
		}
		
				
	}
	
	
}
