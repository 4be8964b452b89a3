using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace QualeNix
{
    // The game's menu: its screens, each reached by its number (MenuScreenList[screenNo]).
    // Which screen is shown and which item is selected are the game's own fields
    // (StarterGame.ActiveScreenNumber, StarterGame.SelectedItemOnScreen).
    public class MenuSystem
    {
        public Texture2D backgroundImage;
        public List<MenuScreene> MenuScreenList = new List<MenuScreene>();

        public MenuSystem(Texture2D backgroundImage)
        {
            this.backgroundImage = backgroundImage;
        }

        // screenNo: the screen's number. The callers add the screens in number order (0, 1, 2...),
        // so a screen's number is its index in MenuScreenList.
        // noOfItems: how many items the screen was planned with (main menu 4, game mode 2, the rest 0);
        // AddMenuItem still adds any number.
        public void AddMenuScreen(Texture2D screenTexture, int screenNo, int noOfItems)
        {
            MenuScreenList.Add(new MenuScreene(screenTexture, screenNo, noOfItems));
        }
    }
}
