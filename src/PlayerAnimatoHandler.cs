/*
 * Holds the player's animation state as an integer and pushes it to the Animator's PlayerAnimState
 * every frame; 0 is idle and 1 is shoot.
 */
using UnityEngine;

public class PlayerAnimatoHandler : MonoBehaviour
{
    private int stateVAl;
    public Animator playerAnimator;


    void Start()
    {
        playerAnimator.speed = 2;
    }

    void Update()
    {
        playerAnimator.SetInteger("PlayerAnimState", stateVAl);
    }

    public void changeStatetoIdle()
    {
        stateVAl = 0;
    }

    public void changeStatetoShoot()
    {
        stateVAl = 1;
    }

}
