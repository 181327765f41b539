// Stand-in for the game's server, written for this project (the real server is not available).
// The data files it serves at /assets, and the tables it reads from them with the client's own
// DataTable, so that the state it hands out names the same ids the client looks up.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace OceanServer
{
    sealed class ServerData
    {
        public sealed class DataFile
        {
            public string Name;
            public string FileName;
            public string Hash;
            public byte[] Bytes;
        }

        /// <summary>
        /// By file name (with ".csv"), which is what the asset URLs name.
        /// </summary>
        public readonly Dictionary<string, DataFile> Files = new Dictionary<string, DataFile>();

        public DataTable<MapRow> Maps;
        public DataTable<ConfigRow> Config;
        public DataTable<ItemRow> Items;
        public DataTable<ShipRow> Ships;
        public DataTable<SlotRow> Slots;
        public DataTable<ItemBoxRow> Boxes;
        public DataTable<PerkItemRow> Perks;
        public DataTable<ResourcesRow> Resources;
        public DataTable<CrewRow> Crew;
        public DataTable<CaptainRow> Captain;
        public DataTable<AchievementRow> Achievements;
        public DataTable<Quest> Quests;
        public DataTable<QuestStep> QuestSteps;
        public DataTable<QuestObjective> QuestObjectives;
        public DataTable<IAPRow> IAPs;
        public DataTable<OfferBundleRow> OfferBundles;
        public DataTable<BundleRow> Bundles;
        public DataTable<TimeToHCRow> TimeToHC;

        public MapRow Hub { get; private set; }

        public static ServerData Load(string folder)
        {
            if (!Directory.Exists(folder))
                throw new DirectoryNotFoundException("data folder " + Path.GetFullPath(folder) + " not found (--data)");
            var data = new ServerData();
            foreach (string path in Directory.GetFiles(folder, "*.csv").OrderBy(p => p, StringComparer.Ordinal))
            {
                byte[] bytes = File.ReadAllBytes(path);
                var file = new DataFile
                {
                    Name = Path.GetFileNameWithoutExtension(path),
                    FileName = Path.GetFileName(path),
                    Hash = Convert.ToHexString(SHA256.HashData(bytes)).ToLowerInvariant(),
                    Bytes = bytes,
                };
                data.Files[file.FileName] = file;
            }

            data.Maps = data.Table<MapRow>("maps");
            data.Config = data.Table<ConfigRow>("config");
            data.Items = data.Table<ItemRow>("items");
            data.Ships = data.Table<ShipRow>("ships");
            data.Slots = data.Table<SlotRow>("slots");
            data.Boxes = data.Table<ItemBoxRow>("boxes");
            data.Perks = data.Table<PerkItemRow>("item_perks");
            data.Resources = data.Table<ResourcesRow>("resources");
            data.Crew = data.Table<CrewRow>("crew");
            data.Captain = data.Table<CaptainRow>("captain");
            data.Achievements = data.Table<AchievementRow>("achievements");
            data.Quests = data.Table<Quest>("quests");
            data.QuestSteps = data.Table<QuestStep>("quest_steps");
            data.QuestObjectives = data.Table<QuestObjective>("quest_objectives");
            data.IAPs = data.Table<IAPRow>("iaps");
            data.OfferBundles = data.Table<OfferBundleRow>("offer_bundles");
            data.Bundles = data.Table<BundleRow>("bundles");
            data.TimeToHC = data.Table<TimeToHCRow>("time_to_HC");

            data.Hub = data.Maps.Data.FirstOrDefault(r => r.Type == Ocean.Data.MapType.Type.HUB);
            if (data.Hub == null)
                throw new InvalidDataException("maps has no HUB map");
            return data;
        }

        DataTable<T> Table<T>(string name) where T : new()
        {
            DataFile file;
            return new DataTable<T>(Files.TryGetValue(name + ".csv", out file) ? Encoding.UTF8.GetString(file.Bytes) : null);
        }

        public MapRow Map(uint id)
        {
            return Maps.Data.FirstOrDefault(r => r.ID == id);
        }

        public int ConfigInt(string key, int defaultValue)
        {
            ConfigRow row = Config.Data.FirstOrDefault(r => r.Key == key);
            return row != null && row.U32Val.HasValue ? (int)row.U32Val.Value : defaultValue;
        }

        /// <summary>
        /// The index handed out at login: every data file, by name, with a relative URI (the client
        /// puts the assets URL in front) and a hash of its content.
        /// </summary>
        public AssetEntry[] AssetsIndex()
        {
            return Files.Values.Select(f => new AssetEntry { Name = f.Name, URI = f.FileName, Hash = f.Hash }).ToArray();
        }

        /// <summary>
        /// The captain level reached with xp: the highest level whose requirement it meets, each
        /// level's XPReq counting on from the level before (as the client's CrewController.CaptainXP
        /// takes it, so with 0;100;200 level 3 needs 300).
        /// </summary>
        public uint CaptainLevel(uint xp)
        {
            int level = 1;
            long needed = 0;
            foreach (CaptainRow row in Captain.Data.OrderBy(r => r.LevelID))
            {
                needed += row.XPReq;
                if (needed <= xp && row.LevelID > level)
                    level = row.LevelID;
            }
            return (uint)level;
        }

        /// <summary>
        /// The hard currency that buys the given time, as the client's OceanResources.TimeToHC
        /// works it out from time_to_HC (hours to HC, linear between rows, in proportion past the
        /// last), before rounding.
        /// </summary>
        public float HCForTime(int seconds)
        {
            List<TimeToHCRow> rows = TimeToHC.Data.OrderBy(r => r.Hours).ToList();
            if (seconds <= 0 || rows.Count == 0)
                return 0;
            float hours = seconds / 3600f;
            TimeToHCRow last = rows[rows.Count - 1];
            if (hours <= rows[0].Hours)
                return rows[0].HC;
            if (hours >= last.Hours)
                return last.Hours > 0 ? last.HC * hours / last.Hours : last.HC;
            int i = rows.FindIndex(r => r.Hours >= hours);
            return rows[i - 1].HC + (rows[i].HC - rows[i - 1].HC) * (hours - rows[i - 1].Hours) / (rows[i].Hours - rows[i - 1].Hours);
        }
    }
}
