/*
 * Empty component: both its Start and Update hooks do nothing.
 */
using UnityEngine;

public class StatusInventoryScript : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
}
