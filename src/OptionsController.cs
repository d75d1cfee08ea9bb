/*
 * Shows and hides an options panel and swaps which of two buttons is visible, so the open button
 * gives way to the close button and back. Each toggle blocks further toggles through
 * ButtonCooldown, and the buttons swap only when the 0.1 second wait ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OptionsController : MonoBehaviour
{
    public GameObject OptionsPanel;
    public GameObject ButtonOn;
    public GameObject ButtonOff;
    public float ButtonCooldown;

    // Start is called before the first frame update
    void Start()
    {
        OptionsPanel.SetActive(false);
        ButtonCooldown = 0;

        ButtonOn.SetActive(true);
        ButtonOff.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ActivePanel()
    {
        // While a cooldown coroutine is running the value is 1, so a second click within 0.1
        // seconds does nothing.
        if(ButtonCooldown == 0)
        {
            OptionsPanel.SetActive(true);
            StartCoroutine(ButtonCooldownOn());
        }
    }

    public void DeactivePanel()
    {
        if (ButtonCooldown == 0)
        {
            OptionsPanel.SetActive(false);
            StartCoroutine(ButtonCooldownOff());
        }
    }

    public IEnumerator ButtonCooldownOn()
    {
        ButtonCooldown = 1;
        yield return new WaitForSeconds(0.1f);
        ButtonOn.SetActive(false);
        ButtonOff.SetActive(true);
        ButtonCooldown = 0;
    }

    public IEnumerator ButtonCooldownOff()
    {
        ButtonCooldown = 1;
        yield return new WaitForSeconds(0.1f);
        ButtonOn.SetActive(true);
        ButtonOff.SetActive(false);
        ButtonCooldown = 0;
    }
}
