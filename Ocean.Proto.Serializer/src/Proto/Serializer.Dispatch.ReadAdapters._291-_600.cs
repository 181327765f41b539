/*
 * Bridges many type-specific Read overloads of Serializer to one common shape: a static method
 * that takes a boxed value and a ProtoBuf.ProtoReader and returns object. Each method casts the
 * incoming value to its own target type, or uses that type's default when the value is null. It
 * then passes the value, with the reader unchanged, to the Read overload that C# binds for that
 * type at compile time. The methods share no state and do not depend on one another, so they can
 * be called in any order. Returning object lets a caller hold and invoke any of them the same way
 * without knowing the type behind it.
 */
using System;
using ProtoBuf;

namespace Ocean.Proto
{
  public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
  {
    /// <summary>
    /// With value holding a boxed Emote.Opcode, the cast unboxes it and that same value reaches
    /// Read. With value null, default(Emote.Opcode) is sent instead; for an enum this is the value
    /// numbered 0, whether or not any member is named for 0. The null test has to come first,
    /// because casting null to a value type throws NullReferenceException.
    /// </summary>
    internal static object _291(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.Emote.Opcode)value, reader); } else { return Read(default(Ocean.Proto.Emote.Opcode), reader); } }
    /// <summary>
    /// The cast and the default() name the same type, Evolution.Opcode, so both branches bind to
    /// one Read overload. If the two ever named different types, null and non-null input would be
    /// read by different overloads.
    /// </summary>
    internal static object _293(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.Evolution.Opcode)value, reader); } else { return Read(default(Ocean.Proto.Evolution.Opcode), reader); } }
    internal static object _295(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.EvolutionResult.Opcode)value, reader); } else { return Read(default(Ocean.Proto.EvolutionResult.Opcode), reader); } }
    /// <summary>
    /// The reader goes to Read unchanged and the adapter keeps no state of its own. Anything
    /// advanced or consumed in the stream is Read's doing, and no call order is imposed here beyond
    /// what Read itself needs.
    /// </summary>
    internal static object _297(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.FleetCreate.Opcode)value, reader); } else { return Read(default(Ocean.Proto.FleetCreate.Opcode), reader); } }
    internal static object _299(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.ForceStartMatches.Opcode)value, reader); } else { return Read(default(Ocean.Proto.ForceStartMatches.Opcode), reader); } }
    /// <summary>
    /// Read cannot tell null input from a boxed FreeShopSkip.Opcode equal to the default, because
    /// both arrive as the same argument. A caller that must tell "no value" apart has to check
    /// before calling.
    /// </summary>
    internal static object _301(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.FreeShopSkip.Opcode)value, reader); } else { return Read(default(Ocean.Proto.FreeShopSkip.Opcode), reader); } }
    /// <summary>
    /// This adapter targets Friend.Status rather than an Opcode type; the pattern is the same, and
    /// null still becomes default(Friend.Status).
    /// </summary>
    internal static object _303(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.Friend.Status)value, reader); } else { return Read(default(Ocean.Proto.Friend.Status), reader); } }
    /// <summary>
    /// Friends.Opcode is a separate nested type from Friend.Status on the line above, despite the
    /// similar owner names. Each binds its own Read overload through its cast.
    /// </summary>
    internal static object _305(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.Friends.Opcode)value, reader); } else { return Read(default(Ocean.Proto.Friends.Opcode), reader); } }
    internal static object _307(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.FuseItems.Opcode)value, reader); } else { return Read(default(Ocean.Proto.FuseItems.Opcode), reader); } }
    internal static object _309(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.FuseResult.Opcode)value, reader); } else { return Read(default(Ocean.Proto.FuseResult.Opcode), reader); } }
    /// <summary>
    /// Being static and reading no field, the adapter needs no Serializer instance even though it
    /// is declared inside the TypeModel subclass. Everything it uses comes in through its two
    /// parameters.
    /// </summary>
    internal static object _313(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.GenerateLinkCode.Opcode)value, reader); } else { return Read(default(Ocean.Proto.GenerateLinkCode.Opcode), reader); } }
    internal static object _315(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.GetDatabaseInfo.Opcode)value, reader); } else { return Read(default(Ocean.Proto.GetDatabaseInfo.Opcode), reader); } }
    internal static object _317(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.GetGuildInfo.Opcode)value, reader); } else { return Read(default(Ocean.Proto.GetGuildInfo.Opcode), reader); } }
    internal static object _319(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.GetMatchmakingParams.Opcode)value, reader); } else { return Read(default(Ocean.Proto.GetMatchmakingParams.Opcode), reader); } }
    internal static object _321(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.GetPlayerProfile.Opcode)value, reader); } else { return Read(default(Ocean.Proto.GetPlayerProfile.Opcode), reader); } }
    /// <summary>
    /// GroupError owns two types handled by neighbouring adapters: Code here and Opcode below. A
    /// value of one must go through its own adapter, since each cast selects only its own type's
    /// Read.
    /// </summary>
    internal static object _323(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.GroupError.Code)value, reader); } else { return Read(default(Ocean.Proto.GroupError.Code), reader); } }
    /// <summary>
    /// The null branch yields default(GroupError.Opcode), a value fixed per type, so it is
    /// unrelated to the default GroupError.Code produced by the adapter above.
    /// </summary>
    internal static object _324(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.GroupError.Opcode)value, reader); } else { return Read(default(Ocean.Proto.GroupError.Opcode), reader); } }
    internal static object _326(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.GroupInfo.Opcode)value, reader); } else { return Read(default(Ocean.Proto.GroupInfo.Opcode), reader); } }
    internal static object _328(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.GroupMembership.Opcode)value, reader); } else { return Read(default(Ocean.Proto.GroupMembership.Opcode), reader); } }
    /// <summary>
    /// A non-null value that is not a matching boxed value, for example a string, makes the cast to
    /// GroupMessage.Opcode throw InvalidCastException, and Read is never called.
    /// </summary>
    internal static object _340(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.GroupMessage.Opcode)value, reader); } else { return Read(default(Ocean.Proto.GroupMessage.Opcode), reader); } }
    internal static object _342(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.GuildCreate.Opcode)value, reader); } else { return Read(default(Ocean.Proto.GuildCreate.Opcode), reader); } }
    internal static object _344(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.GuildNameAvailability.Opcode)value, reader); } else { return Read(default(Ocean.Proto.GuildNameAvailability.Opcode), reader); } }
    internal static object _346(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.GuildSearch.Opcode)value, reader); } else { return Read(default(Ocean.Proto.GuildSearch.Opcode), reader); } }
    internal static object _349(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.GuildSearchResults.Opcode)value, reader); } else { return Read(default(Ocean.Proto.GuildSearchResults.Opcode), reader); } }
    /// <summary>
    /// GuildSearchResults.SearchStatus is the second type read for GuildSearchResults, after its
    /// Opcode on the previous line. The defaults of the two are independent of each other.
    /// </summary>
    internal static object _350(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.GuildSearchResults.SearchStatus)value, reader); } else { return Read(default(Ocean.Proto.GuildSearchResults.SearchStatus), reader); } }
    internal static object _352(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.HealthChange.Opcode)value, reader); } else { return Read(default(Ocean.Proto.HealthChange.Opcode), reader); } }
    internal static object _354(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.Hello.Opcode)value, reader); } else { return Read(default(Ocean.Proto.Hello.Opcode), reader); } }
    /// <summary>
    /// The returned object is whatever Read returns for HurryCrewTraining.Opcode, boxed if it is a
    /// value type. Callers therefore receive object and must cast back to the type they expect.
    /// </summary>
    internal static object _356(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.HurryCrewTraining.Opcode)value, reader); } else { return Read(default(Ocean.Proto.HurryCrewTraining.Opcode), reader); } }
    internal static object _358(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.HurryRespec.Opcode)value, reader); } else { return Read(default(Ocean.Proto.HurryRespec.Opcode), reader); } }
    internal static object _360(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.HurryShop.Opcode)value, reader); } else { return Read(default(Ocean.Proto.HurryShop.Opcode), reader); } }
    internal static object _362(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.IAPProgress.Opcode)value, reader); } else { return Read(default(Ocean.Proto.IAPProgress.Opcode), reader); } }
    /// <summary>
    /// IAPProgress.Status pairs with IAPProgress.Opcode above. The Read overload is chosen from the
    /// cast type at compile time, not from the runtime type of value, so the adapter a caller picks
    /// decides which overload runs.
    /// </summary>
    internal static object _363(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.IAPProgress.Status)value, reader); } else { return Read(default(Ocean.Proto.IAPProgress.Status), reader); } }
    internal static object _365(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.Impulse.Opcode)value, reader); } else { return Read(default(Ocean.Proto.Impulse.Opcode), reader); } }
    internal static object _367(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.InAppPurchase.Opcode)value, reader); } else { return Read(default(Ocean.Proto.InAppPurchase.Opcode), reader); } }
    /// <summary>
    /// InAppPurchase.Provider gets its own adapter beside InAppPurchase.Opcode. Null input yields
    /// default(InAppPurchase.Provider), so a missing provider is read as that type's default rather
    /// than rejected here.
    /// </summary>
    internal static object _368(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.InAppPurchase.Provider)value, reader); } else { return Read(default(Ocean.Proto.InAppPurchase.Provider), reader); } }
    internal static object _370(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.InAppPurchaseSucceeded.Opcode)value, reader); } else { return Read(default(Ocean.Proto.InAppPurchaseSucceeded.Opcode), reader); } }
    internal static object _372(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.Infamy.Opcode)value, reader); } else { return Read(default(Ocean.Proto.Infamy.Opcode), reader); } }
    internal static object _374(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.InputLatency.Opcode)value, reader); } else { return Read(default(Ocean.Proto.InputLatency.Opcode), reader); } }
    internal static object _376(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.InputUpdate.Opcode)value, reader); } else { return Read(default(Ocean.Proto.InputUpdate.Opcode), reader); } }
    internal static object _378(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.Inventory.Opcode)value, reader); } else { return Read(default(Ocean.Proto.Inventory.Opcode), reader); } }
    /// <summary>
    /// InventorySizeChanged.Opcode follows the shared shape: unbox or default, then one Read call,
    /// with nothing done to the result beyond returning it as object.
    /// </summary>
    internal static object _380(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.InventorySizeChanged.Opcode)value, reader); } else { return Read(default(Ocean.Proto.InventorySizeChanged.Opcode), reader); } }
    internal static object _382(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.InviteToGroup.Opcode)value, reader); } else { return Read(default(Ocean.Proto.InviteToGroup.Opcode), reader); } }
    internal static object _384(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.Item.Opcode)value, reader); } else { return Read(default(Ocean.Proto.Item.Opcode), reader); } }
    internal static object _386(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.ItemActivate.Opcode)value, reader); } else { return Read(default(Ocean.Proto.ItemActivate.Opcode), reader); } }
    internal static object _388(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.ItemActivationSequence.Opcode)value, reader); } else { return Read(default(Ocean.Proto.ItemActivationSequence.Opcode), reader); } }
    internal static object _390(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.Join.Opcode)value, reader); } else { return Read(default(Ocean.Proto.Join.Opcode), reader); } }
    internal static object _392(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.JoinGroup.Opcode)value, reader); } else { return Read(default(Ocean.Proto.JoinGroup.Opcode), reader); } }
    internal static object _394(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.JoinMatchmaking.Opcode)value, reader); } else { return Read(default(Ocean.Proto.JoinMatchmaking.Opcode), reader); } }
    internal static object _396(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.KickFromGroup.Opcode)value, reader); } else { return Read(default(Ocean.Proto.KickFromGroup.Opcode), reader); } }
    internal static object _398(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.LargePacket.Opcode)value, reader); } else { return Read(default(Ocean.Proto.LargePacket.Opcode), reader); } }
    internal static object _401(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.Leaderboard.Opcode)value, reader); } else { return Read(default(Ocean.Proto.Leaderboard.Opcode), reader); } }
    /// <summary>
    /// Leaderboard.Type is written fully qualified, so it names the nested type and cannot be
    /// confused with System.Type, even though using System is in scope.
    /// </summary>
    internal static object _402(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.Leaderboard.Type)value, reader); } else { return Read(default(Ocean.Proto.Leaderboard.Type), reader); } }
    internal static object _404(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.Leave.Opcode)value, reader); } else { return Read(default(Ocean.Proto.Leave.Opcode), reader); } }
    internal static object _406(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.LeaveGroup.Opcode)value, reader); } else { return Read(default(Ocean.Proto.LeaveGroup.Opcode), reader); } }
    internal static object _408(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.LeaveMatch.Opcode)value, reader); } else { return Read(default(Ocean.Proto.LeaveMatch.Opcode), reader); } }
    internal static object _410(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.LeftGroup.Opcode)value, reader); } else { return Read(default(Ocean.Proto.LeftGroup.Opcode), reader); } }
    internal static object _413(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.LinkCode.Opcode)value, reader); } else { return Read(default(Ocean.Proto.LinkCode.Opcode), reader); } }
    /// <summary>
    /// LinkCodeFailure.Opcode and LinkCodeSuccess.Opcode on the next line are distinct types
    /// despite the shared member name Opcode. Only the owner type in the cast tells them apart.
    /// </summary>
    internal static object _415(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.LinkCodeFailure.Opcode)value, reader); } else { return Read(default(Ocean.Proto.LinkCodeFailure.Opcode), reader); } }
    internal static object _417(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.LinkCodeSuccess.Opcode)value, reader); } else { return Read(default(Ocean.Proto.LinkCodeSuccess.Opcode), reader); } }
    internal static object _419(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.LoadMap.Opcode)value, reader); } else { return Read(default(Ocean.Proto.LoadMap.Opcode), reader); } }
    internal static object _421(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.LocalChat.Opcode)value, reader); } else { return Read(default(Ocean.Proto.LocalChat.Opcode), reader); } }
    /// <summary>
    /// LocalChat.Scope is a second type on LocalChat. ServerMaintenance.Scope further down is a
    /// different type that merely shares the name Scope, so each has its own adapter.
    /// </summary>
    internal static object _422(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.LocalChat.Scope)value, reader); } else { return Read(default(Ocean.Proto.LocalChat.Scope), reader); } }
    /// <summary>
    /// MapReady.IsEmpty is handled like any other target type: the cast and default() both use it,
    /// and null input yields default(MapReady.IsEmpty).
    /// </summary>
    internal static object _424(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.MapReady.IsEmpty)value, reader); } else { return Read(default(Ocean.Proto.MapReady.IsEmpty), reader); } }
    internal static object _425(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.MapReady.Opcode)value, reader); } else { return Read(default(Ocean.Proto.MapReady.Opcode), reader); } }
    internal static object _427(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.MapTravel.Opcode)value, reader); } else { return Read(default(Ocean.Proto.MapTravel.Opcode), reader); } }
    internal static object _429(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.MatchmakingCanceled.Opcode)value, reader); } else { return Read(default(Ocean.Proto.MatchmakingCanceled.Opcode), reader); } }
    /// <summary>
    /// MatchmakingParams.Opcode, GetMatchmakingParams.Opcode and SetMatchmakingParams.Opcode are
    /// three separate types, each with its own adapter. A value must be passed to the adapter whose
    /// cast matches its type.
    /// </summary>
    internal static object _431(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.MatchmakingParams.Opcode)value, reader); } else { return Read(default(Ocean.Proto.MatchmakingParams.Opcode), reader); } }
    internal static object _433(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.MatchmakingStats.Opcode)value, reader); } else { return Read(default(Ocean.Proto.MatchmakingStats.Opcode), reader); } }
    /// <summary>
    /// The adapter returns as soon as Read returns. Nothing here catches exceptions, so any
    /// exception Read throws for MessageBundle.Opcode passes straight to the caller.
    /// </summary>
    internal static object _436(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.MessageBundle.Opcode)value, reader); } else { return Read(default(Ocean.Proto.MessageBundle.Opcode), reader); } }
    internal static object _438(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.MoveItem.Opcode)value, reader); } else { return Read(default(Ocean.Proto.MoveItem.Opcode), reader); } }
    internal static object _440(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.NewBoat.Opcode)value, reader); } else { return Read(default(Ocean.Proto.NewBoat.Opcode), reader); } }
    internal static object _442(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.NewBuff.Opcode)value, reader); } else { return Read(default(Ocean.Proto.NewBuff.Opcode), reader); } }
    internal static object _444(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.NewDailyQuest.Opcode)value, reader); } else { return Read(default(Ocean.Proto.NewDailyQuest.Opcode), reader); } }
    internal static object _446(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.NewObject.Opcode)value, reader); } else { return Read(default(Ocean.Proto.NewObject.Opcode), reader); } }
    internal static object _448(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.NewRope.Opcode)value, reader); } else { return Read(default(Ocean.Proto.NewRope.Opcode), reader); } }
    /// <summary>
    /// For NewWeeklyQuest.Opcode, as for every adapter here, the two branches differ only in where
    /// the argument comes from. The Read call and the reader are identical in both.
    /// </summary>
    internal static object _451(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.NewWeeklyQuest.Opcode)value, reader); } else { return Read(default(Ocean.Proto.NewWeeklyQuest.Opcode), reader); } }
    internal static object _454(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.OfferBundleAvailable.Opcode)value, reader); } else { return Read(default(Ocean.Proto.OfferBundleAvailable.Opcode), reader); } }
    internal static object _456(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.OpenItem.Opcode)value, reader); } else { return Read(default(Ocean.Proto.OpenItem.Opcode), reader); } }
    internal static object _458(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.OpenLeaderboard.Opcode)value, reader); } else { return Read(default(Ocean.Proto.OpenLeaderboard.Opcode), reader); } }
    internal static object _460(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.OpenResult.Opcode)value, reader); } else { return Read(default(Ocean.Proto.OpenResult.Opcode), reader); } }
    internal static object _462(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.OutOfSync.Opcode)value, reader); } else { return Read(default(Ocean.Proto.OutOfSync.Opcode), reader); } }
    /// <summary>
    /// PhysUpdate.Opcode here and ShipPhysUpdate.Opcode further down are separate types, so each
    /// resolves to its own Read overload.
    /// </summary>
    internal static object _464(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.PhysUpdate.Opcode)value, reader); } else { return Read(default(Ocean.Proto.PhysUpdate.Opcode), reader); } }
    internal static object _466(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.PickTalent.Opcode)value, reader); } else { return Read(default(Ocean.Proto.PickTalent.Opcode), reader); } }
    internal static object _469(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.PlayerProfile.Opcode)value, reader); } else { return Read(default(Ocean.Proto.PlayerProfile.Opcode), reader); } }
    internal static object _471(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.PlayerProfileGetFailed.Opcode)value, reader); } else { return Read(default(Ocean.Proto.PlayerProfileGetFailed.Opcode), reader); } }
    internal static object _473(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.Projectile.Opcode)value, reader); } else { return Read(default(Ocean.Proto.Projectile.Opcode), reader); } }
    internal static object _475(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.ProjectileCreate.Opcode)value, reader); } else { return Read(default(Ocean.Proto.ProjectileCreate.Opcode), reader); } }
    internal static object _477(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.ProjectileDestroy.Opcode)value, reader); } else { return Read(default(Ocean.Proto.ProjectileDestroy.Opcode), reader); } }
    /// <summary>
    /// ProjectileDestroy.Reason follows ProjectileDestroy.Opcode above. SessionEnded.Reason further
    /// down is a separate type that shares only the member name.
    /// </summary>
    internal static object _478(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.ProjectileDestroy.Reason)value, reader); } else { return Read(default(Ocean.Proto.ProjectileDestroy.Reason), reader); } }
    internal static object _482(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.QuestComplete.Opcode)value, reader); } else { return Read(default(Ocean.Proto.QuestComplete.Opcode), reader); } }
    internal static object _484(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.QuestObjectiveProgressed.Opcode)value, reader); } else { return Read(default(Ocean.Proto.QuestObjectiveProgressed.Opcode), reader); } }
    internal static object _486(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.QuestProgressed.Opcode)value, reader); } else { return Read(default(Ocean.Proto.QuestProgressed.Opcode), reader); } }
    /// <summary>
    /// QuestState.State, like ShopItem.State further down, is a State type nested in a different
    /// owner, so the two bind different Read overloads.
    /// </summary>
    internal static object _488(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.QuestState.State)value, reader); } else { return Read(default(Ocean.Proto.QuestState.State), reader); } }
    internal static object _490(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.QuestStepComplete.Opcode)value, reader); } else { return Read(default(Ocean.Proto.QuestStepComplete.Opcode), reader); } }
    internal static object _492(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.Quit.Opcode)value, reader); } else { return Read(default(Ocean.Proto.Quit.Opcode), reader); } }
    internal static object _494(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.Ray.Opcode)value, reader); } else { return Read(default(Ocean.Proto.Ray.Opcode), reader); } }
    internal static object _496(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.RayResult.Opcode)value, reader); } else { return Read(default(Ocean.Proto.RayResult.Opcode), reader); } }
    /// <summary>
    /// RayStatus sits directly in Ocean.Proto rather than nested in another type. It follows
    /// RayResult.Opcode but is a separate type with its own adapter and overload.
    /// </summary>
    internal static object _497(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.RayStatus)value, reader); } else { return Read(default(Ocean.Proto.RayStatus), reader); } }
    internal static object _499(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.RefreshGroupStatus.Opcode)value, reader); } else { return Read(default(Ocean.Proto.RefreshGroupStatus.Opcode), reader); } }
    internal static object _501(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.RefuseInviteOrRetractJoinRequest.Opcode)value, reader); } else { return Read(default(Ocean.Proto.RefuseInviteOrRetractJoinRequest.Opcode), reader); } }
    internal static object _504(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.RemoveBoat.Opcode)value, reader); } else { return Read(default(Ocean.Proto.RemoveBoat.Opcode), reader); } }
    internal static object _506(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.RemoveFriend.Opcode)value, reader); } else { return Read(default(Ocean.Proto.RemoveFriend.Opcode), reader); } }
    internal static object _508(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.RemoveInventory.Opcode)value, reader); } else { return Read(default(Ocean.Proto.RemoveInventory.Opcode), reader); } }
    internal static object _510(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.RemoveObject.Opcode)value, reader); } else { return Read(default(Ocean.Proto.RemoveObject.Opcode), reader); } }
    /// <summary>
    /// A caller passing null for RemoveQuest.Opcode gets back whatever Read returns for the default
    /// value. The adapter itself raises no error for null.
    /// </summary>
    internal static object _512(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.RemoveQuest.Opcode)value, reader); } else { return Read(default(Ocean.Proto.RemoveQuest.Opcode), reader); } }
    internal static object _514(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.RerollDailyQuest.Opcode)value, reader); } else { return Read(default(Ocean.Proto.RerollDailyQuest.Opcode), reader); } }
    internal static object _517(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.Resources.Opcode)value, reader); } else { return Read(default(Ocean.Proto.Resources.Opcode), reader); } }
    internal static object _519(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.RespecTalents.Opcode)value, reader); } else { return Read(default(Ocean.Proto.RespecTalents.Opcode), reader); } }
    internal static object _522(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.RopeDestroyed.Opcode)value, reader); } else { return Read(default(Ocean.Proto.RopeDestroyed.Opcode), reader); } }
    internal static object _524(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.SalvagePerk.Opcode)value, reader); } else { return Read(default(Ocean.Proto.SalvagePerk.Opcode), reader); } }
    internal static object _526(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.SalvageResult.Opcode)value, reader); } else { return Read(default(Ocean.Proto.SalvageResult.Opcode), reader); } }
    internal static object _528(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.ScheduleServerMaintenance.Opcode)value, reader); } else { return Read(default(Ocean.Proto.ScheduleServerMaintenance.Opcode), reader); } }
    internal static object _530(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.SelectedWeapon.Opcode)value, reader); } else { return Read(default(Ocean.Proto.SelectedWeapon.Opcode), reader); } }
    /// <summary>
    /// Self.Opcode names the nested type of Self. The fully qualified form keeps these names from
    /// depending on using directives or on other types with the same short name.
    /// </summary>
    internal static object _532(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.Self.Opcode)value, reader); } else { return Read(default(Ocean.Proto.Self.Opcode), reader); } }
    internal static object _534(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.SellItem.Opcode)value, reader); } else { return Read(default(Ocean.Proto.SellItem.Opcode), reader); } }
    internal static object _536(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.SequenceUpdate.Opcode)value, reader); } else { return Read(default(Ocean.Proto.SequenceUpdate.Opcode), reader); } }
    internal static object _538(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.ServerMaintenance.Opcode)value, reader); } else { return Read(default(Ocean.Proto.ServerMaintenance.Opcode), reader); } }
    /// <summary>
    /// ServerMaintenance.Scope pairs with ServerMaintenance.Opcode above. A boxed
    /// ServerMaintenance.Scope belongs here, while a boxed LocalChat.Scope belongs to the earlier
    /// Scope adapter.
    /// </summary>
    internal static object _539(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.ServerMaintenance.Scope)value, reader); } else { return Read(default(Ocean.Proto.ServerMaintenance.Scope), reader); } }
    internal static object _541(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.SessionEnded.Opcode)value, reader); } else { return Read(default(Ocean.Proto.SessionEnded.Opcode), reader); } }
    /// <summary>
    /// SessionEnded.Reason is read next to SessionEnded.Opcode. Null input yields
    /// default(SessionEnded.Reason), so a missing reason is read as that type's default.
    /// </summary>
    internal static object _542(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.SessionEnded.Reason)value, reader); } else { return Read(default(Ocean.Proto.SessionEnded.Reason), reader); } }
    internal static object _544(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.SetGroupMemberFlags.Opcode)value, reader); } else { return Read(default(Ocean.Proto.SetGroupMemberFlags.Opcode), reader); } }
    internal static object _546(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.SetGuildProperties.Opcode)value, reader); } else { return Read(default(Ocean.Proto.SetGuildProperties.Opcode), reader); } }
    internal static object _548(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.SetMatchmakingParams.Opcode)value, reader); } else { return Read(default(Ocean.Proto.SetMatchmakingParams.Opcode), reader); } }
    internal static object _550(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.SetName.Opcode)value, reader); } else { return Read(default(Ocean.Proto.SetName.Opcode), reader); } }
    internal static object _552(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.SetNameResult.Opcode)value, reader); } else { return Read(default(Ocean.Proto.SetNameResult.Opcode), reader); } }
    internal static object _554(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.SetOpenDatabaseConnections.Opcode)value, reader); } else { return Read(default(Ocean.Proto.SetOpenDatabaseConnections.Opcode), reader); } }
    internal static object _556(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.ShareItem.Opcode)value, reader); } else { return Read(default(Ocean.Proto.ShareItem.Opcode), reader); } }
    internal static object _558(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.ShipDeath.Opcode)value, reader); } else { return Read(default(Ocean.Proto.ShipDeath.Opcode), reader); } }
    /// <summary>
    /// ShipPhysUpdate.Encoding precedes ShipPhysUpdate.Opcode on the next line. Each of the two
    /// types needs its own cast and default(), so they cannot share one adapter.
    /// </summary>
    internal static object _560(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.ShipPhysUpdate.Encoding)value, reader); } else { return Read(default(Ocean.Proto.ShipPhysUpdate.Encoding), reader); } }
    internal static object _561(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.ShipPhysUpdate.Opcode)value, reader); } else { return Read(default(Ocean.Proto.ShipPhysUpdate.Opcode), reader); } }
    internal static object _563(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.ShipStatsData.Opcode)value, reader); } else { return Read(default(Ocean.Proto.ShipStatsData.Opcode), reader); } }
    internal static object _565(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.Shop.Opcode)value, reader); } else { return Read(default(Ocean.Proto.Shop.Opcode), reader); } }
    /// <summary>
    /// ShopItem.State is read like the Opcode types, and null input becomes
    /// default(ShopItem.State).
    /// </summary>
    internal static object _567(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.ShopItem.State)value, reader); } else { return Read(default(Ocean.Proto.ShopItem.State), reader); } }
    internal static object _569(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.ShopSeen.Opcode)value, reader); } else { return Read(default(Ocean.Proto.ShopSeen.Opcode), reader); } }
    internal static object _571(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.ShowMap.Opcode)value, reader); } else { return Read(default(Ocean.Proto.ShowMap.Opcode), reader); } }
    internal static object _573(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.SimulationMode.Opcode)value, reader); } else { return Read(default(Ocean.Proto.SimulationMode.Opcode), reader); } }
    /// <summary>
    /// SimulationMode.SimMode is the second type of SimulationMode, after its Opcode above; the
    /// defaults of the two are independent.
    /// </summary>
    internal static object _574(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.SimulationMode.SimMode)value, reader); } else { return Read(default(Ocean.Proto.SimulationMode.SimMode), reader); } }
    internal static object _576(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.SkillData.Opcode)value, reader); } else { return Read(default(Ocean.Proto.SkillData.Opcode), reader); } }
    internal static object _579(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.SlotPerk.Opcode)value, reader); } else { return Read(default(Ocean.Proto.SlotPerk.Opcode), reader); } }
    internal static object _581(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.SlotResult.Opcode)value, reader); } else { return Read(default(Ocean.Proto.SlotResult.Opcode), reader); } }
    internal static object _583(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.StandingGroupRequests.Opcode)value, reader); } else { return Read(default(Ocean.Proto.StandingGroupRequests.Opcode), reader); } }
    /// <summary>
    /// The else branch is what lets null through for Stun.Opcode. A single unconditional cast to a
    /// value type would throw on null instead of falling back to the default.
    /// </summary>
    internal static object _586(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.Stun.Opcode)value, reader); } else { return Read(default(Ocean.Proto.Stun.Opcode), reader); } }
    internal static object _588(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.SwapItems.Opcode)value, reader); } else { return Read(default(Ocean.Proto.SwapItems.Opcode), reader); } }
    internal static object _590(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.SyncPhys.Opcode)value, reader); } else { return Read(default(Ocean.Proto.SyncPhys.Opcode), reader); } }
    internal static object _592(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.TalentsRespeccing.Opcode)value, reader); } else { return Read(default(Ocean.Proto.TalentsRespeccing.Opcode), reader); } }
    internal static object _594(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.TimeSync.Opcode)value, reader); } else { return Read(default(Ocean.Proto.TimeSync.Opcode), reader); } }
    internal static object _596(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.TrainCrew.Opcode)value, reader); } else { return Read(default(Ocean.Proto.TrainCrew.Opcode), reader); } }
    internal static object _598(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.UpdateFriends.Opcode)value, reader); } else { return Read(default(Ocean.Proto.UpdateFriends.Opcode), reader); } }
    /// <summary>
    /// UpdateInventory.Opcode closes this run of adapters and follows the shape of all the others:
    /// unbox or default, then one Read call with the caller's reader, with the result returned as
    /// object.
    /// </summary>
    internal static object _600(object value, ProtoBuf.ProtoReader reader) { if (value != null) { return Read((Ocean.Proto.UpdateInventory.Opcode)value, reader); } else { return Read(default(Ocean.Proto.UpdateInventory.Opcode), reader); } }
  }
}
