/* Stand-in for DPSF (Dynamic Particle System Framework) and the explosion systems of its demo that the
   games use. Particles and systems keep the data set on them; nothing is simulated or drawn. */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace DPSF
{
    public abstract class DPSFParticle
    {
        public abstract void Reset();

        public abstract void CopyFrom(DPSFParticle ParticleToCopy);
    }

    public class DefaultSpriteParticle : DPSFParticle
    {
        public override void Reset()
        {
        }

        public override void CopyFrom(DPSFParticle ParticleToCopy)
        {
        }
    }

    // Where a system emits and how many particles a burst gives
    public class ParticleEmitter
    {
        public int BurstParticles;
        public Position3D PositionData = new Position3D();
    }

    public class Position3D
    {
        public Vector3 Position;
    }
}

namespace DPSF.ParticleSystems
{
    // What the demo explosion systems share: set-up, matrices, Update and Draw
    public abstract class DemoExplosionSystem
    {
        public Matrix World = Matrix.Identity;
        public Matrix View = Matrix.Identity;
        public Matrix Projection = Matrix.Identity;

        protected DemoExplosionSystem(Game game)
        {
        }

        /// <summary>
        /// Sets nothing up here, while DPSF's AutoInitialize prepares the system with this graphics
        /// device and content manager.
        /// </summary>
        public void AutoInitialize(GraphicsDevice graphicsDevice, ContentManager contentManager, SpriteBatch spriteBatch)
        {
        }

        public void SetWorldViewProjectionMatrices(Matrix world, Matrix view, Matrix projection)
        {
            World = world;
            View = view;
            Projection = projection;
        }

        /// <summary>
        /// Empty in this stub, whereas DPSF's Update moves the system's particles on by the elapsed
        /// seconds.
        /// </summary>
        public void Update(float elapsedSeconds)
        {
        }

        /// <summary>
        /// Draws nothing here, unlike DPSF, which renders the system's live particles with the set
        /// world, view and projection matrices.
        /// </summary>
        public void Draw()
        {
        }
    }

    public class ExplosionParticleSystem : DemoExplosionSystem
    {
        public Color ExplosionColor;
        public int ExplosionIntensity;
        public int ExplosionParticleSize;

        public ExplosionParticleSystem(Game game) : base(game)
        {
        }

        public void SetupToAutoExplodeEveryInterval(float intervalInSeconds)
        {
        }
    }

    public class ExplosionDebrisParticleSystem : DemoExplosionSystem
    {
        public ParticleEmitter Emitter = new ParticleEmitter();
        public Vector3 CameraPosition;
        public int ExplosionIntensity;
        public Color ExplosionColor;

        public ExplosionDebrisParticleSystem(Game game) : base(game)
        {
        }

        public void SetTexture(string textureAssetName)
        {
        }

        public void ChangeExplosionColor(Color color)
        {
            ExplosionColor = color;
        }
    }

    public class ExplosionFlashParticleSystem : DemoExplosionSystem
    {
        public ParticleEmitter Emitter = new ParticleEmitter();
        public Vector3 CameraPosition;

        public ExplosionFlashParticleSystem(Game game) : base(game)
        {
        }
    }

    public class ExplosionRoundSparksParticleSystem : DemoExplosionSystem
    {
        public ExplosionRoundSparksParticleSystem(Game game) : base(game)
        {
        }
    }
}
