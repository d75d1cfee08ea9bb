/*
 * Drives a craft-table menu: switching its sub-panels, moving and scaling an inventory panel,
 * crafting one suit from materials held in GlidaSC and choosing which of two suits is worn.
 * Crafting and equipping write the same values to both GlidaSC and GameStatusScript, and Update
 * redraws the idle suit display every frame from GlidaSC.SuitAUse. Each action plays its clip
 * through one shared AudioSource, so a new sound cuts off the one before.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class PanelEquipSuitController : MonoBehaviour
{
    public float ButtonCooldown;
    public GameObject PanelCraftTable;
    public GameObject PanelEquipSuit;
    public GameObject PanelEnhance;
    public GameObject PanelMenuCraftTable;

    public GameObject PanelInventory;
    public Transform PanelInventoryPos;
    public Transform PanelInventoryStartPos;
    public Transform PanelInventoryNewPos;

    public GameObject IdleSuitA;
    public GameObject IdleSuitB;

    //--------------Sound--------------
    public AudioSource audioSource;
    public AudioClip soundCraft;
    public AudioClip soundCraftSuit;
    public AudioClip soundEquip;
    public AudioClip soundSave;
    public AudioClip soundSelect;
    public GameObject ShowText;

    // Start is called before the first frame update
    void Start()
    {
        ShowText.SetActive(false);
        ButtonCooldown = 0;
        PanelCraftTable.SetActive(false);
        PanelEquipSuit.SetActive(false);
        PanelEnhance.SetActive(false);
        PanelMenuCraftTable.SetActive(true);

        IdleSuitA.SetActive(false);
        IdleSuitB.SetActive(false);

        PanelInventory.SetActive(false);
        // The inventory starts at the start anchor at full scale; BackMenuCraftTable restores this
        // same pose after OpenEnhancePanel moves it.
        PanelInventoryPos.position = PanelInventoryStartPos.position;
        PanelInventoryPos.localScale = new Vector3(1.0f, 1.0f, 1.0f);
    }

    // Update is called once per frame
    void Update()
    {
        // A SuitAUse value other than 0 or 1 changes neither object, so the last shown state
        // stays.
        if (GlidaSC.SuitAUse == 0)
        {
            IdleSuitA.SetActive(true);
            IdleSuitB.SetActive(false);
        }

        if (GlidaSC.SuitAUse == 1)
        {
            IdleSuitA.SetActive(false);
            IdleSuitB.SetActive(true);
        }
    }

    public void SoundSelectVoid()
    {
        audioSource.clip = soundSelect;
        audioSource.Play();
    }

    public void SoundCraftVoid()
    {
        audioSource.clip = soundCraft;
        audioSource.Play();
    }

    public void SoundCraftSuitVoid()
    {
        audioSource.clip = soundCraftSuit;
        audioSource.Play();
    }

    public void SoundEquipVoid()
    {
        audioSource.clip = soundEquip;
        audioSource.Play();
    }

    public void SoundSaveVoid()
    {
        audioSource.clip = soundSave;
        audioSource.Play();
    }

    //--------------Craft Suit--------------

    public void CraftSuitVoid()
    {
        // Crafting needs at least one of each of the nine materials, no cooldown running and no
        // suit already recorded in GameStatusScript.SuitA; with Metal at 0, for example, nothing
        // happens and nothing is spent.
        if(GlidaSC.CueroBlanco >= 1 && GlidaSC.Vidrio >= 1 && GlidaSC.PiedraLunar >= 1 && GlidaSC.Cuero >= 1 && GlidaSC.Metal >= 1 && GlidaSC.Cañamo >= 1 && GlidaSC.Crystal >= 1 && GlidaSC.Mineral >= 1 && GlidaSC.Fuel >= 1 && ButtonCooldown == 0 && GameStatusScript.SuitA == 0)
        {
            GlidaSC.SuitA = 1;
            GameStatusScript.SuitA = 1;

            GlidaSC.CueroBlanco -= 1;
            GlidaSC.Vidrio -= 1;
            GlidaSC.PiedraLunar -= 1;
            GlidaSC.Cuero -= 1;
            GlidaSC.Metal -= 1;
            GlidaSC.Cañamo -= 1;
            GlidaSC.Crystal -= 1;
            GlidaSC.Mineral -= 1;
            GlidaSC.Fuel -= 1;

            // ButtonCooldown is read only here in this class; the equip methods start the cooldown
            // but never check it.
            StartCoroutine(ButtonCooldownVoid());
            SoundCraftSuitVoid();
        }
    }

    //--------------Equip Suit--------------

    public void EquipSuitA()
    {
       // Suit A has no crafting check and can always be equipped; the idle display is set right
       // away instead of waiting for Update.
       IdleSuitA.SetActive(true);
       IdleSuitB.SetActive(false);
       GlidaSC.SuitAUse = 0;
       GameStatusScript.SuitAUse = 0;

       SoundEquipVoid();
       StartCoroutine(ButtonCooldownVoid());
    }

    public void EquipSuitB()
    {
        // Suit B is allowed only once GameStatusScript.SuitA records the crafted suit; when it is
        // 0 a message shows for one second instead, and any other value does neither.
        if(GameStatusScript.SuitA == 1)
        {
            IdleSuitA.SetActive(false);
            IdleSuitB.SetActive(true);
            GlidaSC.SuitAUse = 1;
            GameStatusScript.SuitAUse = 1;

            SoundEquipVoid();
            StartCoroutine(ButtonCooldownVoid());
        }

        if (GameStatusScript.SuitA == 0)
        {
            StartCoroutine(ShowTextVoid());
        }

    }

    IEnumerator ButtonCooldownVoid()
    {
        ButtonCooldown = 1;
        yield return new WaitForSeconds(0.1f);
        ButtonCooldown = 0;
    }

    /// <summary>
    /// If two calls overlap, the first one to finish hides the text while the second wait is still
    /// running.
    /// </summary>
    IEnumerator ShowTextVoid()
    {
        ShowText.SetActive(true);
        yield return new WaitForSeconds(1.0f);
        ShowText.SetActive(false);
    }

    //--------------Screens--------------

    public void OpenEquipPanel()
    {
        PanelEquipSuit.SetActive(true);
        PanelEnhance.SetActive(false);
        PanelMenuCraftTable.SetActive(false);

        SoundSelectVoid();
    }

    public void OpenEnhancePanel()
    {
        PanelEnhance.SetActive(true);
        PanelEquipSuit.SetActive(false);
        PanelMenuCraftTable.SetActive(false);
        // The enhance view shares the screen with the inventory, which moves to the new anchor and
        // shrinks to three quarters of its size.
        PanelInventory.SetActive(true);
        PanelInventoryPos.position = PanelInventoryNewPos.position;
        PanelInventoryPos.localScale = new Vector3(0.75f, 0.75f, 0.75f);

        SoundSelectVoid();
    }

    public void BackMenuCraftTable()
    {
        PanelInventory.SetActive(false);
        PanelInventoryPos.position = PanelInventoryStartPos.position;
        PanelInventoryPos.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        PanelMenuCraftTable.SetActive(true);
        PanelEquipSuit.SetActive(false);
        PanelEnhance.SetActive(false);

        SoundSelectVoid();
    }

    public void ExitPanelVoid()
    {
        PanelMenuCraftTable.SetActive(false);
        PanelCraftTable.SetActive(false);
        PanelEquipSuit.SetActive(false);
        PanelEnhance.SetActive(false);
        // Clearing GlidaSC.ToEvent lets the enemy panel and pause keys react again, since both
        // check it for 0.
        GlidaSC.ToEvent = 0;
        SoundSelectVoid();
    }

    public void ExitGame()
    {
       Application.Quit();
    }
}
