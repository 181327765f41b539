// Stand-in for the game's server, written for this project (the real server is not available).
// Accounts: the state the server keeps per player (in memory, for as long as it runs), the login
// decision and the links of platform users (Facebook, Google Play) to accounts.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace OceanServer
{
    using Ocean.Proto;
    using ResourceKind = Ocean.Data.ResourceType.Type;

    public sealed partial class GameServer
    {
        /// <summary>
        /// Premium currency a new account starts with; the tables give no starting grant for it.
        /// </summary>
        const int NewAccountHC = 500;
        const int DailyQuestCount = 3;
        const int ShopSize = 8;
        static readonly TimeSpan ShopDuration = TimeSpan.FromHours(6);
        static readonly TimeSpan DailyQuestPeriod = TimeSpan.FromDays(1);
        static readonly TimeSpan WeeklyQuestPeriod = TimeSpan.FromDays(7);

        sealed class Account
        {
            public string AccountID;
            public string DisplayName;
            /// <summary>
            /// The player's user id: Self.client_id of its latest session; 0 until one opens.
            /// </summary>
            public uint UserId;
            /// <summary>
            /// Leaderboard scores that battles add (AddScore); Points are the infamy.
            /// </summary>
            public readonly Dictionary<Leaderboard.Type, uint> Scores = new Dictionary<Leaderboard.Type, uint>();
            public uint XP;
            public uint Infamy;
            public readonly Dictionary<ResourceKind, int> Resources = new Dictionary<ResourceKind, int>();
            public readonly List<Item> Items = new List<Item>();
            public uint InventorySlots;
            public int ActiveShip;
            public uint NextTransientId = 1;
            public readonly List<CrewMember> Crew = new List<CrewMember>();
            /// <summary>
            /// When the crew training and the talent relearning under way end, by crew member id.
            /// </summary>
            public readonly Dictionary<uint, DateTime> CrewTrainingEnds = new Dictionary<uint, DateTime>();
            public readonly Dictionary<uint, DateTime> CrewRespecEnds = new Dictionary<uint, DateTime>();
            public readonly List<Achievement> Achievements = new List<Achievement>();
            public readonly List<QuestState> Dailies = new List<QuestState>();
            /// <summary>
            /// The week's quest; null once claimed, until the next week's comes.
            /// </summary>
            public QuestState Weekly;
            public uint NextQuestId = 1;
            public bool FreeReroll = true;
            public DateTime NextQuestAt;
            public DateTime NextWeeklyQuestAt;
            public Shop Shop;
            public DateTime ShopExpiresAt;
            /// <summary>
            /// The store user the payment backend knows the player by: the app environment of the
            /// Ralriro session the latest login named (HatchData.AppEnvHeader).
            /// </summary>
            public string StoreUser;
            /// <summary>
            /// Offers by IAP id, with the time each ends (a bought one has ended); null until the
            /// hub first offers them.
            /// </summary>
            public Dictionary<uint, DateTime> Offers;
            /// <summary>
            /// The bonus an ad would add to the last battle's rewards (ArenaResult.bonus_resources),
            /// granted once by AdWatched.
            /// </summary>
            public readonly List<Resource> AdBonus = new List<Resource>();
            /// <summary>
            /// The platform user linked to the account, and the token the client logs in with.
            /// </summary>
            public readonly Dictionary<Platform, KeyValuePair<string, string>> Links = new Dictionary<Platform, KeyValuePair<string, string>>();
        }

        enum Platform
        {
            FaceBook,
            GooglePlay,
        }

        readonly object m_accountsLock = new object();
        readonly Dictionary<string, Account> m_accounts = new Dictionary<string, Account>();
        // Accounts offered in the last MultipleAccounts answer; a selection among them is accepted.
        readonly HashSet<string> m_offered = new HashSet<string>();
        // The account of the latest successful login: the platform links go to it, since their
        // requests name no account.
        string m_lastLogin;

        static string NewSecret()
        {
            return Convert.ToBase64String(RandomNumberGenerator.GetBytes(32));
        }

        Account CreateAccount(string accountId)
        {
            var account = new Account { AccountID = accountId ?? Guid.NewGuid().ToString() };
            DateTime now = DateTime.UtcNow;

            // Wallet: the capped currencies start at the first captain level's caps, the premium
            // currency at its grant, the rest empty.
            CaptainRow first = m_data.Captain.Data.OrderBy(r => r.LevelID).FirstOrDefault();
            foreach (ResourcesRow row in m_data.Resources.Data)
            {
                int value = 0;
                if (row.ResourceID == ResourceKind.HC)
                    value = NewAccountHC;
                else if (first != null && row.ResourceID == ResourceKind.SC_ITEM)
                    value = first.SCItemLimit;
                else if (first != null && row.ResourceID == ResourceKind.SC_CREW)
                    value = first.SCCrewLimit;
                account.Resources[row.ResourceID] = value;
            }

            // Fleet: every ship that costs nothing, the first one active, unarmed: the hub
            // tutorial has the player buy the first cannon and fit it.
            account.InventorySlots = (uint)m_data.ConfigInt("DEFAULT_INVENTORY_SLOTS", 20);
            int shipIndex = 0;
            foreach (ShipRow ship in m_data.Ships.Data.Where(r => r.BuyPrice == 0))
                account.Items.Add(new Item { transient_id = account.NextTransientId++, type = ship.ID, context = shipIndex++, index = -2 });
            account.ActiveShip = 0;

            // Crew: everyone listed, none hired yet.
            foreach (CrewRow row in m_data.Crew.Data)
                account.Crew.Add(new CrewMember { id = row.ID, level = 0 });

            // Achievements: every one, no tier reached.
            foreach (uint id in m_data.Achievements.Data.Select(r => r.ID).Distinct())
                account.Achievements.Add(new Achievement { id = id, achieved_tier = 0, rewards_claimed = 0, progress = 0, level = 0 });

            foreach (Quest quest in DailyQuests.Take(DailyQuestCount))
                account.Dailies.Add(NewQuest(account, quest));
            account.Weekly = NewQuest(account, WeeklyQuest);
            account.NextQuestAt = now + DailyQuestPeriod;
            account.NextWeeklyQuestAt = now + WeeklyQuestPeriod;

            NewShop(account, now);
            m_accounts[account.AccountID] = account;
            Log("account " + account.AccountID + " created");
            return account;
        }

        QuestState NewQuest(Account account, Quest quest)
        {
            var state = new QuestState
            {
                quest_id = account.NextQuestId++,
                quest_type_id = quest.ID,
                step_index = 0,
                // The first member: a quest nobody has looked at yet.
                state = (QuestState.State)Enum.GetValues(typeof(QuestState.State)).GetValue(0),
            };
            QuestStep step = quest.Steps == null || quest.Steps.Length == 0 ? null : m_data.QuestSteps.Data.FirstOrDefault(r => r.TextID == quest.Steps[0]);
            int objectives = step == null || step.Objectives == null ? 0 : step.Objectives.Length;
            for (int i = 0; i < objectives; ++i)
                state.progress.Add(0);
            state.reward.AddRange(QuestRewards(quest));
            return state;
        }

        /// <summary>
        /// A new shop offer: the first ShopSize buyable items, boxes and perks after the previous
        /// offer's, each at its table price.
        /// </summary>
        void NewShop(Account account, DateTime now)
        {
            var stock = new List<BaseItemRow>();
            stock.AddRange(m_data.Items.Data.Where(r => r.BuyPrice > 0));
            stock.AddRange(m_data.Boxes.Data.Where(r => r.BuyPrice > 0));
            stock.AddRange(m_data.Perks.Data.Where(r => r.BuyPrice > 0));
            uint id = account.Shop == null ? 1 : account.Shop.id + 1;
            var shop = new Shop { id = id, seen = false, free_shop_available = true };
            for (int i = 0; i < Math.Min(ShopSize, stock.Count); ++i)
            {
                BaseItemRow row = stock[(int)(((id - 1) * ShopSize + i) % stock.Count)];
                // Visible: buyable (the client's icons show only Visible, Hidden and Blocked entries).
                var entry = new ShopItem { type = row.ID, state = ShopItem.State.Visible };
                entry.price.Add(new Resource { type = row.BuyCurrency, amount = row.BuyPrice });
                shop.items.Add(entry);
            }
            account.Shop = shop;
            account.ShopExpiresAt = now + ShopDuration;
        }

        Account FindAccount(string accountId)
        {
            Account account;
            return accountId != null && m_accounts.TryGetValue(accountId, out account) ? account : null;
        }

        AccountEntry Entry(Account account)
        {
            return new AccountEntry { AccountID = account.AccountID, DisplayName = account.DisplayName ?? account.AccountID, Level = (int)m_data.CaptainLevel(account.XP) };
        }

        /// <summary>
        /// Answers a LoginRequest. The request names its account by OceanAccountID (kept by the
        /// client), by a linked Facebook or Google Play user with the token this server gave it, or
        /// by SelectedAccount after a MultipleAccounts answer; a request naming none gets a new
        /// account, and one whose names lead to different accounts gets MultipleAccounts.
        /// --login-status overrides: a failing status is answered as it is (Error = --error-message),
        /// MultipleAccounts offers the accounts until one is selected.
        /// </summary>
        LoginResponse Login(LoginRequest request)
        {
            LoginStatus? forced = m_options.LoginStatus;
            if (forced.HasValue && !IsSuccess(forced.Value) && forced.Value != LoginStatus.MultipleAccounts)
            {
                string error = m_options.ErrorMessage ?? forced.Value.ToString();
                return new LoginResponse { Status = (int)forced.Value, Error = error, ServerVersion = ServerVersion };
            }

            lock (m_accountsLock)
            {
                var named = new List<Account>();
                var platforms = new[]
                {
                    Tuple.Create(Platform.FaceBook, request.FaceBookUser, request.FaceBookToken, LoginStatus.InvalidFaceBookToken),
                    Tuple.Create(Platform.GooglePlay, request.GooglePlayUser, request.GooglePlayToken, LoginStatus.InvalidGooglePlayToken),
                };
                foreach (var platform in platforms)
                {
                    // A platform user linked to no account here names none.
                    Account linked = LinkedAccount(platform.Item1, platform.Item2);
                    if (linked == null)
                        continue;
                    if (linked.Links[platform.Item1].Value != platform.Item3)
                        return Refuse(platform.Item4, platform.Item1 + " token does not match");
                    named.Add(linked);
                }
                if (!string.IsNullOrEmpty(request.OceanAccountID))
                {
                    // An account id this server does not know (it keeps accounts only while it
                    // runs) is taken up again as a new account under that id.
                    named.Add(FindAccount(request.OceanAccountID) ?? CreateAccount(request.OceanAccountID));
                }
                named = named.Distinct().ToList();

                Account account;
                if (!string.IsNullOrEmpty(request.SelectedAccount))
                {
                    account = FindAccount(request.SelectedAccount);
                    if (account == null || !(named.Contains(account) || m_offered.Contains(account.AccountID)))
                        return Offer(LoginStatus.InvalidAccountSelection, named);
                }
                else if (named.Count > 1)
                {
                    return Offer(LoginStatus.MultipleAccounts, named);
                }
                else if (forced == LoginStatus.MultipleAccounts)
                {
                    // Forced: the account this device names, those offered before, and others
                    // (new ones if need be) up to two.
                    foreach (string id in m_offered)
                    {
                        Account offered = FindAccount(id);
                        if (offered != null && !named.Contains(offered))
                            named.Add(offered);
                    }
                    while (named.Count < 2)
                        named.Add(m_accounts.Values.FirstOrDefault(a => !named.Contains(a)) ?? CreateAccount(null));
                    return Offer(LoginStatus.MultipleAccounts, named);
                }
                else
                {
                    account = named.Count == 1 ? named[0] : CreateAccount(null);
                }

                m_offered.Clear();
                m_lastLogin = account.AccountID;
                account.StoreUser = request.HatchData != null ? request.HatchData.AppEnvHeader : null;
                SessionTicket ticket = IssueTicket(account.AccountID, 0);

                LoginStatus assets = HoldsAssets(request.AssetsIndex) ? LoginStatus.Success : LoginStatus.AssetsMissing;
                LoginStatus status = forced.HasValue && IsSuccess(forced.Value) ? forced.Value : assets;
                return new LoginResponse
                {
                    Status = (int)status,
                    LoginInfo = new LoginInfo
                    {
                        Host = LocalHost,
                        Port = Port,
                        ClientSecret = ticket.ClientSecret,
                        ServerSecret = ticket.ServerSecret,
                        SessionID = ticket.SessionID,
                        AccountID = account.AccountID,
                        Accounts = new[] { Entry(account) },
                    },
                    AssetsInfo = new AssetsInfo { Status = (int)assets, AssetsIndex = m_data.AssetsIndex() },
                    ServerVersion = ServerVersion,
                    NewVersionAvailable = status == LoginStatus.SuccessVersionMismatch,
                };
            }
        }

        const string ServerVersion = "1.6.0";

        static bool IsSuccess(LoginStatus status)
        {
            return status == LoginStatus.Success || status == LoginStatus.AssetsMissing || status == LoginStatus.SuccessVersionMismatch;
        }

        LoginResponse Refuse(LoginStatus status, string error)
        {
            return new LoginResponse { Status = (int)status, Error = error, ServerVersion = ServerVersion };
        }

        LoginResponse Offer(LoginStatus status, List<Account> accounts)
        {
            m_offered.Clear();
            foreach (Account account in accounts)
                m_offered.Add(account.AccountID);
            return new LoginResponse { Status = (int)status, Accounts = accounts.Select(Entry).ToArray(), ServerVersion = ServerVersion };
        }

        /// <summary>
        /// True when the client's index already lists every data file with its current hash.
        /// </summary>
        bool HoldsAssets(AssetEntry[] held)
        {
            if (held == null)
                return false;
            return m_data.Files.Values.All(f => held.Any(h => h != null && h.Name == f.Name && h.Hash == f.Hash));
        }

        Account LinkedAccount(Platform platform, string userId)
        {
            KeyValuePair<string, string> link;
            return string.IsNullOrEmpty(userId) ? null : m_accounts.Values.FirstOrDefault(a => a.Links.TryGetValue(platform, out link) && link.Key == userId);
        }

        /// <summary>
        /// Links a platform user to the account of the latest login. Answers the platform status
        /// number (1 Success, 2 Rejected, 3 TryAgainLater; the three platform enums share them) and
        /// the token the client sends back at login.
        /// </summary>
        int Link(Platform platform, string userId, string accessToken, out string token)
        {
            token = null;
            lock (m_accountsLock)
            {
                Account account = FindAccount(m_lastLogin);
                if (account == null)
                    return (int)FaceBookStatus.TryAgainLater;
                if (string.IsNullOrEmpty(userId) || string.IsNullOrEmpty(accessToken))
                    return (int)FaceBookStatus.Rejected;
                Account other = LinkedAccount(platform, userId);
                if (other != null && other != account)
                {
                    Log(platform + " user " + userId + " is linked to account " + other.AccountID + ": refused for " + account.AccountID);
                    return (int)FaceBookStatus.Rejected;
                }
                if (other == null)
                    account.Links[platform] = new KeyValuePair<string, string>(userId, NewSecret());
                token = account.Links[platform].Value;
                Log(platform + " user " + userId + " linked to account " + account.AccountID);
                return (int)FaceBookStatus.Success;
            }
        }
    }
}
