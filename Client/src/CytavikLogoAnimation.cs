/*
 * Plays a logo animation. Start loads a platform-specific asset bundle from StreamingAssets, adds
 * an Image, an Animator and an AudioSource to this object, and uses the bundle's main asset as the
 * animator controller. It then waits for the animation to begin, plays the clip at the saved
 * effects volume, waits until four seconds of animation have passed and invokes OnAnimationEnd.
 */
using System.IO;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class CytavikLogoAnimation : MonoBehaviour
{
	public UnityEvent OnAnimationEnd {
		get { return m_onAnimationEnd; }
		set { m_onAnimationEnd = value; }
	}

	[SerializeField] UnityEvent m_onAnimationEnd = new UnityEvent();

	public AudioClip m_audio;

	IEnumerator Start ()
	{
        // On Android, for example, this names "CytavikLogoAnimation-Android.unity3d".
        string path = Path.Combine(Application.streamingAssetsPath, "CytavikLogoAnimation-" + BundlePlatformSuffix + ".unity3d");    
        AssetBundle assetBundle;
        
		// A path with a scheme, such as Android's jar: URL into the APK, cannot be opened with
		// File, so WWW fetches it; plain paths are read from disk directly.
		if(path.Contains("://"))
        {
            using(WWW www = new WWW(path))
            {
                yield return www;
                assetBundle = www.assetBundle;
            }
        }
        else
        {
            byte[] bytes = File.ReadAllBytes(path);
            assetBundle = AssetBundle.LoadFromMemory(bytes);
        }

		gameObject.AddComponent<Image> ();
		Animator anim = gameObject.AddComponent<Animator> ();
        // The cast gives null if the main asset is not an animator controller.
        anim.runtimeAnimatorController = assetBundle.mainAsset as RuntimeAnimatorController;
		gameObject.AddComponent<AudioSource> ().clip = m_audio;
        // Passing false frees the bundle but keeps the controller already loaded from it.
        assetBundle.Unload(false);

		// normalizedTime stays at 0 until the animator has advanced, so the sound starts in step
		// with the animation.
		while (anim.GetCurrentAnimatorStateInfo (0).normalizedTime == 0.0f) {
			yield return null;
		}
		
		
		GetComponent<AudioSource> ().volume = PlayerPrefs.GetFloat ("EffectsVolume", 1.0f);
		GetComponent<AudioSource> ().Play ();

		// normalizedTime times length is the elapsed seconds: a 2 second clip at normalizedTime
		// 2.0 has run for 4 seconds, which also covers looping.
		while (anim.GetCurrentAnimatorStateInfo (0).normalizedTime * anim.GetCurrentAnimatorStateInfo (0).length < 4.0f) {
			yield return null;
		} 

		m_onAnimationEnd.Invoke ();
	}

    static string BundlePlatformSuffix
    {
        get
        {
            switch(Application.platform)
            {
                case RuntimePlatform.Android:
                    return "Android";
                case RuntimePlatform.IPhonePlayer:
                    return "iOS";
                case RuntimePlatform.WindowsEditor:
                case RuntimePlatform.WindowsPlayer:
                case RuntimePlatform.OSXEditor:
                case RuntimePlatform.OSXPlayer:
                case RuntimePlatform.LinuxPlayer:
                    return "PC";
                default:
                    // Any other platform uses its enum name as the suffix.
                    return Application.platform.ToString();
            }
        }
    }
}
