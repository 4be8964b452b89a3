using Microsoft.Xna.Framework;
using SynapseGaming.LightingSystem.Core;
using Zombominous;

namespace QualeNix
{
    // A civilian the player protects: zombies walk to him and hurt him (Health); at 0 the level is lost
    public class Civilian
    {
        public AnimationGO body;
        public CivilianState state = CivilianState.Idle;
        public SunburnObject CShieldObject;

        public float Health = 100f;
        public float previousHealth = 100f;
        public int HelpCryCounter;

        public bool IsHavingShield;
        public bool CanPutTheShield;

        public void Update()
        {
            // The shield is shown around him only while he has one
            if (IsHavingShield)
            {
                CShieldObject.body.Visibility = ObjectVisibility.Rendered;
                CShieldObject.position = body.position;
                CShieldObject.UpdateWorld();
            }
            else
            {
                CShieldObject.body.Visibility = ObjectVisibility.None;
            }

            body.Update();
            UpDateWorld();
        }

        public void UpDateWorld()
        {
            body.AnimationSceneObject.World = Matrix.CreateRotationY(body.Rotation.Y) * Matrix.CreateRotationX(body.Rotation.X) * Matrix.CreateRotationZ(body.Rotation.Z) *
                                              Matrix.CreateScale(body.scale) * Matrix.CreateTranslation(body.position);
        }
    }
}
