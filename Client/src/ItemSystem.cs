/*
 * Works out item and ship stats by adding bonuses from crew talents and from perks on inventory
 * items to a base value read from static data rows. ComputeStatEx gets the base value from
 * GetBaseStat, collects matching perks through FilterPerk, and sums them by operation into a Stat,
 * whose FinalValue gives the result. ComputeStat is a shortcut that takes an owned item and
 * returns only FinalValue. CanEvolve separately checks the evolution table against the crew's
 * unique talents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ocean.Data;
using Attribute = Ocean.Data.PerksAttribute.Attribute;


public class ItemSystem
{
	/// <summary>
	/// Result of CanEvolve: the item has an evolution row and any talent it needs, it lacks that
	/// talent, or it has no row.
	/// </summary>
	public enum EvolveStatus
	{
		CAN_EVOLVE,
		MISSING_TALENT,
		NO_EVOLUTION
	}
	
    /// <summary>
    /// SingleOrDefault returns null when no evolution row has this SourceID, and it throws if more
    /// than one row does. A null or empty TalentRequirement means no talent is needed.
    /// </summary>
    public static ItemSystem.EvolveStatus CanEvolve(ItemRow itemrow)
    {
	    EvolutionRow row = StaticData.Evolution.Data.SingleOrDefault<EvolutionRow>((EvolutionRow r) => r.SourceID == itemrow.IDText);
	    if (row == null)
	    {
	    	return ItemSystem.EvolveStatus.NO_EVOLUTION;
	    }
	    return (string.IsNullOrEmpty(row.TalentRequirement) || CrewController.UniqueTalents.Contains(row.TalentRequirement)) ? ItemSystem.EvolveStatus.CAN_EVOLVE : ItemSystem.EvolveStatus.MISSING_TALENT;
    }
	
	public struct Stat
	{
		/// <summary>
		/// Additive parts are summed first, then scaled by one plus the summed multiplicative
		/// fractions. For example, base 10 with additive bonuses 2 and 3 and multipliers 0.1 and
		/// 0.2 gives 15 × 1.3 = 19.5.
		/// </summary>
		public float FinalValue { get { return ( BaseValue + CrewBonusAdditive + ItemBonusAdditive ) * ( 1f + CrewBonusMultiplicative + ItemBonusMultiplicative ); } }
		public float BaseValue;
		public float CrewBonusAdditive;
		public float CrewBonusMultiplicative;
		public float ItemBonusAdditive;
		public float ItemBonusMultiplicative;
	}
	
	/// <summary>
	/// Passes no type id or experience override, so the stat is read from the item's own data and
	/// value.
	/// </summary>
	public static float ComputeStat( InventoryItemBase item, Attribute stat )
	{
		return ComputeStatEx(stat, item, null).Value.FinalValue;
	}
	/// <summary>
	/// Returns null when the stat does not fit the row type. Skill stats need an ItemRow and ship
	/// stats need a ShipRow, and that null makes ComputeStatEx return null. When item is null,
	/// item_type_id must have a value, or .Value throws.
	/// </summary>
	private static float? GetBaseStat( Attribute stat, InventoryItemBase item, uint? item_type_id, uint? exp_override )
	{
		BaseItemRow item_data = item != null ? item.BaseData : BaseItemRow.GetRow<BaseItemRow>(item_type_id.Value);
		
		switch ( stat )
		{
			case Ocean.Data.PerksAttribute.Attribute.COOLDOWN:
				{
					var skill = item_data as ItemRow;
					if ( skill == null )
						return null;
					return SkillRow.Get(skill.TypeID).Cooldown;
				}
			case Ocean.Data.PerksAttribute.Attribute.MAX_RANGE:
				{
					var skill = item_data as ItemRow;
					if ( skill == null )
						return null;
					return SkillRow.Get(skill.TypeID).MaxRange;
				}
			case Ocean.Data.PerksAttribute.Attribute.PROJECTILE_SPEED:
				{
					var skill = item_data as ItemRow;
					if ( skill == null )
						return null;
					return SkillRow.Get(skill.TypeID).ProjectileSpeed;
				}
			case Ocean.Data.PerksAttribute.Attribute.PROJECTILE_COUNT:
				{
					var skill = item_data as ItemRow;
					if ( skill == null )
						return null;
					return (float?)SkillRow.Get(skill.TypeID).ProjectileCount;
				}
			// An existing item reports its own Value. With an override, a new InventoryItem is
			// built with that experience to get the value at that level. With no item, both
			// item_type_id and exp_override must have values.
			case Ocean.Data.PerksAttribute.Attribute.BASE_VALUE:
				{
					if ( item != null && !exp_override.HasValue )
						return (item as InventoryItem).Value;
					else if ( item != null && exp_override.HasValue )
						return new InventoryItem(item.TypeID, exp_override.Value).Value;
					else
						return new InventoryItem(item_type_id.Value, exp_override.Value).Value;
				}
			case Ocean.Data.PerksAttribute.Attribute.CRITICAL_CHANCE:
				{
					// Always null, so ComputeStatEx returns null for this attribute.
					return null;
				}
			case Ocean.Data.PerksAttribute.Attribute.PROC_RATE:
				{
					var skill = item_data as ItemRow;
					if ( skill == null )
						return null;
					var effect_row_name = SkillRow.Get(skill.TypeID).ProcRateEffect;
					// A skill with no named proc-rate effect has no base value for this stat.
					if ( effect_row_name == null )
						return null;
					var effect = EffectRow.Get(effect_row_name);
					return effect.ProcRate;
				}
			case Ocean.Data.PerksAttribute.Attribute.DURATION:
				{
					var skill = item_data as ItemRow;
					if ( skill == null )
						return null;
					var effect_row_name = SkillRow.Get(skill.TypeID).DurationEffect;
					if ( effect_row_name == null )
						return null;
					var effect = EffectRow.Get(effect_row_name);
					return effect.Duration;
				}
			case Ocean.Data.PerksAttribute.Attribute.SPEED:
				{
					var skill = item_data as ShipRow;
					if ( skill == null )
						return null;
					return skill.Speed;
				}
			case Ocean.Data.PerksAttribute.Attribute.HIT_POINTS:
				{
					var skill = item_data as ShipRow;
					if ( skill == null )
						return null;
					return skill.HP;
				}
			case Ocean.Data.PerksAttribute.Attribute.DEFENCE:
				{
					var skill = item_data as ShipRow;
					if ( skill == null )
						return null;
					return (float?)skill.Defence;
				}
			case Ocean.Data.PerksAttribute.Attribute.AGILITY:
				{
					var skill = item_data as ShipRow;
					if ( skill == null )
						return null;
					return (float?)skill.Agility;
				}
			case Ocean.Data.PerksAttribute.Attribute.TURRET_ANGULAR_VELOCITY:
				{
					var skill = item_data as ShipRow;
					if ( skill == null )
						return null;
					return (float?)skill.TurretAngularVelocity;
				}
			case Ocean.Data.PerksAttribute.Attribute.BLAST_RADIUS:
				{
					var skill = item_data as ItemRow;
					if ( skill == null )
						return null;
					return SkillRow.Get(skill.TypeID).AimingData;
				}
			case Ocean.Data.PerksAttribute.Attribute.AIMING_SPREAD:
				{
					var skill = item_data as ItemRow;
					if ( skill == null )
						return null;
					return SkillRow.Get(skill.TypeID).AimingSpread;
				}
			default:
				// Any attribute without a case here throws rather than returning null.
				throw new ArgumentException();
		}
	}
	
	/// <summary>
	/// Keeps only STAT perks for the requested attribute. A perk with an empty SkillGroup applies
	/// to every item. Otherwise the group of the ship, skill or stats row must contain it. Other
	/// item row types, and other ItemRow types, never match.
	/// </summary>
	private static bool FilterPerk( BasePerkRow perk, BaseItemRow item, Attribute stat )
	{
		if ( perk.Type != PerksType.Type.STAT )
			return false;
		if ( perk.Attribute != stat )
			return false;
		if ( perk.SkillGroup == string.Empty )
			return true;
		if ( item is ShipRow )
		{
			var ship = item as ShipRow;
			return (ship.Group).Contains(perk.SkillGroup);
		}
		else if ( item is ItemRow )
		{
			var iitem = item as ItemRow;
			if ( iitem.Type == ItemType.Type.SKILL )
				return (SkillRow.Get(iitem.TypeID).Group).Contains(perk.SkillGroup);
			else if ( iitem.Type == ItemType.Type.STAT )
				return (StatsRow.Get(iitem.TypeID).Group).Contains(perk.SkillGroup);
		}
		return false;
	}

	/// <summary>
	/// Returns null exactly when GetBaseStat does. Otherwise it returns a Stat holding the base
	/// value plus separate crew and item bonus sums.
	/// </summary>
	public static Stat? ComputeStatEx( Attribute stat, InventoryItemBase item, uint? item_type_id = null, uint? exp_override = null )
	{
		BaseItemRow item_data = item != null ? item.BaseData : BaseItemRow.GetRow<BaseItemRow>(item_type_id.Value);
		
		var base_value = GetBaseStat(stat, item, item_type_id, exp_override);
		if ( base_value == null )
			return null;
		
		var computed_stat = new Stat();
		
		// Each talent is paired with weight 1f, so the crew _BASE operations below add
		// AttributeValue × 1. Talents whose perk id has no CrewPerksRow are skipped.
		var talents = from t in CrewController.Talents
						let perk = CrewPerksRow.GetOrDefault(t.PerkID)
						where perk != null && ( perk.Scope == PerksScope.Scope.THIS_ITEM || perk.Scope == PerksScope.Scope.GROUP || perk.Scope == PerksScope.Scope.SELF )
						where FilterPerk( perk, item_data, stat )
						select new KeyValuePair<BasePerkRow, float>( perk, 1f );
		
		// With no item, these fallback values still select the items of that context, and the
		// index excludes only items whose Index equals it.
		var context = item != null ? item.Context : -3;
		var index = item != null ? item.Index : -1;
		
		// Only InventoryItem entries in the same context count; other InventoryItemBase entries
		// are dropped.
		var all_items = from i in InventoryController.Instance.Items
					where i.Value.Context == context
					let item_ = i.Value as InventoryItem
					where item_ != null
					select item_;
		
		// Entries sharing the item's Index. A null result leaves both item_perks and effects
		// empty.
		var items = item != null ? (from i in all_items
									where i.Index == item.Index
									select i) : null;
		
		// The item's own perks apply only with THIS_ITEM or SELF scope.
		var item_perks = items != null ? (from i in items
		                                  from p in i.Perks
		                                  select new KeyValuePair<BasePerkRow, InventoryItem>( ItemPerksRow.Get(p), i ) into p
		                                  where p.Key.Scope == PerksScope.Scope.THIS_ITEM || p.Key.Scope == PerksScope.Scope.SELF
		                                  where FilterPerk( p.Key, item_data, stat )
		                                  select p) : new List<KeyValuePair<BasePerkRow, InventoryItem>>();
		// Stat-type items also pass on their Stats.Perks, taken from EffectPerksRow, but only
		// those with THIS_ITEM scope.
		var effects = items != null ? (from i in items
		                               where i.ItemData.Type == ItemType.Type.STAT
		                               from p in i.Stats.Perks
		                               select new KeyValuePair<BasePerkRow, InventoryItem>( EffectPerksRow.Get(p), i ) into p
		                               where p.Key.Scope == PerksScope.Scope.THIS_ITEM
		                               where FilterPerk( p.Key, item_data, stat )
		                               select p) : new List<KeyValuePair<BasePerkRow, InventoryItem>>();
		// Perks on the other items in the context apply with GROUP or SELF scope, so a SELF perk
		// affects both its owner and every other item there.
		var inventory = from i in all_items
					  where i.Index != index
					  from p in i.Perks
					  select new KeyValuePair<BasePerkRow, InventoryItem>( ItemPerksRow.Get(p), i )
					  	into p where p.Key.Scope == PerksScope.Scope.GROUP || p.Key.Scope == PerksScope.Scope.SELF
							where FilterPerk( p.Key, item_data, stat )
							select p;
		var inventory_effects = from i in all_items
							    where i.Index != index
								where i.ItemData.Type == ItemType.Type.STAT
							  	from p in i.Stats.Perks
							  	select new KeyValuePair<BasePerkRow, InventoryItem>( EffectPerksRow.Get(p), i )
							  		into p where p.Key.Scope == PerksScope.Scope.GROUP || p.Key.Scope == PerksScope.Scope.SELF
							  			where FilterPerk( p.Key, item_data, stat )
							  			select p;
		
		// These queries are deferred, so each Where below enumerates the inventory again and
		// reruns FilterPerk.
		IEnumerable<KeyValuePair<BasePerkRow, InventoryItem>> all = item_perks.Concat(effects).Concat(inventory).Concat(inventory_effects);
		
		// ADDITIVE adds AttributeValue as it is. ADDITIVE_BASE multiplies it by the talent weight,
		// which is always 1f here.
		computed_stat.CrewBonusAdditive = talents.Where( p => p.Key.AttributeOperation == PerksAttributeOperation.Operation.ADDITIVE ).Select( p => p.Key.AttributeValue.Value ).Sum() +
										  talents.Where( p => p.Key.AttributeOperation == PerksAttributeOperation.Operation.ADDITIVE_BASE ).Select( p => p.Key.AttributeValue.Value * p.Value ).Sum();
		computed_stat.CrewBonusMultiplicative = talents.Where( p => p.Key.AttributeOperation == PerksAttributeOperation.Operation.MULTIPLICATIVE ).Select( p => p.Key.AttributeValue.Value ).Sum() +
		                                        talents.Where( p => p.Key.AttributeOperation == PerksAttributeOperation.Operation.MULTIPLICATIVE_BASE ).Select( p => p.Key.AttributeValue.Value * p.Value ).Sum();
		// For item perks, ADDITIVE_BASE multiplies AttributeValue by the source item's Value, so
		// 0.5 on an item worth 40 adds 20. ADDITIVE_BASE_BUFFED adds the source item's whole
		// buffed BASE_VALUE, computed by a recursive ComputeStatEx call that ignores
		// AttributeValue.
		computed_stat.ItemBonusAdditive = all.Where( p => p.Key.AttributeOperation == PerksAttributeOperation.Operation.ADDITIVE ).Select( p => p.Key.AttributeValue.Value ).Sum() +
		                                        all.Where( p => p.Key.AttributeOperation == PerksAttributeOperation.Operation.ADDITIVE_BASE ).Select( p => p.Key.AttributeValue.Value * p.Value.Value ).Sum() +
		                                        all.Where( p => p.Key.AttributeOperation == PerksAttributeOperation.Operation.ADDITIVE_BASE_BUFFED ).Select( p => ComputeStatEx( Attribute.BASE_VALUE, p.Value, null ).Value.FinalValue ).Sum();
		// Uses the same three rules as the additive sums. These fractions scale the whole additive
		// total through FinalValue.
		computed_stat.ItemBonusMultiplicative = all.Where( p => p.Key.AttributeOperation == PerksAttributeOperation.Operation.MULTIPLICATIVE ).Select( p => p.Key.AttributeValue.Value ).Sum() +
		                                        all.Where( p => p.Key.AttributeOperation == PerksAttributeOperation.Operation.MULTIPLICATIVE_BASE ).Select( p => p.Key.AttributeValue.Value * p.Value.Value ).Sum() +
		                                        all.Where( p => p.Key.AttributeOperation == PerksAttributeOperation.Operation.MULTIPLICATIVE_BASE_BUFFED ).Select( p => ComputeStatEx( Attribute.BASE_VALUE, p.Value, null ).Value.FinalValue ).Sum();
		
		
		computed_stat.BaseValue = base_value.Value;

		return computed_stat;
	}
}
