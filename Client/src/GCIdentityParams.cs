/*
 * Holds the Game Center identity verification values used for login.
 */
using AOT;
using UnityEngine;

// Login with GameCenter.
internal class GCIdentityParams {
  public string publicKeyURL;
  public string signature;
  public string salt;
  public string playerID;
  public string appBundleID;
  public ulong timestamp;
};
