/*
 * Runs a keyboard-driven crafting-table menu with a main list (Save, Equip, Upgrade, Enhance,
 * Exit) and three sub-panels, moved through with the arrow keys, confirmed with x and backed out
 * of with z. Every physics step, FixedUpdate first lets DebugVoid open the menu when
 * SpaceCraftTableScript raises its OnCraftTable flag. CraftAmount then recomputes which recipes
 * the GlidaSC material totals allow, and a long chain of if-blocks handles input for whichever
 * panel PanelActive names. The chosen slot is kept in CuadroSelectPos and drawn by moving
 * CuadroSelect or IndicadorCuadroSelect onto a waypoint Transform. NextButton and SelectButton,
 * held at 1 for 0.2 seconds by two coroutines, stop keys from repeating, and choices are written
 * into static fields of GlidaSC and GameStatusScript.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Most menu state lives in static floats that act as small enums, so other scripts can read it
/// without a reference to this component. Statics are shared by every instance and outlive this
/// object, so Start resets the ones that steer navigation.
/// </summary>
public class PanelSpaceCraftTableScript : MonoBehaviour {
	/// <summary>
	/// PanelActive is 0 when closed, 1 for the main menu, 2 for Equip, 3 for Upgrade and 4 for
	/// Enhance. CuadroSelectPos is the slot under the cursor: 1 to 5 are rows of a list, 6 to 8 are
	/// Helmet1 to 3, 9 and 10 are PetoA and B, 11 and 12 are Belt1 and 2, 13 is Boots, 14 is
	/// Weapon, 15 is the add-upgrade button, and 16 to 29 are the Enhance craft buttons. The
	/// OnXPanel values are 1 at a sub-panel's top list and higher one level deeper. CraftAmount
	/// sets the CanCraft values to 0 or 1, and this class only ever decrements the CanUpgrade
	/// values.
	/// </summary>
	public static float OnCraftTable, OnEquipPanel, OnUpgradePanel, OnEnhancePanel, PanelActive, ChangePanel, CuadroSelectPos, CanUpgradeHelmet1, CanUpgradeHelmet2, CanUpgradeHelmet3, CanUpgradePetoA, CanUpgradePetoB, CanUpgradeBelt1, CanUpgradeBelt2, CanUpgradeBoots, CanUpgradeWeapon, CanCraftCueroBlanco, CanCraftVidrio, CanCraftMetal, CanCraftFuel, CanCraftCañamo, CanCraftUpgradeHelmet1, CanCraftUpgradeHelmet2, CanCraftUpgradeHelmet3, CanCraftUpgradePetoA, CanCraftUpgradePetoB, CanCraftUpgradeBelt1, CanCraftUpgradeBelt2, CanCraftUpgradeBoots, CanCraftUpgradeWeapon;
	/// <summary>
	/// FixedUpdate copies most of the statics above into these instance fields at the start of each
	/// step. Writing to these fields has no effect on the statics.
	/// </summary>
	public float OnCraftTablefloat, OnEquipPanelfloat, OnUpgradePanelfloat, OnEnhancePanelfloat, PanelActivefloat, ChangePanelfloat, CuadroSelectPosfloat, CanUpgradeHelmet1float, CanUpgradeHelmet2float, CanUpgradeHelmet3float, CanUpgradePetoAfloat, CanUpgradePetoBfloat, CanUpgradeBelt1float, CanUpgradeBelt2float, CanUpgradeBootsfloat, CanUpgradeWeaponfloat, CanCraftCueroBlancofloat, CanCraftVidriofloat, CanCraftMetalfloat, CanCraftFuelfloat, CanCraftCañamofloat, CanCraftUpgradeHelmet1float, CanCraftUpgradeHelmet2float, CanCraftUpgradeHelmet3float, CanCraftUpgradePetoAfloat, CanCraftUpgradePetoBfloat, CanCraftUpgradeBelt1float, CanCraftUpgradeBelt2float, CanCraftUpgradeBootsfloat, CanCraftUpgradeWeaponfloat;

	/// <summary>
	/// These are the Enhance previews. CraftAmount shows the one that matches the row under the
	/// indicator, from Cuero Blanco for row 1 through Weapon for row 14, and hides the rest.
	/// </summary>
	public GameObject CañamoCrafted, MetalCrafted, VidrioCrafted, FuelCrafted, CueroBlancoCrafted, Helmet1Upgrade, Helmet2Upgrade, Helmet3Upgrade, PetoAUpgrade, PetoBUpgrade, Belt1Upgrade, Belt2Upgrade, BootsUpgrade, WeaponUpgrade;

	/// <summary>
	/// PanelSpaceCraftTable is the outer window and MenuSpaceCraftTable the main list. The code
	/// swaps PanelEquip, PanelUpgrade and PanelEnhance so that only the one belonging to the
	/// current panel is turned on.
	/// </summary>
	public GameObject CañamoRecquirement, MetalRecquirement, VidrioRecquirement, FuelRecquirement, CueroBlancoRecquirement, Helmet1Recquirement, Helmet2Recquirement, Helmet3Recquirement, PetoARecquirement, PetoBRecquirement, Belt1Recquirement, Belt2Recquirement, BootsRecquirement, WeaponRecquirement, PanelSpaceCraftTable, MenuSpaceCraftTable, PanelEquip, PanelUpgrade, PanelEnhance;

	/// <summary>
	/// Equip and Upgrade use CuadroSelect as their cursor, while the main menu and Enhance use
	/// IndicadorCuadroSelect. Each panel block forces the right one visible on every step.
	/// </summary>
	public GameObject CuadroSelect, IndicadorCuadroSelect;
	/// <summary>
	/// These are the waypoints the cursors are placed on; only their x and y are read. The
	/// unprefixed ones serve the main-menu rows and the Equip categories. Equip items use the E
	/// ones, Upgrade categories the U ones and Upgrade items the UP ones. Enhance materials and
	/// upgrades use the C and CE ones, plus the two craft buttons.
	/// </summary>
	public Transform SaveWP, EquipWP, UpgradeWP, EnhanceWP, ExitWP, HelmetWP, PetoWP, BeltWP, BootsWP, WeaponWP, EHelmet1WP, EHelmet2WP, EHelmet3WP, EPetoAWP, EPetoBWP, EBelt1WP, EBelt2WP, EBootsWP, EWeaponWP, UHelmetWP, UPetoWP, UBeltWP, UBootsWP, UWeaponWP, UPHelmet1WP, UPHelmet2WP, UPHelmet3WP, UPPetoAWP, UPPetoBWP, UPBelt1WP, UPBelt2WP, UPBootsWP, UPWeaponWP, UpgradeHelmetWP, UpgradePetoWP, UpgradeBeltWP, UpgradeBootsWP, UpgradeWeaponWP, AddUpgradeButtonWP, CraftButtonAWP, CraftButtonBWP, CCueroBlancoWP, CVidrioWP, CMetalWP, CFuelWP, CCañamoWP, CEHelmet1WP, CEHelmet2WP, CEHelmet3WP, CEPetoAWP, CEPetoBWP, CEBelt1WP, CEBelt2WP, CEBootsWP, CEWeaponWP;
	/// <summary>
	/// The inventory is shown at InventoryWP while Enhance is open. When Enhance is left, it is
	/// parked at InventoryWP0 and hidden.
	/// </summary>
	public GameObject Inventory; public Transform InventoryWP, InventoryWP0;
	/// <summary>
	/// These are key-repeat locks: at 0 the arrows (NextButton) or x and z (SelectButton) may act,
	/// and at 1 they are blocked. Each handled press sets one of them to 1. That stops later
	/// if-blocks in the same step from reacting to the same key, and the cooldown coroutines make a
	/// held key repeat at most every 0.2 seconds.
	/// </summary>
	public float NextButton, SelectButton;
	public static float CanShowCraft;

	/// <summary>
	/// Hides every panel, preview and cursor, then resets the shared statics to a closed menu with
	/// the cursor on slot 1. It also clears GlidaSC.ToEvent, which this class raises while the menu
	/// is open.
	/// </summary>
	void Start() {
		DeactiveObject();
		// Slot 1 is Save in the main menu, and both button locks start open.
		CuadroSelectPos = 1f; NextButton = 0f; SelectButton = 0f;
		PanelActive = 0f; OnEquipPanel = 0f; OnUpgradePanel = 0f; OnEnhancePanel = 0f;
		GlidaSC.ToEvent = 0f; OnCraftTable = 0f; CanShowCraft = 0f;
		// Both cursors start on their first targets: the indicator on Save and CuadroSelect on
		// HelmetWP. Equip entry depends on this, because it never moves CuadroSelect itself.
		IndicadorCuadroSelect.transform.position = new Vector2(SaveWP.transform.position.x, SaveWP.transform.position.y);
		CuadroSelect.transform.position = new Vector2(HelmetWP.transform.position.x, HelmetWP.transform.position.y);
	}

	/// <summary>
	/// Order matters here. DebugVoid may set PanelActive to 1, and CraftAmount refreshes the
	/// CanCraft flags, before the panel blocks read them. The panel blocks are separate ifs rather
	/// than else-ifs, so a block that changes PanelActive lets the block for the new panel run in
	/// the same step.
	/// </summary>
	void FixedUpdate() {
		DebugVoid();
		CraftAmount();
		// The statics are mirrored before any input is handled, so these fields show the state as
		// it was at the start of this step.
		OnCraftTablefloat = OnCraftTable;
		OnEquipPanelfloat = OnEquipPanel;
		OnUpgradePanelfloat = OnUpgradePanel;
		PanelActivefloat = PanelActive;
		ChangePanelfloat = ChangePanel;
		CuadroSelectPosfloat = CuadroSelectPos;
		CanUpgradeHelmet1float = CanUpgradeHelmet1;
		CanUpgradeHelmet2float = CanUpgradeHelmet2;
		CanUpgradeHelmet3float = CanUpgradeHelmet3;
		CanUpgradePetoAfloat = CanUpgradePetoA;
		CanUpgradePetoBfloat = CanUpgradePetoB;
		CanUpgradeBelt1float = CanUpgradeBelt1;
		CanUpgradeBelt2float = CanUpgradeBelt2;
		CanUpgradeBootsfloat = CanUpgradeBoots;
		CanUpgradeWeaponfloat = CanUpgradeWeapon;
		CanCraftCueroBlancofloat = CanCraftCueroBlanco;
		CanCraftVidriofloat = CanCraftVidrio;
		CanCraftMetalfloat = CanCraftMetal;
		CanCraftFuelfloat = CanCraftFuel;
		CanCraftCañamofloat = CanCraftCañamo;
		CanCraftUpgradeHelmet1float = CanCraftUpgradeHelmet1;
		CanCraftUpgradeHelmet2float = CanCraftUpgradeHelmet2;
		CanCraftUpgradeHelmet3float = CanCraftUpgradeHelmet3;
		CanCraftUpgradePetoAfloat = CanCraftUpgradePetoA;
		CanCraftUpgradePetoBfloat = CanCraftUpgradePetoB;
		CanCraftUpgradeBelt1float = CanCraftUpgradeBelt1;
		CanCraftUpgradeBelt2float = CanCraftUpgradeBelt2;
		CanCraftUpgradeBootsfloat = CanCraftUpgradeBoots;
		CanCraftUpgradeWeaponfloat = CanCraftUpgradeWeapon;

		//--Panel 1
		if (PanelActive == 1f) {
			// This runs on every step while the main menu is open, overriding whatever cursor
			// visibility the previous panel's exit left behind.
			IndicadorCuadroSelect.SetActive(true); CuadroSelect.SetActive(false);
			// Down moves the indicator one row: Save is 1, Equip 2, Upgrade 3, Enhance 4 and Exit
			// 5. NextButton is set inside each block, so the following blocks, which test the new
			// CuadroSelectPos, see the lock and do not chain. Without that lock, a single down
			// press at row 1 would run straight to row 5 in one step.
			if (Input.GetKey("down") && CuadroSelectPos == 1f && NextButton == 0f) { NextButton = 1f;
				IndicadorCuadroSelect.transform.position = new Vector2(EquipWP.transform.position.x, EquipWP.transform.position.y); CuadroSelectPos = 2f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("down") && CuadroSelectPos == 2f && NextButton == 0f) { NextButton = 1f;
				IndicadorCuadroSelect.transform.position = new Vector2(UpgradeWP.transform.position.x, UpgradeWP.transform.position.y); CuadroSelectPos = 3f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("down") && CuadroSelectPos == 3f && NextButton == 0f) { NextButton = 1f;
				IndicadorCuadroSelect.transform.position = new Vector2(EnhanceWP.transform.position.x, EnhanceWP.transform.position.y); CuadroSelectPos = 4f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("down") && CuadroSelectPos == 4f && NextButton == 0f) { NextButton = 1f;
				IndicadorCuadroSelect.transform.position = new Vector2(ExitWP.transform.position.x, ExitWP.transform.position.y); CuadroSelectPos = 5f;
				StartCoroutine(NextButtonCooldown()); }

			// At row 5, down keeps the indicator on Exit and only restarts the cooldown, which
			// clamps the list at its bottom. Up at row 1 does the same at the top.
			if (Input.GetKey("down") && CuadroSelectPos == 5f && NextButton == 0f) { NextButton = 1f;
				IndicadorCuadroSelect.transform.position = new Vector2(ExitWP.transform.position.x, ExitWP.transform.position.y); CuadroSelectPos = 5f;
				StartCoroutine(NextButtonCooldown()); }
			// Up mirrors down, stepping from Exit back toward Save.
			if (Input.GetKey("up") && CuadroSelectPos == 5f && NextButton == 0f) { NextButton = 1f;
				IndicadorCuadroSelect.transform.position = new Vector2(EnhanceWP.transform.position.x, EnhanceWP.transform.position.y); CuadroSelectPos = 4f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("up") && CuadroSelectPos == 4f && NextButton == 0f) { NextButton = 1f;
				IndicadorCuadroSelect.transform.position = new Vector2(UpgradeWP.transform.position.x, UpgradeWP.transform.position.y); CuadroSelectPos = 3f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("up") && CuadroSelectPos == 3f && NextButton == 0f) { NextButton = 1f;
				IndicadorCuadroSelect.transform.position = new Vector2(EquipWP.transform.position.x, EquipWP.transform.position.y); CuadroSelectPos = 2f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("up") && CuadroSelectPos == 2f && NextButton == 0f) { NextButton = 1f;
				IndicadorCuadroSelect.transform.position = new Vector2(SaveWP.transform.position.x, SaveWP.transform.position.y); CuadroSelectPos = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("up") && CuadroSelectPos == 1f && NextButton == 0f) { NextButton = 1f;
				IndicadorCuadroSelect.transform.position = new Vector2(SaveWP.transform.position.x, SaveWP.transform.position.y); CuadroSelectPos = 1f;
				StartCoroutine(NextButtonCooldown()); }

			// Save raises GameStatusScript.SaveGame and GlidaSC.SavePassFloat. SaveButtonCooldown,
			// invoked 0.2 seconds later, lowers SaveGame again, so it is a short pulse.
			// SelectButtonCooldown sets SelectButton at once, so a held x saves again only every
			// 0.2 seconds.
			if (Input.GetKey("x") && CuadroSelectPos == 1f && SelectButton == 0f) {
				GameStatusScript.SaveGame = 1f;
				GlidaSC.SavePassFloat = 1f;
				Invoke("SaveButtonCooldown", 0.2f);
				StartCoroutine(SelectButtonCooldown()); }
			// Equip swaps the main list for PanelEquip and moves to category row 1. CuadroSelect
			// is not repositioned here; it is already on HelmetWP, where Start, both closes and
			// the returns from Equip and Upgrade leave it. PanelActive becomes 2 during this step,
			// so the Equip block below also runs now, but its x and z checks see SelectButton at
			// 1.
			if (Input.GetKey("x") && CuadroSelectPos == 2f && SelectButton == 0f) {
				MenuSpaceCraftTable.SetActive(false); PanelEquip.SetActive(true); PanelUpgrade.SetActive(false); PanelEnhance.SetActive(false);
				PanelActive = 2f; OnEquipPanel = 1f; OnUpgradePanel = 0f; OnEnhancePanel = 0f;
				CuadroSelectPos = 1f;
				IndicadorCuadroSelect.SetActive(false); CuadroSelect.SetActive(true);
				StartCoroutine(SelectButtonCooldown()); }
			// Upgrade works like Equip, except that the cursor is placed on UHelmetWP, the first
			// Upgrade category.
			if (Input.GetKey("x") && CuadroSelectPos == 3f && SelectButton == 0f) {
				MenuSpaceCraftTable.SetActive(false); PanelEquip.SetActive(false); PanelUpgrade.SetActive(true); PanelEnhance.SetActive(false);
				PanelActive = 3f; OnEquipPanel = 0f; OnUpgradePanel = 1f; OnEnhancePanel = 0f;
				CuadroSelectPos = 1f;
				IndicadorCuadroSelect.SetActive(false); CuadroSelect.SetActive(true);
				CuadroSelect.transform.position = new Vector2(UHelmetWP.transform.position.x, UHelmetWP.transform.position.y);
				StartCoroutine(SelectButtonCooldown());}
			// Enhance keeps the indicator instead of CuadroSelect, puts it on the first material
			// row and shows the inventory at InventoryWP. The z return in the Enhance block hides
			// the inventory again.
			if (Input.GetKey("x") && CuadroSelectPos == 4f && SelectButton == 0f) {
				MenuSpaceCraftTable.SetActive(false); PanelEquip.SetActive(false); PanelUpgrade.SetActive(false); PanelEnhance.SetActive(true);
				PanelActive = 4f; OnEquipPanel = 0f; OnUpgradePanel = 0f; OnEnhancePanel = 1f;
				CuadroSelectPos = 1f;
				IndicadorCuadroSelect.SetActive(true); CuadroSelect.SetActive(false);
				IndicadorCuadroSelect.transform.position = new Vector2(CCueroBlancoWP.transform.position.x, CCueroBlancoWP.transform.position.y);
				Inventory.SetActive(true); Inventory.transform.position = new Vector2(InventoryWP.transform.position.x, InventoryWP.transform.position.y);
				StartCoroutine(SelectButtonCooldown()); }

			// Exit hides everything, puts both cursors back on their first targets and marks the
			// menu closed with PanelActive 0. NextButton and SelectButton are reset after
			// SelectButtonCooldown has started, so that coroutine's later reset to 0 changes
			// nothing.
			if (Input.GetKey("x") && CuadroSelectPos == 5f && SelectButton == 0f) {
				MenuSpaceCraftTable.SetActive(false); PanelEquip.SetActive(false); PanelUpgrade.SetActive(false); PanelEnhance.SetActive(false);
				IndicadorCuadroSelect.SetActive(false); CuadroSelect.SetActive(false);
				CuadroSelect.transform.position = new Vector2(HelmetWP.transform.position.x, HelmetWP.transform.position.y);
				IndicadorCuadroSelect.transform.position = new Vector2(SaveWP.transform.position.x, SaveWP.transform.position.y);
				StartCoroutine(SelectButtonCooldown());
				PanelSpaceCraftTable.SetActive(false);
        		        CuadroSelectPos = 1f; NextButton = 0f; SelectButton = 0f;
				OnEquipPanel = 0f; OnUpgradePanel = 0f; OnEnhancePanel = 0f;
				// GlidaSC.ToEvent, set to 1 by DebugVoid on open, is held at 1 for another 0.2 s by
				// DebugAttackVoid, as on the "z" close, so the held x does not reach the player.
				StartCoroutine(DebugAttackVoid()); PanelActive = 0f; }

			// z on the main menu closes the table just as Exit does. Both locks are raised for 0.2
			// seconds, so no held key acts right after closing, and DebugAttackVoid holds
			// GlidaSC.ToEvent at 1 for that same 0.2 seconds. The menu reopens only through
			// DebugVoid, which clears both locks.
			if (Input.GetKey("z") && SelectButton == 0f) {
				MenuSpaceCraftTable.SetActive(false); PanelEquip.SetActive(false); PanelUpgrade.SetActive(false); PanelEnhance.SetActive(false);
				IndicadorCuadroSelect.SetActive(false); CuadroSelect.SetActive(false);
				CuadroSelect.transform.position = new Vector2(HelmetWP.transform.position.x, HelmetWP.transform.position.y);
				IndicadorCuadroSelect.transform.position = new Vector2(SaveWP.transform.position.x, SaveWP.transform.position.y);
				CuadroSelectPos = 1f;
				SelectButton = 1f;
				OnEquipPanel = 0f; OnUpgradePanel = 0f; OnEnhancePanel = 0f;
				StartCoroutine(SelectButtonCooldown());
				StartCoroutine(NextButtonCooldown());
				PanelActive = 0f;
				PanelSpaceCraftTable.SetActive(false);;
				StartCoroutine(DebugAttackVoid());
			}
		}
		//--Panel 2
		if (PanelActive == 2f) {
			// Equip uses CuadroSelect, and its rows 1 to 5 are Helmet, Peto, Belt, Boots and
			// Weapon.
			IndicadorCuadroSelect.SetActive(false); CuadroSelect.SetActive(true);
			// Down and up walk the five category rows, with the same clamping and NextButton
			// chain-stop as the main menu. These blocks do not test OnEquipPanel, but they only
			// match slots 1 to 5, which the item level never uses.
			if (Input.GetKey("down") && CuadroSelectPos == 1f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(PetoWP.transform.position.x, PetoWP.transform.position.y);
				CuadroSelectPos = 2f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("down") && CuadroSelectPos == 2f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(BeltWP.transform.position.x, BeltWP.transform.position.y);
				CuadroSelectPos = 3f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("down") && CuadroSelectPos == 3f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(BootsWP.transform.position.x, BootsWP.transform.position.y);
				CuadroSelectPos = 4f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("down") && CuadroSelectPos == 4f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(WeaponWP.transform.position.x, WeaponWP.transform.position.y);
				CuadroSelectPos = 5f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }

			if (Input.GetKey("down") && CuadroSelectPos == 5f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(WeaponWP.transform.position.x, WeaponWP.transform.position.y);
				CuadroSelectPos = 5f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("up") && CuadroSelectPos == 5f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(BootsWP.transform.position.x, BootsWP.transform.position.y);
				CuadroSelectPos = 4f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("up") && CuadroSelectPos == 4f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(BeltWP.transform.position.x, BeltWP.transform.position.y);
				CuadroSelectPos = 3f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("up") && CuadroSelectPos == 3f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(PetoWP.transform.position.x, PetoWP.transform.position.y);
				CuadroSelectPos = 2f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("up") && CuadroSelectPos == 2f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(HelmetWP.transform.position.x, HelmetWP.transform.position.y);
				CuadroSelectPos = 1f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("up") && CuadroSelectPos == 1f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(HelmetWP.transform.position.x, HelmetWP.transform.position.y);
				CuadroSelectPos = 1f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }

			// x on a category jumps to that category's first item slot: Helmet 1→6, Peto 2→9, Belt
			// 3→11, Boots 4→13 and Weapon 5→14. OnEquipPanel 2 marks the item level. SelectButton
			// at 1 keeps the same held x from also picking the item in the blocks below, both in
			// this step and for the next 0.2 seconds.
			if (Input.GetKey("x") && CuadroSelectPos == 1f && SelectButton == 0f) {
				CuadroSelect.transform.position = new Vector2(EHelmet1WP.transform.position.x, EHelmet1WP.transform.position.y);
				CuadroSelectPos = 6f; SelectButton = 1f;
				OnEquipPanel = 2f;
				StartCoroutine(SelectButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 2f && SelectButton == 0f) {
				CuadroSelect.transform.position = new Vector2(EPetoAWP.transform.position.x, EPetoAWP.transform.position.y);
				CuadroSelectPos = 9f; SelectButton = 1f;
				OnEquipPanel = 2f;
				StartCoroutine(SelectButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 3f && SelectButton == 0f) {
				CuadroSelect.transform.position = new Vector2(EBelt1WP.transform.position.x, EBelt1WP.transform.position.y);
				CuadroSelectPos = 11f; SelectButton = 1f;
				OnEquipPanel = 2f;
				StartCoroutine(SelectButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 4f && SelectButton == 0f) {
				CuadroSelect.transform.position = new Vector2(EBootsWP.transform.position.x, EBootsWP.transform.position.y);
				CuadroSelectPos = 13f; SelectButton = 1f;
				OnEquipPanel = 2f;
				StartCoroutine(SelectButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 5f && SelectButton == 0f) {
				CuadroSelect.transform.position = new Vector2(EWeaponWP.transform.position.x, EWeaponWP.transform.position.y);
				CuadroSelectPos = 14f; SelectButton = 1f;
				OnEquipPanel = 2f;
				StartCoroutine(SelectButtonCooldown()); }

			// Helmet items 6, 7 and 8 sit in a row. Right and left step along it and clamp at both
			// ends, and these blocks act only at the item level.
			if (Input.GetKey("right") && CuadroSelectPos == 6f && NextButton == 0f && OnEquipPanel == 2f) {
				CuadroSelect.transform.position = new Vector2(EHelmet2WP.transform.position.x, EHelmet2WP.transform.position.y);
				CuadroSelectPos = 7f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("right") && CuadroSelectPos == 7f && NextButton == 0f && OnEquipPanel == 2f) {
				CuadroSelect.transform.position = new Vector2(EHelmet3WP.transform.position.x, EHelmet3WP.transform.position.y);
				CuadroSelectPos = 8f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("right") && CuadroSelectPos == 8f && NextButton == 0f && OnEquipPanel == 2f) {
				CuadroSelect.transform.position = new Vector2(EHelmet3WP.transform.position.x, EHelmet3WP.transform.position.y);
				CuadroSelectPos = 8f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("left") && CuadroSelectPos == 8f && NextButton == 0f && OnEquipPanel == 2f) {
				CuadroSelect.transform.position = new Vector2(EHelmet2WP.transform.position.x, EHelmet2WP.transform.position.y);
				CuadroSelectPos = 7f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("left") && CuadroSelectPos == 7f && NextButton == 0f && OnEquipPanel == 2f) {
				CuadroSelect.transform.position = new Vector2(EHelmet1WP.transform.position.x, EHelmet1WP.transform.position.y);
				CuadroSelectPos = 6f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("left") && CuadroSelectPos == 6f && NextButton == 0f && OnEquipPanel == 2f) {
				CuadroSelect.transform.position = new Vector2(EHelmet1WP.transform.position.x, EHelmet1WP.transform.position.y);
				CuadroSelectPos = 6f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }

			// x on a helmet stores its number, 1 to 3, in GlidaSC.HelmetSelected. These blocks
			// start NextButtonCooldown rather than SelectButtonCooldown. While x is held, the same
			// value is therefore written on every step, and only the arrows pause for 0.2 seconds.
			if (Input.GetKey("x") && CuadroSelectPos == 6f && SelectButton == 0f && OnEquipPanel == 2f) {
				GlidaSC.HelmetSelected = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 7f && SelectButton == 0f && OnEquipPanel == 2f) {
				GlidaSC.HelmetSelected = 2f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 8f && SelectButton == 0f && OnEquipPanel == 2f) {
				GlidaSC.HelmetSelected = 3f;
				StartCoroutine(NextButtonCooldown()); }

			// Peto has two items, 9 and 10, and Belt below has 11 and 12. Boots and Weapon each
			// have a single item, so their arrows only re-place the cursor and restart the
			// cooldown.
			if (Input.GetKey("right") && CuadroSelectPos == 9f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(EPetoBWP.transform.position.x, EPetoBWP.transform.position.y);
				CuadroSelectPos = 10f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("right") && CuadroSelectPos == 10f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(EPetoBWP.transform.position.x, EPetoBWP.transform.position.y);
				CuadroSelectPos = 10f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			
			if (Input.GetKey("left") && CuadroSelectPos == 10f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(EPetoAWP.transform.position.x, EPetoAWP.transform.position.y);
				CuadroSelectPos = 9f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("left") && CuadroSelectPos == 9f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(EPetoAWP.transform.position.x, EPetoAWP.transform.position.y);
				CuadroSelectPos = 9f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }

			// x stores 1 for PetoA or 2 for PetoB in GlidaSC.PetoSelected, with the same held-key
			// behaviour as the helmets.
			if (Input.GetKey("x") && CuadroSelectPos == 9f && SelectButton == 0f) {
				GlidaSC.PetoSelected = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 10f && SelectButton == 0f) {
				GlidaSC.PetoSelected = 2f;
				StartCoroutine(NextButtonCooldown()); }

			if (Input.GetKey("right") && CuadroSelectPos == 11f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(EBelt2WP.transform.position.x, EBelt2WP.transform.position.y);
				CuadroSelectPos = 12f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("right") && CuadroSelectPos == 12f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(EBelt2WP.transform.position.x, EBelt2WP.transform.position.y);
				CuadroSelectPos = 12f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			
			if (Input.GetKey("left") && CuadroSelectPos == 12f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(EBelt1WP.transform.position.x, EBelt1WP.transform.position.y);
				CuadroSelectPos = 11f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("left") && CuadroSelectPos == 11f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(EBelt1WP.transform.position.x, EBelt1WP.transform.position.y);
				CuadroSelectPos = 11f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }

			// The chosen belt is stored as 1 or 2 in GlidaSC.BeltSelected.
			if (Input.GetKey("x") && CuadroSelectPos == 11f && SelectButton == 0f) {
				GlidaSC.BeltSelected = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 12f && SelectButton == 0f) {
				GlidaSC.BeltSelected = 2f;
				StartCoroutine(NextButtonCooldown()); }

			if (Input.GetKey("right") && CuadroSelectPos == 13f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(EBootsWP.transform.position.x, EBootsWP.transform.position.y);
				CuadroSelectPos = 13f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("left") && CuadroSelectPos == 13f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(EBootsWP.transform.position.x, EBootsWP.transform.position.y);
				CuadroSelectPos = 13f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }

			// Boots has a single item, so this x stores 1; the Weapon block below does the same
			// for GlidaSC.WeaponSelected.
			if (Input.GetKey("x") && CuadroSelectPos == 13f && SelectButton == 0f) {
				GlidaSC.BootsSelected = 1f;
				StartCoroutine(NextButtonCooldown()); }

			if (Input.GetKey("right") && CuadroSelectPos == 14f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(EWeaponWP.transform.position.x, EWeaponWP.transform.position.y);
				CuadroSelectPos = 14f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("left") && CuadroSelectPos == 14f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(EWeaponWP.transform.position.x, EWeaponWP.transform.position.y);
				CuadroSelectPos = 14f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }

			if (Input.GetKey("x") && CuadroSelectPos == 14f && SelectButton == 0f) {
				GlidaSC.WeaponSelected = 1f;
				StartCoroutine(NextButtonCooldown()); }

			// z at the item level returns to category row 1 with the cursor on HelmetWP, whichever
			// category was open. SelectButton is set to 1 before the category-level z check below,
			// so the same press does not also fall through to the main menu.
			if (Input.GetKey("z") && SelectButton == 0f && OnEquipPanel == 2f) {
				IndicadorCuadroSelect.SetActive(false); CuadroSelect.SetActive(true);
				CuadroSelect.transform.position = new Vector2(HelmetWP.transform.position.x, HelmetWP.transform.position.y);
				CuadroSelectPos = 1f;
				SelectButton = 1f;
				// Setting OnEquipPanel back to 1 arms the category-level z check for the next
				// press.
				OnEquipPanel = 1f;
				PanelActive = 2f;
				StartCoroutine(SelectButtonCooldown());
				StartCoroutine(NextButtonCooldown());
			}
			// From the category level, "z" returns to the main menu (PanelActive 1). The cursor
			// restarts at slot 1, with IndicadorCuadroSelect back on Save.
			if (Input.GetKey("z") && SelectButton == 0f && OnEquipPanel == 1f) {
				MenuSpaceCraftTable.SetActive(true); PanelEquip.SetActive(false); PanelUpgrade.SetActive(false); PanelEnhance.SetActive(false);
				IndicadorCuadroSelect.SetActive(false); CuadroSelect.SetActive(false);
				CuadroSelect.transform.position = new Vector2(HelmetWP.transform.position.x, HelmetWP.transform.position.y);
				IndicadorCuadroSelect.transform.position = new Vector2(SaveWP.transform.position.x, SaveWP.transform.position.y);
				CuadroSelectPos = 1f;
				SelectButton = 1f;
				OnEquipPanel = 0f;
				PanelActive = 1f;
				StartCoroutine(SelectButtonCooldown());
				StartCoroutine(NextButtonCooldown());
			}
		}
		//Upgrade
		if (PanelActive == 3f) {
			// Upgrade reuses the Equip slot numbers with its own waypoints. Category rows 1 to 5
			// sit on the U waypoints, items 6 to 14 on the UP waypoints, and slot 15 on
			// AddUpgradeButtonWP.
			IndicadorCuadroSelect.SetActive(false); CuadroSelect.SetActive(true);
			// This is the same five-row walk as in Equip, running from UHelmetWP down to UWeaponWP
			// and clamped at both ends.
			if (Input.GetKey("down") && CuadroSelectPos == 1f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(UPetoWP.transform.position.x, UPetoWP.transform.position.y);
				CuadroSelectPos = 2f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("down") && CuadroSelectPos == 2f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(UBeltWP.transform.position.x, UBeltWP.transform.position.y);
				CuadroSelectPos = 3f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("down") && CuadroSelectPos == 3f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(UBootsWP.transform.position.x, UBootsWP.transform.position.y);
				CuadroSelectPos = 4f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("down") && CuadroSelectPos == 4f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(UWeaponWP.transform.position.x, UWeaponWP.transform.position.y);
				CuadroSelectPos = 5f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }

			if (Input.GetKey("down") && CuadroSelectPos == 5f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(UWeaponWP.transform.position.x, UWeaponWP.transform.position.y);
				CuadroSelectPos = 5f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("up") && CuadroSelectPos == 5f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(UBootsWP.transform.position.x, UBootsWP.transform.position.y);
				CuadroSelectPos = 4f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("up") && CuadroSelectPos == 4f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(UBeltWP.transform.position.x, UBeltWP.transform.position.y);
				CuadroSelectPos = 3f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("up") && CuadroSelectPos == 3f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(UPetoWP.transform.position.x, UPetoWP.transform.position.y);
				CuadroSelectPos = 2f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("up") && CuadroSelectPos == 2f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(UHelmetWP.transform.position.x, UHelmetWP.transform.position.y);
				CuadroSelectPos = 1f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("up") && CuadroSelectPos == 1f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(UHelmetWP.transform.position.x, UHelmetWP.transform.position.y);
				CuadroSelectPos = 1f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }

			// As in Equip, x on a category jumps to its first item (1→6, 2→9, 3→11, 4→13, 5→14).
			// It also sets OnUpgradePanel to 2 to mark the item level.
			if (Input.GetKey("x") && CuadroSelectPos == 1f && SelectButton == 0f) {
				CuadroSelect.transform.position = new Vector2(UPHelmet1WP.transform.position.x, UPHelmet1WP.transform.position.y);
				CuadroSelectPos = 6f; SelectButton = 1f;
				OnEquipPanel = 0f; OnUpgradePanel = 2f;
				StartCoroutine(SelectButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 2f && SelectButton == 0f) {
				CuadroSelect.transform.position = new Vector2(UPPetoAWP.transform.position.x, UPPetoAWP.transform.position.y);
				CuadroSelectPos = 9f; SelectButton = 1f;
				OnEquipPanel = 0f; OnUpgradePanel = 2f;
				StartCoroutine(SelectButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 3f && SelectButton == 0f) {
				CuadroSelect.transform.position = new Vector2(UPBelt1WP.transform.position.x, UPBelt1WP.transform.position.y);
				CuadroSelectPos = 11f; SelectButton = 1f;
				OnEquipPanel = 0f; OnUpgradePanel = 2f;
				StartCoroutine(SelectButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 4f && SelectButton == 0f) {
				CuadroSelect.transform.position = new Vector2(UPBootsWP.transform.position.x, UPBootsWP.transform.position.y);
				CuadroSelectPos = 13f; SelectButton = 1f;
				OnEquipPanel = 0f; OnUpgradePanel = 2f;
				StartCoroutine(SelectButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 5f && SelectButton == 0f) {
				CuadroSelect.transform.position = new Vector2(UPWeaponWP.transform.position.x, UPWeaponWP.transform.position.y);
				CuadroSelectPos = 14f; SelectButton = 1f;
				OnEquipPanel = 0f; OnUpgradePanel = 2f;
				StartCoroutine(SelectButtonCooldown()); }

			// The helmet arrows require OnUpgradePanel 2. Once x has moved to the add button and
			// set OnUpgradePanel to 3, they no longer move the cursor until z steps back.
			if (Input.GetKey("right") && CuadroSelectPos == 6f && NextButton == 0f && OnUpgradePanel == 2f) {
				CuadroSelect.transform.position = new Vector2(UPHelmet2WP.transform.position.x, UPHelmet2WP.transform.position.y);
				CuadroSelectPos = 7f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("right") && CuadroSelectPos == 7f && NextButton == 0f && OnUpgradePanel == 2f) {
				CuadroSelect.transform.position = new Vector2(UPHelmet3WP.transform.position.x, UPHelmet3WP.transform.position.y);
				CuadroSelectPos = 8f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("right") && CuadroSelectPos == 8f && NextButton == 0f && OnUpgradePanel == 2f) {
				CuadroSelect.transform.position = new Vector2(UPHelmet3WP.transform.position.x, UPHelmet3WP.transform.position.y);
				CuadroSelectPos = 8f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("left") && CuadroSelectPos == 8f && NextButton == 0f && OnUpgradePanel == 2f) {
				CuadroSelect.transform.position = new Vector2(UPHelmet2WP.transform.position.x, UPHelmet2WP.transform.position.y);
				CuadroSelectPos = 7f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("left") && CuadroSelectPos == 7f && NextButton == 0f && OnUpgradePanel == 2f) {
				CuadroSelect.transform.position = new Vector2(UPHelmet1WP.transform.position.x, UPHelmet1WP.transform.position.y);
				CuadroSelectPos = 6f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("left") && CuadroSelectPos == 6f && NextButton == 0f && OnUpgradePanel == 2f) {
				CuadroSelect.transform.position = new Vector2(UPHelmet1WP.transform.position.x, UPHelmet1WP.transform.position.y);
				CuadroSelectPos = 6f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }

			// x on a helmet moves the cursor to the add-upgrade button but leaves CuadroSelectPos
			// at 6, 7 or 8, while Peto, Belt, Boots and Weapon switch to 15. The OnUpgradePanel 2
			// guard stops a held x from running this again once the value is 3.
			if (Input.GetKey("x") && CuadroSelectPos == 6f && SelectButton == 0f && OnUpgradePanel == 2f) {
				CuadroSelect.transform.position = new Vector2(AddUpgradeButtonWP.transform.position.x, AddUpgradeButtonWP.transform.position.y);
				CuadroSelectPos = 6f; OnUpgradePanel = 3f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 7f && SelectButton == 0f && OnUpgradePanel == 2f) {
				CuadroSelect.transform.position = new Vector2(AddUpgradeButtonWP.transform.position.x, AddUpgradeButtonWP.transform.position.y);
				CuadroSelectPos = 7f; OnUpgradePanel = 3f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 8f && SelectButton == 0f && OnUpgradePanel == 2f) {
				CuadroSelect.transform.position = new Vector2(AddUpgradeButtonWP.transform.position.x, AddUpgradeButtonWP.transform.position.y);
				CuadroSelectPos = 8f; OnUpgradePanel = 3f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }

			// Peto and Belt items have two slots each, and Boots and Weapon have one. These arrow
			// blocks are not guarded by OnUpgradePanel.
			if (Input.GetKey("right") && CuadroSelectPos == 9f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(UPPetoBWP.transform.position.x, UPPetoBWP.transform.position.y);
				CuadroSelectPos = 10f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("right") && CuadroSelectPos == 10f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(UPPetoBWP.transform.position.x, UPPetoBWP.transform.position.y);
				CuadroSelectPos = 10f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("left") && CuadroSelectPos == 10f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(UPPetoAWP.transform.position.x, UPPetoAWP.transform.position.y);
				CuadroSelectPos = 9f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("left") && CuadroSelectPos == 9f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(UPPetoAWP.transform.position.x, UPPetoAWP.transform.position.y);
				CuadroSelectPos = 9f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			// x on a non-helmet item moves to slot 15 and sets both locks. Because the decrement
			// blocks below need SelectButton at 0, they do not fire on this same press; a fresh x
			// after 0.2 seconds reaches them.
			if (Input.GetKey("x") && CuadroSelectPos == 9f && SelectButton == 0f) {
				CuadroSelect.transform.position = new Vector2(AddUpgradeButtonWP.transform.position.x, AddUpgradeButtonWP.transform.position.y);
				CuadroSelectPos = 15f; OnUpgradePanel = 3f; NextButton = 1f; SelectButton = 1f;
				StartCoroutine(NextButtonCooldown()); StartCoroutine(SelectButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 10f && SelectButton == 0f) {
				CuadroSelect.transform.position = new Vector2(AddUpgradeButtonWP.transform.position.x, AddUpgradeButtonWP.transform.position.y);
				CuadroSelectPos = 15f; OnUpgradePanel = 3f; NextButton = 1f; SelectButton = 1f;
				StartCoroutine(NextButtonCooldown()); StartCoroutine(SelectButtonCooldown()); }

			if (Input.GetKey("right") && CuadroSelectPos == 11f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(UPBelt2WP.transform.position.x, UPBelt2WP.transform.position.y);
				CuadroSelectPos = 12f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("right") && CuadroSelectPos == 12f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(UPBelt2WP.transform.position.x, UPBelt2WP.transform.position.y);
				CuadroSelectPos = 12f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("left") && CuadroSelectPos == 12f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(UPBelt1WP.transform.position.x, UPBelt1WP.transform.position.y);
				CuadroSelectPos = 11f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("left") && CuadroSelectPos == 11f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(UPBelt1WP.transform.position.x, UPBelt1WP.transform.position.y);
				CuadroSelectPos = 11f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 11f && SelectButton == 0f) {
				CuadroSelect.transform.position = new Vector2(AddUpgradeButtonWP.transform.position.x, AddUpgradeButtonWP.transform.position.y);
				CuadroSelectPos = 15f; OnUpgradePanel = 3f; NextButton = 1f; SelectButton = 1f;
				StartCoroutine(NextButtonCooldown()); StartCoroutine(SelectButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 12f && SelectButton == 0f) {
				CuadroSelect.transform.position = new Vector2(AddUpgradeButtonWP.transform.position.x, AddUpgradeButtonWP.transform.position.y);
				CuadroSelectPos = 15f; OnUpgradePanel = 3f; NextButton = 1f; SelectButton = 1f;
				StartCoroutine(NextButtonCooldown()); StartCoroutine(SelectButtonCooldown()); }

			if (Input.GetKey("right") && CuadroSelectPos == 13f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(UPBootsWP.transform.position.x, UPBootsWP.transform.position.y);
				CuadroSelectPos = 13f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("left") && CuadroSelectPos == 13f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(UPBootsWP.transform.position.x, UPBootsWP.transform.position.y);
				CuadroSelectPos = 13f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 13f && SelectButton == 0f) {
				CuadroSelect.transform.position = new Vector2(AddUpgradeButtonWP.transform.position.x, AddUpgradeButtonWP.transform.position.y);
				CuadroSelectPos = 15f; OnUpgradePanel = 3f; NextButton = 1f; SelectButton = 1f;
				StartCoroutine(NextButtonCooldown()); StartCoroutine(SelectButtonCooldown()); }

			if (Input.GetKey("right") && CuadroSelectPos == 14f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(UPWeaponWP.transform.position.x, UPWeaponWP.transform.position.y);
				CuadroSelectPos = 14f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("left") && CuadroSelectPos == 14f && NextButton == 0f) {
				CuadroSelect.transform.position = new Vector2(UPWeaponWP.transform.position.x, UPWeaponWP.transform.position.y);
				CuadroSelectPos = 14f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 14f && SelectButton == 0f) {
				CuadroSelect.transform.position = new Vector2(AddUpgradeButtonWP.transform.position.x, AddUpgradeButtonWP.transform.position.y);
				CuadroSelectPos = 15f; OnUpgradePanel = 3f; NextButton = 1f; SelectButton = 1f;
				StartCoroutine(NextButtonCooldown()); StartCoroutine(SelectButtonCooldown()); }

			// At slot 15 every upgrade counter above 0 is decremented on the same press, not only
			// the one chosen. The counters run in the order Helmet1, Helmet2, Helmet3, PetoA,
			// PetoB, Belt1, Belt2, Boots, Weapon. A counter at 0 is left unchanged and never goes
			// below 0. SelectButton is set after them, so a held x waits out its cooldown.
			if (Input.GetKey("x") && CuadroSelectPos == 15f && SelectButton == 0f && CanUpgradeHelmet1 > 0f) {
				CanUpgradeHelmet1--;
				OnUpgradePanel = 3f;
				CuadroSelect.transform.position = new Vector2(AddUpgradeButtonWP.transform.position.x, AddUpgradeButtonWP.transform.position.y);
				CuadroSelectPos = 15f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 15f && SelectButton == 0f && CanUpgradeHelmet2 > 0f) {
				CanUpgradeHelmet2--;
				OnUpgradePanel = 3f;
				CuadroSelect.transform.position = new Vector2(AddUpgradeButtonWP.transform.position.x, AddUpgradeButtonWP.transform.position.y);
				CuadroSelectPos = 15f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 15f && SelectButton == 0f && CanUpgradeHelmet3 > 0f) {
				CanUpgradeHelmet3--;
				OnUpgradePanel = 3f;
				CuadroSelect.transform.position = new Vector2(AddUpgradeButtonWP.transform.position.x, AddUpgradeButtonWP.transform.position.y);
				CuadroSelectPos = 15f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 15f && SelectButton == 0f && CanUpgradePetoA > 0f) {
				CanUpgradePetoA--;
				OnUpgradePanel = 3f;
				CuadroSelect.transform.position = new Vector2(AddUpgradeButtonWP.transform.position.x, AddUpgradeButtonWP.transform.position.y);
				CuadroSelectPos = 15f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 15f && SelectButton == 0f && CanUpgradePetoB > 0f) {
				CanUpgradePetoB--;
				OnUpgradePanel = 3f;
				CuadroSelect.transform.position = new Vector2(AddUpgradeButtonWP.transform.position.x, AddUpgradeButtonWP.transform.position.y);
				CuadroSelectPos = 15f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 15f && SelectButton == 0f && CanUpgradeBelt1 > 0f) {
				CanUpgradeBelt1--;
				OnUpgradePanel = 3f;
				CuadroSelect.transform.position = new Vector2(AddUpgradeButtonWP.transform.position.x, AddUpgradeButtonWP.transform.position.y);
				CuadroSelectPos = 15f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 15f && SelectButton == 0f && CanUpgradeBelt2 > 0f) {
				CanUpgradeBelt2--;
				OnUpgradePanel = 3f;
				CuadroSelect.transform.position = new Vector2(AddUpgradeButtonWP.transform.position.x, AddUpgradeButtonWP.transform.position.y);
				CuadroSelectPos = 15f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 15f && SelectButton == 0f && CanUpgradeBoots > 0f) {
				CanUpgradeBoots--;
				OnUpgradePanel = 3f;
				CuadroSelect.transform.position = new Vector2(AddUpgradeButtonWP.transform.position.x, AddUpgradeButtonWP.transform.position.y);
				CuadroSelectPos = 15f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 15f && SelectButton == 0f && CanUpgradeWeapon > 0f) {
				CanUpgradeWeapon--;
				OnUpgradePanel = 3f;
				CuadroSelect.transform.position = new Vector2(AddUpgradeButtonWP.transform.position.x, AddUpgradeButtonWP.transform.position.y);
				CuadroSelectPos = 15f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			// Example: with CanUpgradeHelmet1 at 2, CanUpgradePetoA at 1 and the rest at 0, one
			// press leaves Helmet1 at 1 and PetoA at 0. This block then locks x for 0.2 seconds.
			if (Input.GetKey("x") && CuadroSelectPos == 15f && SelectButton == 0f) {
				SelectButton = 1f;
				StartCoroutine(SelectButtonCooldown()); }

			if (Input.GetKey("z") && SelectButton == 0f && OnUpgradePanel == 4f) {
				CuadroSelect.transform.position = new Vector2(HelmetWP.transform.position.x, HelmetWP.transform.position.y);
				CuadroSelectPos = 1f;
				SelectButton = 1f;
				OnEquipPanel = 0f; OnUpgradePanel = 3f; OnEnhancePanel = 0f;
				PanelActive = 3f;
				StartCoroutine(SelectButtonCooldown());
				StartCoroutine(NextButtonCooldown());
			}
			// z at the add button (OnUpgradePanel 3) goes back to the item level. The cursor's
			// waypoint is picked from the old CuadroSelectPos before it is reset. Slots 6 to 8 go
			// to UPHelmet1WP, 9 and 10 to UPPetoAWP, 11 and 12 to UPBelt1WP, 13 to UPBootsWP and
			// 14 to UPWeaponWP. A value of 15 matches none of these, so the cursor stays where it
			// is.
			if (Input.GetKey("z") && SelectButton == 0f && OnUpgradePanel == 3f) {
				if (CuadroSelectPos > 5f && CuadroSelectPos < 9f) { CuadroSelect.transform.position = new Vector2(UPHelmet1WP.transform.position.x, UPHelmet1WP.transform.position.y); }
				if (CuadroSelectPos > 8f && CuadroSelectPos < 11f) { CuadroSelect.transform.position = new Vector2(UPPetoAWP.transform.position.x, UPPetoAWP.transform.position.y); }
				if (CuadroSelectPos > 10f && CuadroSelectPos < 13f) { CuadroSelect.transform.position = new Vector2(UPBelt1WP.transform.position.x, UPBelt1WP.transform.position.y); }
				if (CuadroSelectPos == 13f) { CuadroSelect.transform.position = new Vector2(UPBootsWP.transform.position.x, UPBootsWP.transform.position.y); }
				if (CuadroSelectPos == 14f) { CuadroSelect.transform.position = new Vector2(UPWeaponWP.transform.position.x, UPWeaponWP.transform.position.y); }
				CuadroSelectPos = 1f;
				SelectButton = 1f;
				OnEquipPanel = 0f; OnUpgradePanel = 2f; OnEnhancePanel = 0f;
				PanelActive = 3f;
				StartCoroutine(SelectButtonCooldown());
			}
			// z at the item level returns to category row 1 on UHelmetWP with OnUpgradePanel set
			// to 1. The z checks run from deepest to shallowest in the same step, but each one
			// sets SelectButton, so a single press climbs only one level.
			if (Input.GetKey("z") && SelectButton == 0f && OnUpgradePanel == 2f) {
				CuadroSelect.transform.position = new Vector2(UHelmetWP.transform.position.x, UHelmetWP.transform.position.y);
				CuadroSelectPos = 1f;
				SelectButton = 1f;
				OnEquipPanel = 0f; OnUpgradePanel = 1f; OnEnhancePanel = 0f;
				PanelActive = 3f;
				StartCoroutine(SelectButtonCooldown());
			}
			// z at the category level goes back to the main menu with the indicator on Save. The
			// main-menu block comes earlier in FixedUpdate, so it first acts on PanelActive 1 in
			// the next step.
			if (Input.GetKey("z") && SelectButton == 0f && OnUpgradePanel == 1f) {
				MenuSpaceCraftTable.SetActive(true); PanelEquip.SetActive(false); PanelUpgrade.SetActive(false); PanelEnhance.SetActive(false);
				IndicadorCuadroSelect.SetActive(false); CuadroSelect.SetActive(false);
				CuadroSelect.transform.position = new Vector2(HelmetWP.transform.position.x, HelmetWP.transform.position.y);
				IndicadorCuadroSelect.transform.position = new Vector2(SaveWP.transform.position.x, SaveWP.transform.position.y);
				CuadroSelectPos = 1f;
				SelectButton = 1f;
				OnEquipPanel = 0f; OnUpgradePanel = 0f; OnEnhancePanel = 0f;
				PanelActive = 1f;
				StartCoroutine(SelectButtonCooldown());
			}
		}
		//Enhance
		if (PanelActive == 4f) {
			// Enhance uses the indicator, and its slots form three columns. Materials are 1 to 5
			// (Cuero Blanco, Vidrio, Metal, Fuel, Cañamo), the first upgrade column is 6 to 10
			// (Helmet1, Helmet2, Helmet3, PetoA, PetoB), and the second is 11 to 14 (Belt1, Belt2,
			// Boots, Weapon).
			IndicadorCuadroSelect.SetActive(true); CuadroSelect.SetActive(false);
			// Down and up move within the material column, clamped at rows 1 and 5.
			if (Input.GetKey("down") && CuadroSelectPos == 1f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CVidrioWP.transform.position.x, CVidrioWP.transform.position.y);
				CuadroSelectPos = 2f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("down") && CuadroSelectPos == 2f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CMetalWP.transform.position.x, CMetalWP.transform.position.y);
				CuadroSelectPos = 3f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("down") && CuadroSelectPos == 3f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CFuelWP.transform.position.x, CFuelWP.transform.position.y);
				CuadroSelectPos = 4f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("down") && CuadroSelectPos == 4f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CCañamoWP.transform.position.x, CCañamoWP.transform.position.y);
				CuadroSelectPos = 5f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }

			if (Input.GetKey("down") && CuadroSelectPos == 5f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CCañamoWP.transform.position.x, CCañamoWP.transform.position.y);
				CuadroSelectPos = 5f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("up") && CuadroSelectPos == 5f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CFuelWP.transform.position.x, CFuelWP.transform.position.y);
				CuadroSelectPos = 4f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("up") && CuadroSelectPos == 4f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CMetalWP.transform.position.x, CMetalWP.transform.position.y);
				CuadroSelectPos = 3f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("up") && CuadroSelectPos == 3f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CVidrioWP.transform.position.x, CVidrioWP.transform.position.y);
				CuadroSelectPos = 2f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("up") && CuadroSelectPos == 2f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CCueroBlancoWP.transform.position.x, CCueroBlancoWP.transform.position.y);
				CuadroSelectPos = 1f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("up") && CuadroSelectPos == 1f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CCueroBlancoWP.transform.position.x, CCueroBlancoWP.transform.position.y);
				CuadroSelectPos = 1f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }

			// Right moves one column over on the same row: 1→6 through 5→10, then 6→11 through
			// 9→14. Row 10 has no neighbour at its height and goes to 14. NextButton, set inside
			// each block, stops a move from 1 to 6 from continuing to 11 in the same step.
			if (Input.GetKey("right") && CuadroSelectPos == 1f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEHelmet1WP.transform.position.x, CEHelmet1WP.transform.position.y);
				CuadroSelectPos = 6f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("right") && CuadroSelectPos == 2f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEHelmet2WP.transform.position.x, CEHelmet2WP.transform.position.y);
				CuadroSelectPos = 7f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("right") && CuadroSelectPos == 3f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEHelmet3WP.transform.position.x, CEHelmet3WP.transform.position.y);
				CuadroSelectPos = 8f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("right") && CuadroSelectPos == 4f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEPetoAWP.transform.position.x, CEPetoAWP.transform.position.y);
				CuadroSelectPos = 9f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("right") && CuadroSelectPos == 5f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEPetoBWP.transform.position.x, CEPetoBWP.transform.position.y);
				CuadroSelectPos = 10f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("right") && CuadroSelectPos == 6f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEBelt1WP.transform.position.x, CEBelt1WP.transform.position.y);
				CuadroSelectPos = 11f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("right") && CuadroSelectPos == 7f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEBelt2WP.transform.position.x, CEBelt2WP.transform.position.y);
				CuadroSelectPos = 12f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("right") && CuadroSelectPos == 8f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEBootsWP.transform.position.x, CEBootsWP.transform.position.y);
				CuadroSelectPos = 13f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("right") && CuadroSelectPos == 9f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEWeaponWP.transform.position.x, CEWeaponWP.transform.position.y);
				CuadroSelectPos = 14f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("right") && CuadroSelectPos == 10f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEWeaponWP.transform.position.x, CEWeaponWP.transform.position.y);
				CuadroSelectPos = 14f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			// Left on a material row re-places the indicator on the same row, clamping at the left
			// edge.
			if (Input.GetKey("left") && CuadroSelectPos == 1f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CCueroBlancoWP.transform.position.x, CCueroBlancoWP.transform.position.y);
				CuadroSelectPos = 1f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("left") && CuadroSelectPos == 2f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CVidrioWP.transform.position.x, CVidrioWP.transform.position.y);
				CuadroSelectPos = 2f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("left") && CuadroSelectPos == 3f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CMetalWP.transform.position.x, CMetalWP.transform.position.y);
				CuadroSelectPos = 3f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("left") && CuadroSelectPos == 4f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CFuelWP.transform.position.x, CFuelWP.transform.position.y);
				CuadroSelectPos = 4f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("left") && CuadroSelectPos == 5f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CCañamoWP.transform.position.x, CCañamoWP.transform.position.y);
				CuadroSelectPos = 5f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			
			// Left from the first upgrade column returns to the material row at the same height.
			// For example, 8 (Helmet3) goes to 3 (Metal).
			if (Input.GetKey("left") && CuadroSelectPos == 6f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CCueroBlancoWP.transform.position.x, CCueroBlancoWP.transform.position.y);
				CuadroSelectPos = 1f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("left") && CuadroSelectPos == 7f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CVidrioWP.transform.position.x, CVidrioWP.transform.position.y);
				CuadroSelectPos = 2f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("left") && CuadroSelectPos == 8f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CMetalWP.transform.position.x, CMetalWP.transform.position.y);
				CuadroSelectPos = 3f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("left") && CuadroSelectPos == 9f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CFuelWP.transform.position.x, CFuelWP.transform.position.y);
				CuadroSelectPos = 4f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("left") && CuadroSelectPos == 10f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CCañamoWP.transform.position.x, CCañamoWP.transform.position.y);
				CuadroSelectPos = 5f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }

			// Left from the second upgrade column goes to the slot five lower: 11→6, 12→7, 13→8
			// and 14→9.
			if (Input.GetKey("left") && CuadroSelectPos == 11f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEHelmet1WP.transform.position.x, CEHelmet1WP.transform.position.y);
				CuadroSelectPos = 6f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("left") && CuadroSelectPos == 12f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEHelmet2WP.transform.position.x, CEHelmet2WP.transform.position.y);
				CuadroSelectPos = 7f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("left") && CuadroSelectPos == 13f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEHelmet3WP.transform.position.x, CEHelmet3WP.transform.position.y);
				CuadroSelectPos = 8f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("left") && CuadroSelectPos == 14f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEPetoAWP.transform.position.x, CEPetoAWP.transform.position.y);
				CuadroSelectPos = 9f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }

			// Up and down walk the first upgrade column, 6 to 10, clamped at both ends.
			if (Input.GetKey("up") && CuadroSelectPos == 6f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEHelmet1WP.transform.position.x, CEHelmet1WP.transform.position.y);
				CuadroSelectPos = 6f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }			
			if (Input.GetKey("up") && CuadroSelectPos == 7f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEHelmet1WP.transform.position.x, CEHelmet1WP.transform.position.y);
				CuadroSelectPos = 6f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("up") && CuadroSelectPos == 8f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEHelmet2WP.transform.position.x, CEHelmet2WP.transform.position.y);
				CuadroSelectPos = 7f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("up") && CuadroSelectPos == 9f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEHelmet3WP.transform.position.x, CEHelmet3WP.transform.position.y);
				CuadroSelectPos = 8f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("up") && CuadroSelectPos == 10f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEPetoAWP.transform.position.x, CEPetoAWP.transform.position.y);
				CuadroSelectPos = 9f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }

			if (Input.GetKey("down") && CuadroSelectPos == 10f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEPetoBWP.transform.position.x, CEPetoBWP.transform.position.y);
				CuadroSelectPos = 10f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("down") && CuadroSelectPos == 10f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEPetoBWP.transform.position.x, CEPetoBWP.transform.position.y);
				CuadroSelectPos = 10f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("down") && CuadroSelectPos == 9f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEPetoBWP.transform.position.x, CEPetoBWP.transform.position.y);
				CuadroSelectPos = 10f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("down") && CuadroSelectPos == 8f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEPetoAWP.transform.position.x, CEPetoAWP.transform.position.y);
				CuadroSelectPos = 9f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("down") && CuadroSelectPos == 7f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEHelmet3WP.transform.position.x, CEHelmet3WP.transform.position.y);
				CuadroSelectPos = 8f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("down") && CuadroSelectPos == 6f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEHelmet2WP.transform.position.x, CEHelmet2WP.transform.position.y);
				CuadroSelectPos = 7f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }

			// Down and up walk the second upgrade column, 11 to 14, clamped at both ends. The
			// check for 11 runs before the one for 12, so only the NextButton set inside each
			// block keeps one press from going 11→12→13→14 in a single step.
			if (Input.GetKey("down") && CuadroSelectPos == 11f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEBelt2WP.transform.position.x, CEBelt2WP.transform.position.y);
				CuadroSelectPos = 12f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("down") && CuadroSelectPos == 12f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEBootsWP.transform.position.x, CEBootsWP.transform.position.y);
				CuadroSelectPos = 13f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("down") && CuadroSelectPos == 13f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEWeaponWP.transform.position.x, CEWeaponWP.transform.position.y);
				CuadroSelectPos = 14f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("down") && CuadroSelectPos == 14f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEWeaponWP.transform.position.x, CEWeaponWP.transform.position.y);
				CuadroSelectPos = 14f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }

			if (Input.GetKey("up") && CuadroSelectPos == 11f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEBelt1WP.transform.position.x, CEBelt1WP.transform.position.y);
				CuadroSelectPos = 11f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("up") && CuadroSelectPos == 12f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEBelt1WP.transform.position.x, CEBelt1WP.transform.position.y);
				CuadroSelectPos = 11f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("up") && CuadroSelectPos == 13f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEBelt2WP.transform.position.x, CEBelt2WP.transform.position.y);
				CuadroSelectPos = 12f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }
			if (Input.GetKey("up") && CuadroSelectPos == 14f && NextButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CEBootsWP.transform.position.x, CEBootsWP.transform.position.y);
				CuadroSelectPos = 13f; NextButton = 1f;
				StartCoroutine(NextButtonCooldown()); }

			// x on a row moves the indicator to a craft button and sets CuadroSelectPos to the row
			// plus 15. Material rows use CraftButtonAWP (1→16 to 5→20), and upgrade rows use
			// CraftButtonBWP (6→21 to 14→29). OnEnhancePanel 2 marks the button level, and
			// CraftAmount hides every preview there because none matches 16 or more. SelectButton
			// at 1 keeps this same press from crafting at once.
			if (Input.GetKey("x") && CuadroSelectPos == 1f && SelectButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CraftButtonAWP.transform.position.x, CraftButtonAWP.transform.position.y);
				CuadroSelectPos = 16f; SelectButton = 1f;
				OnEquipPanel = 0f; OnUpgradePanel = 0f; OnEnhancePanel = 2f;
				StartCoroutine(SelectButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 2f && SelectButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CraftButtonAWP.transform.position.x, CraftButtonAWP.transform.position.y);
				CuadroSelectPos = 17f; SelectButton = 1f;
				OnEquipPanel = 0f; OnUpgradePanel = 0f; OnEnhancePanel = 2f;
				StartCoroutine(SelectButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 3f && SelectButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CraftButtonAWP.transform.position.x, CraftButtonAWP.transform.position.y);
				CuadroSelectPos = 18f; SelectButton = 1f;
				OnEquipPanel = 0f; OnUpgradePanel = 0f; OnEnhancePanel = 2f;
				StartCoroutine(SelectButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 4f && SelectButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CraftButtonAWP.transform.position.x, CraftButtonAWP.transform.position.y);
				CuadroSelectPos = 19f; SelectButton = 1f;
				OnEquipPanel = 0f; OnUpgradePanel = 0f; OnEnhancePanel = 2f;
				StartCoroutine(SelectButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 5f && SelectButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CraftButtonAWP.transform.position.x, CraftButtonAWP.transform.position.y);
				CuadroSelectPos = 20f; SelectButton = 1f;
				OnEquipPanel = 0f; OnUpgradePanel = 0f; OnEnhancePanel = 2f;
				StartCoroutine(SelectButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 6f && SelectButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CraftButtonBWP.transform.position.x, CraftButtonBWP.transform.position.y);
				CuadroSelectPos = 21f; SelectButton = 1f;
				OnEquipPanel = 0f; OnUpgradePanel = 0f; OnEnhancePanel = 2f;
				StartCoroutine(SelectButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 7f && SelectButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CraftButtonBWP.transform.position.x, CraftButtonBWP.transform.position.y);
				CuadroSelectPos = 22f; SelectButton = 1f;
				OnEquipPanel = 0f; OnUpgradePanel = 0f; OnEnhancePanel = 2f;
				StartCoroutine(SelectButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 8f && SelectButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CraftButtonBWP.transform.position.x, CraftButtonBWP.transform.position.y);
				CuadroSelectPos = 23f; SelectButton = 1f;
				OnEquipPanel = 0f; OnUpgradePanel = 0f; OnEnhancePanel = 2f;
				StartCoroutine(SelectButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 9f && SelectButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CraftButtonBWP.transform.position.x, CraftButtonBWP.transform.position.y);
				CuadroSelectPos = 24f; SelectButton = 1f;
				OnEquipPanel = 0f; OnUpgradePanel = 0f; OnEnhancePanel = 2f;
				StartCoroutine(SelectButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 10f && SelectButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CraftButtonBWP.transform.position.x, CraftButtonBWP.transform.position.y);
				CuadroSelectPos = 25f; SelectButton = 1f;
				OnEquipPanel = 0f; OnUpgradePanel = 0f; OnEnhancePanel = 2f;
				StartCoroutine(SelectButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 11f && SelectButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CraftButtonBWP.transform.position.x, CraftButtonBWP.transform.position.y);
				CuadroSelectPos = 26f; SelectButton = 1f;
				OnEquipPanel = 0f; OnUpgradePanel = 0f; OnEnhancePanel = 2f;
				StartCoroutine(SelectButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 12f && SelectButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CraftButtonBWP.transform.position.x, CraftButtonBWP.transform.position.y);
				CuadroSelectPos = 27f; SelectButton = 1f;
				OnEquipPanel = 0f; OnUpgradePanel = 0f; OnEnhancePanel = 2f;
				StartCoroutine(SelectButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 13f && SelectButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CraftButtonBWP.transform.position.x, CraftButtonBWP.transform.position.y);
				CuadroSelectPos = 28f; SelectButton = 1f;
				OnEquipPanel = 0f; OnUpgradePanel = 0f; OnEnhancePanel = 2f;
				StartCoroutine(SelectButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 14f && SelectButton == 0f) {
				IndicadorCuadroSelect.transform.position = new Vector2(CraftButtonBWP.transform.position.x, CraftButtonBWP.transform.position.y);
				CuadroSelectPos = 29f; SelectButton = 1f;
				OnEquipPanel = 0f; OnUpgradePanel = 0f; OnEnhancePanel = 2f;
				StartCoroutine(SelectButtonCooldown()); }

			// Crafting spends the recipe from GlidaSC and adds one of the product. Each recipe
			// subtracts exactly the amounts CraftAmount tests, so a total that met its threshold
			// at the start of the step ends at 0 or above. Example: Cuero 7 becomes Cuero 4 with
			// CueroBlanco up by 1. The flag drops to 0 here, then the next step's CraftAmount sets
			// it back to 1 because 4 ≥ 3. After the 0.2-second lock, a held x crafts again and
			// leaves Cuero at 1.
			if (Input.GetKey("x") && CuadroSelectPos == 16f && SelectButton == 0f) {
				if (CanCraftCueroBlanco > 0f) { CanCraftCueroBlanco--; GlidaSC.Cuero -= 3; GlidaSC.CueroBlanco++; }
				else { CanCraftCueroBlanco -= 0; }
				SelectButton = 1f;
				StartCoroutine(SelectButtonCooldown()); }
			// Vidrio costs 2 PiedraLunar and 2 Crystal. With 3 of each, one craft leaves 1 and 1,
			// and the next step's CraftAmount then sets CanCraftVidrio to 0.
			if (Input.GetKey("x") && CuadroSelectPos == 17f && SelectButton == 0f) {
				if (CanCraftVidrio > 0f) { CanCraftVidrio--; GlidaSC.PiedraLunar -= 2; GlidaSC.Crystal -= 2; GlidaSC.Vidrio++; }
				else { CanCraftVidrio -= 0; }
				SelectButton = 1f;
				StartCoroutine(SelectButtonCooldown()); }
			// Metal costs 2 Mineral. With Mineral at 3, one craft leaves 1, and CanCraftMetal then
			// stays at 0.
			if (Input.GetKey("x") && CuadroSelectPos == 18f && SelectButton == 0f) {
				if (CanCraftMetal > 0f) { CanCraftMetal--; GlidaSC.Mineral -= 2; GlidaSC.Metal++; }
				else { CanCraftMetal -= 0; }
				SelectButton = 1f;
				StartCoroutine(SelectButtonCooldown()); }
			// Fuel costs one each of Hierbas, PiedraLunar and Crystal, drawing on the same
			// PiedraLunar and Crystal that Vidrio uses.
			if (Input.GetKey("x") && CuadroSelectPos == 19f && SelectButton == 0f) {
				if (CanCraftFuel > 0f) { CanCraftFuel--; GlidaSC.Hierbas--; GlidaSC.PiedraLunar--; GlidaSC.Crystal--; GlidaSC.Fuel++; }
				else { CanCraftFuel -= 0; }
				SelectButton = 1f;
				StartCoroutine(SelectButtonCooldown()); }
			// Cañamo costs 5 Hierbas. With Hierbas at exactly 5, the craft leaves 0, so the next
			// CraftAmount also sets CanCraftFuel to 0.
			if (Input.GetKey("x") && CuadroSelectPos == 20f && SelectButton == 0f) {
				if (CanCraftCañamo > 0f) { CanCraftCañamo--; GlidaSC.Hierbas -= 5; GlidaSC.Cañamo++; }
				else { CanCraftCañamo -= 0; }
				SelectButton = 1f;
				StartCoroutine(SelectButtonCooldown()); }

			// Crafting an upgrade deducts its materials from GlidaSC and takes its CanCraftUpgrade
			// flag down, as the material crafts do.
			if (Input.GetKey("x") && CuadroSelectPos == 21f && SelectButton == 0f) {
				// Example: with CueroBlanco 4, Vidrio 2 and Metal 1, CraftAmount passes Helmet1,
				// and this craft leaves 1, 0 and 0.
				if (CanCraftUpgradeHelmet1 > 0f) { CanCraftUpgradeHelmet1--; GlidaSC.CueroBlanco -= 3; GlidaSC.Vidrio -= 2; GlidaSC.Metal--; }
				SelectButton = 1f;
				StartCoroutine(SelectButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 22f && SelectButton == 0f) {
				if (CanCraftUpgradeHelmet2 > 0f) { CanCraftUpgradeHelmet2--; GlidaSC.CueroBlanco -= 3; GlidaSC.Vidrio -= 3; GlidaSC.Mineral -= 3; }
				SelectButton = 1f;
				StartCoroutine(SelectButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 23f && SelectButton == 0f) {
				if (CanCraftUpgradeHelmet3 > 0f) { CanCraftUpgradeHelmet3--; GlidaSC.CueroBlanco -= 5; GlidaSC.Vidrio -= 2; GlidaSC.Fuel -= 2; }
				SelectButton = 1f;
				StartCoroutine(SelectButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 24f && SelectButton == 0f) {
				// PetoA and PetoB both cost 5 Cañamo, so crafting one can stop the other from
				// qualifying. For example, Cañamo 7 falls to 2, below the 5 both recipes test.
				if (CanCraftUpgradePetoA > 0f) { CanCraftUpgradePetoA--; GlidaSC.CueroBlanco -= 5; GlidaSC.Cañamo -= 5; GlidaSC.Metal -= 2; }
				SelectButton = 1f;
				StartCoroutine(SelectButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 25f && SelectButton == 0f) {
				if (CanCraftUpgradePetoB > 0f) { CanCraftUpgradePetoB--; GlidaSC.CueroBlanco -= 6; GlidaSC.Cañamo -= 5; GlidaSC.Crystal -= 5; }
				SelectButton = 1f;
				StartCoroutine(SelectButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 26f && SelectButton == 0f) {
				// The belt upgrades spend raw Cuero, the same 3 that Cuero Blanco uses, so
				// crafting a belt can lower CanCraftCueroBlanco on the next step.
				if (CanCraftUpgradeBelt1 > 0f) { CanCraftUpgradeBelt1--; GlidaSC.Cuero -= 3; GlidaSC.Metal--; GlidaSC.PiedraLunar--; }
				SelectButton = 1f;
				StartCoroutine(SelectButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 27f && SelectButton == 0f) {
				if (CanCraftUpgradeBelt2 > 0f) { CanCraftUpgradeBelt2--; GlidaSC.Cuero -= 3; GlidaSC.Metal--; GlidaSC.Mineral--; }
				SelectButton = 1f;
				StartCoroutine(SelectButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 28f && SelectButton == 0f) {
				if (CanCraftUpgradeBoots > 0f) { CanCraftUpgradeBoots--; GlidaSC.CueroBlanco -= 3; GlidaSC.Fuel -= 3; GlidaSC.PiedraLunar--; }
				SelectButton = 1f;
				StartCoroutine(SelectButtonCooldown()); }
			if (Input.GetKey("x") && CuadroSelectPos == 29f && SelectButton == 0f) {
				// The weapon upgrade is the only recipe here that uses MechanicalParts.
				if (CanCraftUpgradeWeapon > 0f) { CanCraftUpgradeWeapon--; GlidaSC.Metal--; GlidaSC.Fuel -= 3; GlidaSC.MechanicalParts--; }
				SelectButton = 1f;
				StartCoroutine(SelectButtonCooldown()); }

			// z at a craft button returns to the first material row, whichever row had been
			// chosen. Setting SelectButton here keeps the next block from also sending this same
			// press back to the main menu.
			if (Input.GetKey("z") && SelectButton == 0f && OnEnhancePanel == 2f) {
				IndicadorCuadroSelect.SetActive(true); CuadroSelect.SetActive(false);
				IndicadorCuadroSelect.transform.position = new Vector2(CCueroBlancoWP.transform.position.x, CCueroBlancoWP.transform.position.y);
				CuadroSelectPos = 1f;
				SelectButton = 1f;
				OnEquipPanel = 0f; OnUpgradePanel = 0f; OnEnhancePanel = 1f;
				PanelActive = 4f;
				StartCoroutine(SelectButtonCooldown());
			}
			// z at the list returns to the main menu with the indicator on Save, hides the
			// inventory and parks it at InventoryWP0.
			if (Input.GetKey("z") && SelectButton == 0f && OnEnhancePanel == 1f) {
				MenuSpaceCraftTable.SetActive(true); PanelEquip.SetActive(false); PanelUpgrade.SetActive(false); PanelEnhance.SetActive(false);
				Inventory.SetActive(false); Inventory.transform.position = new Vector2(InventoryWP0.transform.position.x, InventoryWP0.transform.position.y);
				IndicadorCuadroSelect.SetActive(true); CuadroSelect.SetActive(false);
				IndicadorCuadroSelect.transform.position = new Vector2(SaveWP.transform.position.x, SaveWP.transform.position.y);
				CuadroSelectPos = 1f;
				SelectButton = 1f;
				OnEquipPanel = 0f; OnUpgradePanel = 0f; OnEnhancePanel = 0f;
				PanelActive = 1f;
				StartCoroutine(SelectButtonCooldown());
			}
			if (Input.GetKey("z") && SelectButton == 0f && PanelActive == 1f) {
				MenuSpaceCraftTable.SetActive(false); PanelEquip.SetActive(false); PanelUpgrade.SetActive(false); PanelEnhance.SetActive(false); PanelSpaceCraftTable.SetActive(false);
				Inventory.SetActive(false); Inventory.transform.position = new Vector2(InventoryWP0.transform.position.x, InventoryWP0.transform.position.y);
				IndicadorCuadroSelect.SetActive(false); CuadroSelect.SetActive(false);
				IndicadorCuadroSelect.transform.position = new Vector2(HelmetWP.transform.position.x, HelmetWP.transform.position.y);
				CuadroSelectPos = 1f;
				SelectButton = 1f;
				OnEquipPanel = 0f; OnUpgradePanel = 0f; OnEnhancePanel = 0f;
				PanelActive = 0f;
				GlidaSC.ToEvent = 0f;
			}
		}
	}

	/// <summary>
	/// CraftAmount recounts the GlidaSC material totals every physics step and sets each CanCraft
	/// flag to 1 when its recipe's thresholds are met and to 0 when they are not. For example,
	/// Cuero 5 ≥ 3 sets CanCraftCueroBlanco to 1.
	/// </summary>
	void CraftAmount() {//Material handler
		if (GlidaSC.Cuero == (GlidaSC.Cuero + 3f)) { CanCraftCueroBlanco++; }
		// Each flag is assigned in both branches, so after every call it is 0 or 1, overwriting
		// any earlier change to it.
		if (GlidaSC.Cuero >= 3f) { CanCraftCueroBlanco = 1f; } else { CanCraftCueroBlanco = 0f; }
		// Vidrio needs both PiedraLunar ≥ 2 and Crystal ≥ 2; for example, totals of 5 and 1 give
		// 0.
		if (GlidaSC.PiedraLunar >= 2f && GlidaSC.Crystal >= 2f) { CanCraftVidrio = 1f; } else { CanCraftVidrio = 0f; }
		if (GlidaSC.Mineral >= 2f) { CanCraftMetal = 1f; } else { CanCraftMetal = 0f; }
		if (GlidaSC.Hierbas >= 1f && GlidaSC.PiedraLunar >= 1f && GlidaSC.Crystal >= 1f) { CanCraftFuel = 1f; } else { CanCraftFuel = 0f; }
		if (GlidaSC.Hierbas >= 5f ) { CanCraftCañamo = 1f; } else { CanCraftCañamo = 0f; }

		// Upgrade recipes mix crafted and raw materials. Helmet1 needs CueroBlanco ≥ 3, Vidrio ≥ 2
		// and Metal ≥ 1. With CueroBlanco 3, Vidrio 1 and Metal 4, it stays at 0 until one more
		// Vidrio is crafted.
		if (GlidaSC.CueroBlanco >= 3f && GlidaSC.Vidrio >= 2f && GlidaSC.Metal >= 1f) { CanCraftUpgradeHelmet1 = 1f; } else { CanCraftUpgradeHelmet1 = 0f; }
		if (GlidaSC.CueroBlanco >= 3f && GlidaSC.Vidrio >= 3f && GlidaSC.Mineral >= 3f) { CanCraftUpgradeHelmet2 = 1f; } else { CanCraftUpgradeHelmet2 = 0f; }
		if (GlidaSC.CueroBlanco >= 5f && GlidaSC.Vidrio >= 2f && GlidaSC.Fuel >= 2f) { CanCraftUpgradeHelmet3 = 1f; } else { CanCraftUpgradeHelmet3 = 0f; }
		if (GlidaSC.CueroBlanco >= 5f && GlidaSC.Cañamo >= 5f && GlidaSC.Metal >= 2f) { CanCraftUpgradePetoA = 1f; } else { CanCraftUpgradePetoA = 0f; }
		if (GlidaSC.CueroBlanco >= 6f && GlidaSC.Cañamo >= 5f && GlidaSC.Crystal >= 5f) { CanCraftUpgradePetoB = 1f; } else { CanCraftUpgradePetoB = 0f; }
		// Belt1 and Belt2 differ only in their third ingredient, PiedraLunar or Mineral.
		if (GlidaSC.Cuero >= 3f && GlidaSC.Metal >= 1f && GlidaSC.PiedraLunar >= 1f) { CanCraftUpgradeBelt1 = 1f; } else { CanCraftUpgradeBelt1 = 0f; }
		if (GlidaSC.Cuero >= 3f && GlidaSC.Metal >= 1f && GlidaSC.Mineral >= 1f) { CanCraftUpgradeBelt2 = 1f; } else { CanCraftUpgradeBelt2 = 0f; }
		if (GlidaSC.CueroBlanco >= 3f && GlidaSC.Fuel >= 3f && GlidaSC.PiedraLunar >= 1f) { CanCraftUpgradeBoots = 1f; } else { CanCraftUpgradeBoots = 0f; }
		if (GlidaSC.Metal >= 1f && GlidaSC.Fuel >= 3f && GlidaSC.MechanicalParts >= 1f) { CanCraftUpgradeWeapon = 1f; } else { CanCraftUpgradeWeapon = 0f; }

		// Previews are updated only while OnEnhancePanel is above 0. Leaving Enhance therefore
		// keeps them as they were last set.
		if (OnEnhancePanel > 0f) {
			// For CuadroSelectPos 1 to 14, exactly one preview is active, and for 15 or above none
			// is. For example, 7 shows Helmet2Upgrade.
			if (CuadroSelectPos == 1f) { CueroBlancoCrafted.SetActive(true); } else { CueroBlancoCrafted.SetActive(false); }
			if (CuadroSelectPos == 2f) { VidrioCrafted.SetActive(true); } else { VidrioCrafted.SetActive(false); }
			if (CuadroSelectPos == 3f) {  MetalCrafted.SetActive(true); } else {  MetalCrafted.SetActive(false); }
			if (CuadroSelectPos == 4f) { FuelCrafted.SetActive(true); } else { FuelCrafted.SetActive(false); }
			if (CuadroSelectPos == 5f) { CañamoCrafted.SetActive(true); } else { CañamoCrafted.SetActive(false); }
			if (CuadroSelectPos == 6f) { Helmet1Upgrade.SetActive(true); } else { Helmet1Upgrade.SetActive(false); }
			if (CuadroSelectPos == 7f) { Helmet2Upgrade.SetActive(true); } else { Helmet2Upgrade.SetActive(false); }
			if (CuadroSelectPos == 8f) { Helmet3Upgrade.SetActive(true); } else { Helmet3Upgrade.SetActive(false); }
			if (CuadroSelectPos == 9f) { PetoAUpgrade.SetActive(true); } else { PetoAUpgrade.SetActive(false); }
			if (CuadroSelectPos == 10f) { PetoBUpgrade.SetActive(true); } else { PetoBUpgrade.SetActive(false); }
			if (CuadroSelectPos == 11f) { Belt1Upgrade.SetActive(true); } else { Belt1Upgrade.SetActive(false); }
			if (CuadroSelectPos == 12f) { Belt2Upgrade.SetActive(true); } else { Belt2Upgrade.SetActive(false); }
			if (CuadroSelectPos == 13f) { BootsUpgrade.SetActive(true); } else { BootsUpgrade.SetActive(false); }
			if (CuadroSelectPos == 14f) { WeaponUpgrade.SetActive(true); } else { WeaponUpgrade.SetActive(false); }
		}
	}

	/// <summary>
	/// Ends the save pulse that the Save row starts. Invoke runs it 0.2 seconds after the press.
	/// </summary>
	void SaveButtonCooldown() { GameStatusScript.SaveGame = 0f; }

	/// <summary>
	/// Sets NextButton at once, because a coroutine runs up to its first yield inside
	/// StartCoroutine. It then clears the flag after 0.2 seconds of scaled time. Overlapping runs
	/// are not cancelled: with one started at 0 and another at 0.1, the first clears the flag at
	/// 0.2. The lock can therefore end less than 0.2 seconds after the latest press.
	/// </summary>
	IEnumerator NextButtonCooldown() {
		NextButton = 1f;
		yield return new WaitForSeconds(0.2f);
		NextButton = 0f;
    }

	/// <summary>
	/// Works like NextButtonCooldown but for SelectButton. WaitForSeconds counts scaled time, so
	/// with Time.timeScale at 0 the lock is not released.
	/// </summary>
	IEnumerator SelectButtonCooldown() {
		SelectButton = 1f;
		yield return new WaitForSeconds(0.2f);
		SelectButton = 0f;
    }


	/// <summary>
	/// Opens the menu once per request. SpaceCraftTableScript.OnCraftTable acts as a one-shot flag
	/// that this method clears after showing the main list. It sets PanelActive to 1, so the
	/// main-menu block acts in this same step. Both locks are cleared but CuadroSelectPos is not,
	/// so the starting row is the 1 left by Start or the last close. GlidaSC.ToEvent is raised
	/// here, and the closes lower it through DebugAttackVoid.
	/// </summary>
	public void DebugVoid() {//Debug
        	if (SpaceCraftTableScript.OnCraftTable == true) {
			PanelActive = 1f;
            		GlidaSC.ToEvent = 1f;
           		PanelSpaceCraftTable.SetActive(true); MenuSpaceCraftTable.SetActive(true);
			PanelEquip.SetActive(false); PanelUpgrade.SetActive(false); PanelEnhance.SetActive(false);
			NextButton = 0f; SelectButton = 0f;
			SpaceCraftTableScript.OnCraftTable = false;
        	} 
    	}

	/// <summary>
	/// Only Start calls this. It hides the window, every panel, all fourteen previews and both
	/// cursors, but does not touch Inventory.
	/// </summary>
	void DeactiveObject() {//Panel
		PanelSpaceCraftTable.SetActive(false); MenuSpaceCraftTable.SetActive(false);
		PanelEquip.SetActive(false); PanelUpgrade.SetActive(false); PanelEnhance.SetActive(false);
		CañamoCrafted.SetActive(false); MetalCrafted.SetActive(false); VidrioCrafted.SetActive(false); FuelCrafted.SetActive(false); CueroBlancoCrafted.SetActive(false);
		Helmet1Upgrade.SetActive(false); Helmet2Upgrade.SetActive(false); Helmet3Upgrade.SetActive(false); PetoAUpgrade.SetActive(false); PetoBUpgrade.SetActive(false);
		Belt1Upgrade.SetActive(false); Belt2Upgrade.SetActive(false); BootsUpgrade.SetActive(false); WeaponUpgrade.SetActive(false);
		CuadroSelect.SetActive(false); IndicadorCuadroSelect.SetActive(false);
	}

	/// <summary>
	/// Holds GlidaSC.ToEvent at 1 for 0.2 seconds of scaled time, then sets it to 0. Nothing tracks
	/// a running instance, so starting it twice simply schedules two resets to 0.
	/// </summary>
	public IEnumerator DebugAttackVoid() {//Debug
		GlidaSC.ToEvent = 1f;
		yield return new WaitForSeconds(0.2f);
		GlidaSC.ToEvent = 0f;
    	}
}
