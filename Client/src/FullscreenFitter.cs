/*
 * Each frame, resizes its Image so the sprite covers the whole parent rect while keeping the
 * sprite's aspect ratio; without a sprite nothing happens.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class FullscreenFitter : MonoBehaviour {

	// Use this for initialization
	void Start () {

        Update();
	}
	
	// Update is called once per frame
	void Update ()
    {
        Sprite sprite = GetComponent<Image>().sprite;

        if (sprite == null)
        {
            return;
        }

        Vector2 spriteSize = sprite.rect.size;
        Vector2 transformSize = (transform.parent as RectTransform).rect.size;

        float targetAspectRatio = spriteSize.x / spriteSize.y;
        float currentAspectRatio = transformSize.x / transformSize.y;
        // When the sprite is relatively wider, height is matched and width overflows: a 200x100
        // sprite (2.0) in a 400x400 parent (1.0) gives 800x400.
        if (targetAspectRatio >= currentAspectRatio)
        {
            (transform as RectTransform).sizeDelta = new Vector2(transformSize.y * targetAspectRatio, transformSize.y);
        }
        else
        {
            (transform as RectTransform).sizeDelta = new Vector2(transformSize.x, transformSize.x / targetAspectRatio);
        }
    }
}
