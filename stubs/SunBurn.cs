/* Stand-in for SunBurn (SynapseGaming.LightingSystem), the lighting and rendering engine the games
   were built on. A renderer is not rebuilt here: scene objects keep what the games set on them
   (World, Visibility, UpdateType, SkinBones), the SceneInterface's managers take what the games
   submit, and nothing is drawn: a rendered frame is the screen cleared to black. Only the members
   the games call are here. */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SynapseGaming.LightingSystem.Core
{
    // Flags: bit 1 rendered, bit 2 casts shadows, bit 4 the rest; (ObjectVisibility)7 is everything.
    public enum ObjectVisibility
    {
        None = 0,
        Rendered = 1,
        RenderedAndCastShadows = 3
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
    public class AmbientLight : ILight
    {
        public string Name;
        public Vector3 DiffuseColor;
        public float Intensity;
    }

    public class SpotLight : ILight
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

// The engine's set-up and the scene: managers keep what is submitted, frames draw nothing
namespace SynapseGaming.LightingSystem.Core
{
    using System;
    using System.Collections.Generic;
    using Microsoft.Xna.Framework.Content;
    using SynapseGaming.LightingSystem.Lights;
    using SynapseGaming.LightingSystem.Rendering;

    // Only the values the games pass
    public enum RenderingSystemType
    {
        Deferred
    }

    public enum CollisionSystemType
    {
        None
    }

    // Keeps the game's services and content; the last one made is the renderer's
    public class SunBurnCoreSystem
    {
        public static SunBurnCoreSystem Instance;
        public IServiceProvider Services;
        public ContentManager Content;

        public SunBurnCoreSystem(IServiceProvider services, ContentManager content)
        {
            Instance = this;
            Services = services;
            Content = content;
        }

        public void Unload()
        {
        }
    }

    // No splash is shown, so its display is always complete
    public class SplashScreenGameComponent : GameComponent
    {
        public static bool DisplayComplete
        {
            get { return true; }
        }

        public SplashScreenGameComponent(Game game)
            : base(game)
        {
        }
    }

    // The engine console: shows nothing
    public static class SystemConsole
    {
        public static void AddMessage(string message, int seconds)
        {
        }
    }

    // One frame's camera; nothing reads it here
    public class SceneState
    {
        public void BeginFrameRendering(Matrix view, Matrix projection, GameTime gameTime,
            SceneEnvironment environment, FrameBuffers frameBuffers, bool renderingToScreen)
        {
        }

        public void EndFrameRendering()
        {
        }
    }

    // A manager takes what is submitted to it; nothing is drawn
    public class SubmittedList<T>
    {
        /// <summary>
        /// Submit keeps nothing in this stub, so no manager can be asked for what it was given. In
        /// SunBurn a submitted object stays in its manager until it is removed.
        /// </summary>
        public void Submit(T item)
        {
        }

        public void Remove(T item)
        {
        }
    }

    // Owns resources (frame buffers, avatar renderers) and disposes them on Unload
    public class ResourceManager
    {
        public readonly List<object> Owned = new List<object>();

        public void AssignOwnership(object resource)
        {
            Owned.Add(resource);
        }

        public void Unload()
        {
            foreach (object resource in Owned)
            {
                IDisposable disposable = resource as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            Owned.Clear();
        }
    }

    // No editor is ever attached
    public class SceneEditor
    {
        public bool EditorAttached
        {
            get { return false; }
        }
    }

    public class SceneInterface
    {
        public ObjectManager ObjectManager;
        public LightManager LightManager;
        public AvatarManager AvatarManager;
        public ResourceManager ResourceManager;
        public RenderManager RenderManager;
        public SceneEditor Editor = new SceneEditor();
        public bool ShowConsole;

        // Called bare or as (Deferred, None, true); the choices change nothing here
        public void CreateDefaultManagers(RenderingSystemType renderingSystem = RenderingSystemType.Deferred,
            CollisionSystemType collisionSystem = CollisionSystemType.None, bool option = false)
        {
            ObjectManager = new ObjectManager();
            LightManager = new LightManager();
            AvatarManager = new AvatarManager();
            ResourceManager = new ResourceManager();
            RenderManager = new RenderManager();
        }

        // A placeholder Scene holds no objects or lights to hand on to the managers
        public void Submit(Scene scene)
        {
        }

        public void Update(GameTime gameTime)
        {
        }

        public void BeginFrameRendering(SceneState state)
        {
        }

        public void EndFrameRendering()
        {
        }

        // Disposes the owned resources
        public void Unload()
        {
            if (ResourceManager != null)
            {
                ResourceManager.Unload();
            }
        }
    }
}

namespace SynapseGaming.LightingSystem.Rendering
{
    using Microsoft.Xna.Framework.GamerServices;
    using SynapseGaming.LightingSystem.Core;

    // Only the values the games pass
    public enum DetailPreference
    {
        High,
        Medium
    }

    // The render targets; nothing is allocated
    public class FrameBuffers
    {
        public FrameBuffers(DetailPreference primaryDetail, DetailPreference secondaryDetail)
        {
        }
    }

    public class ObjectManager : SubmittedList<SceneObject>
    {
    }

    public class AvatarManager : SubmittedList<Avatar>
    {
    }

    // Draws no scene: the frame is the screen cleared to black
    public class RenderManager
    {
        public void Render()
        {
            IGraphicsDeviceService graphics = (IGraphicsDeviceService)SunBurnCoreSystem.Instance.Services
                .GetService(typeof(IGraphicsDeviceService));
            graphics.GraphicsDevice.Clear(Color.Black);
        }
    }

    // An avatar in the scene: keeps its renderer and placement
    public class Avatar : SceneEntity
    {
        public AvatarRenderer Renderer;
        public ObjectVisibility Visibility = ObjectVisibility.RenderedAndCastShadows;

        public Avatar(AvatarRenderer renderer, AvatarDescription description)
        {
            Renderer = renderer;
        }

        public void ApplyAnimation(IAvatarAnimation animation)
        {
        }
    }
}

namespace SynapseGaming.LightingSystem.Lights
{
    using System.Collections.Generic;
    using SynapseGaming.LightingSystem.Core;

    // What LightManager keeps
    public interface ILight
    {
    }

    // Takes the lights and the light rigs (Scenes) submitted
    public class LightManager : SubmittedList<ILight>
    {
        public void Submit(Scene rig)
        {
        }
    }
}
