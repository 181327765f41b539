/*
 * Row types for game data tables, each a plain field container that a DataTable<T> fills. Several
 * classes add a static PostProcess that takes the loaded table and registers its rows in static
 * dictionaries, so the matching Get methods can find them by numeric or text ID. Some PostProcess
 * methods also add a fixed offset to each row's numeric ID: ship 100000, crew perk 200000, effect
 * perk 300000, perk item and item perk 400000, item box 500000. This puts the categories in
 * separate ranges of the shared TypeMap and RowMap as long as raw IDs stay below 100000. Get
 * methods index their dictionary directly, so a missing key throws KeyNotFoundException.
 */
using System.Collections.Generic;
using Ocean.Data;
using UnityEngine;

public class PerkItemRow: BaseItemRow
{
        public string Description;
        public string Icon;
        public int SalvagePrice = 0;
        public string FittingGroup;
        public ResourceType.Type SalvageCurrency;
        
        /// <summary>
        /// Shifts each perk item's ID into the 400000 range, then registers the row under both the
        /// shifted ID and IDText in the maps shared with the other item row types. Later numeric
        /// lookups must use the shifted value: a raw ID 12 is stored as 400012. These maps are not
        /// cleared here, and running this again on the same rows would add the offset a second
        /// time.
        /// </summary>
        public new static void PostProcess(DataTable<PerkItemRow> table)
        {
            foreach (var row in table.Data)
            {
                row.ID += 400000u;
                TypeMap[row.ID] = ItemCategory.Perk;
				TypeMapStr[row.IDText] = ItemCategory.Perk;
				RowMap[row.ID] = row;
				RowMapStr[row.IDText] = row;
            }
        }
}


public class ShipRow: BaseItemRow
{       
        public bool InShipyard = false;
        public string Prefab;
	public string DeadPrefab;
        public string DeathEffect;
        public string Icon;
        public string[] Slots;
        public int AttackPoints = 0;
        public int ControlPoints = 0;
        public int DefencePoints = 0;
        public int PassivePoints = 0;
	
        public string[] Group;
        public string Class;
		public float Speed = 0;
        public float Agility = 0;
        public float HP = 0;
        public float TurretAngularVelocity = 0;
        public float AccelerationForce = 0;
        public float DecelerationForce = 0;
        public float WaveFactor = 0;
        public float SlideFactor = 0;
        public float UphillEffect;
        public float DownhillEffect;
        
        public string UpgradeTo;
        public int CaptainRequirement;
        public int Defence;
        public float MaxSpeed;
        public float MaxAgility;
        public float MaxTurretAngularVelocity;
        public float MaxDefence;
        public float Mass;

        /// <summary>
        /// Object links set by PostProcess from the UpgradeTo text ID; each stays null when no row
        /// in the same table matches.
        /// </summary>
        public ShipRow UpgradeToResolved;
        public ShipRow UpgradeFromResolved;
	
	public Color Color;
	
        /// <summary>
        /// Registers each ship in the 100000 range under its shifted ID and its IDText, as the
        /// other item rows do, then resolves upgrade links by text ID.
        /// </summary>
        public new static void PostProcess(DataTable<ShipRow> table)
        {
            foreach (var row in table.Data)
            {
                row.ID += 100000u;
                TypeMap[row.ID] = ItemCategory.Ship;
		TypeMapStr[row.IDText] = ItemCategory.Ship;
				RowMap[row.ID] = row;
				RowMapStr[row.IDText] = row;
            }

            // Compares each row's UpgradeTo with every row's IDText, which costs n squared
            // comparisons, and sets the link in both directions on a match. Example: if row A has
            // UpgradeTo "b" and row B has IDText "b", A.UpgradeToResolved becomes B and
            // B.UpgradeFromResolved becomes A. If several ships upgrade to the same row, that
            // row's UpgradeFromResolved keeps the last one in table order.
            foreach (var row in table.Data)
            {
                var front = row;
                foreach (var potentialTo in table.Data)
                {
                    if (front.UpgradeTo == potentialTo.IDText)
                    {
                        potentialTo.UpgradeFromResolved = front;
                        front.UpgradeToResolved = potentialTo;
                    }
                }
            }
        }
	
	/// <summary>
	/// Maps a slot category to the matching points field of this ship; any category the switch does
	/// not list yields 0.
	/// </summary>
	public int GetPoints(ItemSlotCategory.Ctg cat)
	{
		switch (cat)
		{
		case ItemSlotCategory.Ctg.ATTACK:
			return AttackPoints;
		case ItemSlotCategory.Ctg.CONTROL:
			return ControlPoints;
		case ItemSlotCategory.Ctg.DEFENSE:
			return DefencePoints;
		case ItemSlotCategory.Ctg.PASSIVE:
			return PassivePoints;
		}
		
		return 0;
	}
}

public class ItemBoxRow: BaseItemRow
{
        public string Category;
	public string Description;
	public string Icon;
        public int InventoryNeed;

        /// <summary>
        /// Same registration as the other item rows, with a 500000 offset: a raw ID 3 becomes
        /// 500003.
        /// </summary>
        public new static void PostProcess(DataTable<ItemBoxRow> table)
        {
            foreach (var row in table.Data)
            {
                row.ID += 500000u;
                TypeMap[row.ID] = ItemCategory.Box;
				TypeMapStr[row.IDText] = ItemCategory.Box;
                RowMap[row.ID] = row;
                RowMapStr[row.IDText] = row;
            }
        }
}

public class SlotRow: BaseRow
{
        public uint ID;
    public string IDText;
        public ItemSlotCategory.Ctg SlotCategory;
        public string[] ItemRestriction;
}

public class EffectRow : BaseRow
{
	/// <summary>
	/// Keyed by EffectID. Each row class declares its own static map, so a lookup in one table
	/// never returns rows of another.
	/// </summary>
	protected static Dictionary<string, EffectRow> RowMap = new Dictionary<string, EffectRow>();
	public string EffectID;
	public float? TriggerInterval;
	public EffectsReason.Reason Reason;
	public EffectsCondition.Condition Condition1;
	public EffectsCondition.Condition Condition2;
	public string ConditionValue1;
	public string ConditionValue2;
	public float ProcRate;
	public EffectsProcAction.Action ProcAction;
	public string Visual;
	public float? Duration;
	public string BuffPerk;

	/// <summary>
	/// Indexes the map directly, so PostProcess must have run first. An unknown ID throws
	/// KeyNotFoundException, and a null ID throws ArgumentNullException.
	/// </summary>
	public static EffectRow Get(string ID)
	{
		return RowMap[ID];
	}
	
	/// <summary>
	/// Clears the map before filling it, so a reload replaces the previous rows instead of mixing
	/// with them. When two rows share an EffectID, the later one wins.
	/// </summary>
	public static new void PostProcess(DataTable<EffectRow> table)
	{
		RowMap.Clear();
		for (int i = 0; i < table.Data.Count; ++i)
		{
			RowMap[table.Data[i].EffectID] = table.Data[i];
		}
	}
}

public class ProjectileRow : BaseRow
{
	protected static Dictionary<string, ProjectileRow> RowMap = new Dictionary<string, ProjectileRow>();
	public string ProjectileID;
	public string Visual;
	public ProjectileType.Type Type;
	public float? Radius;
	public bool? PredictShipCollisions;

	public static ProjectileRow Get(string ID)
	{
		return RowMap[ID];
	}
	
	/// <summary>
	/// Same rebuild as for effects, keyed by ProjectileID.
	/// </summary>
	public static new void PostProcess(DataTable<ProjectileRow> table)
	{
		RowMap.Clear();
		for (int i = 0; i < table.Data.Count; ++i)
		{
			RowMap[table.Data[i].ProjectileID] = table.Data[i];
		}
	}
}

public class SkillRow: BaseRow
{
        protected static Dictionary<string, SkillRow> RowMap = new Dictionary<string, SkillRow>();
        public string ID;
        public string[] Group;
        public uint AutoAim;
        public SkillAiming.Type Aiming;
        public string AimingVisualization;
        public float? AimingData;
        public float? AimingSpread;
        public float? MinRange;
        public float? MaxRange;
        public float? AimingRange;
        public float? MaxRangeTargetingModifier;
        public float? ArcHeight;
        public float? FlightTime;
        public float Cooldown;
        public float? ProjectileSpeed;
        public uint? ProjectileCount;
        public string ProjectileSpread;
        public float? ArmingDistance;
        public string DurationEffect;
        public string ProcRateEffect;
        public string TickIntervalEffect;
        public string ArmingTimeEffect;
	
        public static SkillRow Get(string ID)
        {
            return RowMap[ID];
        }

	/// <summary>
	/// Same rebuild, keyed by the skill's text ID; Get throws for a skill that is not in the table.
	/// </summary>
	public static new void PostProcess(DataTable<SkillRow> table)
	{
		RowMap.Clear();
		for (int i = 0; i < table.Data.Count; ++i)
		{
		    RowMap[table.Data[i].ID] = table.Data[i];
		}
	}
}

public class AchievementRow: BaseRow
{       public enum AchievementStatus {
		ENABLED,
		DISABLED,
	};

	public uint ID;
	public string IDText;
	public string Name;
	public string Description;
	public string Icon;
	public Achievement.Group Group;
	public uint Tier;
	public ulong Requirement = 0;
	public string Reward;
	public AchievementStatus Status;
	public string GameCenterID;
	public string GooglePlayID;
			
}

public class BundleRow: BaseRow
{
	public string BundleID;
        public string[] Items;
	public int? HC;
        public int? SC_ITEM;
        public int? SC_CREW;
        public int? VICTORY_TOKEN;
        public int? InventorySlots;
}

public class OfferBundleRow : BaseRow
{
	public uint ID;
	public string OfferBundleID;
	public string Name;
	public string Description;
	public string Icon;
	public string ItemBundleID;
	public uint OfferDiscount;
	public int IAPID;
}

public class XPCurveRow : BaseRow
{
	public string CurveID;
	public int[] Values;

	/// <summary>
	/// Turns each curve's per-level increments into running totals in place, starting at index 1
	/// and then forcing index 0 to 0. Example: Values {5, 10, 20, 30} becomes {0, 10, 30, 60}, and
	/// the 5 is discarded. Each Values array needs at least one element, and a second call on the
	/// same rows would accumulate the totals again.
	/// </summary>
	public static new void PostProcess(DataTable<XPCurveRow> table)
	{
		for (int i = 0; i < table.Data.Count; ++i)
		{
			int total = 0;
			int[] values = table.Data[i].Values;
			for (int j = 1; j < values.Length; ++j)
			{
				total += values[j];
				values[j] = total;
			}
			values[0] = 0;
		}
	}
}

public class EvolutionRow : BaseRow
{
	public uint EvolutionID;
	public string SourceID;
	public string[] Materials;
	public uint Price;
	public ResourceType.Type Currency;
	public string TargetID;
	public string TalentRequirement;
}

public class ResourcesRow : BaseRow
{
	public ResourceType.Type ResourceID;
	public string Icon;
	public float ConversionRatio;
}

public class CrewRow: BaseRow
{
	/// <summary>
	/// Two maps over the same rows, one by numeric ID and one by IDText. Crew IDs get no offset.
	/// </summary>
	protected static Dictionary<uint, CrewRow> RowMap = new Dictionary<uint, CrewRow>();
	protected static Dictionary<string, CrewRow> RowMapStr = new Dictionary<string, CrewRow>();

	public uint ID;
		public string IDText;
		public string Name;
		public string Icon;
		public Color Color;
		public string Description;

	public static CrewRow Get(uint ID)
	{
		return RowMap[ID];
	}

	public static CrewRow Get(string ID)
	{
		return RowMapStr[ID];
	}
	
	/// <summary>
	/// Clears and refills both maps together, so they always hold the same rows; for a duplicate
	/// key, the later row wins.
	/// </summary>
	public static new void PostProcess(DataTable<CrewRow> table)
	{
		RowMap.Clear();
		RowMapStr.Clear();
		for (int i = 0; i < table.Data.Count; ++i)
		{
			RowMap[table.Data[i].ID] = table.Data[i];
			RowMapStr[table.Data[i].IDText] = table.Data[i];
		}
	}
}

/// <summary>
/// Fields shared by item, crew and effect perk rows. Each subclass applies its own ID offset in its
/// PostProcess: 400000, 200000 and 300000.
/// </summary>
public class BasePerkRow: BaseRow
{
        public uint ID;
        public string SkillGroup;
        public string SkillGroupName;        
	public string EffectGroup;
        public PerksAttribute.Attribute? Attribute;
        public PerksAttributeOperation.Operation? AttributeOperation;
        public float? AttributeValue;
        public PerksType.Type Type;
        public PerksScope.Scope Scope;
}
	
public class ItemPerksRow : BasePerkRow
{
	protected static Dictionary<uint, ItemPerksRow> RowMap = new Dictionary<uint, ItemPerksRow>();
	public string ItemName;
	public string Name;
	public string Description;
	public string Icon;
	public string SkillGroupIcon;
	public bool ShowValueAsPercentage;

	public static ItemPerksRow Get(uint ID)
	{
		return RowMap[ID];
	}

	/// <summary>
	/// Shifts IDs by 400000 as PerkItemRow does, so Get(uint) expects the shifted ID. Unlike the
	/// item rows, it keeps its own map and clears it first. The offset is still reapplied if the
	/// same rows pass through twice.
	/// </summary>
	public static new void PostProcess(DataTable<ItemPerksRow> table)
	{
		RowMap.Clear();
		for (int i = 0; i < table.Data.Count; ++i)
		{
			table.Data[i].ID += 400000u;
			RowMap[table.Data[i].ID] = table.Data[i];
		}
	}
}

public class CrewPerksRow: BasePerkRow
{
        protected static Dictionary<string, CrewPerksRow> RowMap = new Dictionary<string, CrewPerksRow>();

        public string IDText;
	public bool? ShowValueAsPercentage;
	
        public static CrewPerksRow Get(string ID)
        {
            return RowMap[ID];
        }

        /// <summary>
        /// Returns null instead of throwing. A null ID is caught before TryGetValue, which would
        /// throw on a null key, and a missing key leaves cpr at null.
        /// </summary>
        public static CrewPerksRow GetOrDefault(string ID)
        {
			if (ID == null)
				return null;
			CrewPerksRow cpr;
			RowMap.TryGetValue(ID, out cpr);
			return cpr;
        }

    /// <summary>
    /// The 200000 offset changes only the ID field. The map is keyed by IDText, so Get and
    /// GetOrDefault do not depend on it.
    /// </summary>
    public static new void PostProcess(DataTable<CrewPerksRow> table)
        {
			RowMap.Clear();
			for (int i = 0; i < table.Data.Count; ++i)
			{
				table.Data[i].ID += 200000u;
				RowMap[table.Data[i].IDText] = table.Data[i];
			}
        }
}

public class EffectPerksRow: BasePerkRow
{
        protected static Dictionary<string, EffectPerksRow> RowMap = new Dictionary<string, EffectPerksRow>();

        public string IDText;
        public PerksBuffType.BuffType BuffType;
        public string BuffIcon;
        public Color? BuffColor;
	    public Color? BuffRingColor;
        public bool IsBuff;
	
        public static EffectPerksRow Get(string ID)
        {
            return RowMap[ID];
        }

	/// <summary>
	/// Applies a 300000 offset to ID, but keys the map by IDText, as crew perks do.
	/// </summary>
	public static new void PostProcess(DataTable<EffectPerksRow> table)
	{
		RowMap.Clear();
		for (int i = 0; i < table.Data.Count; ++i)
		{
		    table.Data[i].ID += 300000u;
		    RowMap[table.Data[i].IDText] = table.Data[i];
		}
	}
}

public class CrewLevelRow: BaseRow
{
        public string IDText;
        public int Level;
        public int CaptainRequirement;
        public int XP;
        public int TrainingTime;
        public int Price;
        public ResourceType.Type Currency;
        public string[] Talents;
}

public class XPBonusRow : BaseRow
{
        public int Count;
        public float Multiplier;
}

public class TalentRow: BaseRow
{
        protected static Dictionary<string, TalentRow> RowMap = new Dictionary<string, TalentRow>();

        public int ID;
        public string TalentID;
        public TalentType.Type Type;
        public string PerkID;
        public string Image;
        public string Icon;
        public string IconDescription;
        public string Exclusion;
        public float? FusingGroupBonus;
        public string[] FusingGroups;
        public float? SCCrewBonus;
        public float? SCItemBonus;
        public Color? Color;
        public string TalentDescription;
	
        public static TalentRow Get(string ID)
        {
            return RowMap[ID];
        }

    /// <summary>
    /// Keyed by TalentID, and the numeric ID keeps its table value.
    /// </summary>
    public static new void PostProcess(DataTable<TalentRow> table)
        {
			RowMap.Clear();
			for (int i = 0; i < table.Data.Count; ++i)
			{
				var row = table.Data[i];
				row.ID = row.ID;
				RowMap[table.Data[i].TalentID] = table.Data[i];
			}
        }
}

public class UnlearningRow: BaseRow
{
       public int Points;
       public int Time;
}

public class TimeToHCRow: BaseRow
{
       public int Hours;
       public int HC;
}

public class CaptainRow: BaseRow
{
       public int LevelID;
       public uint XPReq;
       public string RewardBundleID;
        public int SCItemLimit;
        public int SCCrewLimit;
        public int VictoryTokenLimit;
}

public class StatsRow: BaseRow
{
        protected static Dictionary<string, StatsRow> RowMap = new Dictionary<string, StatsRow>();

        public string ID;
        public string[] Group;
	public string[] Perks;
	
        public static StatsRow Get(string ID)
        {
            return RowMap[ID];
        }
	
	/// <summary>
	/// Rebuilds the map keyed by ID; a later duplicate ID replaces the earlier row.
	/// </summary>
	public static new void PostProcess(DataTable<StatsRow> table)
	{
		RowMap.Clear();
		for (int i = 0; i < table.Data.Count; ++i)
		{
		    RowMap[table.Data[i].ID] = table.Data[i];
		}
	}
}

public class IAPRow: BaseRow
{
	public uint ID;
	public string IAPID;
	public ResourceType.Type Currency;
	public uint Amount;
	public string Image;
	public string Text;
	public string Ribbon;
	public int Context;
	public int Placement;
}

public class EmblemBasesRow: BaseRow
{
	public uint ID;
	public bool Flippable;
	public bool SecondHue;
	public string Filename;
}

public class EmblemIconsRow: BaseRow
{
	public uint ID;
	public bool Selectable;
	public string Filename;
}

public class InventoryUpgradePriceRow: BaseRow
{
	public ResourceType.Type Currency;
	public int Cost;
}

public class InfamyLevel : BaseRow
{
	public uint Infamy;
	public string TextID;
}

public class Quest : BaseRow
{
	public uint ID;
	public string TextID;
	public string Name;
	public string Icon;
	public int Rarity;
	public string[] Steps;
}

public class QuestStep : BaseRow
{
	public uint ID;
	public string TextID;
	public string Description;
	public string[] Objectives;
}

public class QuestObjective : BaseRow
{
	public uint ID;
	public string TextID;
	public string Description;
	public uint Count;
	public string ConditionName;
}
