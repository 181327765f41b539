/*
 * Login reply records: status, error, server version, redirect URI, accounts and update flag, plus
 * LoginInfo with host, port, secrets, session ID and accounts, and AssetsInfo.
 */
using Hatch;

public class LoginInfo
{
	public LoginInfo() {}

	public string Host { get; set; }
	public int Port { get; set; }
	public string ClientSecret { get; set; }
	public string ServerSecret { get; set; }
	public uint SessionID { get; set; }
	public string AccountID { get; set; }
	public AccountEntry[] Accounts { get; set; }
}

public class LoginResponse
{
	public LoginResponse() {}

	public int Status { get; set; }
	public LoginInfo LoginInfo { get; set; }

	public AssetsInfo AssetsInfo { get; set; }
	public string Error { get; set; }

	public string ServerVersion { get; set; }
	public string RedirectedURI { get; set; }
	public AccountEntry[] Accounts { get; set; }
	public bool NewVersionAvailable { get; set; }
}
