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

    // Anything placed in the scene by a world matrix
    public class SceneEntity
    {
        public Matrix World = Matrix.Identity;
    }
}

namespace SynapseGaming.LightingSystem.Lights
{
    // Lights keep what the games set on them; nothing is lit
    public class AmbientLight
    {
        public string Name;
        public Vector3 DiffuseColor;
        public float Intensity;
    }

    public class SpotLight
    {
        public string Name;
        public Vector3 Position;
        public Vector3 Direction;
        public Vector3 DiffuseColor;
        public float Intensity;
        public float Angle;
        public float Radius;
        public bool Enabled = true;
    }
}

namespace SynapseGaming.LightingSystem.Rendering
{
    using SynapseGaming.LightingSystem.Core;

    public class SceneObject : SceneEntity
    {
        public Model Model;
        public string Name;
        public ObjectVisibility Visibility = ObjectVisibility.RenderedAndCastShadows;
        public UpdateType UpdateType = UpdateType.Dynamic;
        public Matrix[] SkinBones;

        public SceneObject(Model model)
        {
            Model = model;
        }
    }
}

// The SunBurn content the games load: placeholder XNBs written by Content/make_content.py
namespace SynapseGaming.LightingSystem.Core
{
    using System.Runtime.CompilerServices;
    using Microsoft.Xna.Framework.Content;

    public class Scene
    {
    }

    public class SceneEnvironment
    {
        public float VisibleDistance;
    }

    public class ContentRepository
    {
    }

    // A placeholder Scene holds nothing
    public class SceneReader : ContentTypeReader<Scene>
    {
        [ModuleInitializer]
        internal static void Register()
        {
            ContentTypeReaderManager.AddTypeCreator("SynapseGaming.LightingSystem.Core.SceneReader", () => new SceneReader());
            ContentTypeReaderManager.AddTypeCreator("SynapseGaming.LightingSystem.Core.SceneEnvironmentReader", () => new SceneEnvironmentReader());
            ContentTypeReaderManager.AddTypeCreator("SynapseGaming.LightingSystem.Core.ContentRepositoryReader", () => new ContentRepositoryReader());
        }

        protected override Scene Read(ContentReader input, Scene existingInstance)
        {
            return new Scene();
        }
    }

    // A placeholder SceneEnvironment holds its VisibleDistance (a float)
    public class SceneEnvironmentReader : ContentTypeReader<SceneEnvironment>
    {
        protected override SceneEnvironment Read(ContentReader input, SceneEnvironment existingInstance)
        {
            SceneEnvironment environment = new SceneEnvironment();
            environment.VisibleDistance = input.ReadSingle();
            return environment;
        }
    }

    // A placeholder ContentRepository holds nothing
    public class ContentRepositoryReader : ContentTypeReader<ContentRepository>
    {
        protected override ContentRepository Read(ContentReader input, ContentRepository existingInstance)
        {
            return new ContentRepository();
        }
    }
}
