/* Stand-in for DPSF (Dynamic Particle System Framework). Particles keep their own data; nothing is drawn. */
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
}
