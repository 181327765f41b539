/*
 * Serializable records describing the client's app environment in the Hatch namespace. AppEnv is a
 * flat record of build, version, device, channel, installation, locale and OS strings.
 * AppEnvironment splits similar data into a nested Device and App, held in public fields, and App
 * adds an SDK version, app ID and definition.
 */
using Hatch;

namespace Hatch
{
	public class AppEnv
	{
		public AppEnv () {}

		public string buildId { get; set; }
		public string clientVersion { get; set; }
		public string deviceType { get; set; }
		public string distChannel { get; set; }
		public string installationId { get; set; }
		public string locale { get; set; }
		public string os { get; set; }
		public string osVersion { get; set; }
		/// <summary>
		/// Carried as a string here, while Device.utcOffset is an int.
		/// </summary>
		public string utcOffsetInSeconds { get; set; }
	}

	public class Device
	{
		public Device () {}
		public string deviceType { get; set; }
		public string osVersion { get; set; }
		public int utcOffset { get; set; }
		public string locale { get; set; }
		public string os { get; set; }
		public string id { get; set; }
	}

	public class App
	{
		public App () {}
		public string buildId { get; set; }
		public string hatchSdkVersion { get; set; }
		public string installationId { get; set; }
		public string appId { get; set; }
		public string definition { get; set; }
		public string distributionChannel { get; set; }
		public string version { get; set; }
	}

	public class AppEnvironment
	{
		public Device device;
		public App app;
		public AppEnvironment () {}
	}
}
