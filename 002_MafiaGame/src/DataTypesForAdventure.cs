/*
 * Plain value structs holding an inventory entry's normal and selected textures, and a ladder's
 * start and end points.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Zombominous
{
    public struct InventoryItem
    {
        public Texture2D inventTex;
        public Texture2D inventSelTex;
        public bool isAlive;
    }
    public struct LadderSet
    {
        public Vector3 ladderStart;
        public Vector3 ladderEnd;
        public bool IsItFrontOne;
    }
}
