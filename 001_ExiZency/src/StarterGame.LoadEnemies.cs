/*
 * Builds every enemy and hazard instance ahead of gameplay, as part of the game class. Each loader
 * loads its models once through the content manager and then runs a fixed-count loop, 10, 20 or 4
 * times. Each pass creates one object, sets every renderable part to a static update type with
 * shadows, places it with a World matrix that ends in worldscale, submits it to the scene's object
 * manager and appends it to a list on SceneEnv. Content, sceneInterface, worldscale and the
 * SceneEnv lists must all be ready before any loader runs. Calling a loader twice appends a second
 * full batch rather than replacing the first.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SynapseGaming.LightingSystem.Core;
using Zombominous;

namespace QualeNix
{
    public partial class StarterGame : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Creates ten ElectricBob instances that all share one loaded model, submits each body to
        /// the scene and stores it in SceneEnv.lstEBobs.
        /// </summary>
        private void LoadElectricBobs()
        {
            // Loading outside the loop means one Content.Load call per method, and the XNA content
            // manager caches by asset name, so all ten bobs draw the same Model object.
            Model bobModel = Content.Load<Model>("Models/EBob/electric_bomb1");
            for (int i = 0; i < 10; i++)
            {
                // eBob1 is a class field overwritten on every pass, so after the loop it refers
                // only to the tenth bob; the list is what keeps all of them.
                eBob1 = new ElectricBob(bobModel);
                eBob1.eBob.body.UpdateType = UpdateType.Static;
                eBob1.eBob.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                // XNA multiplies row vectors, so scale runs first, then rotation, then
                // translation, then worldscale. Scale 1 and a rotation of 0 degrees are identity,
                // so this reduces to a move to (0, 30, 350) followed by worldscale.
                eBob1.eBob.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 30f, 350f)) * worldscale;
                sceneInterface.ObjectManager.Submit(eBob1.eBob.body);
                // scale is assigned after the body has already been submitted, so any effect it
                // has comes from code that reads it later, not from the World set above.
                eBob1.eBob.scale = 2f;

                // Each bob gets its own CheckTime instance, so the timers of the ten bobs do not
                // share state.
                eBob1.eBobTime = new CheckTime();

                SceneEnv.lstEBobs.Add(eBob1);
            }
        }
        /// <summary>
        /// Same pattern as the electric bobs with a different model, fills SceneEnv.lstJBobs, and
        /// leaves the scale field unassigned.
        /// </summary>
        private void LoadJellyBobs()
        {
            Model bobModel = Content.Load<Model>("Models/EBob/electric_bomb6");
            for (int i = 0; i < 10; i++)
            {
                jBob1 = new JellyBob(bobModel);
                jBob1.jBob.body.UpdateType = UpdateType.Static;
                jBob1.jBob.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                // With zero translation, scale 1 and a 0-degree rotation, the product equals
                // worldscale alone.
                jBob1.jBob.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
                sceneInterface.ObjectManager.Submit(jBob1.jBob.body);
                

                jBob1.jBobTime = new CheckTime();

                SceneEnv.lstJBobs.Add(jBob1);
            }
        }
        /// <summary>
        /// Each DeathBob takes three models and has three bodies, dBob1 to dBob3. Every body is
        /// configured and submitted separately, so ten passes put thirty bodies into the scene.
        /// </summary>
        private void LoadDeathBobs()
        {
            // This asset name is also loaded by LoadElectricBobs. Through the shared content
            // cache, both kinds of bob end up with the same Model instance for it.
            Model frame1 = Content.Load<Model>("Models/EBob/electric_bomb1");
            Model frame2 = Content.Load<Model>("Models/EBob/electric_bomb2");
            Model frame3 = Content.Load<Model>("Models/EBob/electric_bomb3");
            for (int i = 0; i < 10; i++)
            {
                // All three frame models are passed in on every pass, so the ten DeathBobs share
                // the same three Model objects.
                dBob1 = new DeathBob(frame1,frame2,frame3);
                dBob1.dBob1.body.UpdateType = UpdateType.Static;
                dBob1.dBob1.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                dBob1.dBob1.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
                sceneInterface.ObjectManager.Submit(dBob1.dBob1.body);

                dBob1.dBob2.body.UpdateType = UpdateType.Static;
                dBob1.dBob2.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                dBob1.dBob2.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
                sceneInterface.ObjectManager.Submit(dBob1.dBob2.body);

                dBob1.dBob3.body.UpdateType = UpdateType.Static;
                dBob1.dBob3.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                dBob1.dBob3.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
                sceneInterface.ObjectManager.Submit(dBob1.dBob3.body);

                dBob1.dBobTime = new CheckTime();

                SceneEnv.lstDBobs.Add(dBob1);
            }
        }
        /// <summary>
        /// Ten ZombieTrap objects share one model. Each is submitted, given its own timer and a
        /// scale of 1.5, and added to SceneEnv.lstZombieTraps.
        /// </summary>
        private void LoadZombieTraps()
        {
            Model trapModel = Content.Load<Model>("Models/ZombieTrap/hand_granade1");
            for (int i = 0; i < 10; i++)
            {
                zTrap1 = new ZombieTrap(trapModel);
                zTrap1.zTrap.body.UpdateType = UpdateType.Static;
                zTrap1.zTrap.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                zTrap1.zTrap.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
                sceneInterface.ObjectManager.Submit(zTrap1.zTrap.body);
                // This timer field is named localCheckTime here, unlike the bob timers, so code
                // that reads a trap's timer must use this name.
                zTrap1.localCheckTime = new CheckTime();
                zTrap1.zTrap.scale = 1.5f;

                SceneEnv.lstZombieTraps.Add(zTrap1);
            }
        }

        /// <summary>
        /// Ten HeliBarrel objects go into SceneEnv.lstHeliBarrels. Unlike the other loaders, scale
        /// is set before World and Submit, and no CheckTime is created.
        /// </summary>
        private void LoadHeliBarrels()
        {
            Model barrelModel = Content.Load<Model>("Models/Barrel/barrel_model_v001");
            for (int i = 0; i < 10; i++)
            {
                hBarrel1 = new HeliBarrel(barrelModel);
                hBarrel1.Barrel.body.UpdateType = UpdateType.Static;
                hBarrel1.Barrel.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                hBarrel1.Barrel.scale = 2f;
                hBarrel1.Barrel.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
                sceneInterface.ObjectManager.Submit(hBarrel1.Barrel.body);

                SceneEnv.lstHeliBarrels.Add(hBarrel1);
            }
        }

        /// <summary>
        /// Each HeliZombie is built from three models. Its body, parachute and bullet are submitted
        /// as three separate scene objects, so ten passes submit thirty bodies.
        /// </summary>
        private void LoadHeliZMans()
        {
            Model manModel = Content.Load<Model>("Models/KhalifaParMan/Man/militant_with_gun_4");
            Model parachuteModel = Content.Load<Model>("Models/KhalifaParMan/Parachute/perachute_model_4");
            Model bulletModel = Content.Load<Model>("Models/KhalifaParMan/Bullet/bullet_3");
            for (int i = 0; i < 10; i++)
            {
                hMan1 = new HeliZombie(manModel,parachuteModel,bulletModel);

                hMan1.heliZ.body.UpdateType = UpdateType.Static;
                hMan1.heliZ.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                hMan1.heliZ.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
                sceneInterface.ObjectManager.Submit(hMan1.heliZ.body);

                hMan1.heliParachute.body.UpdateType = UpdateType.Static;
                hMan1.heliParachute.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                hMan1.heliParachute.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
                sceneInterface.ObjectManager.Submit(hMan1.heliParachute.body);
                

                hMan1.heliZBullet.body.UpdateType = UpdateType.Static;
                hMan1.heliZBullet.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                // Only the bullet part gets an explicit scale here; the body and parachute keep
                // whatever scale their constructor gives them.
                hMan1.heliZBullet.scale = 2f;
                hMan1.heliZBullet.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
                sceneInterface.ObjectManager.Submit(hMan1.heliZBullet.body);

                SceneEnv.lstHeliZMans.Add(hMan1);
            }
        }

        /// <summary>
        /// Twenty RoofZombie objects are built from three models. Each submits a body, a bullet at
        /// scale 2 and a shock part at scale 1, sixty bodies in all, and each goes into
        /// SceneEnv.lstRoofZombs.
        /// </summary>
        private void LoadRoofMans()
        {
            Model manModel = Content.Load<Model>("Models/KhalifaRoomMan/Man/militant_with_gun_5");
            Model bulletModel = Content.Load<Model>("Models/KhalifaRoomMan/Bullet/bullet_5");
            Model shockModel = Content.Load<Model>("Models/KhalifaRoomMan/ZShockModel/electric_shok_5");
            for (int i = 0; i < 20; i++)
            {
                rMan1 = new RoofZombie(manModel,bulletModel, shockModel);

                rMan1.roofZ.body.UpdateType = UpdateType.Static;
                rMan1.roofZ.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                rMan1.roofZ.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
                sceneInterface.ObjectManager.Submit(rMan1.roofZ.body);

                rMan1.roofZBullet.body.UpdateType = UpdateType.Static;
                rMan1.roofZBullet.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                rMan1.roofZBullet.scale = 2f;
                rMan1.roofZBullet.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
                sceneInterface.ObjectManager.Submit(rMan1.roofZBullet.body);

                rMan1.roofZEShock.body.UpdateType = UpdateType.Static;
                rMan1.roofZEShock.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                rMan1.roofZEShock.scale = 1f;
                rMan1.roofZEShock.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
                sceneInterface.ObjectManager.Submit(rMan1.roofZEShock.body);

                SceneEnv.lstRoofZombs.Add(rMan1);
            }
        }

        /// <summary>
        /// Twenty SlidingZombie objects each carry four parts: body, bullet, shock and base, the
        /// last passed ropeModel. Every part is submitted, eighty scene objects in total, before
        /// the zombie is added to SceneEnv.lstSlidingZombs.
        /// </summary>
        private void LoadSlidingMans()
        {
            Model manModel = Content.Load<Model>("Models/SlidingMan/Man/militant_with_gun_3");
            Model bulletModel = Content.Load<Model>("Models/SlidingMan/Bullet/bullet_5");
            Model shockModel = Content.Load<Model>("Models/SlidingMan/EShock/electric_shok_5");
            Model ropeModel = Content.Load<Model>("Models/SlidingMan/Rope/rope_model");
            
            for (int i = 0; i < 20; i++)
            {
                sMan1 = new SlidingZombie(manModel,bulletModel, shockModel, ropeModel);

                sMan1.slidingZ.body.UpdateType = UpdateType.Static;
                sMan1.slidingZ.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                sMan1.slidingZ.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
                sceneInterface.ObjectManager.Submit(sMan1.slidingZ.body);

                sMan1.slidingZBullet.body.UpdateType = UpdateType.Static;
                sMan1.slidingZBullet.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                sMan1.slidingZBullet.scale = 2f;
                sMan1.slidingZBullet.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
                sceneInterface.ObjectManager.Submit(sMan1.slidingZBullet.body);

                sMan1.slidingZEShock.body.UpdateType = UpdateType.Static;
                sMan1.slidingZEShock.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                sMan1.slidingZEShock.scale = 1f;
                sMan1.slidingZEShock.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
                sceneInterface.ObjectManager.Submit(sMan1.slidingZEShock.body);

                sMan1.slidingZBase.body.UpdateType = UpdateType.Static;
                sMan1.slidingZBase.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                sMan1.slidingZBase.scale = 1f;
                sMan1.slidingZBase.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
                sceneInterface.ObjectManager.Submit(sMan1.slidingZBase.body);

                SceneEnv.lstSlidingZombs.Add(sMan1);
            }
        }

        /// <summary>
        /// Four helicopters are built. Each one submits a body, two propellers and a fire part,
        /// then receives one bullet of its own. All are positioned at a common starting point and
        /// marked not alive before being added to SceneEnv.lstHelis.
        /// </summary>
        private void LoadHeliCopters()
        {
            Model bodyModel = Content.Load<Model>("Models/Heli/helicopter_body1");
            Model topPropellerModel = Content.Load<Model>("Models/Heli/helicopte_main_propeller");
            Model frontPropellerModel = Content.Load<Model>("Models/Heli/mini_propeller");
            // This path is the same bullet asset LoadHeliZMans loads, so through the content cache
            // both loaders use one Model instance.
            Model bulletModel = Content.Load<Model>("Models/KhalifaParMan/Bullet/bullet_3");
            Model fireModel = Content.Load<Model>("Models/Heli/FireModel/flame_model");
           
            for (int i = 0; i < 4; i++)
            {
                hCop1 = new HeliCop(bodyModel,topPropellerModel, frontPropellerModel, fireModel);
                hCop1.hCop.body.UpdateType = UpdateType.Static;
                hCop1.hCop.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                hCop1.hCop.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
                sceneInterface.ObjectManager.Submit(hCop1.hCop.body);

                // The position, bbSize and scale fields are set after Submit. The World matrix
                // submitted above is still just worldscale at this point.
                hCop1.hCop.position = new Vector3(-205f, 500, -205f);
                hCop1.hCop.bbSize = new Vector3(10f, 10f, 10f);
                // Helicopters start with IsAlive false, so their activation is left to other code.
                hCop1.IsAlive = false;
                hCop1.hCop.scale = 3f;

                hCop1.topPropeller.body.UpdateType = UpdateType.Static;
                hCop1.topPropeller.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                hCop1.topPropeller.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
                sceneInterface.ObjectManager.Submit(hCop1.topPropeller.body);
                // The top propeller shares the body's starting point, with no offset.
                hCop1.topPropeller.position = new Vector3(-205f, 500f, -205f);

                hCop1.frontPropeller.body.UpdateType = UpdateType.Static;
                hCop1.frontPropeller.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                hCop1.frontPropeller.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
                sceneInterface.ObjectManager.Submit(hCop1.frontPropeller.body);
                // The offset is added to the body's starting point: (-205, 500, -205) + (-1, 8,
                // 80.5) gives (-206, 508, -124.5).
                hCop1.frontPropeller.position = new Vector3(-205, 500, -205) + new Vector3(-1f, 8f, 80.5f);
                // Only the Z component is non-zero, and 1.57 is just under π/2.
                hCop1.frontPropeller.rotation = new Vector3(0f, 0f, 1.57f);

                hCop1.fireEff.body.UpdateType = UpdateType.Static;
                hCop1.fireEff.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                // The fire part is given a per-axis scale of 5 on each axis, with IsScaleAVector
                // set to true alongside it rather than through the single-value scale field the
                // other parts use.
                hCop1.fireEff.scales = new Vector3(5f, 5f, 5f);
                hCop1.fireEff.IsScaleAVector = true;
                hCop1.fireEff.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
                sceneInterface.ObjectManager.Submit(hCop1.fireEff.body);

                // With an upper bound of 1, this inner loop runs exactly once, so each
                // helicopter's ammoBullets receives one bullet.
                for (int j = 0; j < 1; j++)
                {
                    Bullet newBullet = new Bullet();
                    // Each bullet wraps its own new SunburnObject, so every helicopter has a
                    // separate scene body while the bullet model underneath is shared.
                    newBullet.bulletBody = new SunburnObject(bulletModel);
                    newBullet.bulletBody.body.UpdateType = UpdateType.Static;
                    newBullet.bulletBody.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                    newBullet.bulletBody.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
                    newBullet.bulletBody.scale = 1f;
                    newBullet.bulletBody.bbSize = new Vector3(2, 2, 2);
                    sceneInterface.ObjectManager.Submit(newBullet.bulletBody.body);
                    hCop1.ammoBullets.Add(newBullet);
                }
                // The helicopter is added only after all its parts and its bullet are submitted,
                // so every entry in lstHelis already has its full set of parts in the scene.
                SceneEnv.lstHelis.Add(hCop1);
            }
        }
    }
}
