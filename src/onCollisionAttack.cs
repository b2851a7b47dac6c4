/*
 * Destroys this object on the third collision from an object named exactly "Base HumanLPalm";
 * other collisions are not counted.
 */
using UnityEngine;

public class onCollisionAttack : MonoBehaviour
{
    public int count;
    void Start()
    {
        count = 0;
    }
    void OnCollisionEnter(Collision col)
    {
        if ( col.gameObject.name.Equals("Base HumanLPalm") )
        {
            count++;
          
        }
        if (count >= 3)
        {
           
            Destroy(gameObject);
        }
    }
}
