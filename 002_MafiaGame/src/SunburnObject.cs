/*
 * Wraps a SynapseGaming SceneObject built from a Model and keeps position, rotation and scale
 * fields that UpdateWorld combines into the scene object's world matrix. Callers set those fields
 * and then call UpdateWorld. GetTheCurrentBB reads the translation back from the world matrix,
 * centres an axis-aligned box of size bbSize on it and caches that box in boundiBox.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Zombominous
{
    public class SunburnObject
    {
        public SynapseGaming.LightingSystem.Rendering.SceneObject body;
        public Vector3 position;
        public Vector3 rotation;
        public BoundingBox boundiBox;
        public BoundingBox BoundBox
        {
            get { return boundiBox; }
            set { boundiBox = value; }
        }
        public Vector3 bbSize;
      
        /// <summary>
        /// Used only when IsScaleAVector is true; otherwise the uniform scale below applies.
        /// </summary>
        public Vector3 scales = Vector3.Zero;
       
        public float scale = 1;      
        public bool IsScaleAVector;
        /// <summary>
        /// Selects Z-X-Y rotation order instead of Y-X-Z in UpdateWorld.
        /// </summary>
        public bool inverseWorld;
        public SunburnObject(Model modelOne)
        {
            body = new SynapseGaming.LightingSystem.Rendering.SceneObject(modelOne);            
        }
        public Vector3 GetPosition()
        {
            return body.World.Translation ;
        }
        public Vector3 GetRotation()
        {
            return Vector3.Zero;
        }
        /// <summary>
        /// Example: translation (10,0,0) and bbSize (2,4,2) give a box from (9,-2,-1) to (11,2,1);
        /// this also overwrites position.
        /// </summary>
        public BoundingBox GetTheCurrentBB()
        {
            position = GetPosition();
            boundiBox = new BoundingBox(position - bbSize / 2,
                                         position + bbSize / 2);
            return boundiBox;
        }
        /// <summary>
        /// Matrices multiply in row-vector order, so a vertex is rotated, then scaled along world
        /// axes, then translated.
        /// </summary>
        public virtual void UpdateWorld()
        {
           
            if (IsScaleAVector)
            {
                if (inverseWorld)
                {
                    body.World =Matrix.CreateRotationZ(rotation.Z)* Matrix.CreateRotationX(rotation.X) * Matrix.CreateRotationY(rotation.Y) * Matrix.CreateScale(scales) * Matrix.CreateTranslation(position);
                }
                else
                {
                    body.World = Matrix.CreateRotationY(rotation.Y) * Matrix.CreateRotationX(rotation.X) * Matrix.CreateRotationZ(rotation.Z) * Matrix.CreateScale(scales) * Matrix.CreateTranslation(position);
                }

            }
            else
            {
                if (inverseWorld)
                {
                    body.World = Matrix.CreateRotationZ(rotation.Z)* Matrix.CreateRotationX(rotation.X) * Matrix.CreateRotationY(rotation.Y) * Matrix.CreateScale(scale) * Matrix.CreateTranslation(position);
                }
                else
                {
                    body.World = Matrix.CreateRotationY(rotation.Y) * Matrix.CreateRotationX(rotation.X) * Matrix.CreateRotationZ(rotation.Z) * Matrix.CreateScale(scale) * Matrix.CreateTranslation(position);
                }
            }
        }
    }
}
