/*
 * Destroys any object that touches this one in a 3D collision and prints that object's name.
 */
using UnityEngine;

public class collision : MonoBehaviour
{
    void OnCollisionEnter(Collision other)
    {
        Destroy(other.gameObject);
        print("销毁"+other.gameObject.name);
    }
}
