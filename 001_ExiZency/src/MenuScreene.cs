using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace QualeNix
{
    // One menu screen: its background and its items, drawn at each item's own position
    // (the callers set every position after AddMenuItem).
    public class MenuScreene
    {
        public Texture2D backgroundImage;
        public List<MenuItem> lstMenuItems;

        // true for a screen without items (how to play, credits): B goes back to PreviousScreenNumber
        public bool NoNextScreenPresent;
        // 200 = none
        public int PreviousScreenNumber = 200;

        // screenNo: the screen's number (see MenuSystem.AddMenuScreen); noOfItems: the planned item count
        public MenuScreene(Texture2D backgroundImage, int screenNo, int noOfItems)
        {
            this.backgroundImage = backgroundImage;
            lstMenuItems = new List<MenuItem>(noOfItems);
        }

        // nextScreen: the screen A opens, 100 = none (the item is an action);
        // prevScreen: the screen B goes back to, 200 = none
        public void AddMenuItem(string itemName, int nextScreen, int prevScreen)
        {
            lstMenuItems.Add(new MenuItem(itemName, nextScreen, prevScreen));
        }

        public void RemoveMenuItem(int itemIndex)
        {
            lstMenuItems.RemoveAt(itemIndex);
        }
    }
}
