using System;
using System.IO;
using Ocean.Data;
using Ocean.Proto;
using Ocean.Tests.Instance;
using Ocean.Tests.StaticData;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using SD = global::StaticData;

namespace Ocean.Tests.Social
{
    // The engine stand-in, PlayerPrefs, the static data and the client's singletons are shared, so
    // these tests run one by one, with the other engine tests.
    [Collection("Engine")]
    public class SocialTests : IDisposable
    {
        const uint Gunner = 1, Engineer = 2, Box = 500001;

        readonly string m_prefs = Path.Combine(Path.GetTempPath(), "hsoc_prefs_" + Guid.NewGuid().ToString("N") + ".txt");

        public void Dispose()
        {
            File.Delete(m_prefs);
        }

        void ResetEngine()
        {
            EngineHost.Reset();
            PlayerPrefs.FilePath = m_prefs;
            SD.Load(ShippedData.Assets());
        }

        [Fact]
        public void GroupAddressRoundTripsItsRepresentation()
        {
            var guild = new GroupAddress(Group.Type.Guild, 0xCAFE0001u);
            var back = GroupAddress.FromRepr(guild.Repr);

            Assert.Equal((Group.Type.Guild, 0xCAFE0001u), (back.Type, back.Id));
            // The type is the high word: a guild with id 5 is 3 << 32 | 5.
            Assert.Equal(0x0000000300000005ul, new GroupAddress(Group.Type.Guild, 5).Repr);
            // The global chat is the default address.
            Assert.Equal(0ul, default(GroupAddress).Repr);
        }

        [Fact]
        public void AStandingGuildInvitationInTheInboxJoinsThatGuildWhenAccepted()
        {
            ResetEngine();
            RealtimeConnection.IsMultiThreaded = false;
            var root = new GameObject("Bootstrap");
            root.AddComponent<GroupController>();
            using (var server = new ServerEnd(root.AddComponent<RealtimeConnection>()))
            {
                JoinGroup join = null;
                server.Server.AddListener<JoinGroup>(m => join = m);
                var template = EngineHost.CreateAsset(() =>
                {
                    var go = new GameObject("Invitation");
                    var invitation = go.AddComponent<GuildInvitationMessage>();
                    invitation.m_name = new GameObject("Name");
                    invitation.m_name.AddComponent<Text>();
                    invitation.m_name.AddComponent<TextLocalizer>();
                    invitation.m_name.transform.SetParent(go.transform, false);
                    invitation.m_buttonRoot = new GameObject("Buttons");
                    invitation.m_buttonRoot.transform.SetParent(go.transform, false);
                    return go;
                });
                var chat = new GameObject("Chat").AddComponent<ChatController>();
                chat.m_window = new GameObject("Window");
                chat.m_globalChat = new GameObject("Global").AddComponent<HubChatWindow>();
                chat.m_guildChat = new GameObject("Guild").AddComponent<HubChatWindow>();
                chat.m_inbox = new GameObject("Inbox").AddComponent<HubChatWindow>();
                chat.m_inbox.m_messageRoot = new GameObject("Messages");
                chat.m_inbox.m_inviteTemplate = template;
                EngineHost.Step(1 / 30f);

                var guild = new GroupAddress(Group.Type.Guild, 42);
                var requests = new StandingGroupRequests();
                requests.received_invites.Add(new StandingGroupRequests.Request { Group = guild.Repr, properties = new Group.Properties { name = "Corsairs" } });
                server.Send(requests);
                Assert.True(server.Until(() => chat.m_inbox.m_messageRoot.GetComponentInChildren<GuildInvitationMessage>() != null));

                chat.m_inbox.m_messageRoot.GetComponentInChildren<GuildInvitationMessage>().Accept();

                Assert.True(server.Until(() => join != null));
                Assert.Equal(guild.Repr, join.Group);
            }
        }

        /// <summary>
        /// The hub scene with the controllers the tutorial reads, connected to a server end that
        /// sends the player's crew and then ShowMap.
        /// </summary>
        ServerEnd EnterHub(out HubTutorial tutorial, params CrewMember[] crew)
        {
            ResetEngine();
            typeof(RTC).Assembly.GetType("ResourcesCache").GetMethod("Clear").Invoke(null, null);
            HubTutorial created = null;
            EngineHost.RegisterScene("Hub", () =>
            {
                new GameObject("Instance").AddComponent<InstanceController>();
                new GameObject("Inventory").AddComponent<InventoryController>();
                new GameObject("Crew").AddComponent<CrewController>();
                created = new GameObject("Tutorial").AddComponent<HubTutorial>();
                created.m_animator = created.gameObject.AddComponent<Animator>();
                created.m_views = new[] { new GameObject("ShopView"), new GameObject("ShipyardView") };
                foreach (var view in created.m_views) view.SetActive(false);
            });
            SceneManager.LoadScene("Hub");
            EngineHost.Step(1 / 30f);
            tutorial = created;

            RealtimeConnection.IsMultiThreaded = false;
            var root = new GameObject("Bootstrap");
            var server = new ServerEnd(root.AddComponent<RealtimeConnection>());
            var msg = new Crew();
            msg.members.AddRange(crew);
            server.Send(msg);
            server.Send(new Ocean.Proto.Inventory { slots = 20 });
            server.Send(new ShowMap());
            Assert.True(server.Until(() => InstanceController.Instance.HasShowMapCalled));
            EngineHost.Step(1 / 30f);
            return server;
        }

        [Fact]
        public void HubTutorialMovesFromTheCrewToTheShopAndOnToTheShipyard()
        {
            using (var server = EnterHub(out var tutorial, new CrewMember { id = Gunner, level = 1 }))
            {
                Assert.True(HubTutorial.IsTutorial);
                Assert.Equal(TutorialStep.HubWelcome, HubTutorial.State);

                // Gunner trained with his second talent picked, the engineer hired.
                var crew = new Crew();
                crew.members.Add(new CrewMember { id = Gunner, level = 2, talents = { 1, 1 } });
                crew.members.Add(new CrewMember { id = Engineer, level = 1 });
                server.Send(crew);
                Assert.True(server.Until(() => HubTutorial.State == TutorialStep.HubShop));

                // In the shop view its own step stands, and buying a box ends it.
                var shopView = tutorial.m_views[0];
                shopView.SetActive(true);
                tutorial.SetState(TutorialStep.Shop);
                var bought = new AddInventory();
                bought.items.Add(new Item { transient_id = 9, type = Box, context = -1, index = 0 });
                server.Send(bought);
                Assert.True(server.Until(() => HubTutorial.State == TutorialStep.ShopItemBought));

                // Back on the hub, the unopened box leads to the shipyard, whose view takes it on.
                shopView.SetActive(false);
                EngineHost.Step(1 / 30f);
                Assert.Equal(TutorialStep.HubShipyardOpenBox, HubTutorial.State);
                var shipyardView = tutorial.m_views[1];
                shipyardView.AddComponent<Shipyard>();
                shipyardView.SetActive(true);
                Assert.Equal(TutorialStep.ShipyardOpenBox, HubTutorial.State);
            }
        }

        [Fact]
        public void AFinishedTutorialDoesNotStartAgainInTheNextHub()
        {
            ResetEngine();
            var tutorial = new GameObject().AddComponent<HubTutorial>();
            tutorial.SetState(TutorialStep.HubWelcome);
            Assert.True(HubTutorial.IsTutorial);
            // Marked finished, e.g. by the options migration for a player who has battled.
            PlayerPrefs.SetInt("TutorialEnded", 1);
            PlayerPrefs.Save();

            EngineHost.Reset();
            new GameObject().AddComponent<HubTutorial>();

            Assert.False(HubTutorial.IsTutorial);
            Assert.Equal(TutorialStep.HubTutorialComplete, HubTutorial.State);
        }

        [Fact]
        public void FreeShopHurryIsSentOnlyOnceTheAdRewardIsGranted()
        {
            ResetEngine();
            RealtimeConnection.IsMultiThreaded = false;
            var root = new GameObject("Bootstrap");
            var ads = root.AddComponent<Ads>();
            using (var server = new ServerEnd(root.AddComponent<RealtimeConnection>()))
            {
                var shop = new GameObject("Shop").AddComponent<ShopController>();
                int skips = 0;
                server.Server.AddListener<FreeShopSkip>(m => skips++);

                // The ads service here never reports an ad of its own.
                shop.FreeHurry();
                Assert.False(ads.HaveShopHurry);
                Assert.False(server.Until(() => skips > 0, 200));

                ads.OnStateChanged(Ads.ShopHurryPlacement, Ralriro.Ads.State.Ready);
                Assert.True(ads.HaveShopHurry);
                shop.FreeHurry();
                ads.OnRewardResult(Ads.ShopHurryPlacement, Ralriro.Ads.RewardResult.Granted, "voucher");
                ads.OnStateChanged(Ads.ShopHurryPlacement, Ralriro.Ads.State.Closed);

                Assert.True(server.Until(() => skips == 1));
                Assert.False(ads.HaveShopHurry);
            }
        }

        static PriceLabel NewPriceLabel(GameObject go)
        {
            var label = go.AddComponent<PriceLabel>();
            label.m_price = new GameObject().AddComponent<Text>();
            label.m_icon = new GameObject().AddComponent<Image>();
            return label;
        }

        [Fact]
        public void AShopPurchaseThePlayerCannotAffordOffersToBuyTheMissingResources()
        {
            ResetEngine();
            new GameObject("Dialogs").AddComponent<DialogManager>();
            var assets = new GameObject("Assets").AddComponent<DialogAssets>();
            var dialogObject = new GameObject("BuyMissing");
            var dialog = dialogObject.AddComponent<BuyMissingResourcesDialog>();
            dialog.m_priceGroup = new GameObject().transform;
            dialog.m_priceLabelPrefab = EngineHost.CreateAsset(() => { var go = new GameObject(); NewPriceLabel(go); return go; });
            dialog.m_cost = NewPriceLabel(new GameObject());
            dialogObject.SetActive(false);
            assets.BuyMissingResourcesDialog = dialogObject;
            var inventory = new GameObject("Inventory").AddComponent<InventoryController>();
            inventory.Size = 20;
            new GameObject("Shop").AddComponent<ShopController>();
            EngineHost.Step(1 / 30f);

            OceanResources.Set(ResourceType.Type.SC_ITEM, 300);
            OceanResources.Set(ResourceType.Type.HC, 0);
            var iconObject = new GameObject("ShopItem");
            var icon = iconObject.AddComponent<ShopItemIcon>();
            icon.m_price = NewPriceLabel(new GameObject());
            icon.m_price.Prepare(1000, ResourceType.Type.SC_ITEM);

            ShopController.BuyItem(icon);

            Assert.True(DialogManager.Instance.HasDialog(dialogObject));
            var missing = new Price(ResourceType.Type.SC_ITEM, 700);
            Assert.Equal(OceanResources.ConvertToHC(missing), dialog.m_cost.Cost.Value);
            Assert.Equal(ResourceType.Type.HC, dialog.m_cost.Cost.Type);
        }
    }
}
