/*
 * Decodes the session's Base64 JSON app environment and copies its channel and device fields into
 * a new environment object. It then re-encodes that object as Base64 JSON and signs it with
 * HMAC-SHA256 to fill a HatchData.
 */
using UnityEngine;
using System;
using System.Text;
using System.Security.Cryptography;

/// <summary>
/// Extension helpers for JsonFx reading and for turning an Ralriro session into the data needed to
/// refresh cloud-login tokens.
/// </summary>
public static class RalriroExt
{
	/// <summary>
	/// Casts the reader's untyped result to T, so a result of the wrong type throws
	/// InvalidCastException.
	/// </summary>
	public static T Deserialize<T>(this Pathfinding.Serialization.JsonFx.JsonReader reader)
	{
		return (T) reader.Deserialize(typeof(T));
	}

	public static HatchData GetHatchData(this Ralriro.Session session)
	{
		using (HMACSHA256 hmac = new HMACSHA256(System.Text.Encoding.ASCII.GetBytes("CLIENT_SIGNATURE_KEY")))
		{
			string encodedAppEnv = session.GetEncodedAppEnv();

			// The encoded environment must be Base64 of UTF-8 JSON. Otherwise FromBase64String or
			// the reader throws.
			Hatch.AppEnv cspAppEnv = new Pathfinding.Serialization.JsonFx.JsonReader(Encoding.UTF8.GetString(Convert.FromBase64String(encodedAppEnv))).Deserialize<Hatch.AppEnv>();

			Hatch.AppEnvironment authAppEnv = new Hatch.AppEnvironment
			{
				app = new Hatch.App
				{
					appId = "APP_ID",
					version = "1.6.0-$Id: 2b014b65a181083278267b7b8a61997085653ae3 $",
					distributionChannel = cspAppEnv.distChannel,
					hatchSdkVersion = Ralriro.RCSSDK.SdkVersion.String
				},
				device = new Hatch.Device
				{
					id = cspAppEnv.installationId,
					deviceType = cspAppEnv.deviceType,
					os = cspAppEnv.os,
					osVersion = cspAppEnv.osVersion
				}
			};

			StringBuilder builder = new StringBuilder();
			new Pathfinding.Serialization.JsonFx.JsonWriter(builder).Write(authAppEnv);
			// The signature below is computed over this Base64 string, not the raw JSON.
			string authAppEnvString = Convert.ToBase64String(Encoding.UTF8.GetBytes(builder.ToString()));

			// AppEnvHeader keeps the session's original encoding, while RefreshAppEnv holds the
			// rebuilt one. The signature is converted to Base64url: + becomes -, / becomes _, and
			// = padding is removed.
			HatchData hatchData =  new HatchData
			{
				RefreshToken  = session.GetRefreshToken(),
				AccessToken   = session.GetAccessTokenString(),
				AppEnvHeader  = encodedAppEnv,
				RefreshAppEnv = authAppEnvString,
				ClientSignature = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(authAppEnvString)))
					.Replace('+', '-')
					.Replace('/', '_')
					.Replace("=", string.Empty)
			};

			return hatchData;
		}
	}
}
