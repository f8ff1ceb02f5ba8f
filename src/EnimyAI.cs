/*
 * Drives one enemy. On Start it picks a target by scene name, sends its NavMeshAgent toward that
 * point and starts the walk animation. The other methods only set an integer state, and Update
 * copies it into the Animator's StateCounter every frame. A check that repeats every two seconds
 * deals 10 damage to the player while the enemy stands at its destination. receaveHit, called by
 * the player's shot, takes 25 health per hit and on death updates the shared score and kill
 * counters in PlayerController.
 */
using UnityEngine;

public class EnimyAI : MonoBehaviour
{
    public Transform target;
    public PlayerController Obj_PlayerController_script;
    public Animator enemyAnimator;
    public int health;
    public float MovementSpeed;
    public NavMeshAgent agent;
    public bool isDead;
    private int stateVAl;

    void Start()
    {

        if (Application.loadedLevelName == "_PlayArea")
            target = GameObject.Find("SimpleMilitary_FPS").GetComponent<Transform>();
        else if (Application.loadedLevelName == "_PlayArea_2")
            target = GameObject.Find("ZombieTarget").GetComponent<Transform>();

        isDead = false;
        health = 100;
        agent = GetComponent<NavMeshAgent>();
        enemyAnimator = GetComponent<Animator>();

        Obj_PlayerController_script =GameObject.Find("SimpleMilitary_FPS").GetComponent<PlayerController>();
        agent.speed = MovementSpeed;
        // The destination is set once, from the target's position at this moment.
        agent.destination = target.position;
        // Animation speed scales with movement: a MovementSpeed of 1.2 plays the animator at 2.0.
        enemyAnimator.speed = agent.speed/0.6f;
        changeAnimationStateToWalkLoop();
    }

    void OnEnable()
    {
        // Runs immediately and then every two seconds while the component is enabled.
        InvokeRepeating("checkForIsDestinationReached", 0, 2);
    }



    public void changeAnimationStateToWalkLoop()
    {
        // A dead enemy gets a death state instead of the walk state.
        if(isDead)
        {
            EnemyDeadAnimation();
        }
        else
            stateVAl = 0;
    }

    public void ChangeStateToHitAnimation()
    {
        // Integer Random.Range excludes the upper bound, so tempVal is 1 or 2: 2 gives hit state 1
        // and 1 gives hit state 2.
        int tempVal = Random.Range(1, 3);

        if(tempVal % 2 == 0)
            stateVAl = 1;
        else
            stateVAl = 2;
    }

    public void EnemyDeadAnimationComplete()
    {
        Debug.Log("Enemy Dead !! ");
        Destroy(gameObject);
    }

    public void EnemyDeadAnimation()
    {
        int tempVal = Random.Range(1, 3);

        if (tempVal % 2 == 0)
            stateVAl = 3;
        else
            stateVAl = 4;
    }

    void Update()
    {
        enemyAnimator.SetInteger("StateCounter",stateVAl);
    }


    public void receaveHit()
    {
        health -= 25;

        // Starting from 100, the fourth hit lands exactly on 0 (75, 50, 25, 0). Disabling the
        // agent stops the enemy moving.
        if(health == 0)
        {
            GetComponent<NavMeshAgent>().enabled = false;
            isDead = true;
            EnemyDeadAnimation();
            PlayerController.score += 100;
            Obj_PlayerController_script.UpdateScore();
            PlayerController.enemyKilled++;
            Obj_PlayerController_script.UpdateEnemyKilled();

            // Reaching the target count ends the level as completed.
            if(PlayerController.enemyKilled == PlayerController.enemyTarget)
            {
                Obj_PlayerController_script.LevelCompletedEvent();
            }

        }
        else
            ChangeStateToHitAnimation();

    }

    public void checkForIsDestinationReached()
    {
        agent= GetComponent<NavMeshAgent>();
        if (!gameObject.activeSelf || isDead)
            return;
        if (!agent.pathPending)
        {
            if (agent.remainingDistance <= agent.stoppingDistance)
            {
                // Attacks only once the agent has settled, meaning it has no path left or zero
                // velocity.
                if (!agent.hasPath || agent.velocity.sqrMagnitude == 0f)
                {
                    if (!PlayerController.isPlayerDead && PlayerController.playerHealth > 0)
                    {
                        Debug.Log("Enemy Attacking!!!!");
                        PlayerController.playerHealth -= 10;
                        Obj_PlayerController_script.UpdatePlayerHealth();

                        if (PlayerController.playerHealth <= 0)
                        {
                            PlayerController.playerHealth = 0;
                            PlayerController.isPlayerDead = true;
                            Obj_PlayerController_script.UpdatePlayerHealth();

                            // Stops this enemy's repeating check so that it calls LevelFailedEvent
                            // only once.
                            CancelInvoke("checkForIsDestinationReached");

                            Obj_PlayerController_script.LevelFailedEvent();
                        }

                    }

                }
            }
        }
    }


}
