using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace QualeNix
{
    // One item of a MenuScreene, as its lstMenuItems holds them
    public class MenuItem
    {
        public string ItemName;
        // 100 = none (an action)
        public int NextScreenNumber;
        // 200 = none
        public int PrevScreenNumber;

        public Texture2D ItemTexure;
        public Texture2D ItemTextureSel;
        public Texture2D ItemTexureLocked;
        public Texture2D ItemTexureLockedSel;
        public Vector2 position;
        public bool IsLocked;

        // an on/off setting (options screen)
        public bool IsHavingSubItem;
        public bool IsSubItemOn;
        public Texture2D SubItemOnTex;
        public Texture2D SubItemOffTex;

        /// <summary>
        /// Only the name and screen numbers are set here. Textures, position, lock and sub-item
        /// fields stay at their defaults until the caller assigns them.
        /// </summary>
        public MenuItem(string itemName, int nextScreenNumber, int prevScreenNumber)
        {
            ItemName = itemName;
            NextScreenNumber = nextScreenNumber;
            PrevScreenNumber = prevScreenNumber;
        }
    }
}
