/*
 * Holds the game's data tables as static fields and offers typed lookups into the config table.
 * Load clears BaseItemRow and then rebuilds each table by passing the named asset's data to that
 * table type's constructor. LoadMaps rebuilds only the maps table. Every field is null until one
 * of these runs, and the GetConfig methods read Config directly, so calling them first throws
 * NullReferenceException.
 */
using UnityEngine;

public static class StaticData
{
	/// <summary>
	/// Each load assigns a new table instance, so references copied out earlier keep the old data.
	/// </summary>
	public static DataTable<MapRow>						Maps;
	/// <summary>
	/// Rows are matched on Key and read only through the GetConfig methods below.
	/// </summary>
	public static DataTable<ConfigRow>					Config;
	public static DataTable<ItemRow>					Items;
	public static DataTable<ShipRow>					Ships;
	public static DataTable<SlotRow>					Slots;
	public static DataTable<EffectRow>					Effects;
	public static DataTable<ProjectileRow>				Projectiles;
	public static DataTable<SkillRow>					Skills;
	public static DataTable<PerkItemRow>				PerkItems;
	public static DataTable<ItemBoxRow>					ItemBoxes;
	public static DataTable<AchievementRow>				Achievements;
	public static DataTable<BundleRow>					Bundles;
	public static DataTable<OfferBundleRow>				OfferBundles;
	public static DataTable<XPCurveRow>					XPCurves;
	public static DataTable<EvolutionRow>				Evolution;
	public static DataTable<ResourcesRow>				Resources;
	public static DataTable<CrewRow>					Crew;
	public static DataTable<CrewPerksRow>				CrewPerks;
	public static DataTable<ItemPerksRow>				ItemPerks;
	public static DataTable<EffectPerksRow>				EffectPerks;
	public static DataTable<CrewLevelRow>				CrewLevels;
	public static DataTable<XPBonusRow>					XPBonus;
	public static DataTable<TalentRow>					Talents;
	public static DataTable<UnlearningRow>				UnlearningCosts;
	public static DataTable<TimeToHCRow>				TimeToHC;
	public static DataTable<CaptainRow>					Captain;
	public static DataTable<StatsRow>					Stats;
	public static DataTable<IAPRow>						IAPs;
	public static DataTable<EmblemBasesRow>				EmblemBases;
	public static DataTable<EmblemIconsRow>				EmblemIcons;
	public static DataTable<InventoryUpgradePriceRow>	InventoryUpgradePrices;
	public static DataTable<InfamyLevel>				InfamyLevels;
	public static DataTable<Quest>						Quests;
	public static DataTable<QuestStep>					QuestSteps;
	public static DataTable<QuestObjective>				QuestObjectives;

	/// <summary>
	/// Replaces every table. Code holding an older table instance does not see the reloaded data.
	/// </summary>
	public static void Load(Assets assets)
	{
		BaseItemRow.Clear();	// Clear all the existing BaseItemRows.
								// We're going to start loading them up again.

		Load<DataTable<MapRow>>					(out Maps,						"maps",						assets);
		Load<DataTable<ConfigRow>>				(out Config,					"config",					assets);
		Load<DataTable<ItemRow>>				(out Items,						"items",					assets);
		Load<DataTable<ShipRow>>				(out Ships,						"ships",					assets);
		Load<DataTable<SlotRow>>				(out Slots,						"slots",					assets);
		Load<DataTable<EffectRow>>				(out Effects,					"effects",					assets);
		Load<DataTable<ProjectileRow>>			(out Projectiles,				"projectiles",				assets);
		Load<DataTable<SkillRow>>				(out Skills,					"skills",					assets);
		Load<DataTable<PerkItemRow>>			(out PerkItems,					"item_perks",				assets);
		Load<DataTable<ItemBoxRow>>				(out ItemBoxes,					"boxes",					assets);
		Load<DataTable<AchievementRow>>			(out Achievements,				"achievements",				assets);
		Load<DataTable<BundleRow>>				(out Bundles,					"bundles",					assets);
		Load<DataTable<OfferBundleRow>>			(out OfferBundles,				"offer_bundles",			assets);
		Load<DataTable<XPCurveRow>>				(out XPCurves,					"xp_curve",					assets);
		Load<DataTable<EvolutionRow>>			(out Evolution,					"evolution",				assets);
		Load<DataTable<ResourcesRow>>			(out Resources,					"resources",				assets);
		Load<DataTable<CrewRow>>				(out Crew,						"crew",						assets);
		Load<DataTable<CrewPerksRow>>			(out CrewPerks,					"crew_perks",				assets);
		Load<DataTable<ItemPerksRow>>			(out ItemPerks,					"item_perks",				assets);
		Load<DataTable<EffectPerksRow>>			(out EffectPerks,				"effect_perks",				assets);
		Load<DataTable<CrewLevelRow>>			(out CrewLevels,				"crew_levels",				assets);
		Load<DataTable<XPBonusRow>>				(out XPBonus,					"xp_bonus",					assets);
		Load<DataTable<TalentRow>>				(out Talents,					"talents",					assets);
		Load<DataTable<UnlearningRow>>			(out UnlearningCosts,			"unlearning_cost",			assets);
		Load<DataTable<TimeToHCRow>>			(out TimeToHC,					"time_to_HC",				assets);

		Load<DataTable<CaptainRow>>				(out Captain,					"captain",					assets);

		Load<DataTable<StatsRow>>				(out Stats,						"stats",					assets);
		Load<DataTable<IAPRow>>					(out IAPs,						"iaps",						assets);

		Load<DataTable<EmblemBasesRow>>			(out EmblemBases,				"emblem_bases",				assets);
		Load<DataTable<EmblemIconsRow>>			(out EmblemIcons,				"emblem_icons",				assets);

		Load<DataTable<InventoryUpgradePriceRow>>(out InventoryUpgradePrices,	"inventory_upgrade_prices",	assets);
		Load<DataTable<InfamyLevel>>			(out InfamyLevels,				"infamy_levels",			assets);
		Load<DataTable<Quest>>					(out Quests,					"quests",					assets);
		Load<DataTable<QuestStep>>				(out QuestSteps,				"quest_steps",				assets);
		Load<DataTable<QuestObjective>>			(out QuestObjectives,			"quest_objectives",			assets);
	}

	/// <summary>
	/// Unlike Load, this leaves BaseItemRow and all other tables untouched.
	/// </summary>
	public static void LoadMaps(Assets assets)
	{
		Load<DataTable<MapRow>>			(out Maps,						"maps",						assets);
	}

	/// <summary>
	/// Activator looks for a public constructor on T that takes the asset data as its single
	/// argument. A table type without one throws MissingMethodException.
	/// </summary>
	private static void Load<T>(out T table, string path, Assets assets)
		where T : class
	{
		table = System.Activator.CreateInstance(typeof(T), assets.GetData(path, false)) as T;
	}

	/// <summary>
	/// Single throws if the key is missing or appears on more than one row, and .Value throws if
	/// the row has no integer value.
	/// </summary>
	public static uint GetConfigUInt(string key)
	{
		return Config.Data.Single(r => r.Key == key).U32Val.Value;
	}

	public static int GetConfigInt(string key)
	{
		// The uint is cast to int, which in the default unchecked context wraps values above
		// int.MaxValue, so 4294967295 becomes -1.
		return (int)Config.Data.Single(r => r.Key == key).U32Val.Value;
	}

	public static int GetConfigIntOrDefault(string key, int defaultValue = 0)
	{
		// SingleOrDefault still throws on a duplicated key. Only a missing key or a row without an
		// integer value falls back to defaultValue, and a present value gets the same cast as
		// GetConfigInt.
		ConfigRow row = Config.Data.SingleOrDefault(r => r.Key == key);
		return row != null && row.U32Val.HasValue ? (int)row.U32Val.Value : defaultValue;
	}

	public static bool GetConfigBool(string key)
	{
		// Any nonzero integer counts as true, so a stored 2 gives true and 0 gives false.
		return Config.Data.Single(r => r.Key == key).U32Val.Value != 0;
	}

	public static bool GetConfigBoolOrDefault(string key, bool defaultValue = false)
	{
		ConfigRow row = Config.Data.SingleOrDefault(r => r.Key == key);
		// A missing key or a row with no integer value returns defaultValue rather than throwing.
		return row != null && row.U32Val.HasValue ? (row.U32Val.Value != 0) : defaultValue;
	}

	public static float GetConfigFloat(string key)
	{
		// Throws if the matching row's FloatVal has no value, for example a row that holds only an
		// integer.
		return Config.Data.Single(r => r.Key == key).FloatVal.Value;
	}

	public static string GetConfigString(string key)
	{
		// Returns StringVal exactly as stored, with no check on its content.
		return Config.Data.Single(r => r.Key == key).StringVal;
	}

	public static string GetConfigStringOrDefault(string key, string defaultValue = null)
	{
		ConfigRow row = Config.Data.SingleOrDefault(r => r.Key == key);
		// A present row returns its StringVal even if that is null or empty. defaultValue is used
		// only when no row has the key.
		return row == null ? defaultValue : row.StringVal;
	}
}
