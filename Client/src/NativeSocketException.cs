/*
 * Exception holding a raw errno cast to Errno, whose string form becomes the message.
 */
using System;

public class NativeSocketException : Exception {
	public Errno Errno;

	public NativeSocketException(int errno) {
		Errno = (Errno)errno;
	}

	public override string Message {
		get {
			return Errno.ToString();
		}
	}
}
