using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace OceanHost
{
    /// <summary>
    /// What the hub scene and the prefabs hold for the hub's guild, chat, profile, name, leaderboard, achievement and quest screens with their row prefabs, and the hub tutorial's flow. Scenes.cs calls these while it registers
    /// and builds the scenes.
    /// </summary>
    public static class SocialScenes
    {
        /// <summary>
        /// The prefabs the screens load by path.
        /// </summary>
        public static void Register()
        {
        }

        /// <summary>
        /// The screens and their buttons on the hub. Called before Scenes.Wire(root).
        /// </summary>
        public static void AddToHub(GameObject root)
        {
            GameObject dialogs = root.transform.Find("Dialogs").gameObject;
            DialogAssets assets = root.GetComponent<DialogAssets>();
            Guilds(root, dialogs, assets);
            Chat(root);

            // A player's profile: the guild invite, the achievement icons; the hub's own name opens
            // the player's own.
            PlayerInfoDialog profile = assets.PlayerInfoDialog.GetComponent<PlayerInfoDialog>();
            profile.m_guildInvite = Scenes.Button(profile.gameObject, "GuildInviteButton", profile.OnGuildInvite).gameObject;
            profile.m_achievementIconPrefab = Scenes.Prefab<AchievementIcon>("AchievementIcon");
            Close(profile.gameObject);
            Scenes.Child(root, "ProfileButton").AddComponent<OpenPlayerProfile>();

            // The leaderboards, a tab for each kind.
            GameObject boards = Dialog<LeaderboardsDialog>(dialogs, "LeaderboardsDialog");
            GameObject boardRow = Scenes.Prefab<LeaderboardEntry>("LeaderboardEntry");
            foreach (Ocean.Proto.Leaderboard.Type type in Enum.GetValues(typeof(Ocean.Proto.Leaderboard.Type)))
            {
                LeaderboardsDialogTab tab = Tab<LeaderboardsDialogTab>(boards, type + "Leaderboard", type == Ocean.Proto.Leaderboard.Type.Points);
                tab.m_type = type;
                tab.m_leaderboardEntryPrefab = boardRow;
            }
            Scenes.Button(root, "LeaderboardsButton", boards.GetComponent<Dialog>().Show);

            // The achievements, a tab for each group, in a scrolled list; a tier unlocked pops up.
            GameObject achievements = Dialog<AchievementsDialog>(dialogs, "AchievementsDialog");
            achievements.AddComponent<ScrollRect>();
            GameObject achievementRow = EngineHost.CreateAsset(() =>
            {
                GameObject go = new GameObject("AchievementEntry");
                AchievementEntry entry = go.AddComponent<AchievementEntry>();
                entry.m_claimButton = Scenes.Button(go, "ClaimButton", entry.ClaimReward).gameObject;
                Scenes.Wire(go);
                SessionScenes.AfterWire(go);
                return go;
            });
            foreach (Ocean.Data.Achievement.Group group in Enum.GetValues(typeof(Ocean.Data.Achievement.Group)))
            {
                if (group == Ocean.Data.Achievement.Group.ALL)
                    continue;
                AchievementsDialogTab tab = Tab<AchievementsDialogTab>(achievements, group + "Achievements", group == Ocean.Data.Achievement.Group.CAPTAIN);
                tab.m_group = group;
                tab.m_achievementPrefab = achievementRow;
            }
            Button achievementsButton = Scenes.Button(root, "AchievementsButton", achievements.GetComponent<Dialog>().Show);
            achievementsButton.gameObject.AddComponent<AchievementsButtonNotification>().m_group = Ocean.Data.Achievement.Group.ALL;
            Scenes.Child(root, "AchievementPopup").AddComponent<AchievementPopup>();

            // The quests, and the same cards as the pop-up shown on a new day.
            QuestsDialog quests = Quests(dialogs, "Quests", false);
            QuestsButtonNotification questsButton = Scenes.Button(root, "QuestsButton", quests.Show).gameObject.AddComponent<QuestsButtonNotification>();
            QuestsDialog login = Quests(dialogs, "QuestLogin", true);
            quests.m_notification = login.m_notification = questsButton;
            root.GetComponent<QuestsController>().m_questLoginDialog = login;

            // The name change may be left; the Tutorial map's name choice (BattleScenes) may not.
            Close(NameDialog(dialogs).gameObject);
        }

        /// <summary>
        /// What the wired objects need beside them. Called after Scenes.Wire(root).
        /// </summary>
        public static void AfterWire(GameObject root)
        {
            // Only the weekly card counts down to its quest's end.
            foreach (QuestsDialog quests in root.GetComponentsInChildren<QuestsDialog>(true))
            {
                foreach (DailyQuest daily in quests.m_daily)
                {
                    UnityEngine.Object.Destroy(daily.m_weeklyCountdown.gameObject);
                    daily.m_weeklyCountdown = null;
                }
            }

            // The options' name change.
            OptionsGeneralDialogTab general = root.GetComponentInChildren<OptionsGeneralDialogTab>(true);
            Scenes.OnTouch(general.m_changeNameButton, root.GetComponentInChildren<InputNameDialog>(true).Show);

            Tutorial(root);
        }

        static void Guilds(GameObject root, GameObject dialogs, DialogAssets assets)
        {
            // The guild list: a search over the guilds, and the form that founds one.
            GameObject guilds = Dialog<Dialog>(dialogs, "GuildsDialog");
            JoinGuildDialog join = Scenes.Child(guilds, "JoinGuild").AddComponent<JoinGuildDialog>();
            join.m_search = Input(join.gameObject, "GuildSearch", join.OnValueChange);
            join.m_guildPrefab = Scenes.Prefab<GuildEntry>("GuildEntry");
            GameObject founding = Scenes.Child(guilds, "CreateGuild");
            founding.SetActive(false);
            CreateGuildDialog create = founding.AddComponent<CreateGuildDialog>();
            create.m_name = Input(founding, "GuildName", text => create.OnNameChanged());
            create.m_tag = Input(founding, "GuildTag", text => create.OnTagChanged());
            create.m_description = Input(founding, "GuildDescription", text => create.OnDescriptionChanged());
            // The empty description is valid until it changes.
            create.m_descriptionServerValid = true;
            create.m_create = Scenes.Button(founding, "CreateGuildButton", create.CreateGuild).gameObject.AddComponent<CanvasGroup>();
            Scenes.Button(founding, "Open", create.SetOpen);
            Scenes.Button(founding, "ByRequest", create.SetRequest);
            Scenes.Button(founding, "InviteOnly", create.SetInvite);
            foreach (GameObject tab in new[] { join.gameObject, founding })
                Scenes.Button(guilds, tab.name + "Tab", () =>
                {
                    join.gameObject.SetActive(tab == join.gameObject);
                    founding.SetActive(tab == founding);
                });
            GameObject hub = Scenes.Child(root, "GuildButton");
            GuildButton button = hub.AddComponent<GuildButton>();
            button.m_guildsDialog = guilds.GetComponent<Dialog>();
            Scenes.OnTouch(hub, button.OnClick);

            // A guild: joining it, its options, and a row for each member, invitee and request.
            ViewGuildDialog view = assets.ViewGuildDialog.GetComponent<ViewGuildDialog>();
            view.m_join = Scenes.Button(view.gameObject, "JoinGuildButton", view.JoinGuild).gameObject.AddComponent<CanvasGroup>();
            view.m_options = Scenes.Button(view.gameObject, "GuildOptionsButton", view.OnOpenOptions).gameObject;
            view.m_back = Scenes.Button(view.gameObject, "GuildBackButton", view.Pop).gameObject;
            Close(view.gameObject);
            view.m_playerPrefab = EngineHost.CreateAsset(() =>
            {
                GameObject go = new GameObject("GuildMemberEntry");
                GuildMemberEntry entry = go.AddComponent<GuildMemberEntry>();
                Scenes.Button(go, "MemberMenuButton", entry.OnMenuClick);
                Scenes.Wire(go);
                // The role's sprites: officer, leader, member, request, invitee.
                entry.m_role.m_sprites = new Sprite[5];
                return go;
            });

            GuildMemberDialog member = assets.GuildMemberDialog.GetComponent<GuildMemberDialog>();
            member.m_leave = Scenes.Button(member.gameObject, "LeaveButton", member.Leave).gameObject;
            member.m_kick = Scenes.Button(member.gameObject, "KickButton", member.Kick).gameObject;
            member.m_reject = Scenes.Button(member.gameObject, "RejectButton", member.Reject).gameObject;
            member.m_approve = Scenes.Button(member.gameObject, "ApproveButton", member.Approve).gameObject;
            member.m_cancelInvite = Scenes.Button(member.gameObject, "CancelInviteButton", member.CancelInvite).gameObject;
            // Where no action is shown, its close button.
            Close(member.gameObject);

            GuildOptionsDialog options = assets.GuildOptionsDialog.GetComponent<GuildOptionsDialog>();
            options.m_description = Input(options.gameObject, "GuildOptionsDescription", text => options.ValidateDescription());
            options.m_edit = Scenes.Button(options.gameObject, "SubmitGuildOptions", options.Submit).gameObject.AddComponent<CanvasGroup>();
            options.m_open = Scenes.Button(options.gameObject, "OpenOption", options.SetOpen).gameObject.AddComponent<Toggle>();
            options.m_byRequest = Scenes.Button(options.gameObject, "ByRequestOption", options.SetRequest).gameObject.AddComponent<Toggle>();
            options.m_inviteOnly = Scenes.Button(options.gameObject, "InviteOnlyOption", options.SetInvite).gameObject.AddComponent<Toggle>();
            Close(options.gameObject);
        }

        /// <summary>
        /// The chat panel the chat button slides open: a tab for the global chat, the guild's and
        /// the inbox, each with its line to send; its rows open the sender's profile, an invitation
        /// is accepted or refused.
        /// </summary>
        static void Chat(GameObject root)
        {
            ChatController chat = root.GetComponent<ChatController>();
            GameObject panel = Scenes.Child(root, "ChatPanel");
            panel.AddComponent<RectTransform>();
            chat.m_window = Scenes.Child(panel, "ChatWindow");
            chat.m_animationRoot = chat.m_window.AddComponent<RectTransform>();
            Scenes.Button(chat.m_window, "CloseChatButton", chat.Close);
            Scenes.Button(root, "ChatButton", chat.Open);

            GameObject message = EngineHost.CreateAsset(() =>
            {
                GameObject go = Scenes.Wired<HubChatMessage>("HubChatMessage");
                Scenes.OnTouch(go, go.GetComponent<HubChatMessage>().OpenPlayerInfoDialog);
                return go;
            });
            GameObject system = EngineHost.CreateAsset(() =>
            {
                GameObject go = Scenes.Wired<SystemChatMessage>("SystemChatMessage");
                Scenes.OnTouch(go, go.GetComponent<SystemChatMessage>().OpenPlayerInfoDialog);
                return go;
            });
            GameObject invite = EngineHost.CreateAsset(() =>
            {
                GameObject go = new GameObject("GuildInvitationMessage");
                GuildInvitationMessage invitation = go.AddComponent<GuildInvitationMessage>();
                invitation.m_name = Scenes.Child(go, "Invitation");
                invitation.m_name.AddComponent<TextLocalizer>().TextID = "GUILD_INVITATION";
                invitation.m_buttonRoot = Scenes.Child(go, "Buttons");
                Scenes.Button(invitation.m_buttonRoot, "AcceptButton", invitation.Accept);
                Scenes.Button(invitation.m_buttonRoot, "RefuseButton", invitation.Reject);
                return go;
            });
            foreach (string name in new[] { "GlobalChat", "GuildChat", "Inbox" })
            {
                HubChatWindow window = Tab<HubChatWindow>(chat.m_window, name, name == "GlobalChat");
                window.m_messageTemplate = message;
                window.m_systemMessageTemplate = system;
                window.m_inviteTemplate = invite;
                window.m_messageRoot = Scenes.Child(window.gameObject, "Messages");
                window.m_editMessage = Scenes.Child(window.gameObject, name + "Line").AddComponent<InputField>();
                Scenes.Button(window.gameObject, name + "Send", window.OnSendMessage);
            }
            chat.m_globalChat = chat.m_window.transform.Find("GlobalChat").GetComponent<HubChatWindow>();
            chat.m_guildChat = chat.m_window.transform.Find("GuildChat").GetComponent<HubChatWindow>();
            chat.m_inbox = chat.m_window.transform.Find("Inbox").GetComponent<HubChatWindow>();
        }

        /// <summary>
        /// A quests dialog: three daily cards and the weekly one, each to claim or reroll.
        /// </summary>
        static QuestsDialog Quests(GameObject dialogs, string name, bool popup)
        {
            QuestsDialog dialog = Dialog<QuestsDialog>(dialogs, name + "Dialog").GetComponent<QuestsDialog>();
            dialog.m_isPopup = popup;
            dialog.m_daily = Enumerable.Range(0, 3).Select(i => Card(dialog.gameObject, name + "Daily" + i)).ToArray();
            dialog.m_weekly = Card(dialog.gameObject, name + "Weekly");
            return dialog;
        }

        static DailyQuest Card(GameObject dialog, string name)
        {
            DailyQuest card = Scenes.Child(dialog, name).AddComponent<DailyQuest>();
            // A border for each rarity.
            card.m_borders = new Sprite[StaticData.Quests.Data.Max(q => q.Rarity)];
            card.m_objectivePrefab = Scenes.Prefab<QuestObjectiveUI>("QuestObjective");
            // The claim and reroll buttons are in the content, which an empty card hides.
            card.m_content = Scenes.Child(card.gameObject, "Content");
            card.m_claimButton = Scenes.Button(card.m_content, name + "Claim", card.ClaimReward).gameObject;
            card.m_rerollButton = Scenes.Button(card.m_content, name + "Reroll", card.Reroll).gameObject;
            return card;
        }

        /// <summary>
        /// The hub tutorial's flow on its animated object: it locks the hub's entries (the canvas
        /// groups on their buttons) but the one of its step and hints at it. The entries of other
        /// screens are found by their buttons' names.
        /// </summary>
        static void Tutorial(GameObject root)
        {
            GameObject go = Scenes.Child(root, "HubTutorial");
            Animator animator = go.AddComponent<Animator>();
            HubTutorialFlow flow = go.AddComponent<HubTutorialFlow>();
            flow.m_animation = animator;
            flow.m_achievements = Entry(root, "AchievementsButton");
            flow.m_leaderboards = Entry(root, "LeaderboardsButton");
            flow.m_options = Entry(root, "OptionsButton");
            flow.m_chat = Entry(root, "ChatButton");
            flow.m_shipyard = Entry(root, "ShipyardButton");
            flow.m_crew = Entry(root, "CrewButton");
            flow.m_battle = Entry(root, "BattleButton");
            flow.m_shop = Entry(root, "ShopButton");
            flow.m_guilds = Entry(root, "GuildButton");
            flow.m_iapShop = Entry(root, "PearlStoreButton");
            foreach (string view in new[] { "Crew", "Shipyard", "Shop" })
                root.transform.Find(view).gameObject.AddComponent<ViewOverHub>().m_hidden = go;

            HubTutorial tutorial = go.AddComponent<HubTutorial>();
            tutorial.m_animator = animator;
            tutorial.m_arrowPrefab = EngineHost.CreateAsset(() => new GameObject("TutorialArrow"));
            DialogAssets assets = root.GetComponent<DialogAssets>();
            ItemInfoDialog item = assets.ItemInfoDialog.GetComponent<ItemInfoDialog>();
            tutorial.m_buyItemButton = item.m_buyGroup.transform;
            tutorial.m_fuseItemButton = item.m_fuseButton.transform;
            tutorial.m_doFuseButton = assets.FuseDialog.GetComponent<FuseDialog>().m_fuseButton.transform;
            tutorial.m_shoppingCartArrow = Scenes.Child(root.GetComponentInChildren<ShoppingCartArea>(true).gameObject, "TutorialArrow").transform;
            tutorial.m_tutorialShipyardDropArea = root.GetComponentInChildren<TutorialShipyardDropArea>(true).transform;
        }

        /// <summary>
        /// Stands in for the scene's layers: a view of the hub, shown over the hub's screen, hides
        /// the hub tutorial there until it closes; shown again, the tutorial's flow picks its next
        /// step.
        /// </summary>
        public sealed class ViewOverHub : MonoBehaviour
        {
            public GameObject m_hidden;

            void OnEnable()
            {
                if (m_hidden != null)
                    m_hidden.SetActive(false);
            }

            void OnDisable()
            {
                if (m_hidden != null)
                    m_hidden.SetActive(true);
            }
        }

        /// <summary>
        /// The canvas group of the hub's button of that name.
        /// </summary>
        static CanvasGroup Entry(GameObject root, string name)
        {
            return root.GetComponentsInChildren<Button>(true).Single(b => b.name == name).gameObject.GetOrAddComponent<CanvasGroup>();
        }

        /// <summary>
        /// An inactive dialog of type T among the hub's dialogs.
        /// </summary>
        static GameObject Dialog<T>(GameObject dialogs, string name) where T : Dialog
        {
            GameObject go = Scenes.Child(dialogs, name);
            go.SetActive(false);
            go.AddComponent<T>();
            Close(go);
            return go;
        }

        /// <summary>
        /// The dialog's close button.
        /// </summary>
        internal static void Close(GameObject dialog)
        {
            Scenes.Child(dialog, dialog.name + "Close").AddComponent<DialogCloseButton>();
        }

        /// <summary>
        /// A tab of the dialog, shown or not, with its rows, and the button beside that shows it.
        /// </summary>
        static T Tab<T>(GameObject dialog, string name, bool shown) where T : DialogTab<T>
        {
            GameObject go = Scenes.Child(dialog, name);
            go.SetActive(shown);
            T tab = go.AddComponent<T>();
            tab.m_parent = dialog.GetComponent<Dialog>();
            tab.m_tabButton = Scenes.Button(dialog, name + "Tab", () => go.SetActive(true)).gameObject.AddComponent<DialogTabButton>();
            return tab;
        }

        /// <summary>
        /// An input field that tells onChange of each new text.
        /// </summary>
        static InputField Input(GameObject parent, string name, UnityAction<string> onChange)
        {
            InputField field = Scenes.Child(parent, name).AddComponent<InputField>();
            field.onValueChanged.AddListener(onChange);
            return field;
        }

        /// <summary>
        /// The name dialog (the hub's name change, the tutorial's name choice), inactive: its input
        /// field checks each new text (OnValueChange), its done button sends the name (Done) and
        /// fades while it may not be touched, its error text and its fee.
        /// </summary>
        public static InputNameDialog NameDialog(GameObject parent)
        {
            GameObject go = Scenes.Child(parent, "InputNameDialog");
            go.SetActive(false);
            InputNameDialog dialog = go.AddComponent<InputNameDialog>();
            dialog.m_input = Input(go, "Input", dialog.OnValueChange);
            dialog.m_button = Scenes.Button(go, "DoneButton", dialog.Done).gameObject.AddComponent<CanvasGroup>();
            Scenes.Wire(go);
            return dialog;
        }
    }
}
