using Microsoft.Xna.Framework;

namespace DPSF.ParticleSystems
{
    /// <summary>
    /// This is a class holding the information for one sprite particle
    /// </summary>
    internal class SpriteParticle : DefaultSpriteParticle
    {
        /// <summary>
        /// Per-particle pivot point; Reset sets it to (0,0) and CopyFrom copies it. Vector2 is a
        /// struct, so each particle holds its own value.
        /// </summary>
        public Vector2 sPivotPoint;

        /// <summary>
        /// This function is used to reset a particle back to it's default values... used in case a DPSFPool is being used to create the particles
        /// </summary>
        public override void Reset()
        {
            //Reset the data of the base DefaultSpriteParticle structure
            base.Reset();

            // Cleared because a pooled particle is reused, and it would otherwise keep the
            // previous particle's pivot.
            this.sPivotPoint = new Vector2();
        }

        /// <summary>
        /// This function is used to copy all of the data of one DPSFParticle over to another DPSFParticle
        /// </summary>
        public override void CopyFrom(DPSFParticle ParticleToCopy)
        {
            //Typecast the DPSFParticle to the proper type
            SpriteParticle ConvertedParticle = (SpriteParticle)ParticleToCopy;

            //Copy the data of the base DefaultSpriteParticle structure
            base.CopyFrom(ConvertedParticle);

            //Copy all of the information

            this.sPivotPoint = ConvertedParticle.sPivotPoint;

        }
    }
}
