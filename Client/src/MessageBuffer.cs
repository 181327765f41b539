using System;
using System.IO;

public class MessageBuffer : IDisposable {
	// Buffer to hold message body in byte[] form.
	public byte[] Data;

	// Offset of data within array
	public int Offset;
	
	// Total length of data
	public int? Length;

	// Stream that wraps the data buffer
	public MemoryStream Stream;

	// Timestamp this message was first sent at
	public long FirstSentAt;

	// Timestamp this message was sent at
	public long SentAt;
	
	// Number of times this message has been resent
	public int Backoff;

	// A bit of generic data tacked on to the message that is not part
	// of the network-serialized packet.
	public object MessageData;

	// Private constructor
	MessageBuffer() {
		// The array is MTU-sized, 1500 bytes, and the Stream below writes straight into it.
		Data = new byte[1500];
		Offset = 0;
		Length = null;
		// publiclyVisible is true so the stream allows GetBuffer on the shared array.
		Stream = new MemoryStream(Data, Offset, 1500, true, true);
		FirstSentAt = 0;
		SentAt = 0;
		Backoff = 0;
		MessageData = null;
	}

	// Allocate a new MessageBuffer with associated memory.  If the Data
	// field is accessed after it has been copied or deserialized, it will
	// probably contain MTU-sized NUL bytes.
	public static MessageBuffer Alloc() {
		return new MessageBuffer();
	}

	public static void Release(MessageBuffer buf) {
	}

	public MessageBuffer Copy() {
		var other = Alloc();
		// A null Length throws here. Only Length bytes are copied.
		Array.Copy(Data, Offset, other.Data, Offset, (int)Length);
		other.Offset = Offset;
		other.Length = Length;
		other.SentAt = SentAt;
		other.Backoff = Backoff;
		other.FirstSentAt = FirstSentAt;
		// MessageData is shared by reference, not cloned.
		other.MessageData = MessageData;
		// The copy's stream is limited to Length bytes rather than the full 1500.
		other.Stream = new MemoryStream(other.Data, Offset, (int)Length, true, true);
		return other;
	}

	public void Dispose() {
		Release(this);
	}
}
