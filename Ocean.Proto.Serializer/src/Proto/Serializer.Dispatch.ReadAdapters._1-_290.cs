/*
 * Turns untyped calls into typed ones for protobuf-net reading. Each internal static method takes
 * a value boxed as object and a ProtoBuf.ProtoReader, recovers one specific static type, and
 * passes both to the Read overload for that type on this Serializer, which derives from TypeModel.
 * Control runs from the caller into the method, then into the typed Read, and whatever Read
 * returns comes back as object. Every method handles a null value by passing the default of its
 * type instead of unboxing. The methods keep no state of their own: all read position lives in the
 * reader, which each hands on unchanged, so it must already be where the typed Read expects its
 * data.
 */
namespace Ocean.Proto
{
    public sealed partial class Serializer : global::ProtoBuf.Meta.TypeModel {
			/// <summary>
			/// When value is null, the conditional calls Read(default(Achievement.Group), reader);
			/// otherwise the cast to Achievement.Group picks the same overload. The cast is
			/// required because overload resolution uses static types, and a plain object argument
			/// could not bind to the Group-typed overload. Both branches name one type, so null and
			/// non-null input reach the same Read.
			/// </summary>
			internal static object _1(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Data.Achievement.Group), reader) : Read((global::Ocean.Data.Achievement.Group)value, reader);
			/// <summary>
			/// Null trace: a caller passing value = null gets Read(default(AuthMethod.Method),
			/// reader). If Method is a value type, default is its zero-initialized value, so a
			/// missing value is read as zero rather than failing. Casting null straight to a value
			/// type would throw NullReferenceException, and that is why the null test comes first.
			/// </summary>
			internal static object _3(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Data.AuthMethod.Method), reader) : Read((global::Ocean.Data.AuthMethod.Method)value, reader);
			/// <summary>
			/// Mismatch trace: if value holds a boxed instance of some unrelated type, the cast to
			/// BanCriteria.Criteria throws InvalidCastException while the arguments are evaluated.
			/// Read is then never entered, so the reader is left exactly where it was.
			/// </summary>
			internal static object _5(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Data.BanCriteria.Criteria), reader) : Read((global::Ocean.Data.BanCriteria.Criteria)value, reader);
			/// <summary>
			/// The conditional operator evaluates only one branch. Read therefore runs exactly once
			/// per call, and the reader advances only by what that single typed read consumes.
			/// </summary>
			internal static object _7(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Data.BoxContent.Type), reader) : Read((global::Ocean.Data.BoxContent.Type)value, reader);
			/// <summary>
			/// If BundleDistribution.Type is an enum, the runtime also allows unboxing from a boxed
			/// value of its underlying integral type. A boxed integer of that exact type passes the
			/// cast and is read as the enum.
			/// </summary>
			internal static object _9(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Data.BundleDistribution.Type), reader) : Read((global::Ocean.Data.BundleDistribution.Type)value, reader);
			/// <summary>
			/// If Constants.Dummy is a reference type, default is null and the two branches both
			/// pass null to Read. The cast then succeeds for null and for any instance of Dummy or
			/// a type derived from it.
			/// </summary>
			internal static object _11(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Data.Constants.Dummy), reader) : Read((global::Ocean.Data.Constants.Dummy)value, reader);
			/// <summary>
			/// Whatever Read returns is converted to object, which boxes it when it is a value
			/// type. A caller that wants the typed result back must cast it to the matching type.
			/// </summary>
			internal static object _13(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Data.EffectsCondition.Condition), reader) : Read((global::Ocean.Data.EffectsCondition.Condition)value, reader);
			/// <summary>
			/// All methods here share the signature (object, ProtoReader) returning object. Any of
			/// them can therefore be stored in, or called through, one delegate type such as
			/// Func&lt;object, ProtoReader, object&gt;.
			/// </summary>
			internal static object _15(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Data.EffectsProcAction.Action), reader) : Read((global::Ocean.Data.EffectsProcAction.Action)value, reader);
			internal static object _17(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Data.EffectsReason.Reason), reader) : Read((global::Ocean.Data.EffectsReason.Reason)value, reader);
			/// <summary>
			/// Group has four nested types that each get their own method, covering GroupFlags,
			/// MatchStatus, MemberFlags and Type. When editing, keep the cast type and the default
			/// type identical; if they drifted apart, null and non-null input would reach different
			/// Read overloads.
			/// </summary>
			internal static object _19(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Data.Group.GroupFlags), reader) : Read((global::Ocean.Data.Group.GroupFlags)value, reader);
			/// <summary>
			/// The expression-bodied static form has no locals or fields. Calls made with different
			/// readers do not interact through this method.
			/// </summary>
			internal static object _20(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Data.Group.MatchStatus), reader) : Read((global::Ocean.Data.Group.MatchStatus)value, reader);
			/// <summary>
			/// If MemberFlags is a value type, a null value is read starting from its all-zero
			/// default. No separate code path exists for null here.
			/// </summary>
			internal static object _21(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Data.Group.MemberFlags), reader) : Read((global::Ocean.Data.Group.MemberFlags)value, reader);
			/// <summary>
			/// The reader argument is never inspected, wrapped or replaced. A null reader is handed
			/// on as it is, and what follows depends on the typed Read.
			/// </summary>
			internal static object _23(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Data.Group.Type), reader) : Read((global::Ocean.Data.Group.Type)value, reader);
			internal static object _25(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Data.ItemSlotCategory.Ctg), reader) : Read((global::Ocean.Data.ItemSlotCategory.Ctg)value, reader);
			internal static object _27(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Data.ItemType.Type), reader) : Read((global::Ocean.Data.ItemType.Type)value, reader);
			internal static object _29(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Data.LootType.Type), reader) : Read((global::Ocean.Data.LootType.Type)value, reader);
			/// <summary>
			/// Constants.Dummy, MapLayers.Dummy and Team.Dummy each need their own method. Each
			/// distinct type needs its own cast target and default, and one shared method could not
			/// name a single static type for all three.
			/// </summary>
			internal static object _31(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Data.MapLayers.Dummy), reader) : Read((global::Ocean.Data.MapLayers.Dummy)value, reader);
			internal static object _33(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Data.MapType.Type), reader) : Read((global::Ocean.Data.MapType.Type)value, reader);
			internal static object _35(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Data.PerksAttribute.Attribute), reader) : Read((global::Ocean.Data.PerksAttribute.Attribute)value, reader);
			internal static object _37(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Data.PerksAttributeOperation.Operation), reader) : Read((global::Ocean.Data.PerksAttributeOperation.Operation)value, reader);
			internal static object _39(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Data.PerksBuffType.BuffType), reader) : Read((global::Ocean.Data.PerksBuffType.BuffType)value, reader);
			internal static object _41(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Data.PerksScope.Scope), reader) : Read((global::Ocean.Data.PerksScope.Scope)value, reader);
			/// <summary>
			/// Several nested types share the simple name Type, such as ItemType.Type,
			/// LootType.Type and MapType.Type. The fully qualified global:: names bind each cast
			/// and default to the intended outer type, whatever using directives are in scope.
			/// </summary>
			internal static object _43(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Data.PerksType.Type), reader) : Read((global::Ocean.Data.PerksType.Type)value, reader);
			internal static object _45(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Data.ProjectileType.Type), reader) : Read((global::Ocean.Data.ProjectileType.Type)value, reader);
			internal static object _47(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Data.QuestCondition.Condition), reader) : Read((global::Ocean.Data.QuestCondition.Condition)value, reader);
			/// <summary>
			/// To add a type, copy one line and change both type names together. Give the method a
			/// name not used elsewhere in the partial class, because two members with the same name
			/// and parameter list do not compile.
			/// </summary>
			internal static object _49(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Data.QuestTrigger.Trigger), reader) : Read((global::Ocean.Data.QuestTrigger.Trigger)value, reader);
			internal static object _51(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Data.ResourceType.Type), reader) : Read((global::Ocean.Data.ResourceType.Type)value, reader);
			internal static object _53(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Data.SkillAiming.Type), reader) : Read((global::Ocean.Data.SkillAiming.Type)value, reader);
			internal static object _55(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Data.TalentType.Type), reader) : Read((global::Ocean.Data.TalentType.Type)value, reader);
			internal static object _57(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Data.Team.Dummy), reader) : Read((global::Ocean.Data.Team.Dummy)value, reader);
			/// <summary>
			/// Ocean.Proto types begin here, in the same namespace as Serializer. The global::
			/// prefix starts lookup at the root namespace, so an identically named type or
			/// namespace nested under Ocean.Proto cannot capture the reference.
			/// </summary>
			internal static object _61(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.AchievementData.Opcode), reader) : Read((global::Ocean.Proto.AchievementData.Opcode)value, reader);
			internal static object _63(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.AchievementProgress.Opcode), reader) : Read((global::Ocean.Proto.AchievementProgress.Opcode)value, reader);
			internal static object _65(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.AchievementUnlocked.Opcode), reader) : Read((global::Ocean.Proto.AchievementUnlocked.Opcode)value, reader);
			/// <summary>
			/// None of these methods call one another, and none depends on declaration order. Each
			/// is a standalone path from an object argument to one typed overload.
			/// </summary>
			internal static object _67(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.Ack.Opcode), reader) : Read((global::Ocean.Proto.Ack.Opcode)value, reader);
			internal static object _69(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.AckSyncPhys.Opcode), reader) : Read((global::Ocean.Proto.AckSyncPhys.Opcode)value, reader);
			internal static object _71(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.ActiveShip.Opcode), reader) : Read((global::Ocean.Proto.ActiveShip.Opcode)value, reader);
			internal static object _73(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.ActiveShipChanged.Opcode), reader) : Read((global::Ocean.Proto.ActiveShipChanged.Opcode)value, reader);
			internal static object _75(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.ActiveWeaponChanged.Opcode), reader) : Read((global::Ocean.Proto.ActiveWeaponChanged.Opcode)value, reader);
			internal static object _77(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.AdBonusResult.Opcode), reader) : Read((global::Ocean.Proto.AdBonusResult.Opcode)value, reader);
			internal static object _79(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.AddFriend.Opcode), reader) : Read((global::Ocean.Proto.AddFriend.Opcode)value, reader);
			internal static object _81(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.AddInventory.Opcode), reader) : Read((global::Ocean.Proto.AddInventory.Opcode)value, reader);
			internal static object _83(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.AdWatched.Opcode), reader) : Read((global::Ocean.Proto.AdWatched.Opcode)value, reader);
			/// <summary>
			/// ArenaResult has two nested types, Opcode and Result, and each has its own method. A
			/// value of one type has to go through the method whose cast and default name that same
			/// type.
			/// </summary>
			internal static object _88(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.ArenaResult.Opcode), reader) : Read((global::Ocean.Proto.ArenaResult.Opcode)value, reader);
			internal static object _91(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.ArenaResult.Result), reader) : Read((global::Ocean.Proto.ArenaResult.Result)value, reader);
			/// <summary>
			/// Like ArenaResult, ArenaState has one method for Opcode and another for State.
			/// Passing a boxed value to the method of a different type either fails at the cast or
			/// reaches a Read overload meant for another type.
			/// </summary>
			internal static object _94(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.ArenaState.Opcode), reader) : Read((global::Ocean.Proto.ArenaState.Opcode)value, reader);
			internal static object _95(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.ArenaState.State), reader) : Read((global::Ocean.Proto.ArenaState.State)value, reader);
			internal static object _97(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.BotReachedTarget.Opcode), reader) : Read((global::Ocean.Proto.BotReachedTarget.Opcode)value, reader);
			internal static object _99(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.BotState.Opcode), reader) : Read((global::Ocean.Proto.BotState.Opcode)value, reader);
			internal static object _101(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.BuffDurationChanged.Opcode), reader) : Read((global::Ocean.Proto.BuffDurationChanged.Opcode)value, reader);
			internal static object _103(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.BuffEnded.Opcode), reader) : Read((global::Ocean.Proto.BuffEnded.Opcode)value, reader);
			internal static object _106(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.BuyDailyQuest.Opcode), reader) : Read((global::Ocean.Proto.BuyDailyQuest.Opcode)value, reader);
			internal static object _108(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.BuyInventorySlots.Opcode), reader) : Read((global::Ocean.Proto.BuyInventorySlots.Opcode)value, reader);
			internal static object _110(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.BuyInventorySlotsResult.Opcode), reader) : Read((global::Ocean.Proto.BuyInventorySlotsResult.Opcode)value, reader);
			internal static object _112(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.BuyItem.Opcode), reader) : Read((global::Ocean.Proto.BuyItem.Opcode)value, reader);
			internal static object _115(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.BuyResult.Opcode), reader) : Read((global::Ocean.Proto.BuyResult.Opcode)value, reader);
			internal static object _117(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.BuyShip.Opcode), reader) : Read((global::Ocean.Proto.BuyShip.Opcode)value, reader);
			internal static object _119(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.CancelGuildInvite.Opcode), reader) : Read((global::Ocean.Proto.CancelGuildInvite.Opcode)value, reader);
			internal static object _121(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.CancelMatchmaking.Opcode), reader) : Read((global::Ocean.Proto.CancelMatchmaking.Opcode)value, reader);
			internal static object _123(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.CaptainLevel.Opcode), reader) : Read((global::Ocean.Proto.CaptainLevel.Opcode)value, reader);
			internal static object _125(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.CaptainLevelUp.Opcode), reader) : Read((global::Ocean.Proto.CaptainLevelUp.Opcode)value, reader);
			internal static object _128(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.CaptureState.Opcode), reader) : Read((global::Ocean.Proto.CaptureState.Opcode)value, reader);
			internal static object _130(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.ChangeServer.Opcode), reader) : Read((global::Ocean.Proto.ChangeServer.Opcode)value, reader);
			/// <summary>
			/// Channel contributes Reliability and Semantic rather than an Opcode. The method does
			/// not depend on what a type represents, only on a Read overload existing for it, and
			/// the compiler checks this when it builds each line.
			/// </summary>
			internal static object _132(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.Channel.Reliability), reader) : Read((global::Ocean.Proto.Channel.Reliability)value, reader);
			internal static object _133(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.Channel.Semantic), reader) : Read((global::Ocean.Proto.Channel.Semantic)value, reader);
			/// <summary>
			/// The input object is never modified here. For value types, unboxing copies the value
			/// out of the box, and Read works on that copy.
			/// </summary>
			internal static object _136(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.Chat.Opcode), reader) : Read((global::Ocean.Proto.Chat.Opcode)value, reader);
			internal static object _138(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.CheckAchievement.Opcode), reader) : Read((global::Ocean.Proto.CheckAchievement.Opcode)value, reader);
			internal static object _140(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.CheckGuildNameAvailability.Opcode), reader) : Read((global::Ocean.Proto.CheckGuildNameAvailability.Opcode)value, reader);
			internal static object _142(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.CheckUserNameAvailability.Opcode), reader) : Read((global::Ocean.Proto.CheckUserNameAvailability.Opcode)value, reader);
			internal static object _144(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.Claim.Opcode), reader) : Read((global::Ocean.Proto.Claim.Opcode)value, reader);
			internal static object _146(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.ClaimAchievementReward.Opcode), reader) : Read((global::Ocean.Proto.ClaimAchievementReward.Opcode)value, reader);
			internal static object _148(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.ClaimOfferFailed.Opcode), reader) : Read((global::Ocean.Proto.ClaimOfferFailed.Opcode)value, reader);
			internal static object _150(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.ClaimQuestReward.Opcode), reader) : Read((global::Ocean.Proto.ClaimQuestReward.Opcode)value, reader);
			internal static object _152(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.ClearSkills.Opcode), reader) : Read((global::Ocean.Proto.ClearSkills.Opcode)value, reader);
			internal static object _154(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.CombatState.Opcode), reader) : Read((global::Ocean.Proto.CombatState.Opcode)value, reader);
			internal static object _156(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.CommandBotFire.Opcode), reader) : Read((global::Ocean.Proto.CommandBotFire.Opcode)value, reader);
			internal static object _158(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.CommandBotPause.Opcode), reader) : Read((global::Ocean.Proto.CommandBotPause.Opcode)value, reader);
			internal static object _160(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.CommandBotPosition.Opcode), reader) : Read((global::Ocean.Proto.CommandBotPosition.Opcode)value, reader);
			internal static object _162(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.CommandBotResume.Opcode), reader) : Read((global::Ocean.Proto.CommandBotResume.Opcode)value, reader);
			/// <summary>
			/// Ocean.Proto.Constants is named directly, not as a nested type. It is separate from
			/// Ocean.Data.Constants.Dummy, so casting to the wrong one would send the value to a
			/// different overload.
			/// </summary>
			internal static object _163(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.Constants), reader) : Read((global::Ocean.Proto.Constants)value, reader);
			internal static object _165(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.Crew.Opcode), reader) : Read((global::Ocean.Proto.Crew.Opcode)value, reader);
			internal static object _168(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.CrewTraining.Opcode), reader) : Read((global::Ocean.Proto.CrewTraining.Opcode)value, reader);
			internal static object _170(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DailyQuestRerollAvailable.Opcode), reader) : Read((global::Ocean.Proto.DailyQuestRerollAvailable.Opcode)value, reader);
			internal static object _172(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DailyQuestState.Opcode), reader) : Read((global::Ocean.Proto.DailyQuestState.Opcode)value, reader);
			internal static object _174(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DatabaseInfo.Opcode), reader) : Read((global::Ocean.Proto.DatabaseInfo.Opcode)value, reader);
			/// <summary>
			/// The Debug-prefixed types from here on follow the identical null and cast rules. This
			/// code gives them no separate handling, so any difference in how they are treated lies
			/// outside these methods.
			/// </summary>
			internal static object _176(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugAddAchievementProgress.Opcode), reader) : Read((global::Ocean.Proto.DebugAddAchievementProgress.Opcode)value, reader);
			internal static object _178(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugAddQuestProgress.Opcode), reader) : Read((global::Ocean.Proto.DebugAddQuestProgress.Opcode)value, reader);
			internal static object _180(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugAdInfo.Opcode), reader) : Read((global::Ocean.Proto.DebugAdInfo.Opcode)value, reader);
			internal static object _182(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugAdjustServerTimeOffset.Opcode), reader) : Read((global::Ocean.Proto.DebugAdjustServerTimeOffset.Opcode)value, reader);
			internal static object _184(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugAdPlacement.Opcode), reader) : Read((global::Ocean.Proto.DebugAdPlacement.Opcode)value, reader);
			internal static object _186(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugAdShow.Opcode), reader) : Read((global::Ocean.Proto.DebugAdShow.Opcode)value, reader);
			internal static object _188(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugAllItems.Opcode), reader) : Read((global::Ocean.Proto.DebugAllItems.Opcode)value, reader);
			internal static object _190(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugAnalyticsEvent.Opcode), reader) : Read((global::Ocean.Proto.DebugAnalyticsEvent.Opcode)value, reader);
			internal static object _192(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugAssert.Opcode), reader) : Read((global::Ocean.Proto.DebugAssert.Opcode)value, reader);
			internal static object _194(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugBulletTrajectory.Opcode), reader) : Read((global::Ocean.Proto.DebugBulletTrajectory.Opcode)value, reader);
			/// <summary>
			/// As with every method here, the only branch is the null test. No range checks,
			/// validation or logging happen before the typed Read runs.
			/// </summary>
			internal static object _196(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugChangeConfig.Opcode), reader) : Read((global::Ocean.Proto.DebugChangeConfig.Opcode)value, reader);
			internal static object _198(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugChangeDefaultLevel.Opcode), reader) : Read((global::Ocean.Proto.DebugChangeDefaultLevel.Opcode)value, reader);
			internal static object _200(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugChangeInfamy.Opcode), reader) : Read((global::Ocean.Proto.DebugChangeInfamy.Opcode)value, reader);
			internal static object _202(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugChangeTeamSize.Opcode), reader) : Read((global::Ocean.Proto.DebugChangeTeamSize.Opcode)value, reader);
			internal static object _204(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugCheatItems.Opcode), reader) : Read((global::Ocean.Proto.DebugCheatItems.Opcode)value, reader);
			internal static object _206(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugCheatPerks.Opcode), reader) : Read((global::Ocean.Proto.DebugCheatPerks.Opcode)value, reader);
			internal static object _208(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugCheatShip.Opcode), reader) : Read((global::Ocean.Proto.DebugCheatShip.Opcode)value, reader);
			internal static object _210(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugClearInventory.Opcode), reader) : Read((global::Ocean.Proto.DebugClearInventory.Opcode)value, reader);
			internal static object _212(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugDisableTimeout.Opcode), reader) : Read((global::Ocean.Proto.DebugDisableTimeout.Opcode)value, reader);
			internal static object _214(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugDoUpgrade.Opcode), reader) : Read((global::Ocean.Proto.DebugDoUpgrade.Opcode)value, reader);
			internal static object _216(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugDropBuoy.Opcode), reader) : Read((global::Ocean.Proto.DebugDropBuoy.Opcode)value, reader);
			internal static object _218(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugDumpItems.Opcode), reader) : Read((global::Ocean.Proto.DebugDumpItems.Opcode)value, reader);
			internal static object _220(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugForceQueue.Opcode), reader) : Read((global::Ocean.Proto.DebugForceQueue.Opcode)value, reader);
			internal static object _222(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugForceStartMatches.Opcode), reader) : Read((global::Ocean.Proto.DebugForceStartMatches.Opcode)value, reader);
			internal static object _224(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugGiveDailyQuest.Opcode), reader) : Read((global::Ocean.Proto.DebugGiveDailyQuest.Opcode)value, reader);
			internal static object _226(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugGiveWeeklyQuest.Opcode), reader) : Read((global::Ocean.Proto.DebugGiveWeeklyQuest.Opcode)value, reader);
			internal static object _228(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugKill.Opcode), reader) : Read((global::Ocean.Proto.DebugKill.Opcode)value, reader);
			internal static object _230(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugKillServer.Opcode), reader) : Read((global::Ocean.Proto.DebugKillServer.Opcode)value, reader);
			/// <summary>
			/// These methods put no bound on how much the reader consumes. Any limit on input size
			/// rests with the reader and the typed Read for DebugLargePacket.Opcode.
			/// </summary>
			internal static object _232(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugLargePacket.Opcode), reader) : Read((global::Ocean.Proto.DebugLargePacket.Opcode)value, reader);
			internal static object _234(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugLines.Opcode), reader) : Read((global::Ocean.Proto.DebugLines.Opcode)value, reader);
			internal static object _236(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugLongTransaction.Opcode), reader) : Read((global::Ocean.Proto.DebugLongTransaction.Opcode)value, reader);
			internal static object _238(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugMaxCrew.Opcode), reader) : Read((global::Ocean.Proto.DebugMaxCrew.Opcode)value, reader);
			internal static object _240(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugMessage.Opcode), reader) : Read((global::Ocean.Proto.DebugMessage.Opcode)value, reader);
			internal static object _242(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugOBBs.Opcode), reader) : Read((global::Ocean.Proto.DebugOBBs.Opcode)value, reader);
			internal static object _244(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugPathFind.Opcode), reader) : Read((global::Ocean.Proto.DebugPathFind.Opcode)value, reader);
			internal static object _246(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugPathFindResult.Opcode), reader) : Read((global::Ocean.Proto.DebugPathFindResult.Opcode)value, reader);
			/// <summary>
			/// DebugPing and DebugPong have separate types and separate methods, so a value of one
			/// cannot go through the other's method and still reach its own overload.
			/// </summary>
			internal static object _248(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugPing.Opcode), reader) : Read((global::Ocean.Proto.DebugPing.Opcode)value, reader);
			internal static object _250(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugPong.Opcode), reader) : Read((global::Ocean.Proto.DebugPong.Opcode)value, reader);
			internal static object _252(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugRerollAllDailyQuests.Opcode), reader) : Read((global::Ocean.Proto.DebugRerollAllDailyQuests.Opcode)value, reader);
			internal static object _254(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugRerollDailyQuest.Opcode), reader) : Read((global::Ocean.Proto.DebugRerollDailyQuest.Opcode)value, reader);
			internal static object _256(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugServerTimeOffset.Opcode), reader) : Read((global::Ocean.Proto.DebugServerTimeOffset.Opcode)value, reader);
			internal static object _258(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugSetInventory.Opcode), reader) : Read((global::Ocean.Proto.DebugSetInventory.Opcode)value, reader);
			internal static object _260(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugSetName.Opcode), reader) : Read((global::Ocean.Proto.DebugSetName.Opcode)value, reader);
			internal static object _262(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugSetShipCollision.Opcode), reader) : Read((global::Ocean.Proto.DebugSetShipCollision.Opcode)value, reader);
			internal static object _264(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugSetTalents.Opcode), reader) : Read((global::Ocean.Proto.DebugSetTalents.Opcode)value, reader);
			internal static object _266(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugSnap.Opcode), reader) : Read((global::Ocean.Proto.DebugSnap.Opcode)value, reader);
			/// <summary>
			/// An exception thrown inside the typed Read is not caught here. It propagates to the
			/// caller, and the reader's position afterwards is whatever Read left it at.
			/// </summary>
			internal static object _268(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugStallPersist.Opcode), reader) : Read((global::Ocean.Proto.DebugStallPersist.Opcode)value, reader);
			internal static object _270(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugTeleport.Opcode), reader) : Read((global::Ocean.Proto.DebugTeleport.Opcode)value, reader);
			internal static object _272(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugTestBotShooting.Opcode), reader) : Read((global::Ocean.Proto.DebugTestBotShooting.Opcode)value, reader);
			internal static object _274(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugTestUsername.Opcode), reader) : Read((global::Ocean.Proto.DebugTestUsername.Opcode)value, reader);
			internal static object _276(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugUpgrade.Opcode), reader) : Read((global::Ocean.Proto.DebugUpgrade.Opcode)value, reader);
			internal static object _278(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugVecs.Opcode), reader) : Read((global::Ocean.Proto.DebugVecs.Opcode)value, reader);
			internal static object _280(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugView.Opcode), reader) : Read((global::Ocean.Proto.DebugView.Opcode)value, reader);
			internal static object _282(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugWaterSnapshot.Opcode), reader) : Read((global::Ocean.Proto.DebugWaterSnapshot.Opcode)value, reader);
			/// <summary>
			/// If Read returns a value type, each call allocates one new box for the result. The
			/// static method itself captures nothing, so it creates no closure.
			/// </summary>
			internal static object _284(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DebugWipeAccount.Opcode), reader) : Read((global::Ocean.Proto.DebugWipeAccount.Opcode)value, reader);
			internal static object _286(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DenyJoinRequest.Opcode), reader) : Read((global::Ocean.Proto.DenyJoinRequest.Opcode)value, reader);
			internal static object _288(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.DownloadMessages.Opcode), reader) : Read((global::Ocean.Proto.DownloadMessages.Opcode)value, reader);
			/// <summary>
			/// Emote.Action does not clash with System.Action, because the fully qualified name
			/// leaves no ambiguity for either the cast or the default.
			/// </summary>
			internal static object _290(object value, global::ProtoBuf.ProtoReader reader) => value == null ? Read(default(global::Ocean.Proto.Emote.Action), reader) : Read((global::Ocean.Proto.Emote.Action)value, reader);
    }
}
