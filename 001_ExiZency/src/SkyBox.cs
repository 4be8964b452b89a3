using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace QualeNix
{
    // A cube model around the camera, textured with a cube map through the skybox effect.
    // The callers set the render state (CullClockwise) around Draw().
    public class SkyBox
    {
        Model model;
        Effect effect;
        TextureCube texture;
        // where the box sits relative to the camera
        Vector3 offset;

        // scale of the cube model
        public float Size = 1f;

        public SkyBox(Model model, Effect effect, TextureCube texture, Vector3 offset)
        {
            this.model = model;
            this.effect = effect;
            this.texture = texture;
            this.offset = offset;

            foreach (ModelMesh mesh in model.Meshes)
            {
                foreach (ModelMeshPart part in mesh.MeshParts)
                {
                    part.Effect = effect;
                }
            }
        }

        // Drawn with the game's camera, centred on the viewer so it never comes nearer
        public void Draw()
        {
            effect.Parameters["World"].SetValue(Matrix.CreateScale(Size) * Matrix.CreateTranslation(Camera.viewPosition + offset));
            effect.Parameters["View"].SetValue(Camera.view);
            effect.Parameters["Projection"].SetValue(Camera.projection);
            effect.Parameters["CameraPosition"].SetValue(Camera.viewPosition);
            effect.Parameters["SkyBoxTexture"].SetValue(texture);

            foreach (ModelMesh mesh in model.Meshes)
            {
                mesh.Draw();
            }
        }
    }
}
