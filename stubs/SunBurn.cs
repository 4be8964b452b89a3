/* Stand-in for SunBurn (SynapseGaming.LightingSystem), the lighting and rendering engine the games
   were built on. A renderer is not rebuilt here: scene objects keep what the games set on them
   (World, Visibility, UpdateType, SkinBones) and nothing is drawn. */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SynapseGaming.LightingSystem.Core
{
    // Flags: bit 1 rendered, bit 2 casts shadows, bit 4 the rest; (ObjectVisibility)7 is everything.
    // The games write the same values under several spellings.
    public enum ObjectVisibility
    {
        None = 0,
        Hidden = 0,
        Rendered = 1,
        RenderedNotCastShadows = 1,
        RenderedAndCastShadows = 3,
        RenderAndCastShadows = 3,
        RenderedAndCastsShadows = 3,
        RenderedAndShadowed = 3,
        All = 7,
        RenderAll = 7,
        FullyVisible = 7
    }

    public enum UpdateType
    {
        Static,
        Dynamic
    }
}

namespace SynapseGaming.LightingSystem.Rendering
{
    using SynapseGaming.LightingSystem.Core;

    public class SceneObject
    {
        public Model Model;
        public string Name;
        public Matrix World = Matrix.Identity;
        public ObjectVisibility Visibility = ObjectVisibility.RenderedAndCastShadows;
        public UpdateType UpdateType = UpdateType.Dynamic;
        public Matrix[] SkinBones;

        public SceneObject(Model model)
        {
            Model = model;
        }
    }
}
