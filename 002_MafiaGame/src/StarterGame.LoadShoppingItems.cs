/*
 * Builds the shop's item list by creating one ShoppingItem per shopping screen, loading each
 * screen's texture and setting its price, ammo price, bought flag and position before appending it
 * to the shared SceneEnv.lstShoppingItems. Texture loading goes through the game's Content
 * manager, so this must run once content can be loaded.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using QualeNix;

namespace Zombominous
{
    public partial class StarterGame : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Each call appends a new set of items without clearing the list, so calling it twice
        /// gives duplicates.
        /// </summary>
        public void LoadShoppingScreenItems()
        {
             for (int i = 0; i < SceneEnv.NoShoppingScreensPresent; i++)
             {

                 // The shoppingItem field is replaced on every pass, and after the loop it still
                 // holds the last item created.
                 shoppingItem = new ShoppingItem(i);

                 // Only indices 0 to 4 are configured here; any higher index is added with just
                 // what the ShoppingItem constructor sets.
                 switch (i)
                 {
                     case 0:
                         shoppingItem.shoppingScreenTex = Content.Load<Texture2D>("Textures/Menu/Screens/ShoppingScreens/machine_gun screen");
                         // The machine gun screen is the only item here that starts not bought.
                         shoppingItem.IsBought = false;
                         shoppingItem.BasePrice = 5000f;
                         shoppingItem.AmmoPrice = 200f;
                         // Screens sit side by side 1280 pixels apart, so index i lands at x =
                         // 1280 × i, for example index 3 at 3840.
                         shoppingItem.position = new Vector2(0, 0);
                         break;

                     case 1:
                         shoppingItem.shoppingScreenTex = Content.Load<Texture2D>("Textures/Menu/Screens/ShoppingScreens/health_screen");
                         shoppingItem.IsBought = true;
                         shoppingItem.BasePrice = 100f;
                         shoppingItem.AmmoPrice = 100f;
                         shoppingItem.position = new Vector2(1280f, 0);
                         break;

                     case 2:
                         shoppingItem.shoppingScreenTex = Content.Load<Texture2D>("Textures/Menu/Screens/ShoppingScreens/z-bombs_screen");
                         shoppingItem.IsBought = true;
                         shoppingItem.BasePrice = 100f;
                         shoppingItem.AmmoPrice = 100f;
                         shoppingItem.position = new Vector2(2560f, 0);
                         break;

                     case 3:
                         shoppingItem.shoppingScreenTex = Content.Load<Texture2D>("Textures/Menu/Screens/ShoppingScreens/powerbat_g");
                         shoppingItem.IsBought = true;
                         shoppingItem.BasePrice = 200f;
                         shoppingItem.AmmoPrice = 200f;
                         shoppingItem.position = new Vector2(3840f, 0);
                         break;

                     case 4:
                         shoppingItem.shoppingScreenTex = Content.Load<Texture2D>("Textures/Menu/Screens/ShoppingScreens/civilian_shield_screen");
                         shoppingItem.IsBought = true;
                         shoppingItem.BasePrice = 500f;
                         shoppingItem.AmmoPrice = 500f;
                         shoppingItem.position = new Vector2(5120f, 0);
                         break;
                 }

                 //adding the shoppingItems to the list, so they are accessible across other classes
                 SceneEnv.lstShoppingItems.Add(shoppingItem);

             }
        }
    }
}
