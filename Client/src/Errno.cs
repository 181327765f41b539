/// <summary>
/// POSIX errno values that NativeSocketException carries (Linux numbering).
/// </summary>
public enum Errno {
    ENOTCONN = 107,
}
