/*
 * Packs a 21-bit sequence number, a 3-bit channel semantic at bit 21 and an 8-bit ack counter at
 * bit 24 into one 32-bit wire word.
 */
using static Ocean.Proto.Channel;

/// <summary>
/// The structured sequence number to pass around with every message.
/// </summary>
public struct Sequence
{
	const uint
		SEQ_MASK = 0x001fffff,
		SEM_MASK = 0x7,
		ACK_MASK = 0xff;
	const int
		SEQ_SHIFT = 0,
		SEM_SHIFT = 21,
		ACK_SHIFT = 24;

	public uint WireData;

	public uint Number {
		get { return WireData & SEQ_MASK; }
		// Clears then sets only its own bits and truncates wider input, so setting 0x200001 stores
		// 1.
		set { WireData &= ~SEQ_MASK; WireData |= value & SEQ_MASK; }
	}

	public Semantic Id {
		get { return (Semantic)((WireData >> SEM_SHIFT) & SEM_MASK); }
		set { WireData &= ~(SEM_MASK << SEM_SHIFT); WireData |= ((uint)value & SEM_MASK) << SEM_SHIFT; }
	}

	public uint AckCounter {
		get { return (WireData >> ACK_SHIFT) & ACK_MASK; }
		set { WireData &= ~(ACK_MASK << ACK_SHIFT); WireData |= (value & ACK_MASK) << ACK_SHIFT; }
	}
}
