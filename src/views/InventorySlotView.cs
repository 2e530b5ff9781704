/*
 * Shows the player's held item by setting one UI Image to the sprite assigned for that item type.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using gartador.theritual.types;
using UnityEngine.UI;

namespace gartador.theritual.views
{
    public class InventorySlotView : View
    {
        public Sprite noItem;
        public Sprite stick;
        public Sprite bone;
        public Sprite flower;
        public Sprite berry;
        public Sprite stone;
        /// <summary>
        /// Must be assigned in the editor, since SetInventoryItem writes to it on every call.
        /// </summary>
        public Image inventory;

        /// <summary>
        /// Compares the nullable item against each known type in turn. Null, or any type not
        /// listed, falls through to the noItem sprite. For example, ItemTypes.Rock shows the stone
        /// sprite, and null shows noItem.
        /// </summary>
        public void SetInventoryItem(ItemTypes? itemType)
        {
            if(itemType == ItemTypes.Berry)
            {
                Debug.Log("Setting user inventory to berry.");
                inventory.sprite = berry;
            }else if (itemType == ItemTypes.Bone)
            {
                Debug.Log("Setting user inventory to bone.");
                inventory.sprite = bone;
            }else if (itemType == ItemTypes.Rock)
            {
                Debug.Log("Setting user inventory to stone.");
                inventory.sprite = stone;
            }else if (itemType == ItemTypes.Stick)
            {
                Debug.Log("Setting user inventory to stick.");
                inventory.sprite = stick;
            }else if (itemType == ItemTypes.Flower)
            {
                Debug.Log("Setting user inventory to flower.");
                inventory.sprite = flower;
            }else
            {
                Debug.Log("Setting user inventory to empty.");
                inventory.sprite = noItem;
            }
        }
    }
}
