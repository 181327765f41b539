/*
 * Swaps the sibling Image's sprite for one picked by index from an assigned array.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class MultiImage : MonoBehaviour {
    public Sprite[] m_sprites;

    public void SetSprite(int index, bool setNativeSize = false) {
        Image img = GetComponent<Image>();
        // An index outside the array throws IndexOutOfRangeException, leaving the Image unchanged.
        img.sprite = m_sprites[index];
        if (setNativeSize) img.SetNativeSize();
    }

}
