/*
 * Drives the end-of-match results screen as one coroutine that reveals the outcome in timed steps:
 * player stat rows per team, the title, earned stars, the local player's infamy change, then gold,
 * sugar and pearls, each with an optional ad-bonus figure. Every counting loop is paced by the
 * static WaitForSecondsResultsScreen.timeScale, which Start resets to 1 and SkipToEnd raises to
 * 100 to rush the sequence. Survived-win counters kept in PlayerPrefs link Start, which updates
 * them, to Leave, which may show a rating prompt, and to the share button, whose one-day cooldown
 * ShareToSocialMedia records. The ad flow runs WatchAd, then the Ads callbacks OnAdWatched and
 * OnAdHidden.
 */
using Fabric;
using Ocean;
using Ocean.Data;
using Ocean.Proto;
using Pathfinding.Serialization.JsonFx;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class ArenaResultsUI : MonoBehaviour
{
    private const string NumberOfSurvivedWins = "NumberOfSurvivedWins";
    private const string NumberOfSurvivedWinsInRow = "NumberOfSurvivedWinsInRow";
    private const string DateLastShared = "DateLastShared";
    public TextLocalizer m_title;
    public GameObject m_infamyIcon;
    [Header("Infamy")]
    public Text m_infamy;
    public GameObject m_more;
    public GameObject m_less;
    [Header("Gold")]
    public Text m_gold;
    [Header("Sugar")]
    public Text m_sugar;
    [Header("Pearls")]
    public Text m_pearls;
    [Header("Gold With Ad")]
    public Text m_goldWithAd;
    [Header("Sugar With Ad")]
    public Text m_sugarWithAd;
    [Header("Pearls With Ad")]
    public Text m_pearlsWithAd;
    [Header("Rewards group")]
    public CanvasGroup m_rewards;
    public GameObject m_rewardsWithAds;
    public CanvasGroup m_rewardsWithAdsCG;
    [Header("Energy icons")]
    public GameObject[] m_stars = new GameObject[3];
    /// <summary>
    /// Survived wins in a row needed before the share button can appear; the streak counter is
    /// reset to 0 each time this threshold is reached.
    /// </summary>
    public int m_numberOfWinsToShare = 2;
    /// <summary>
    /// Leave shows the rate-app prompt only when the total survived-win count equals this value
    /// exactly, so a count that has already passed it no longer triggers the prompt.
    /// </summary>
    public int m_numberOfWinsToRateApp = 2;
    /// <summary>
    /// True until the TutorialEnded PlayerPrefs key exists; while true, win counters are not
    /// updated, sharing stays off and tutorial arrows guide the buttons.
    /// </summary>
    private bool m_isTutorial;
    public Transform m_friendlyPlayers;
    public Transform m_unfriendlyPlayers;
    public GameObject m_resultPlayerFriendlyStatsPrefab;
    public GameObject m_resultPlayerEnemyStatsPrefab;
    public RawImage m_background;
    public GameObject m_appRaterPopupPrefab;
    [Header("Skip button")]
    public GameObject m_skip;
    [Header("Next button")]
    public GameObject m_next;
    public GameObject m_adButton;
    public GameObject m_shareButton;
    public GameObject m_tutorialArrowSkip;
    public GameObject m_tutorialArrowNext;
    public GameObject m_tutorialArrowExit;

    /// <summary>
    /// When set, the victory, star, counting and pearl sounds are not started; the StopAll events
    /// further down are still posted.
    /// </summary>
    public bool NoCountingSfx { get; set; }

    private void OnEnable()
    {
        if (SingletonBehaviour<SimpleCamera>.Instance != null)
        {
            // Points the camera's blur output at this screen's background so the arena shows
            // blurred behind the results; the camera object is expected to carry a GaussianBlur
            // component.
            GaussianBlur blur = SingletonBehaviour<SimpleCamera>.Instance.Camera.gameObject.GetComponent<GaussianBlur>();
            blur.m_blurredImage = this.m_background;
            blur.enabled = true;
        }
    }

    private IEnumerator Start()
    {
        this.m_isTutorial = !PlayerPrefs.HasKey(ServerEnvironment.GetKey("TutorialEnded"));
        if (this.m_isTutorial)
            this.m_tutorialArrowExit.SetActive(true);
        // timeScale is static and stays at 100 after an earlier SkipToEnd, so it has to be reset
        // before any timed step here.
        WaitForSecondsResultsScreen.timeScale = 1f;
        // The ad-bonus column shows only when an Ads instance has a video reward ready and, during
        // the tutorial, only if the SHOW_ADS_IN_TUTORIAL config flag is true. Next is hidden while
        // that column is up, leaving the ad or skip path.
        this.m_rewardsWithAds.SetActive(SingletonPersistentBehaviour<Ads>.Instance != null && SingletonPersistentBehaviour<Ads>.Instance.HaveVideoReward && (!this.m_isTutorial || StaticData.GetConfigBoolOrDefault("SHOW_ADS_IN_TUTORIAL", false) == true));
        this.m_adButton.SetActive(false);
        this.m_next.SetActive(!this.m_rewardsWithAds.activeSelf);
        this.m_skip.SetActive(false);
        ArenaResult result;
        if (SingletonBehaviour<ArenaController>.Instance != null)
        {
            result = SingletonBehaviour<ArenaController>.Instance.ArenaResult;
        }
        else
        {
            // With no arena controller, a fixed result is built locally: a victory with four
            // resources, three bonus entries and a single team holding the local player, whose
            // infamy goes from 100 to 120.
            InstanceController.CurrentMap = new LoadMap()
            {
                self_client_id = 0U
            };
            result = new ArenaResult();
            result.result = ArenaResult.Result.VICTORY;
            result.resources.Add(new ArenaResult.Resource()
            {
                id = 1U,
                diff = 100000
            });
            result.resources.Add(new ArenaResult.Resource()
            {
                id = 0U,
                diff = 50000
            });
            result.resources.Add(new ArenaResult.Resource()
            {
                id = 2U,
                diff = 2
            });
            result.resources.Add(new ArenaResult.Resource()
            {
                id = 3U,
                diff = 3
            });
            result.bonus_resources.Add(new ArenaResult.Resource()
            {
                id = 1U,
                diff = 50000
            });
            result.bonus_resources.Add(new ArenaResult.Resource()
            {
                id = 0U,
                diff = 25000
            });
            result.bonus_resources.Add(new ArenaResult.Resource()
            {
                id = 2U,
                diff = 1
            });
            result.teams.Add(new ArenaResult.Team());
            result.teams[0].players.Add(new ArenaResult.Player()
            {
                user_id = InstanceController.PlayerID,
                old_infamy = 100U,
                new_infamy = 120U
            });
        }
        int teamIndex = 0;
        while (teamIndex < result.teams.Count)
        {
            // Rows of the local player's team use the friendly prefab and container, every other
            // team the enemy ones.
            bool isPlayerTeam = (long)teamIndex == (long)SingletonBehaviour<InstanceController>.Instance.PlayerTeam;
            // Rows are listed by damage done, highest first.
            result.teams[teamIndex].players.Sort((Comparison<ArenaResult.Player>)((l, r) => r.damage_done.CompareTo(l.damage_done)));
            for (int index = 0; index < result.teams[teamIndex].players.Count; ++index)
            {
                GameObject statsObject = UnityEngine.Object.Instantiate<GameObject>(isPlayerTeam ? this.m_resultPlayerFriendlyStatsPrefab : this.m_resultPlayerEnemyStatsPrefab);
                statsObject.GetComponent<ResultPlayerStats>().Init(result.teams[teamIndex].players[index], isPlayerTeam);
                statsObject.transform.SetParent(isPlayerTeam ? this.m_friendlyPlayers : this.m_unfriendlyPlayers, false);
            }
            ++teamIndex;
        }
        // Each star waits 0.75 s before appearing; the steps after the stars use 0.5 s.
        float duration = 0.75f;
        switch (result.result)
        {
            case ArenaResult.Result.LOSS:
                this.m_title.TextID = "MT_COMBAT_RESULT_LOSS";
                break;
            case ArenaResult.Result.DRAW:
                this.m_title.TextID = "MT_COMBAT_RESULT_TIE";
                break;
            case ArenaResult.Result.VICTORY:
                this.m_title.TextID = "MT_COMBAT_RESULT_VICTORY";
                if (!this.NoCountingSfx)
#pragma warning disable CS0618 // 'AudioPlayerWrapper.PostEvent(string)' is obsolete: 'Please use another overload.'
                    AudioPlayerWrapper.PostEvent(SingletonPersistentBehaviour<AudioSettings>.Instance.MusicVictoryEvent);
#pragma warning restore CS0618 // 'AudioPlayerWrapper.PostEvent(string)' is obsolete: 'Please use another overload.'
                break;
        }
        this.m_rewards.alpha = 1f;
        this.m_rewardsWithAdsCG.alpha = 0.5f;
        string[] starsAudioEvents = SingletonPersistentBehaviour<AudioSettings>.Instance.ResultsStarsEvents;
        int victoryTokens = this.GetReward(result, ResourceType.Type.VICTORY_TOKEN);
        // Stars shown are capped by both the token count and m_stars.Length: 5 tokens with 3 stars
        // shows 3, while 0 tokens shows none and moves straight on.
        for (int i = 0; i < victoryTokens && i < this.m_stars.Length; ++i)
        {
            yield return new WaitForSecondsResultsScreen(duration);
            this.m_stars[i].SetActive(true);
            if (!this.NoCountingSfx)
#pragma warning disable CS0618 // 'AudioPlayerWrapper.PostEvent(string)' is obsolete: 'Please use another overload.'
                AudioPlayerWrapper.PostEvent(starsAudioEvents[i]);
#pragma warning restore CS0618 // 'AudioPlayerWrapper.PostEvent(string)' is obsolete: 'Please use another overload.'
        }
        duration = 0.5f;
        yield return new WaitForSecondsResultsScreen(duration);
        float t = 0.0f;
        // Finds the local player's entry by user id; if none matches, the whole infamy step and
        // the win-counter update are skipped.
        ArenaResult.Player self = null;
        foreach (ArenaResult.Team team in result.teams)
        {
            foreach (ArenaResult.Player player in team.players)
            {
                if ((int)player.user_id == (int)InstanceController.PlayerID)
                {
                    self = player;
                    break;
                }
            }
        }
        if (self != null)
        {
            // Unsigned infamy values are cast to int before subtracting so a drop becomes
            // negative; e.g. 120 to 100 gives -20, which shows the less arrow and a white counter
            // rising to 20.
            int infamyChange = (int)self.new_infamy - (int)self.old_infamy;
            this.m_infamyIcon.SetActive(true);
            this.m_more.SetActive(infamyChange > 0);
            this.m_less.SetActive(infamyChange < 0);
            this.m_infamy.color = infamyChange != 0 ? (infamyChange <= 0 ? Color.white : Color.green) : Color.white;
            this.m_infamy.gameObject.SetActive(true);
            int max = Mathf.Abs(infamyChange);
            if (!this.NoCountingSfx && max > 0)
#pragma warning disable CS0618 // 'AudioPlayerWrapper.PostEvent(string, EventAction)' is obsolete: 'Please use another overload.'
                AudioPlayerWrapper.PostEvent(SingletonPersistentBehaviour<AudioSettings>.Instance.ResultsScoreCounterEvent, EventAction.PlaySound);
#pragma warning restore CS0618 // 'AudioPlayerWrapper.PostEvent(string, EventAction)' is obsolete: 'Please use another overload.'
            // Counting loops advance t by scaled frame time; Mathf.Lerp clamps t/duration to 1, so
            // the last frame lands on the exact total even when t overshoots. With duration 0.5
            // and max 20, after 0.25 s the text reads 10.
            while (t <= duration)
            {
                t += Time.deltaTime * WaitForSecondsResultsScreen.timeScale;
                this.m_infamy.text = ((int)Mathf.Lerp(0.0f, (float)max, t / duration)).ToString();
                yield return null;
            }
            bool alive = self.health > 0;
            // Win state is read from the arena controller, not from result, so with no controller
            // it is false and the hub is not told to play victory music.
            bool matchWon = SingletonBehaviour<ArenaController>.Instance != null && SingletonBehaviour<ArenaController>.Instance.ArenaResult.result == ArenaResult.Result.VICTORY;
            SingletonPersistentBehaviour<AudioSettings>.Instance.m_playAfterVictoryMusicInHub = matchWon;
            // Outside the tutorial, a win while alive increments both the total and the streak
            // counter, a loss or draw resets the streak, and a win after dying leaves both
            // unchanged.
            if (!this.m_isTutorial)
            {
                if (matchWon && alive)
                {
                    PlayerPrefs.SetInt(ServerEnvironment.GetKey("NumberOfSurvivedWins"), PlayerPrefs.GetInt(ServerEnvironment.GetKey("NumberOfSurvivedWins"), 0) + 1);
                    PlayerPrefs.SetInt(ServerEnvironment.GetKey("NumberOfSurvivedWinsInRow"), PlayerPrefs.GetInt(ServerEnvironment.GetKey("NumberOfSurvivedWinsInRow"), 0) + 1);
                }
                else if (!matchWon)
                {
                    PlayerPrefs.SetInt(ServerEnvironment.GetKey("NumberOfSurvivedWinsInRow"), 0);
                }
            }
#pragma warning disable CS0618 // 'AudioPlayerWrapper.PostEvent(string, EventAction)' is obsolete: 'Please use another overload.'
            AudioPlayerWrapper.PostEvent(SingletonPersistentBehaviour<AudioSettings>.Instance.ResultsScoreCounterEvent, EventAction.StopAll);
#pragma warning restore CS0618 // 'AudioPlayerWrapper.PostEvent(string, EventAction)' is obsolete: 'Please use another overload.'
        }
        yield return new WaitForSecondsResultsScreen(duration);
        int gold = this.GetReward(result, ResourceType.Type.SC_ITEM);
        int goldWithAds = this.GetRewardWithAds(result, ResourceType.Type.SC_ITEM);
        // Ratio of bonus total to base total, used to scale the bonus count's progress; it is 1
        // when base gold is zero or negative so there is no division by it.
        float ratio = gold <= 0 ? 1f : (float)goldWithAds / (float)gold;
        if (!this.NoCountingSfx && gold > 0)
#pragma warning disable CS0618 // 'AudioPlayerWrapper.PostEvent(string, EventAction)' is obsolete: 'Please use another overload.'
            AudioPlayerWrapper.PostEvent(SingletonPersistentBehaviour<AudioSettings>.Instance.ResultsScoreCounterEvent, EventAction.PlaySound);
#pragma warning restore CS0618 // 'AudioPlayerWrapper.PostEvent(string, EventAction)' is obsolete: 'Please use another overload.'
        t = 0.0f;
        while (t <= duration)
        {
            t += Time.deltaTime * WaitForSecondsResultsScreen.timeScale;
            // Format +#;-#;0 prefixes positives with + and negatives with -, and shows a plain 0
            // for zero; e.g. 50000 prints +50000.
            this.m_gold.text = Mathf.Lerp(0.0f, (float)gold, t / duration).ToString("+#;-#;0");
            yield return null;
        }
#pragma warning disable CS0618 // 'AudioPlayerWrapper.PostEvent(string, EventAction)' is obsolete: 'Please use another overload.'
        AudioPlayerWrapper.PostEvent(SingletonPersistentBehaviour<AudioSettings>.Instance.ResultsScoreCounterEvent, EventAction.StopAll);
#pragma warning restore CS0618 // 'AudioPlayerWrapper.PostEvent(string, EventAction)' is obsolete: 'Please use another overload.'
        yield return new WaitForSecondsResultsScreen(0.1f);
        // The bonus figure counts from the base amount towards base plus bonus, and only when the
        // ad column is shown.
        if (this.m_rewardsWithAds.activeSelf)
        {
            if (!this.NoCountingSfx && goldWithAds > 0)
#pragma warning disable CS0618 // 'AudioPlayerWrapper.PostEvent(string, EventAction)' is obsolete: 'Please use another overload.'
                AudioPlayerWrapper.PostEvent(SingletonPersistentBehaviour<AudioSettings>.Instance.ResultsScoreCounterEvent, EventAction.PlaySound);
#pragma warning restore CS0618 // 'AudioPlayerWrapper.PostEvent(string, EventAction)' is obsolete: 'Please use another overload.'
            t = 0.0f;
            while (t <= duration)
            {
                t += Time.deltaTime * WaitForSecondsResultsScreen.timeScale;
                this.m_goldWithAd.text = Mathf.Lerp((float)gold, (float)goldWithAds, t / duration * ratio).ToString("+#;-#;0");
                yield return null;
            }
        }
#pragma warning disable CS0618 // 'AudioPlayerWrapper.PostEvent(string, EventAction)' is obsolete: 'Please use another overload.'
        AudioPlayerWrapper.PostEvent(SingletonPersistentBehaviour<AudioSettings>.Instance.ResultsScoreCounterEvent, EventAction.StopAll);
#pragma warning restore CS0618 // 'AudioPlayerWrapper.PostEvent(string, EventAction)' is obsolete: 'Please use another overload.'
        yield return new WaitForSecondsResultsScreen(0.1f);
        // Sugar repeats the gold sequence: base count, pause, then the bonus count if the ad
        // column is shown.
        int sugar = this.GetReward(result, ResourceType.Type.SC_CREW);
        int sugarWithAds = this.GetRewardWithAds(result, ResourceType.Type.SC_CREW);
        ratio = sugar <= 0 ? 1f : (float)sugarWithAds / (float)sugar;
        if (!this.NoCountingSfx && sugar > 0)
#pragma warning disable CS0618 // 'AudioPlayerWrapper.PostEvent(string, EventAction)' is obsolete: 'Please use another overload.'
            AudioPlayerWrapper.PostEvent(SingletonPersistentBehaviour<AudioSettings>.Instance.ResultsScoreCounterEvent, EventAction.PlaySound);
#pragma warning restore CS0618 // 'AudioPlayerWrapper.PostEvent(string, EventAction)' is obsolete: 'Please use another overload.'
        t = 0.0f;
        while (t <= duration)
        {
            t += Time.deltaTime * WaitForSecondsResultsScreen.timeScale;
            this.m_sugar.text = Mathf.Lerp(0.0f, (float)sugar, t / duration).ToString("+#;-#;0");
            yield return null;
        }
#pragma warning disable CS0618 // 'AudioPlayerWrapper.PostEvent(string, EventAction)' is obsolete: 'Please use another overload.'
        AudioPlayerWrapper.PostEvent(SingletonPersistentBehaviour<AudioSettings>.Instance.ResultsScoreCounterEvent, EventAction.StopAll);
#pragma warning restore CS0618 // 'AudioPlayerWrapper.PostEvent(string, EventAction)' is obsolete: 'Please use another overload.'
        yield return new WaitForSecondsResultsScreen(0.1f);
        if (this.m_rewardsWithAds.activeSelf)
        {
            if (!this.NoCountingSfx && sugarWithAds > 0)
#pragma warning disable CS0618 // 'AudioPlayerWrapper.PostEvent(string, EventAction)' is obsolete: 'Please use another overload.'
                AudioPlayerWrapper.PostEvent(SingletonPersistentBehaviour<AudioSettings>.Instance.ResultsScoreCounterEvent, EventAction.PlaySound);
#pragma warning restore CS0618 // 'AudioPlayerWrapper.PostEvent(string, EventAction)' is obsolete: 'Please use another overload.'
            t = 0.0f;
            while (t <= duration)
            {
                t += Time.deltaTime * WaitForSecondsResultsScreen.timeScale;
                this.m_sugarWithAd.text = Mathf.Lerp((float)sugar, (float)sugarWithAds, t / duration * ratio).ToString("+#;-#;0");
                yield return null;
            }
        }
#pragma warning disable CS0618 // 'AudioPlayerWrapper.PostEvent(string, EventAction)' is obsolete: 'Please use another overload.'
        AudioPlayerWrapper.PostEvent(SingletonPersistentBehaviour<AudioSettings>.Instance.ResultsScoreCounterEvent, EventAction.StopAll);
#pragma warning restore CS0618 // 'AudioPlayerWrapper.PostEvent(string, EventAction)' is obsolete: 'Please use another overload.'
        yield return new WaitForSecondsResultsScreen(0.1f);
        // Pearls are set at once rather than counted, and the pearl sound plays only for a
        // positive amount.
        this.m_pearls.text = this.GetReward(result, ResourceType.Type.HC).ToString("+#;-#;0");
        if (!this.NoCountingSfx && this.GetReward(result, ResourceType.Type.HC) > 0)
#pragma warning disable CS0618 // 'AudioPlayerWrapper.PostEvent(string, EventAction)' is obsolete: 'Please use another overload.'
            AudioPlayerWrapper.PostEvent(SingletonPersistentBehaviour<AudioSettings>.Instance.ResultsPearlsEvent, EventAction.PlaySound);
#pragma warning restore CS0618 // 'AudioPlayerWrapper.PostEvent(string, EventAction)' is obsolete: 'Please use another overload.'
        yield return new WaitForSecondsResultsScreen(duration);
        if (this.m_rewardsWithAds.activeSelf)
        {
            this.m_pearlsWithAd.text = this.GetRewardWithAds(result, ResourceType.Type.HC).ToString("+#;-#;0");
            if (!this.NoCountingSfx && this.GetRewardWithAds(result, ResourceType.Type.HC) > 0)
#pragma warning disable CS0618 // 'AudioPlayerWrapper.PostEvent(string, EventAction)' is obsolete: 'Please use another overload.'
                AudioPlayerWrapper.PostEvent(SingletonPersistentBehaviour<AudioSettings>.Instance.ResultsPearlsEvent, EventAction.PlaySound);
#pragma warning restore CS0618 // 'AudioPlayerWrapper.PostEvent(string, EventAction)' is obsolete: 'Please use another overload.'
            yield return new WaitForSecondsResultsScreen(duration);
        }
        // Skip and the ad button appear only after all counting; Skip only when the ad column is
        // shown, matching Next having been hidden at the start.
        this.m_skip.SetActive(this.m_rewardsWithAds.activeSelf);
        this.m_adButton.SetActive(true);
        if (this.m_isTutorial)
        {
            this.m_tutorialArrowSkip.SetActive(this.m_rewardsWithAds.activeSelf);
            this.m_tutorialArrowNext.SetActive(!this.m_rewardsWithAds.activeSelf);
        }
        bool shareEnabled = false;
        // Reaching the streak threshold always consumes the streak, even when the one-day share
        // cooldown then keeps the button hidden.
        if (!this.m_isTutorial && PlayerPrefs.GetInt(ServerEnvironment.GetKey("NumberOfSurvivedWinsInRow"), 0) >= this.m_numberOfWinsToShare)
        {
            PlayerPrefs.SetInt(ServerEnvironment.GetKey("NumberOfSurvivedWinsInRow"), 0);
            shareEnabled = true;
            if (PlayerPrefs.HasKey(ServerEnvironment.GetKey("DateLastShared")))
            {
                // DateLastShared holds DateTime.ToBinary as a decimal string written by
                // ShareToSocialMedia; it is converted back and compared against the current local
                // time.
                long toBinary = Convert.ToInt64(PlayerPrefs.GetString(ServerEnvironment.GetKey("DateLastShared")));
                TimeSpan timeSpan = DateTime.Now.Subtract(DateTime.FromBinary(toBinary));
                if (timeSpan < TimeSpan.FromDays(1.0))
                    shareEnabled = false;
            }
        }
        this.m_shareButton.SetActive(shareEnabled);
    }

    /// <summary>
    /// Returns the base diff for one resource type, or 0 when the result has no entry for it.
    /// </summary>
    private int GetReward(ArenaResult results, ResourceType.Type type)
    {
        ArenaResult.Resource resource = results.resources.SingleOrDefault<ArenaResult.Resource>((Predicate<ArenaResult.Resource>)(r => (int)r.id == (int)type));
        return resource == null ? 0 : resource.diff;
    }

    /// <summary>
    /// Returns base plus bonus for a type, but 0 when either list lacks that type; e.g. base 100000
    /// with bonus 50000 gives 150000, while a base entry with no bonus entry gives 0, not the base.
    /// </summary>
    private int GetRewardWithAds(ArenaResult results, ResourceType.Type type)
    {
        ArenaResult.Resource resource = results.resources.SingleOrDefault<ArenaResult.Resource>((Predicate<ArenaResult.Resource>)(r => (int)r.id == (int)type));
        ArenaResult.Resource bonusResource = results.bonus_resources.SingleOrDefault<ArenaResult.Resource>((Predicate<ArenaResult.Resource>)(r => (int)r.id == (int)type));
        return resource != null && bonusResource != null ? resource.diff + bonusResource.diff : 0;
    }
    /// <summary>
    /// Mutes audio for the video and hides Skip and the ad button so the ad cannot be started
    /// twice; OnAdWatched grants the bonus view and OnAdHidden unmutes.
    /// </summary>
    public void WatchAd()
    {
        if (SingletonPersistentBehaviour<AudioSettings>.Instance != null)
        {
            SingletonPersistentBehaviour<AudioSettings>.Instance.MuteMusic(true);
            SingletonPersistentBehaviour<AudioSettings>.Instance.MuteEffects(true);
        }
        this.m_skip.SetActive(false);
        this.m_adButton.SetActive(false);
        SingletonPersistentBehaviour<Ads>.Instance.WatchVideoReward(new Ads.AdWatched(this.OnAdWatched), new Ads.AdHidden(this.OnAdHidden));
    }

    private void OnAdWatched()
    {
        this.AdWatched();
    }

    /// <summary>
    /// Restores the music and effects muted in WatchAd.
    /// </summary>
    private void OnAdHidden()
    {
        if (SingletonPersistentBehaviour<AudioSettings>.Instance != null)
        {
            SingletonPersistentBehaviour<AudioSettings>.Instance.MuteMusic(false);
            SingletonPersistentBehaviour<AudioSettings>.Instance.MuteEffects(false);
        }
    }

    /// <summary>
    /// Notifies the server over the reliable channel, then swaps emphasis so the ad column is
    /// opaque and the base column dimmed, and reveals Next; in the tutorial the arrow moves from
    /// Skip to Next.
    /// </summary>
    public void AdWatched()
    {
        RealtimeConnection.Send<AdWatched>(null, Channel.Semantic.Reliable);
        this.m_rewards.alpha = 0.5f;
        this.m_rewardsWithAdsCG.alpha = 1f;
        this.m_next.SetActive(true);
        if (!this.m_isTutorial)
            return;
        this.m_tutorialArrowNext.SetActive(true);
        this.m_tutorialArrowSkip.SetActive(false);
    }

    public void Leave()
    {
        // Rating prompt: the first callback sets AppRated to 1 and opens the store page, the
        // second sets it to -1, and the third resets the survived-win total to 0 so the
        // exact-match check can fire again later; any nonzero AppRated stops further prompts. Each
        // path then leaves the match.
        if (PlayerPrefs.GetInt(ServerEnvironment.GetKey("NumberOfSurvivedWins"), 0) == this.m_numberOfWinsToRateApp && PlayerPrefs.GetInt(ServerEnvironment.GetKey("AppRated"), 0) == 0)
        {
            UnityEngine.Object.Instantiate<GameObject>(this.m_appRaterPopupPrefab).GetComponent<AlertBox>().ShowAlert(() =>
            {
                PlayerPrefs.SetInt(ServerEnvironment.GetKey("AppRated"), 1);
                Application.OpenURL("market://details?id=com.cytavik.battlebay");
                this.LeaveMatch();
            }, () =>
            {
                PlayerPrefs.SetInt(ServerEnvironment.GetKey("AppRated"), -1);
                this.LeaveMatch();
            }, () =>
            {
                PlayerPrefs.SetInt(ServerEnvironment.GetKey("NumberOfSurvivedWins"), 0);
                this.LeaveMatch();
            });
        }
        else
            this.LeaveMatch();
    }

    public void ShareToSocialMedia()
    {
        SingletonPersistentBehaviour<SocialController>.Instance.ShareImageAndText("Battle Bay", Singleton<Localization>.Instance.Get(SingletonPersistentBehaviour<SocialController>.Instance.ShareMessage), Application.streamingAssetsPath + "/" + SingletonPersistentBehaviour<SocialController>.Instance.ShareImagePath);
        // Records the share time for the one-day cooldown checked in Start and saves it at once.
        PlayerPrefs.SetString(ServerEnvironment.GetKey("DateLastShared"), DateTime.Now.ToBinary().ToString());
        PlayerPrefs.Save();
    }

    private void LeaveMatch()
    {
        // Flushes the PlayerPrefs counters and flags before exiting the instance.
        PlayerPrefs.Save();
        InstanceController.Exit();
    }

    public void SkipToEnd()
    {
        // Raising the shared timeScale to 100 makes each counting loop run 100 times faster, e.g.
        // a 0.5 s count in about 5 ms; Start puts it back to 1 the next time it runs.
        WaitForSecondsResultsScreen.timeScale = 100f;
        AudioPlayerWrapper.PostEvent(SingletonPersistentBehaviour<AudioSettings>.Instance.ResultsScoreCounterEvent, EventAction.StopAll);
    }
}
