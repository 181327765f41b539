/*
 * Loads the shipped CSV files through StaticData.Load and checks what comes out: every table has
 * rows, items resolve by text id and by numeric id, rows that name other rows find them, the
 * config keys the client reads exist, and an asset missing from the set yields an empty table.
 * Tables and Count reach the tables by reflection, so a newly added table is checked for rows
 * without changing these tests. Each test loads the data itself before asserting.
 */
using System.Linq;
using System.Reflection;
using Xunit;
using SD = global::StaticData;

namespace Ocean.Tests.StaticData
{
    // StaticData and the row lookups are static, so these tests share one class and run one by one.
    public class StaticDataTests
    {
        /// <summary>
        /// Every public static field of StaticData is taken for a table, whatever its type.
        /// </summary>
        static FieldInfo[] Tables => typeof(SD).GetFields(BindingFlags.Public | BindingFlags.Static);

        static int Count(FieldInfo table)
        {
            // Assumes each table type has a Data property that is an IList; a field without one
            // throws here instead of failing an assertion.
            var data = (System.Collections.IList)table.FieldType.GetProperty("Data").GetValue(table.GetValue(null));
            return data.Count;
        }

        [Fact]
        public void EveryTableLoadsRowsFromTheShippedFiles()
        {
            SD.Load(ShippedData.Assets());

            // Pins the number of tables, so adding or removing one fails this test until the count
            // is updated.
            Assert.Equal(35, Tables.Length);
            Assert.All(Tables, t => Assert.True(Count(t) > 0, t.Name + " is empty"));
        }

        [Fact]
        public void PostProcessRegistersTheShippedRows()
        {
            SD.Load(ShippedData.Assets());

            Assert.Equal("ITEM_CANNON_1_NAME", BaseItemRow.GetRow<ItemRow>("cannon_1").Name);
            // Assert.Same below requires this ship's UpgradeToResolved to be the very row
            // registered as shooter_2, not an equal copy.
            var ship = BaseItemRow.GetRow<ShipRow>(100001u);
            Assert.Equal(BaseItemRow.ItemCategory.Ship, BaseItemRow.GetType("shooter_1"));
            Assert.Same(BaseItemRow.GetRow<ShipRow>("shooter_2"), ship.UpgradeToResolved);
            Assert.Equal("perk_cannon_cooldown", BaseItemRow.GetRow<PerkItemRow>(400001u).IDText);
            Assert.Equal(BaseItemRow.ItemCategory.Box, BaseItemRow.GetType(500001u));
            Assert.Equal("CREW_GUNNER_NAME", CrewRow.Get("gunner").Name);
            // XP curves become running totals: 0;100;200;400 -> 0,100,300,700.
            Assert.Equal(new[] { 0, 100, 300, 700 }, SD.XPCurves.Data[0].Values.Take(4));
        }

        [Fact]
        public void ShippedRowsReferenceEachOther()
        {
            SD.Load(ShippedData.Assets());

            // Single both finds and checks uniqueness: a slot id matching no row, or more than
            // one, throws and fails the test.
            foreach (var ship in SD.Ships.Data)
                Assert.All(ship.Slots, s => SD.Slots.Data.Single(r => r.IDText == s));
            foreach (var item in SD.Items.Data)
            {
                if (item.Type == Ocean.Data.ItemType.Type.SKILL) Assert.NotNull(SkillRow.Get(item.TypeID));
                else Assert.NotNull(StatsRow.Get(item.TypeID));
                Assert.NotNull(BaseItemRow.GetRow<ItemRow>(item.ValueGroupMaxItem));
            }
            foreach (var skill in SD.Skills.Data)
                foreach (var effect in new[] { skill.DurationEffect, skill.ProcRateEffect, skill.TickIntervalEffect }.Where(e => e != null))
                    Assert.NotNull(EffectRow.Get(effect));
            foreach (var effect in SD.Effects.Data.Where(e => e.BuffPerk != null))
                Assert.True(effect.ProcAction == Ocean.Data.EffectsProcAction.Action.SPAWN
                    ? ProjectileRow.Get(effect.BuffPerk) != null : EffectPerksRow.Get(effect.BuffPerk) != null);
            foreach (var evo in SD.Evolution.Data)
                Assert.All(evo.Materials.Append(evo.SourceID).Append(evo.TargetID), id => Assert.NotNull(BaseItemRow.GetRow<BaseItemRow>(id)));
            foreach (var level in SD.CrewLevels.Data)
            {
                Assert.NotNull(CrewRow.Get(level.IDText));
                Assert.All(level.Talents, t => Assert.NotNull(TalentRow.Get(t)));
            }
            foreach (var talent in SD.Talents.Data.Where(t => t.PerkID != null))
                Assert.NotNull(CrewPerksRow.Get(talent.PerkID));
            foreach (var bundle in SD.Bundles.Data.Where(b => b.Items != null))
                Assert.All(bundle.Items, id => Assert.NotNull(BaseItemRow.GetRow<BaseItemRow>(id)));
            // Captain rewards, achievement rewards and offer bundles refer to bundles by BundleID;
            // only captain rows may leave the reward empty.
            var bundleIds = SD.Bundles.Data.Select(b => b.BundleID).ToList();
            Assert.All(SD.Captain.Data.Where(c => c.RewardBundleID != null), c => Assert.Contains(c.RewardBundleID, bundleIds));
            Assert.All(SD.Achievements.Data, a => Assert.Contains(a.Reward, bundleIds));
            Assert.All(SD.OfferBundles.Data, o => Assert.Contains(o.ItemBundleID, bundleIds));
            // Steps and objectives are matched by TextID with Single, so duplicates fail just as
            // misses do.
            foreach (var quest in SD.Quests.Data)
                foreach (var step in quest.Steps.Select(s => SD.QuestSteps.Data.Single(r => r.TextID == s)))
                    Assert.All(step.Objectives, o => SD.QuestObjectives.Data.Single(r => r.TextID == o));
        }

        [Fact]
        public void EveryConfigKeyTheClientReadsIsShipped()
        {
            SD.Load(ShippedData.Assets());

            Assert.True(SD.GetConfigBool("ENABLE_GUILDS"));
            foreach (var key in new[] { "DEFAULT_INVENTORY_SLOTS", "INVENTORY_ROW_SIZE", "PLAYER_NAME_MINLEN", "PLAYER_NAME_MAXLEN",
                "GUILD_NAME_MINLEN", "GUILD_NAME_MAXLEN", "GUILD_TAG_MINLEN", "GUILD_TAG_MAXLEN", "GUILD_DESC_MINLEN", "GUILD_DESC_MAXLEN",
                "GUILD_FOUNDING_FEE", "GUILD_JOINING_FEE" })
                Assert.True(SD.GetConfigInt(key) >= 0, key);
            Assert.True(SD.GetConfigUInt("CAPTURE_POINT_REQUIREMENT") > 0);
            Assert.True(SD.GetConfigFloat("GLOBAL_COOLDOWN") > 0 && SD.GetConfigFloat("SHOP_HURRY_MULTIPLIER") > 0);
            Assert.Matches(SD.GetConfigString("GUILD_TAG_VALIDATOR"), "OCN1");
            // The default 99 would come back if the key were missing, so 2 shows the shipped value
            // is read.
            Assert.Equal(2, SD.GetConfigIntOrDefault("UDP_FAILURE_POPUP_THRESHOLD", 99));
            // Passing the opposite of the value as the default makes both calls agree only when
            // the key is really found.
            foreach (var key in new[] { "ENABLE_MAIN_MENU_POPUP", "ENABLE_NAME_CHANGE", "SHOW_ADS_IN_TUTORIAL" })
                Assert.Equal(SD.GetConfigBool(key), SD.GetConfigBoolOrDefault(key, !SD.GetConfigBool(key)));
        }

        [Fact]
        public void AnAssetThatWasNotDownloadedGivesAnEmptyTable()
        {
            var assets = new global::Assets();
            assets.Add(new AssetEntry { Name = "maps" }, ShippedData.Read("maps"));

            SD.Load(assets);

            Assert.Equal("Hub", SD.Maps.Data.Single(r => r.Type == Ocean.Data.MapType.Type.HUB).FileName);
            Assert.Empty(SD.Items.Data);
            // GetData with false gives null for a missing asset and with true throws
            // KeyNotFoundException; Load finished without items and left Items empty.
            Assert.Null(assets.GetData("items", false));
            Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => assets.GetData("items", true));
        }
    }
}
