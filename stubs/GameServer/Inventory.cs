// Stand-in for the game's server, written for this project (the real server is not available).
// Inventory: inventory rows, fitting items to ships (MoveItem, SwapItems), the active ship, buying
// and upgrading ships, fusing, evolving, perks and boxes. Every change is computed from the
// account's state and the tables; what the player cannot pay or may not do is refused, and the
// client is sent the true state of what it had already changed on its own.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace OceanServer
{
    using Ocean.Proto;
    using ResourceKind = Ocean.Data.ResourceType.Type;
    using SlotKind = Ocean.Data.ItemSlotCategory.Ctg;

    public sealed partial class GameServer
    {
        /// <summary>
        /// The tables the inventory and crew rules read besides those of ServerData. Talents,
        /// skills and stats are read into rows of their own, since the client's row classes fill
        /// static look-ups when a table of them is built.
        /// </summary>
        sealed class InventoryRules
        {
            public sealed class TalentBonus
            {
                public string TalentID;
                public Ocean.Data.TalentType.Type Type;
                public float? FusingGroupBonus;
                public string[] FusingGroups;
            }

            public sealed class GroupRow
            {
                public string ID;
                public string[] Group;
            }

            public DataTable<XPCurveRow> XPCurves;
            public DataTable<XPBonusRow> XPBonus;
            public DataTable<EvolutionRow> Evolution;
            public DataTable<CrewLevelRow> CrewLevels;
            public DataTable<TalentBonus> Talents;
            public DataTable<UnlearningRow> Unlearning;
            public DataTable<InventoryUpgradePriceRow> UpgradePrices;
            public DataTable<BundleRow> Bundles;
            public DataTable<GroupRow> Skills;
            public DataTable<GroupRow> Stats;

            public InventoryRules(ServerData data)
            {
                XPCurves = Read<XPCurveRow>(data, "xp_curve");
                XPBonus = Read<XPBonusRow>(data, "xp_bonus");
                Evolution = Read<EvolutionRow>(data, "evolution");
                CrewLevels = Read<CrewLevelRow>(data, "crew_levels");
                Talents = Read<TalentBonus>(data, "talents");
                Unlearning = Read<UnlearningRow>(data, "unlearning_cost");
                UpgradePrices = Read<InventoryUpgradePriceRow>(data, "inventory_upgrade_prices");
                Bundles = data.Bundles;
                Skills = Read<GroupRow>(data, "skills");
                Stats = Read<GroupRow>(data, "stats");
            }

            static DataTable<T> Read<T>(ServerData data, string name) where T : new()
            {
                ServerData.DataFile file;
                return new DataTable<T>(data.Files.TryGetValue(name + ".csv", out file) ? Encoding.UTF8.GetString(file.Bytes) : null);
            }

            /// <summary>
            /// The XP an item gives when fused into another: what it holds plus its curve's first
            /// step, so a new item is worth one level.
            /// </summary>
            public uint OutputXP(Item item, ItemRow row)
            {
                XPCurveRow curve = row == null ? null : XPCurves.Data.FirstOrDefault(r => r.CurveID == row.CurveID);
                return item.xp + (curve != null && curve.Values.Length > 1 ? (uint)curve.Values[1] : 0u);
            }

            /// <summary>
            /// The groups of an item's skill or stats row; perks fit an item whose groups name the
            /// perk's fitting group.
            /// </summary>
            public string[] Groups(ItemRow row)
            {
                DataTable<GroupRow> table = row.Type == Ocean.Data.ItemType.Type.SKILL ? Skills : row.Type == Ocean.Data.ItemType.Type.STAT ? Stats : null;
                GroupRow groups = table == null ? null : table.Data.FirstOrDefault(r => r.ID == row.TypeID);
                return groups == null || groups.Group == null ? new string[0] : groups.Group;
            }
        }

        InventoryRules m_rules;

        InventoryRules Rules
        {
            get { return m_rules ?? (m_rules = new InventoryRules(m_data)); }
        }

        void ListenInventory(Session session)
        {
            session.Rtc.AddListener<BuyInventorySlots>(msg => OnBuyInventorySlots(session));
            session.Rtc.AddListener<MoveItem>(msg => OnMoveItem(session, msg));
            session.Rtc.AddListener<SwapItems>(msg => OnSwapItems(session, msg));
            session.Rtc.AddListener<ActiveShip>(msg => OnActiveShip(session, msg));
            session.Rtc.AddListener<BuyShip>(msg => OnBuyShip(session, msg));
            session.Rtc.AddListener<UpgradeShip>(msg => OnUpgradeShip(session, msg));
            session.Rtc.AddListener<FuseItems>(msg => OnFuseItems(session, msg));
            session.Rtc.AddListener<Evolution>(msg => OnEvolution(session, msg));
            session.Rtc.AddListener<SlotPerk>(msg => OnSlotPerk(session, msg));
            session.Rtc.AddListener<SalvagePerk>(msg => OnSalvagePerk(session, msg));
            session.Rtc.AddListener<OpenItem>(msg => OnOpenItem(session, msg));
            session.Rtc.AddListener<DebugCheatItems>(msg => OnDebugCheatItems(session, msg));
            session.Rtc.AddListener<DebugClearInventory>(msg => OnDebugClearInventory(session));
            ListenCrew(session);
        }

        // ----- wallet -----

        /// <summary>
        /// Takes the price as the shop's Pay does (a shortfall in hard currency); false (and
        /// nothing taken) otherwise.
        /// </summary>
        bool PayFor(Session session, Account account, ResourceKind type, long price, string what)
        {
            if (price <= 0 || Pay(account, new[] { new Resource { type = type, amount = (uint)price } }))
                return true;
            Log("#" + session.SessionID + " " + what + " refused: " + price + " " + type + " needed, " + Held(account, type) + " held");
            return false;
        }

        // ----- items -----

        static Item ItemOf(Account account, uint transientId)
        {
            return account.Items.FirstOrDefault(i => i.transient_id == transientId);
        }

        /// <summary>
        /// A copy to send, with the XP it would give when fused.
        /// </summary>
        Item ItemToSend(Item item)
        {
            var copy = new Item { transient_id = item.transient_id, type = item.type, xp = item.xp, context = item.context, index = item.index };
            copy.perks.AddRange(item.perks);
            ItemRow row = m_data.Items.Data.FirstOrDefault(r => r.ID == item.type);
            if (row != null)
                copy.output_xp = Rules.OutputXP(item, row);
            return copy;
        }

        /// <summary>
        /// Items in the inventory itself, which take its slots.
        /// </summary>
        static int InventoryCount(Account account)
        {
            return account.Items.Count(i => i.context == -1);
        }

        /// <summary>
        /// A new item in the first free inventory slot.
        /// </summary>
        Item NewInventoryItem(Account account, uint type)
        {
            int index = 0;
            while (account.Items.Any(i => i.context == -1 && i.index == index))
                ++index;
            var item = new Item { transient_id = account.NextTransientId++, type = type, xp = 0, context = -1, index = index };
            account.Items.Add(item);
            return item;
        }

        /// <summary>
        /// The talents the crew has picked, as the client's CrewController.GatherTalents lists them.
        /// </summary>
        HashSet<string> PickedTalents(Account account)
        {
            var picked = new HashSet<string>();
            foreach (CrewMember member in account.Crew)
            {
                foreach (string talent in TalentsOf(member, member.talents))
                    picked.Add(talent);
            }
            return picked;
        }

        List<string> TalentsOf(CrewMember member, List<uint> picks)
        {
            var talents = new List<string>();
            CrewRow crew = m_data.Crew.Data.FirstOrDefault(r => r.ID == member.id);
            for (int i = 0; crew != null && i < picks.Count; ++i)
            {
                CrewLevelRow level = Rules.CrewLevels.Data.FirstOrDefault(r => r.IDText == crew.IDText && r.Level == i + 1);
                if (picks[i] > 0 && level != null && picks[i] <= level.Talents.Length)
                    talents.Add(level.Talents[picks[i] - 1]);
            }
            return talents;
        }

        static SlotKind SlotKindOf(int index)
        {
            return (SlotKind)(1 << (index >> 3));
        }

        /// <summary>
        /// Whether item may stand at (context, index), the items in leaving moving away: an
        /// inventory slot within its size, or a slot of an owned ship that takes the item's
        /// category (FittingShip numbers a ship's slots per category, the category's bit number
        /// times 8 plus the slot's number), with the talents it needs and the ship's points for it.
        /// </summary>
        bool MayStand(Account account, Item item, int context, int index, params Item[] leaving)
        {
            if (context == -1)
                return index >= 0 && index < account.InventorySlots;
            ItemRow row = m_data.Items.Data.FirstOrDefault(r => r.ID == item.type);
            Item shipItem = account.Items.FirstOrDefault(i => i.context == context && i.index == -2);
            ShipRow ship = shipItem == null ? null : m_data.Ships.Data.FirstOrDefault(r => r.ID == shipItem.type);
            if (row == null || ship == null || index < 0)
                return false;
            SlotKind kind = SlotKindOf(index);
            int slots = (ship.Slots ?? new string[0]).Count(s => m_data.Slots.Data.Any(r => r.IDText == s && r.SlotCategory == kind));
            if ((index & 7) >= slots || (row.SlotCategory & kind) == 0)
                return false;
            if (row.TalentRequirements != null && !row.TalentRequirements.All(PickedTalents(account).Contains))
                return false;
            int used = account.Items.Where(i => i.context == context && i.index >= 0 && SlotKindOf(i.index) == kind && i != item && !leaving.Contains(i))
                .Sum(i => m_data.Items.Data.Where(r => r.ID == i.type).Select(r => r.SlotCost).FirstOrDefault());
            return used + row.SlotCost <= ship.GetPoints(kind);
        }

        // ----- handlers -----

        /// <summary>
        /// One more inventory row at the price of the next row of inventory_upgrade_prices (the
        /// last price past its end). Refused: the true size, which the client had raised already.
        /// </summary>
        void OnBuyInventorySlots(Session session)
        {
            Account account = AccountOf(session);
            bool bought;
            uint slots;
            lock (m_accountsLock)
            {
                int defaultSize = m_data.ConfigInt("DEFAULT_INVENTORY_SLOTS", 20);
                int rowSize = m_data.ConfigInt("INVENTORY_ROW_SIZE", 5);
                int rows = Math.Max(0, ((int)account.InventorySlots - defaultSize) / rowSize);
                List<InventoryUpgradePriceRow> prices = Rules.UpgradePrices.Data;
                InventoryUpgradePriceRow price = prices.Count == 0 ? null : prices[Math.Min(rows, prices.Count - 1)];
                bought = price != null && PayFor(session, account, price.Currency, price.Cost, "BuyInventorySlots");
                if (bought)
                    account.InventorySlots += (uint)rowSize;
                slots = account.InventorySlots;
            }
            if (bought)
                Send(session, new BuyInventorySlotsResult { slots = slots });
            else
                Send(session, new InventorySizeChanged { new_size = slots });
            SendWallet(session, account);
        }

        /// <summary>
        /// The item goes to a free place it may stand at; either way the item's true place is sent.
        /// </summary>
        void OnMoveItem(Session session, MoveItem msg)
        {
            Account account = AccountOf(session);
            var update = new UpdateInventory();
            lock (m_accountsLock)
            {
                Item item = ItemOf(account, msg.transient_id);
                if (item == null)
                {
                    Log("#" + session.SessionID + " MoveItem: no item " + msg.transient_id);
                    return;
                }
                bool taken = account.Items.Any(i => i != item && i.context == msg.context && i.index == msg.index);
                bool movable = item.index != -2 && (msg.context == -1 || m_data.Items.Data.Any(r => r.ID == item.type));
                if (movable && !taken && MayStand(account, item, msg.context, msg.index))
                {
                    item.context = msg.context;
                    item.index = msg.index;
                }
                else
                {
                    Log("#" + session.SessionID + " MoveItem " + msg.transient_id + " to " + msg.context + "/" + msg.index + " refused");
                }
                update.items.Add(ItemToSend(item));
            }
            Send(session, update);
        }

        /// <summary>
        /// The two items trade places if each may stand at the other's; their true places are sent.
        /// </summary>
        void OnSwapItems(Session session, SwapItems msg)
        {
            Account account = AccountOf(session);
            var update = new UpdateInventory();
            lock (m_accountsLock)
            {
                Item a = ItemOf(account, msg.transient_id_a), b = ItemOf(account, msg.transient_id_b);
                if (a == null || b == null || a == b)
                {
                    Log("#" + session.SessionID + " SwapItems: no items " + msg.transient_id_a + ", " + msg.transient_id_b);
                    return;
                }
                bool movable = a.index != -2 && b.index != -2
                    && (b.context == -1 || m_data.Items.Data.Any(r => r.ID == a.type))
                    && (a.context == -1 || m_data.Items.Data.Any(r => r.ID == b.type));
                if (movable && MayStand(account, a, b.context, b.index, b) && MayStand(account, b, a.context, a.index, a))
                {
                    int context = a.context, index = a.index;
                    a.context = b.context;
                    a.index = b.index;
                    b.context = context;
                    b.index = index;
                }
                else
                {
                    Log("#" + session.SessionID + " SwapItems " + a.transient_id + " and " + b.transient_id + " refused");
                }
                update.items.Add(ItemToSend(a));
                update.items.Add(ItemToSend(b));
            }
            Send(session, update);
        }

        /// <summary>
        /// The active ship becomes the owned ship of that context; the active ship is sent back.
        /// </summary>
        void OnActiveShip(Session session, ActiveShip msg)
        {
            Account account = AccountOf(session);
            int active;
            lock (m_accountsLock)
            {
                if (account.Items.Any(i => i.context == msg.index && i.index == -2))
                    account.ActiveShip = msg.index;
                else
                    Log("#" + session.SessionID + " ActiveShip: no ship " + msg.index);
                active = account.ActiveShip;
            }
            Send(session, new ActiveShip { index = active });
        }

        ShipRow ShipRoot(ShipRow ship)
        {
            while (ship.UpgradeFromResolved != null)
                ship = ship.UpgradeFromResolved;
            return ship;
        }

        /// <summary>
        /// A shipyard ship of a line the player owns no ship of, at its price, once the captain
        /// level allows it: it comes as a new context after the owned ships.
        /// </summary>
        void OnBuyShip(Session session, BuyShip msg)
        {
            Account account = AccountOf(session);
            Item bought = null;
            lock (m_accountsLock)
            {
                ShipRow ship = m_data.Ships.Data.FirstOrDefault(r => r.ID == msg.item_id);
                bool owned = ship != null && account.Items.Where(i => i.index == -2)
                    .Select(i => m_data.Ships.Data.FirstOrDefault(r => r.ID == i.type))
                    .Any(r => r != null && ShipRoot(r) == ShipRoot(ship));
                if (ship == null || !ship.InShipyard || owned || m_data.CaptainLevel(account.XP) < ship.CaptainRequirement)
                    Log("#" + session.SessionID + " BuyShip " + msg.item_id + " refused: not for sale to this player");
                else if (PayFor(session, account, ship.BuyCurrency, ship.BuyPrice, "BuyShip"))
                {
                    int context = account.Items.Where(i => i.index == -2).Select(i => i.context).DefaultIfEmpty(-1).Max() + 1;
                    bought = new Item { transient_id = account.NextTransientId++, type = ship.ID, context = context, index = -2 };
                    account.Items.Add(bought);
                }
            }
            if (bought != null)
            {
                var add = new AddInventory();
                add.items.Add(ItemToSend(bought));
                Send(session, add);
            }
            SendWallet(session, account);
        }

        /// <summary>
        /// An owned ship becomes the ship it upgrades to, at that ship's price, once the captain
        /// level allows it; its fitted items stay.
        /// </summary>
        void OnUpgradeShip(Session session, UpgradeShip msg)
        {
            Account account = AccountOf(session);
            Item upgraded = null;
            lock (m_accountsLock)
            {
                Item item = ItemOf(account, msg.transient_id);
                ShipRow ship = item == null || item.index != -2 ? null : m_data.Ships.Data.FirstOrDefault(r => r.ID == item.type);
                ShipRow next = ship == null ? null : ship.UpgradeToResolved;
                if (next == null || m_data.CaptainLevel(account.XP) < next.CaptainRequirement)
                    Log("#" + session.SessionID + " UpgradeShip " + msg.transient_id + " refused: no upgrade for this player");
                else if (PayFor(session, account, next.BuyCurrency, next.BuyPrice, "UpgradeShip"))
                {
                    item.type = next.ID;
                    upgraded = ItemToSend(item);
                }
            }
            if (upgraded != null)
                Send(session, new UpdateInventory { items = { upgraded } });
            SendWallet(session, account);
        }

        /// <summary>
        /// The materials' fusing XP goes into the target, times the combo bonus of xp_bonus (for
        /// the number of materials of the target's fusing group) plus the crew's fusing talents, as
        /// FuseDialog previews it; the fuse prices of the materials are paid. The client has
        /// applied the fuse already: a refused one gets the materials and the target's XP back.
        /// </summary>
        void OnFuseItems(Session session, FuseItems msg)
        {
            Account account = AccountOf(session);
            Item target;
            List<Item> materials;
            uint gain = 0;
            bool fused = false;
            lock (m_accountsLock)
            {
                target = ItemOf(account, msg.target_id);
                materials = msg.material_ids.Distinct().Select(id => ItemOf(account, id)).ToList();
                ItemRow targetRow = target == null ? null : m_data.Items.Data.FirstOrDefault(r => r.ID == target.type);
                List<ItemRow> rows = materials.Select(m => m == null ? null : m_data.Items.Data.FirstOrDefault(r => r.ID == m.type)).ToList();
                if (targetRow == null || materials.Count == 0 || materials.Count > 14 || materials.Contains(target) || rows.Contains(null))
                {
                    Log("#" + session.SessionID + " FuseItems " + msg.target_id + " refused: not a target and materials of this player");
                }
                else if (PayFor(session, account, targetRow.FuseCurrency, rows.Sum(r => (long)r.FusePrice), "FuseItems"))
                {
                    int xp = 0, combo = 0;
                    for (int i = 0; i < materials.Count; ++i)
                    {
                        xp += (int)Rules.OutputXP(materials[i], rows[i]);
                        if (rows[i].FusingGroup == targetRow.FusingGroup || rows[i].FusingGroup == "ALL" || targetRow.FusingGroup == "ALL")
                            ++combo;
                    }
                    float multiplier = 1f;
                    XPBonusRow bonus = combo > 0 ? Rules.XPBonus.Data.FirstOrDefault(r => r.Count == combo) : null;
                    if (bonus != null)
                        multiplier = bonus.Multiplier;
                    float talents = 0f;
                    foreach (CrewMember member in account.Crew)
                    {
                        foreach (string id in TalentsOf(member, member.talents))
                        {
                            InventoryRules.TalentBonus talent = Rules.Talents.Data.FirstOrDefault(r => r.TalentID == id);
                            if (talent != null && talent.Type == Ocean.Data.TalentType.Type.FUSE && talent.FusingGroups != null && Array.IndexOf(talent.FusingGroups, targetRow.FusingGroup) != -1)
                                talents += talent.FusingGroupBonus.GetValueOrDefault();
                        }
                    }
                    gain = (uint)(int)((double)xp * ((double)multiplier + (double)talents));
                    target.xp += gain;
                    account.Items.RemoveAll(materials.Contains);
                    fused = true;
                }
            }
            if (target == null)
                return;
            if (!fused)
            {
                var back = new AddInventory();
                back.items.AddRange(materials.Where(m => m != null).Select(ItemToSend));
                if (back.items.Count > 0)
                    Send(session, back);
            }
            Send(session, new UpdateInventory { items = { ItemToSend(target) } });
            if (fused)
                Send(session, new FuseResult { exp_gain = gain });
            SendWallet(session, account);
        }

        /// <summary>
        /// An evolution row turns its source item into its target (XP from zero, perks kept),
        /// feeding the row's materials, at its price, with its talent picked.
        /// </summary>
        void OnEvolution(Session session, Evolution msg)
        {
            Account account = AccountOf(session);
            Item evolved = null;
            List<Item> feed = null;
            lock (m_accountsLock)
            {
                EvolutionRow row = Rules.Evolution.Data.FirstOrDefault(r => r.EvolutionID == msg.evolution_id);
                Item item = ItemOf(account, msg.item_id);
                ItemRow source = item == null ? null : m_data.Items.Data.FirstOrDefault(r => r.ID == item.type);
                ItemRow target = row == null ? null : m_data.Items.Data.FirstOrDefault(r => r.IDText == row.TargetID);
                feed = msg.feed.Distinct().Select(id => ItemOf(account, id)).ToList();
                bool materials = row != null && row.Materials != null && feed.Count == msg.feed.Count && feed.Count == row.Materials.Length && !feed.Contains(item)
                    && feed.Select((f, i) => f != null && m_data.Items.Data.Any(r => r.ID == f.type && r.IDText == row.Materials[i])).All(ok => ok);
                bool talent = row == null || string.IsNullOrEmpty(row.TalentRequirement) || PickedTalents(account).Contains(row.TalentRequirement);
                if (source == null || target == null || source.IDText != row.SourceID || !materials || !talent)
                    Log("#" + session.SessionID + " Evolution " + msg.evolution_id + " of " + msg.item_id + " refused: not allowed");
                else if (PayFor(session, account, row.Currency, row.Price, "Evolution"))
                {
                    account.Items.RemoveAll(feed.Contains);
                    item.type = target.ID;
                    item.xp = 0;
                    evolved = ItemToSend(item);
                }
            }
            if (evolved != null)
            {
                var remove = new RemoveInventory();
                remove.items.AddRange(feed.Select(f => new Item { transient_id = f.transient_id }));
                Send(session, remove);
                Send(session, new UpdateInventory { items = { evolved } });
                Send(session, new EvolutionResult { item_id = evolved.transient_id });
            }
            SendWallet(session, account);
        }

        /// <summary>
        /// A perk from the inventory goes into a free perk slot of an item whose groups take it.
        /// </summary>
        void OnSlotPerk(Session session, SlotPerk msg)
        {
            Account account = AccountOf(session);
            Item target, perk;
            bool slotted = false;
            lock (m_accountsLock)
            {
                target = ItemOf(account, msg.target_id);
                perk = ItemOf(account, msg.source_id);
                ItemRow row = target == null ? null : m_data.Items.Data.FirstOrDefault(r => r.ID == target.type);
                PerkItemRow perkRow = perk == null ? null : m_data.Perks.Data.FirstOrDefault(r => r.ID == perk.type);
                if (row == null || perkRow == null || perk.context != -1 || target.perks.Count >= row.PerkSlots || !Rules.Groups(row).Contains(perkRow.FittingGroup))
                {
                    Log("#" + session.SessionID + " SlotPerk " + msg.source_id + " into " + msg.target_id + " refused");
                }
                else
                {
                    target.perks.Add(perk.type);
                    account.Items.Remove(perk);
                    slotted = true;
                }
            }
            if (target == null)
                return;
            if (slotted)
                Send(session, new RemoveInventory { items = { new Item { transient_id = perk.transient_id } } });
            Send(session, new UpdateInventory { items = { ItemToSend(target) } });
        }

        /// <summary>
        /// A fitted perk comes out of its item into the inventory, at the perk's salvage price, if
        /// the inventory has room for it.
        /// </summary>
        void OnSalvagePerk(Session session, SalvagePerk msg)
        {
            Account account = AccountOf(session);
            Item item, salvaged = null;
            lock (m_accountsLock)
            {
                item = ItemOf(account, msg.item_id);
                uint perkType = item != null && msg.perk_index < item.perks.Count ? item.perks[(int)msg.perk_index] : 0;
                PerkItemRow perk = m_data.Perks.Data.FirstOrDefault(r => r.ID == perkType);
                if (perk == null || InventoryCount(account) + 1 > account.InventorySlots)
                    Log("#" + session.SessionID + " SalvagePerk " + msg.perk_index + " of " + msg.item_id + " refused");
                else if (PayFor(session, account, perk.SalvageCurrency, perk.SalvagePrice, "SalvagePerk"))
                {
                    item.perks.RemoveAt((int)msg.perk_index);
                    salvaged = NewInventoryItem(account, perk.ID);
                }
            }
            if (salvaged != null)
            {
                Send(session, new UpdateInventory { items = { ItemToSend(item) } });
                Send(session, new AddInventory { items = { ItemToSend(salvaged) } });
                Send(session, new SalvageResult { item_id = item.transient_id });
            }
            SendWallet(session, account);
        }

        /// <summary>
        /// A box gives the bundle named after it (items, resources, inventory slots) if the
        /// inventory has room for its items; the box's removal, then the new items (one may take
        /// the box's index), come before the OpenResult that shows them.
        /// </summary>
        void OnOpenItem(Session session, OpenItem msg)
        {
            Account account = AccountOf(session);
            Item box;
            var added = new List<Item>();
            var result = new OpenResult();
            uint slots = 0;
            lock (m_accountsLock)
            {
                box = ItemOf(account, msg.transient_id);
                ItemBoxRow row = box == null ? null : m_data.Boxes.Data.FirstOrDefault(r => r.ID == box.type);
                BundleRow bundle = row == null ? null : Rules.Bundles.Data.FirstOrDefault(r => r.BundleID == row.IDText);
                string[] items = bundle == null || bundle.Items == null ? new string[0] : bundle.Items;
                if (bundle == null || items.Any(id => TypeOfIDText(id) == 0) || InventoryCount(account) - (box.context == -1 ? 1 : 0) + items.Length > account.InventorySlots + bundle.InventorySlots.GetValueOrDefault())
                {
                    Log("#" + session.SessionID + " OpenItem " + msg.transient_id + " refused");
                    box = null;
                }
                else
                {
                    account.Items.Remove(box);
                    account.InventorySlots += (uint)bundle.InventorySlots.GetValueOrDefault();
                    slots = (uint)bundle.InventorySlots.GetValueOrDefault();
                    foreach (string id in items)
                        added.Add(NewInventoryItem(account, TypeOfIDText(id)));
                    foreach (var amount in BundleAmounts(bundle))
                    {
                        Credit(account, amount.Key, amount.Value, true);
                        result.resources.Add(new Resource { type = amount.Key, amount = (uint)amount.Value });
                    }
                    result.transient_id.AddRange(added.Select(i => i.transient_id));
                    result.inventory_slots = slots;
                }
            }
            if (box == null)
                return;
            if (slots > 0)
                Send(session, new InventorySizeChanged { new_size = account.InventorySlots });
            Send(session, new RemoveInventory { items = { new Item { transient_id = box.transient_id } } });
            var add = new AddInventory();
            add.items.AddRange(added.Select(ItemToSend));
            if (add.items.Count > 0)
                Send(session, add);
            SendWallet(session, account);
            Send(session, result);
        }

        /// <summary>
        /// The type id of an item, ship, perk or box named by its IDText; 0 for none.
        /// </summary>
        uint TypeOfIDText(string idText)
        {
            BaseItemRow row = (BaseItemRow)m_data.Items.Data.FirstOrDefault(r => r.IDText == idText)
                ?? (BaseItemRow)m_data.Ships.Data.FirstOrDefault(r => r.IDText == idText)
                ?? (BaseItemRow)m_data.Perks.Data.FirstOrDefault(r => r.IDText == idText)
                ?? m_data.Boxes.Data.FirstOrDefault(r => r.IDText == idText);
            return row == null ? 0 : row.ID;
        }

        static IEnumerable<KeyValuePair<ResourceKind, int>> BundleAmounts(BundleRow bundle)
        {
            var amounts = new[]
            {
                new KeyValuePair<ResourceKind, int?>(ResourceKind.HC, bundle.HC),
                new KeyValuePair<ResourceKind, int?>(ResourceKind.SC_ITEM, bundle.SC_ITEM),
                new KeyValuePair<ResourceKind, int?>(ResourceKind.SC_CREW, bundle.SC_CREW),
                new KeyValuePair<ResourceKind, int?>(ResourceKind.VICTORY_TOKEN, bundle.VICTORY_TOKEN),
            };
            return amounts.Where(a => a.Value.GetValueOrDefault() > 0).Select(a => new KeyValuePair<ResourceKind, int>(a.Key, a.Value.Value));
        }

        // ----- debug -----

        /// <summary>
        /// The item cheat panel's give: a new one of each item, perk and box kind asked for whose
        /// rarity is asked for (items also of an evolution asked for), while the inventory has room;
        /// then the items given (AddInventory), as a box's opening sends them.
        /// </summary>
        void OnDebugCheatItems(Session session, DebugCheatItems msg)
        {
            Account account = AccountOf(session);
            var add = new AddInventory();
            lock (m_accountsLock)
            {
                var rows = new List<BaseItemRow>();
                if (msg.items)
                    rows.AddRange(m_data.Items.Data.Where(r => msg.evo.Contains((uint)r.Evolution)));
                if (msg.perks)
                    rows.AddRange(m_data.Perks.Data);
                if (msg.boxes)
                    rows.AddRange(m_data.Boxes.Data);
                foreach (BaseItemRow row in rows.Where(r => msg.rarity.Contains((uint)r.Rarity) && InventoryCount(account) < account.InventorySlots))
                    add.items.Add(ItemToSend(NewInventoryItem(account, row.ID)));
            }
            if (add.items.Count > 0)
                Send(session, add);
        }

        /// <summary>
        /// The item cheat panel's clear: the items in the inventory go (those fitted on ships stay);
        /// then the items cleared (RemoveInventory).
        /// </summary>
        void OnDebugClearInventory(Session session)
        {
            Account account = AccountOf(session);
            var remove = new RemoveInventory();
            lock (m_accountsLock)
            {
                remove.items.AddRange(account.Items.Where(i => i.context == -1).Select(i => new Item { transient_id = i.transient_id }));
                account.Items.RemoveAll(i => i.context == -1);
            }
            if (remove.items.Count > 0)
                Send(session, remove);
        }
    }
}
