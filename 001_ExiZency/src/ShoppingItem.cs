using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace QualeNix
{
    // One screen of the shop. The screens lie side by side, one 1280-pixel screen width apart,
    // and slide left/right together (MoveShoppingItemScreen moves every position).
    // The prices, texture and IsBought are set by each game's LoadShoppingScreenItems.
    public class ShoppingItem
    {
        public Texture2D shoppingScreenTex;
        public Vector2 position;
        public bool IsBought;
        public bool IsSelected;
        // price of the item itself (e.g. the machine gun), then of each refill
        public float BasePrice;
        public float AmmoPrice;

        // itemNumber: the item's place in the shop; its screen starts itemNumber screen widths
        // to the right (the positions both LoadShoppingScreenItems give: 0, 1280, 2560...)
        public ShoppingItem(int itemNumber)
        {
            position = new Vector2(1280f * itemNumber, 0f);
        }
    }
}
