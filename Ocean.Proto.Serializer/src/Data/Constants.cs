/*
 * Groups numeric limits and identifiers as members of the Constants.Dummy enum inside a protobuf
 * contract class that, like its siblings, keeps only an extension slot.
 */
using ProtoBuf;
using ProtoBuf.Meta;

namespace Ocean.Data {
    [ProtoContract]
    public class Constants : IExtensible {
        private IExtension extensionObject;
        [ProtoContract]
        public enum Dummy {
            /// <summary>
            /// NONE, INVALID_ID, PLAYER_NEUTRAL_ID and CHAT_CHANNEL_NOT_USED all equal 0, so at run
            /// time they are one value and compare equal to each other.
            /// </summary>
            NONE = 0,
            MIN_GUEST_USER_ID = 100000,
            MIN_USER_ID = 200000,
            MIN_BOT_ID = 300000,
            MAX_USER_ID = 400000,
            MAX_BOT_ID = 500000,
            INVALID_ID = 0,
            PLAYER_NEUTRAL_ID = 0,
            NPC_ID_BIT = -1,
            /// <summary>
            /// INVALID_PLAYER_BATTLE_INDEX and LOCAL_CHAT_ID both equal -2, so code cannot tell
            /// them apart once they are stored as this enum.
            /// </summary>
            INVALID_PLAYER_BATTLE_INDEX = -2,
            INVALID_PLAYER_EVENT_INDEX = -3,
            CHAT_CHANNEL_NOT_USED = 0,
            LOBBY_CHAT_ID = 65535,
            LOCAL_CHAT_ID = -2,
            MIN_GLOBAL_CHAT_ID = 10,
            MIN_CLAN_CHAT_ID = 642908,
            MIN_COUPON_LENGTH = 1000000000,
            COOLDOWN_DEFECT_INACTIVITY = 5,
            COOLDOWN_PVE_RATING_RESET = 30,
            DEFECT_TOLERANCE_COUNT = 8,
            DEFECT_LEFT_GAME_COUNT = 5,
            DEFECT_MIN_PLAYED_TIME_SECONDS = 2,
            MIN_INTERVAL_BETWEEN_REPORTS_SECONDS = 14,
            COOLDOWN_AUTO_BAN_INACTIVITY_HOURS = 7,
            MIN_INTERVAL_BETWEEN_SHOWING_OFFERS_MINUTES = 12,
            /// <summary>
            /// MIN_INT shares 100000 with MIN_GUEST_USER_ID, so the two names give the same enum
            /// value.
            /// </summary>
            MIN_INT = 100000
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
