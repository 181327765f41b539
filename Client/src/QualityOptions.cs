using UnityEngine;

public class QualityOptions
{
    /// <summary>
    /// Only mobile platforms are touched; desktop keeps its quality settings.
    /// </summary>
    public static void Apply()
    {
        if (Application.isMobilePlatform)
        {
            Debug.Log("SystemInfo.deviceModel: " + SystemInfo.deviceModel);
            Debug.Log("SystemInfo.graphicsDeviceName: " + SystemInfo.graphicsDeviceName);
            Debug.Log("SystemInfo.systemMemorySize: " + SystemInfo.systemMemorySize);
            Debug.Log("Screen.dpi: " + Screen.dpi);

            // Memory is checked first. A limit of 1 drops the top mip level, halving texture
            // resolution.
            if (SystemInfo.systemMemorySize <= 512)
            {
                // low end device have problems with textures
                QualitySettings.masterTextureLimit = 1;
            }
            else if (Screen.dpi > 0 && Screen.dpi < 200)
            {
                // very large screen with low dpi, use lower quality textures for better performance
                QualitySettings.masterTextureLimit = 1;
            }
        }
    }
}
