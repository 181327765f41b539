/// <summary>
/// String constants that name tutorial steps; each value equals its own constant name, so a stored
/// string still reads as the step it names. The Hub steps cover the hub flow through
/// HubTutorialComplete. The crew steps are grouped by crew member as select, hire or train steps
/// and talent steps, and the shop, shipyard and matchmaking groups come after them. Because the
/// values are const, they are compiled into the code that uses them, so changing a string means
/// rebuilding that code.
/// </summary>
public static class TutorialStep
{
    public const string HubWelcome = "HubWelcome";

    public const string HubContinueCrew = "HubContinueCrew";

    public const string HubShipyardOpenBox = "HubShipyardOpenBox";

    public const string HubContinueShipyard = "HubContinueShipyard";

    public const string HubShop = "HubShop";

    public const string HubShipyardEquip = "HubShipyardEquip";

    public const string HubBattle1 = "HubBattle1";

    public const string HubBattle2 = "HubBattle2";

    public const string HubBattle3 = "HubBattle3";

    public const string HubShipyard = "HubShipyard";

    public const string HubCrewMoreTraining = "HubCrewMoreTraining";

    public const string HubTutorialComplete = "HubTutorialComplete";

    public const string CrewTrainBhurt = "CrewTrainBhurt";
    public const string CrewHurryBhurt = "CrewHurryBhurt";
    public const string CrewSelectBhurtTalent = "CrewSelectBhurtTalent";
    public const string CrewActivateBhurtTalent = "CrewActivateBhurtTalent";

    public const string CrewSelectSwift = "CrewSelectSwift";
    public const string CrewHireSwift = "CrewHireSwift";
    public const string CrewHireSwiftStarted = "CrewHireSwiftStarted";
    public const string CrewSelectSwiftTalent = "CrewSelectSwiftTalent";
    public const string CrewActivateSwiftTalent = "CrewActivateSwiftTalent";

    public const string CrewSelectIsak = "CrewSelectIsak";
    public const string CrewHireIsak = "CrewHireIsak";
    public const string CrewHireIsakStarted = "CrewHireIsakStarted";

    public const string Shop = "Shop";
    public const string ShopItemBought = "ShopItemBought";

    public const string ShipyardOpenBox = "ShipyardOpenBox";
    public const string ShipyardFuse = "ShipyardFuse";
    public const string ShipyardFusing = "ShipyardFusing";
    public const string ShipyardFuseDone = "ShipyardFuseDone";
    public const string ShipyardEquip = "ShipyardEquip";
    public const string ShipyardEquipDone = "ShipyardEquipDone";

    public const string Matchmaking1 = "Matchmaking1";
    public const string Matchmaking2 = "Matchmaking2";
    public const string Matchmaking3 = "Matchmaking3";
}
