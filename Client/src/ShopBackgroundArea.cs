/*
 * Takes items back out of the cart: when a shop item icon that sits in the cart is dropped on the
 * background, it gets ResumeAncestor, is removed from the cart and plays the removal sound.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ShopBackgroundArea : MonoBehaviour, IDropHandler
{
    public ShoppingCartArea m_shoppingCartArea;

    public void OnDrop(PointerEventData data)
    {
        var item = Draggable.GetDragged<ShopItemIcon>(data);
        if (item != null &&
            m_shoppingCartArea.IsInShoppingCart(item.gameObject))
        {
            item.GetComponent<Draggable>().ResumeAncestor();
            m_shoppingCartArea.RemoveItem(item);
            AudioPlayerWrapper.PostEvent(SingletonPersistentBehaviour<AudioSettings>.Instance.RemoveItemFromCartEvent);
        }
    }
}
