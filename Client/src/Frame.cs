/*
 * Frame identifies a simulation step by its Id and pairs it with the server time it runs at.
 * Equality, hashing, ordering and comparison look only at Id, so two frames with equal Id but
 * different Time count as equal. Arithmetic moves Id and Time together by whole frames.
 */
using System;

public struct Frame : IComparable<Frame> {
	// Unique ID of the frame
	public uint Id;

	// Time on the server that this simulation frame will execute
	public SyncedTime Time;

	// Length of a frame, in time. (~30 fps)
	public static readonly float FRAME_LENGTH = (float)(1.0 / 30);

	// Boilerplate overrides
	public override bool Equals(object obj) {
		if (obj is Frame) {
			var f = (Frame)obj;
			return Id == f.Id;
		}
		return false;
	}
	
	public override int GetHashCode() {
		return Id.GetHashCode();
	}

	public override string ToString() {
		return Id.ToString();
	}

	public int CompareTo(Frame other) {
		if (Id == other.Id) {
			return 0;
		}
		return Id < other.Id ? -1 : 1;
	}

	public static bool operator==(Frame lhs, Frame rhs) {
		return lhs.Id == rhs.Id;
	}
	
	public static bool operator!=(Frame lhs, Frame rhs) {
		return lhs.Id != rhs.Id;
	}

	public static bool operator<(Frame lhs, Frame rhs) {
		return lhs.Id < rhs.Id;
	}
	
	public static bool operator<=(Frame lhs, Frame rhs) {
		return lhs.Id <= rhs.Id;
	}
	
	public static bool operator>(Frame lhs, Frame rhs) {
		return lhs.Id > rhs.Id;
	}
	
	public static bool operator>=(Frame lhs, Frame rhs) {
		return lhs.Id >= rhs.Id;
	}

	public static int operator-(Frame lhs, Frame rhs) {
		// The subtraction wraps in unsigned arithmetic and is then cast, so Id 3 minus Id 5 gives
		// -2.
		return (int)(lhs.Id - rhs.Id);
	}

	public static Frame operator+(Frame lhs, int rhs) {
		return new Frame {
			Time = lhs.Time.PlusFrames(rhs),
			Id = lhs.Id + (uint)rhs
		};
	}

	public static Frame operator+(Frame lhs, uint rhs) {
		return lhs + (int)rhs;
	}

	public static Frame operator++(Frame f) {
		return f + 1;
	}

	public static Frame operator-(Frame lhs, int rhs) {
		// This delegates to the int addition with a negated count: Id 10 minus 3 adds (uint)-3,
		// which wraps to Id 7, and PlusFrames receives -3.
		return lhs + -rhs;
	}

	public static Frame operator-(Frame lhs, uint rhs) {
		return lhs - (int)rhs;
	}
}
