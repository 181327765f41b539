/*
 * A scene singleton that only holds one prefab reference per dialog type, set in the inspector, so
 * that code can reach every dialog prefab from one shared place; it has no logic of its own.
 */
using UnityEngine;

public class DialogAssets : SingletonBehaviour<DialogAssets> {
	public GameObject ItemInfoDialog;
	public GameObject PerkInfoDialog;
	public GameObject BoxInfoDialog;
	public GameObject ConfirmationDialog;
	public GameObject PlayerInfoDialog;
	public GameObject FuseDialog;
	public GameObject EvolutionDialog;
	public GameObject PerkFitDialog;
	public GameObject BuyMissingResourcesDialog;
	public GameObject IAPShopDialog;
	public GameObject BuyShipDialog;
	public GameObject UpgradeShipDialog;
	public GameObject CaptainLevelUpDialog;
	public GameObject ViewGuildDialog;
	public GameObject TalentRequiredDialog;
	public GameObject OutOfPearlsDialog;
	public GameObject BoxOpeningDialog;
	public GameObject GuildMemberDialog;
	public GameObject GuildOptionsDialog;
	public GameObject FacebookLogoutDialog;
    public GameObject OfferDialog;
}
