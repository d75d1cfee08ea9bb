/*
 * Marks stage 0 as current every frame and reveals HGAPrefab, hidden at Start, once
 * GameStatusScript.Enemy00 reaches 2.
 */
using UnityEngine;

public class Stage0Controller : MonoBehaviour
{
    public GameObject HGAPrefab;

    void Start()
    {
        GameStatusScript.OnStage = 0;
        HGAPrefab.SetActive(false);

    }

    void Update()
    {
        GameStatusScript.OnStage = 0;
        if (GameStatusScript.Enemy00 >= 2)
        {
            HGAPrefab.SetActive(true);
        }
    }
}
