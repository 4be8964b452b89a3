/*
 * Loads the game's models, skinned models, skybox effect and cube texture through Content and
 * turns them into scene objects before play. Props and scenery are wrapped in SunburnObject,
 * marked UpdateType.Static, given a visibility and a World matrix, and submitted to
 * sceneInterface.ObjectManager. Bullets, bombs, traps, barrels, enemies and helicopters are built
 * in fixed-count loops and appended to lists on SceneEnv, so every pooled object exists and is
 * registered from load time on. Content and sceneInterface are dereferenced throughout, so both
 * must be set up before this runs. The method also writes several StarterGame fields: the gun
 * models, the skybox and the last-built eBob1, jBob1, dBob1, zTrap1, hBarrel1, hMan1, rMan1 and
 * hCop1.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using SynapseGaming.LightingSystem.Core;
using Zombominous;


//Physics

using SgMotion;

namespace QualeNix
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class StarterGame : Microsoft.Xna.Framework.Game
    {

        /// <summary>
        /// Runs straight through with no branches. If any Content.Load call throws, for example
        /// because an asset is missing, the method stops there. The SceneEnv lists then keep only
        /// the objects added before that call.
        /// </summary>
        private void LoadVariousAssets()
        {



            // The building shell and the direction blocks are each loaded and wrapped once.
            // Neither is pooled.
            Model buildingOutside = Content.Load<Model>("Models/KhalifaBuilding/building_low_poly_v002");
            Model directionBlock = Content.Load<Model>("Models/KhalifaBuilding/direction_blocks_model");

            
            // Each SunburnObject wraps a model in a body. Every body in this method is given an
            // UpdateType, a Visibility and a World before it is handed to the object manager.
            SceneEnv.BuildingOutside = new SunburnObject(buildingOutside);
            SceneEnv.BuildingOutside.body.UpdateType = UpdateType.Static;
            SceneEnv.BuildingOutside.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            // CreateScale(1), CreateRotationY(0) and CreateTranslation(0, 0, 0) are all identity
            // matrices, so this World works out to exactly this.worldscale. Most objects below
            // reuse this same product and start at worldscale alone. XNA multiplies row vectors,
            // so the factors apply left to right: scale, then rotation, then translation, then
            // worldscale.
            SceneEnv.BuildingOutside.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 0, 0))*this.worldscale;
            sceneInterface.ObjectManager.Submit(SceneEnv.BuildingOutside.body);

            SceneEnv.directionBlock = new SunburnObject(directionBlock);
            SceneEnv.directionBlock.body.UpdateType = UpdateType.Static;
            SceneEnv.directionBlock.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            SceneEnv.directionBlock.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 0, 0))*this.worldscale;
            sceneInterface.ObjectManager.Submit(SceneEnv.directionBlock.body);


            // This Model is kept in a local because it is wrapped a second time near the end of
            // the method, for SceneEnv.bulletForTest. Both objects therefore share one Model
            // instance.
            Model Aim = Content.Load<Model>("Models/AimFPS/aim_0.25_radious_3inZ");

            SceneEnv.AimForFPS = new SunburnObject(Aim);
            SceneEnv.AimForFPS.body.UpdateType = UpdateType.Static;
            SceneEnv.AimForFPS.body.Visibility = ObjectVisibility.Rendered;
            // The per-axis scales are (0.05, 0.05, 1) and IsScaleAVector is set true below. The
            // World built next uses a uniform CreateScale(0.05) instead.
            SceneEnv.AimForFPS.scales = new Vector3(0.05f, 0.05f, 1f);
            // Worked example: a model point (1, 0, 0) becomes (0.05, 0, 0) after scaling. The half
            // turn ToRadians(180f) = π about Y flips X and Z, giving about (-0.05, 0, 0). The
            // translation then moves it to (199.95, 3.5, -200), and worldscale is applied last.
            SceneEnv.AimForFPS.body.World = Matrix.CreateScale(0.05f) * Matrix.CreateRotationY(MathHelper.ToRadians(180f)) * Matrix.CreateTranslation(new Vector3(200, 3.5f, -200))*this.worldscale;
            SceneEnv.AimForFPS.inverseWorld = true;
            SceneEnv.AimForFPS.IsScaleAVector = true;
            sceneInterface.ObjectManager.Submit(SceneEnv.AimForFPS.body);
            
            // These three models go into StarterGame fields, not locals, so they stay reachable
            // after this method returns. The pistol and bat objects below wrap the first and third
            // of them.
            gunPistolModel = Content.Load<Model>("Models/AvatarProps/aa_pistol_zoomin");
            gunPistolModelNoZoom = Content.Load<Model>("Models/AvatarProps/mechine_gun");
            baseBallBatModel = Content.Load<Model>("Models/AvatarProps/baseball_bat_model");
            // Each pool below wraps one shared Model in many separate SunburnObjects. Every pooled
            // item therefore has its own body and World but the same mesh.
            Model bulletModel = Content.Load<Model>("Models/Bullets/bullet");
            Model electricBob = Content.Load<Model>("Models/EBob/electric_bomb5");
            // jellyBob and deathBob load the same asset path. ContentManager caches assets by
            // name, so both locals refer to one Model instance.
            Model jellyBob = Content.Load<Model>("Models/EBob/electric_bomb6");
            Model deathBob = Content.Load<Model>("Models/EBob/electric_bomb6");
            Model missile = Content.Load<Model>("Models/Missiles/aa_missile");

            // pistolGun has to be assigned before the first bullet loop, because that loop appends
            // to SceneEnv.pistolGun.lstBullets.
            SceneEnv.pistolGun = new PlayerGun();
            SceneEnv.pistolGun.gun = new SunburnObject(gunPistolModel);
            SceneEnv.pistolGun.gun.body.UpdateType = UpdateType.Static;
            SceneEnv.pistolGun.gun.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            SceneEnv.pistolGun.gun.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 0, 0))*worldscale;

            // The bat is set up the same way as the pistol. It is kept in SceneEnv.baseBallBat.
            SceneEnv.baseBallBat = new PlayerGun();
            SceneEnv.baseBallBat.gun = new SunburnObject(baseBallBatModel);
            SceneEnv.baseBallBat.gun.body.UpdateType = UpdateType.Static;
            SceneEnv.baseBallBat.gun.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            SceneEnv.baseBallBat.gun.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 0, 0)) * worldscale;
            // Pool of 20 pistol bullets. Each has its own body around bulletModel, a bbSize of 4 ×
            // 4 × 4, and is submitted to the scene at load time before it is added to lstBullets.
            for (int i = 0; i < 20; i++)
            {
                Bullet bullet = new Bullet();
                bullet.bulletBody = new SunburnObject(bulletModel);
                bullet.bulletBody.body.UpdateType = UpdateType.Static;
                bullet.bulletBody.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                bullet.bulletBody.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 0, 0)) * worldscale;
                bullet.bulletBody.bbSize = new Vector3(4, 4, 4);

                sceneInterface.ObjectManager.Submit(bullet.bulletBody.body);

                SceneEnv.pistolGun.lstBullets.Add(bullet);
            }

            
            // The pistol body is submitted only after its 20 bullets are built. Gun and bullets
            // end up registered with the same object manager.
            sceneInterface.ObjectManager.Submit(SceneEnv.pistolGun.gun.body);

            // 20 objects built from the electricBob model go into SceneEnv.lstWhackBobBullets.
            // They have the same Static setup, identity-times-worldscale World and 4 × 4 × 4
            // bbSize as the pistol bullets.
            for (int i = 0; i < 20; i++)
            {
                Bullet bullet = new Bullet();
                bullet.bulletBody = new SunburnObject(electricBob);
                bullet.bulletBody.body.UpdateType = UpdateType.Static;
                bullet.bulletBody.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                bullet.bulletBody.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 0, 0))*this.worldscale;
                bullet.bulletBody.bbSize = new Vector3(4, 4, 4);

                sceneInterface.ObjectManager.Submit(bullet.bulletBody.body);

                SceneEnv.lstWhackBobBullets.Add(bullet);
            }

            // 10 objects built from the jellyBob model go into SceneEnv.lstGreaseBobBullets.
            for (int i = 0; i < 10; i++)
            {
                Bullet bullet = new Bullet();
                bullet.bulletBody = new SunburnObject(jellyBob);
                bullet.bulletBody.body.UpdateType = UpdateType.Static;
                bullet.bulletBody.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                bullet.bulletBody.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 0, 0)) * this.worldscale; ;
                bullet.bulletBody.bbSize = new Vector3(4, 4, 4);
                sceneInterface.ObjectManager.Submit(bullet.bulletBody.body);
                SceneEnv.lstGreaseBobBullets.Add(bullet);
            }

            // 20 objects built from deathBob, the same cached Model as jellyBob, go into
            // SceneEnv.lstElectricBobBullets. The list a pool feeds is fixed by this loop, not by
            // the model's name.
            for (int i = 0; i < 20; i++)
            {
                Bullet bullet = new Bullet();
                bullet.bulletBody = new SunburnObject(deathBob);
                bullet.bulletBody.body.UpdateType = UpdateType.Static;
                bullet.bulletBody.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                bullet.bulletBody.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 0, 0)) * this.worldscale;
                bullet.bulletBody.bbSize = new Vector3(4, 4, 4);
                sceneInterface.ObjectManager.Submit(bullet.bulletBody.body);
                SceneEnv.lstElectricBobBullets.Add(bullet);
            }

            // 10 missile objects go into SceneEnv.lstMissileBullets. Like every pool here, its
            // size is set by the loop bound and nothing in this method adds to it later.
            for (int i = 0; i < 10; i++)
            {
                Bullet bullet = new Bullet();
                bullet.bulletBody = new SunburnObject(missile);
                bullet.bulletBody.body.UpdateType = UpdateType.Static;
                bullet.bulletBody.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                bullet.bulletBody.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 0, 0)) * this.worldscale; ;
                bullet.bulletBody.bbSize = new Vector3(4, 4, 4);
                sceneInterface.ObjectManager.Submit(bullet.bulletBody.body);
                SceneEnv.lstMissileBullets.Add(bullet);
            }




                        // The civilian model is a SkinnedModel so AnimationGO can animate it. The
                        // shield is a plain Model shared by every civilian.
                        SkinnedModel modelCivilian = Content.Load<SkinnedModel>("Models/Civilian1/worker_animations_v001");
                        Model CShield = Content.Load<Model>("Models/ZShieldModel/zombie_thorns_model2");
            // The bound is 1, so the loop runs once. i * (0, 0, 5) is zero and the only civilian
            // stands at (10, 0, 0). Raising the bound would place further civilians 5 units apart
            // along Z.
            for (int i = 0; i < 1; i++)
            {
                Civilian c = new Civilian();
                // The initializer sets a uniform 0.25 scale before the World below is built,
                // because that World reads c.body.scale.
                c.body = new AnimationGO(modelCivilian) {scale = new Vector3(0.25f,0.25f,0.25f) };
                c.body.position = new Vector3(10,0,0) + i * new Vector3(0, 0, 5);
                sceneInterface.ObjectManager.Submit(c.body.AnimationSceneObject);
                c.body.BoundingBoxSize = new Vector3(2,12,2);
                // The World is rebuilt from the body's own fields: rotation about X, then Y, then
                // Z, then the 0.25 scale, then translation to (10, 0, 0). Unlike the static props
                // it has no worldscale factor.
                c.body.AnimationSceneObject.World = Matrix.CreateRotationX(c.body.Rotation.X) * Matrix.CreateRotationY(c.body.Rotation.Y) * Matrix.CreateRotationZ(c.body.Rotation.Z) * Matrix.CreateScale(c.body.scale) * Matrix.CreateTranslation(c.body.position);
                
                c.body.AnimationSceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;

                c.state = CivilianState.Idle;

                


                // Each civilian gets its own shield body around the shared CShield model. Its
                // World is the identity product without worldscale, and its per-axis scales are
                // (0.35, 0.4, 0.35).
                c.CShieldObject = new SunburnObject(CShield);
                c.CShieldObject.body.UpdateType = UpdateType.Static;
                c.CShieldObject.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                c.CShieldObject.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 0, 0));;
                c.CShieldObject.IsScaleAVector = true;
                c.CShieldObject.scales = new Vector3(0.35f, 0.4f, 0.35f);
                
                sceneInterface.ObjectManager.Submit(c.CShieldObject.body);
              
               
                SceneEnv.lstCivilians.Add(c);
                


            }




            // 20 zombies at scale 1.4 start in a column at x = -100. i * (0, 0, 5) gives z = 0 for
            // i = 0 and z = 95 for i = 19.
            SkinnedModel modelZombie = Content.Load<SkinnedModel>("Models/KhalifaZombie/zombie_new_animations_v001");
            Model ZShield = Content.Load<Model>("Models/ZShockModel/electric_shok_1");
            for (int i = 0; i < 20; i++)
            {
                Zombominous.Zombie z = new Zombominous.Zombie();
                z.body = new AnimationGO(modelZombie) {scale = new Vector3(1.4f,1.4f,1.4f) };
                z.body.position = new Vector3(-100,0,0) + i * new Vector3(0, 0, 5);
                sceneInterface.ObjectManager.Submit(z.body.AnimationSceneObject);
                z.body.AnimationSceneObject.World = Matrix.CreateRotationX(z.body.Rotation.X) * Matrix.CreateRotationY(z.body.Rotation.Y) * Matrix.CreateRotationZ(z.body.Rotation.Z) * Matrix.CreateScale(z.body.scale) * Matrix.CreateTranslation(z.body.position);
                
                
                // Visibility is set by casting the integer 7 to ObjectVisibility rather than by
                // naming a member.
                z.body.AnimationSceneObject.Visibility = (ObjectVisibility)7;
                // zombieIndexNum records the loop counter, 0 to 19, on each zombie.
                z.zombieIndexNum = i;
                // bbSize (3, 8, 3) gives each zombie a box taller than it is wide.
                z.body.bbSize = new Vector3(3, 8, 3);

                z.state = ZombieState.None;

               

                // Each zombie owns a shield body around the shared ZShield model. Its World is at
                // identity and its scales are (1, 1, 1).
                z.ZShieldObject = new SunburnObject(ZShield);
                z.ZShieldObject.body.UpdateType = UpdateType.Static;
                z.ZShieldObject.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                z.ZShieldObject.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 0, 0));
                z.ZShieldObject.IsScaleAVector = true;
                z.ZShieldObject.scales = new Vector3(1,1,1);
                sceneInterface.ObjectManager.Submit(z.ZShieldObject.body);
             
               
                SceneEnv.lstZombies.Add(z);
            }

            // These are the same asset paths as the zombie loop above. ContentManager returns its
            // cached instances, so modelWalkZombie and ZShield1 are the same objects as
            // modelZombie and ZShield.
            SkinnedModel modelWalkZombie = Content.Load<SkinnedModel>("Models/KhalifaZombie/zombie_new_animations_v001");
            Model ZShield1 = Content.Load<Model>("Models/ZShockModel/electric_shok_1");

            // 5 walk zombies use the same start, (-100, 0, 0), and the same 5-unit Z step. They
            // take z = 0 to 20, the same spots as the first five zombies built above.
            for (int i = 0; i < 5; i++)
            {
                WalkZombie z = new WalkZombie();
                z.body = new AnimationGO(modelWalkZombie) { scale = new Vector3(1.4f, 1.4f,1.4f ) };
                z.body.position = new Vector3(-100, 0, 0) + i * new Vector3(0, 0, 5);
                sceneInterface.ObjectManager.Submit(z.body.AnimationSceneObject);
                z.body.AnimationSceneObject.World =Matrix.CreateRotationX(z.body.Rotation.X) * Matrix.CreateRotationY(z.body.Rotation.Y) * Matrix.CreateRotationZ(z.body.Rotation.Z) * Matrix.CreateScale(z.body.scale) * Matrix.CreateTranslation(z.body.position);
                z.body.AnimationSceneObject.Visibility = (ObjectVisibility)7;
                z.zombieIndexNum = i;
                z.body.bbSize = new Vector3(3, 8, 3);

                z.state = WalkZombieState.None;

                

                z.ZShieldObject = new SunburnObject(ZShield1);
                z.ZShieldObject.body.UpdateType = UpdateType.Static;
                z.ZShieldObject.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                z.ZShieldObject.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 0, 0));
                
                z.ZShieldObject.IsScaleAVector = true;
                z.ZShieldObject.scales = new Vector3(1, 1, 1);
                sceneInterface.ObjectManager.Submit(z.ZShieldObject.body);
               
               
                SceneEnv.lstWalkZombies.Add(z);
            }

            // The third load of the same zombie asset, again served from the cache.
            SkinnedModel modelRunZombie = Content.Load<SkinnedModel>("Models/KhalifaZombie/zombie_new_animations_v001");

            // 10 run zombies are placed from (-100, 0, 0) at z = 0 to 45. Unlike the two kinds
            // above, this loop gives them no shield object and no zombieIndexNum. Their Visibility
            // is the named RenderedAndCastShadows rather than the cast 7.
            for (int i = 0; i < 10; i++)
            {
                RunZombie z = new RunZombie();
                z.body = new AnimationGO(modelRunZombie) { scale = new Vector3(1.4f, 1.4f, 1.4f) };
                z.body.position = new Vector3(-100, 0, 0) + i * new Vector3(0, 0, 5);
                sceneInterface.ObjectManager.Submit(z.body.AnimationSceneObject);
                z.body.AnimationSceneObject.World = Matrix.CreateRotationX(z.body.Rotation.X) * Matrix.CreateRotationY(z.body.Rotation.Y) * Matrix.CreateRotationZ(z.body.Rotation.Z) * Matrix.CreateScale(z.body.scale) * Matrix.CreateTranslation(z.body.position);
                z.body.AnimationSceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                z.body.bbSize = new Vector3(3, 8, 3);

                z.state = RunZombieState.None;


                SceneEnv.lstRunZombies.Add(z);
            }




            //SkyBox
            Model skyModel = Content.Load<Model>("Models/SkyBox/skycube");
            // The skybox needs a custom effect and a cube texture in addition to its cube model.
            Effect effect = Content.Load<Effect>("Models/SkyBox/Skybox");

            TextureCube cubeSkyBox = Content.Load<TextureCube>("Models/SkyBox/zs_skybox_v010");

            // The skybox is centred at (0, -5, 0) with Size 2000. The value is assigned to the
            // skybox field.
            skybox = new SkyBox(skyModel, effect, cubeSkyBox, new Vector3(0, -5, 0))
            {
                Size = 2000f
            };



            //Electric Bob

            Model eBobModel = Content.Load<Model>("Models/EBob/electric_bomb1");

            for (int i = 0; i < 10; i++)
            {

                // eBob1 is a StarterGame field, not a local. Each pass overwrites it, so after the
                // loop it holds the tenth ElectricBob, while all ten are kept in
                // SceneEnv.lstEBobs.
                eBob1 = new ElectricBob(eBobModel);
                eBob1.eBob.body.UpdateType = UpdateType.Static;
                eBob1.eBob.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                // Unlike most pooled items here, each electric bob starts translated to (0, 30,
                // 350) before worldscale.
                eBob1.eBob.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 30, 350)) * this.worldscale;
                sceneInterface.ObjectManager.Submit(eBob1.eBob.body);
                // The scale of 2 is assigned after Submit. Each bob gets a fresh CheckTime, so no
                // two bobs share a timer.
                eBob1.eBob.scale = 2.0f;
                eBob1.eBobTime = new CheckTime();

                SceneEnv.lstEBobs.Add(eBob1);
            }


            //Jelly Bob

            Model jBobModel = Content.Load<Model>("Models/EBob/electric_bomb6");

            for (int i = 0; i < 10; i++)
            {

                // jBob1 follows the same pattern: after the loop it holds the last of the ten
                // JellyBobs. No scale is set on these.
                jBob1 = new JellyBob(jBobModel);
                jBob1.jBob.body.UpdateType = UpdateType.Static;
                jBob1.jBob.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                jBob1.jBob.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 0, 0)) * this.worldscale; ;
                sceneInterface.ObjectManager.Submit(jBob1.jBob.body);
                jBob1.jBobTime = new CheckTime();

                SceneEnv.lstJBobs.Add(jBob1);
            }

            //Death Bob

            Model dBobModel1 = Content.Load<Model>("Models/EBob/electric_bomb1");
            // DeathBob takes three models. dBobModel1 is the same asset path as eBobModel, so it
            // is the cached instance already loaded for the electric bobs.
            Model dBobModel2 = Content.Load<Model>("Models/EBob/electric_bomb2");
            Model dBobModel3 = Content.Load<Model>("Models/EBob/electric_bomb3");

            for (int i = 0; i < 10; i++)
            {

                // Each DeathBob exposes three bodies: dBob1, dBob2 and dBob3. All three get the
                // same setup and are submitted, so the ten death bobs add thirty bodies to the
                // scene.
                dBob1 = new DeathBob(dBobModel1, dBobModel2, dBobModel3);
                dBob1.dBob1.body.UpdateType = UpdateType.Static;
                dBob1.dBob1.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                dBob1.dBob1.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 0, 0)) * this.worldscale; ;
                sceneInterface.ObjectManager.Submit(dBob1.dBob1.body);

                dBob1.dBob2.body.UpdateType = UpdateType.Static;
                dBob1.dBob2.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                dBob1.dBob2.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 0, 0)) * this.worldscale; ;
                sceneInterface.ObjectManager.Submit(dBob1.dBob2.body);

                dBob1.dBob3.body.UpdateType = UpdateType.Static;
                dBob1.dBob3.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                dBob1.dBob3.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 0, 0)) * this.worldscale; ;
                sceneInterface.ObjectManager.Submit(dBob1.dBob3.body);

                // Each death bob also gets its own CheckTime.
                dBob1.dBobTime = new CheckTime();

                SceneEnv.lstDBobs.Add(dBob1);
            }

            //Zombie Trap Start

            Model zTrapModel = Content.Load<Model>("Models/ZombieTrap/hand_granade1");

            for (int i = 0; i < 10; i++)
            {

                // zTrap1 ends as the tenth ZombieTrap. Each trap gets its own localCheckTime and a
                // scale of 1.5.
                zTrap1 = new ZombieTrap(zTrapModel);
                zTrap1.zTrap.body.UpdateType = UpdateType.Static;
                zTrap1.zTrap.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                zTrap1.zTrap.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 0, 0)) * this.worldscale; ;
                sceneInterface.ObjectManager.Submit(zTrap1.zTrap.body);

                zTrap1.localCheckTime = new CheckTime();
                zTrap1.zTrap.scale = 1.5f;
                SceneEnv.lstZombieTraps.Add(zTrap1);
            }





            //Heli Drop Barrel

            Model barrelModel = Content.Load<Model>("Models/Barrel/barrel_model_v001");

            for (int i = 0; i < 10; i++)
            {

                // hBarrel1 ends as the last of the ten barrels.
                hBarrel1 = new HeliBarrel(barrelModel);
                hBarrel1.Barrel.body.UpdateType = UpdateType.Static;
                hBarrel1.Barrel.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                // The barrel's scale of 2 is stored on the SunburnObject. The World assigned next
                // is still built with CreateScale(1).
                hBarrel1.Barrel.scale = 2f;
                hBarrel1.Barrel.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 0, 0)) * this.worldscale; ;
                sceneInterface.ObjectManager.Submit(hBarrel1.Barrel.body);
                SceneEnv.lstHeliBarrels.Add(hBarrel1);

            }








            //Heli Parachute Man Start

            Model heliMan = Content.Load<Model>("Models/KhalifaParMan/Man/militant_with_gun_4");
            Model heliParachute = Content.Load<Model>("Models/KhalifaParMan/Parachute/perachute_model_4");
            Model heliZBullet = Content.Load<Model>("Models/KhalifaParMan/Bullet/bullet_3");

            for (int i = 0; i < 10; i++)
            {

                // Each HeliZombie is built from three models: the man, the parachute and the
                // bullet. All three bodies are submitted, so ten of them add thirty bodies.
                hMan1 = new HeliZombie(heliMan, heliParachute, heliZBullet);
                hMan1.heliZ.body.UpdateType = UpdateType.Static;
                hMan1.heliZ.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                hMan1.heliZ.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 0, 0)) * this.worldscale; ;
                sceneInterface.ObjectManager.Submit(hMan1.heliZ.body);

                hMan1.heliParachute.body.UpdateType = UpdateType.Static;
                hMan1.heliParachute.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                hMan1.heliParachute.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 0, 0)) * this.worldscale; ;
                sceneInterface.ObjectManager.Submit(hMan1.heliParachute.body);

                hMan1.heliZBullet.body.UpdateType = UpdateType.Static;
                hMan1.heliZBullet.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                // The heli zombie's bullet gets scale 2. Its man and parachute keep their defaults
                // here.
                hMan1.heliZBullet.scale = 2f;
                hMan1.heliZBullet.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 0, 0)) * this.worldscale; ;
                sceneInterface.ObjectManager.Submit(hMan1.heliZBullet.body);

                SceneEnv.lstHeliZMans.Add(hMan1);

            }




            //Roof Man Start

            Model roofMan = Content.Load<Model>("Models/KhalifaRoomMan/militant_with_gun_3");
            Model roofBullet = Content.Load<Model>("Models/KhalifaRoomMan/Bullet/bullet_3");
            Model roofEShoct = Content.Load<Model>("Models/KhalifaRoomMan/ZShockModel/electric_shok_1");

            for (int i = 0; i < 10; i++)
            {

                // RoofZombie uses the same three-part pattern: the figure, a bullet with scale 2
                // and a shock object with scale 1, each submitted. rMan1 ends as the tenth one.
                rMan1 = new RoofZombie(roofMan, roofBullet, roofEShoct);
                rMan1.roofZ.body.UpdateType = UpdateType.Static;
                rMan1.roofZ.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                rMan1.roofZ.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 0, 0)) * this.worldscale;
                sceneInterface.ObjectManager.Submit(rMan1.roofZ.body);

                rMan1.roofZBullet.body.UpdateType = UpdateType.Static;
                rMan1.roofZBullet.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                rMan1.roofZBullet.scale = 2f;
                rMan1.roofZBullet.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 0, 0)) * this.worldscale;
                sceneInterface.ObjectManager.Submit(rMan1.roofZBullet.body);

                rMan1.roofZEShock.body.UpdateType = UpdateType.Static;
                rMan1.roofZEShock.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                rMan1.roofZEShock.scale = 1f;
                rMan1.roofZEShock.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 0, 0)) * this.worldscale;
                sceneInterface.ObjectManager.Submit(rMan1.roofZEShock.body);

                SceneEnv.lstRoofZombs.Add(rMan1);

            }



            //Heli Start

            Model heliBody = Content.Load<Model>("Models/Heli/helicopter_body1");
            // Each helicopter needs a body, a main propeller, a small propeller and a flame model.
            Model topPropeller = Content.Load<Model>("Models/Heli/helicopte_main_propeller");
            Model frontPropeller = Content.Load<Model>("Models/Heli/mini_propeller");
            // This is the same asset path as heliZBullet, so ContentManager returns that cached
            // Model.
            Model ammoBullet = Content.Load<Model>("Models/KhalifaParMan/Bullet/bullet_3");
            Model fireEff = Content.Load<Model>("Models/Heli/FireModel/flame_model");


            // Four helicopters are built. hCop1 ends as the fourth.
            for (int i = 0; i < 4; i++)
            {

                hCop1 = new HeliCop(heliBody, topPropeller, frontPropeller, fireEff);
                hCop1.hCop.body.UpdateType = UpdateType.Static;
                hCop1.hCop.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                hCop1.hCop.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 0, 0)) * this.worldscale;
                sceneInterface.ObjectManager.Submit(hCop1.hCop.body);
                // The body is parked at (-205, 500, -205) with a 10 × 10 × 10 bbSize and a scale
                // of 3.
                hCop1.hCop.position = new Vector3(-205, 500, -205);
                hCop1.hCop.bbSize = new Vector3(10, 10, 10);
                // IsAlive starts false on every helicopter built here.
                hCop1.IsAlive = false;
                hCop1.hCop.scale = 3f;

                hCop1.topPropeller.body.UpdateType = UpdateType.Static;
                hCop1.topPropeller.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                hCop1.topPropeller.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 0, 0)) * this.worldscale;
                sceneInterface.ObjectManager.Submit(hCop1.topPropeller.body);
                // The main propeller takes the same position as the body.
                hCop1.topPropeller.position = new Vector3(-205, 500, -205);


                hCop1.frontPropeller.body.UpdateType = UpdateType.Static;
                hCop1.frontPropeller.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                hCop1.frontPropeller.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 0, 0)) * this.worldscale;
                sceneInterface.ObjectManager.Submit(hCop1.frontPropeller.body);
                // Worked offset: (-205, 500, -205) + (-1, 8, 80.5) = (-206, 508, -124.5). A
                // rotation.Z of 1.57 is about π/2 radians, a quarter turn.
                hCop1.frontPropeller.position = new Vector3(-205, 500, -205) + new Vector3(-1, 8, 80.5f);
                hCop1.frontPropeller.rotation = new Vector3(0, 0, 1.57f);


                hCop1.fireEff.body.UpdateType = UpdateType.Static;
                hCop1.fireEff.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                // The flame uses per-axis scales of (5, 5, 5), which take effect through
                // IsScaleAVector being set next.
                hCop1.fireEff.scales = new Vector3(5, 5, 5);
                hCop1.fireEff.IsScaleAVector = true;
                hCop1.fireEff.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 0, 0)) * this.worldscale;
                sceneInterface.ObjectManager.Submit(hCop1.fireEff.body);



                // The inner loop runs once, so each helicopter owns exactly one bullet in
                // ammoBullets. That bullet has scale 1 and a 2 × 2 × 2 bbSize, half the size used
                // for the player's pooled bullets.
                for (int j = 0; j < 1; j++)
                {
                    Bullet bullet = new Bullet();
                    bullet.bulletBody = new SunburnObject(ammoBullet);
                    bullet.bulletBody.body.UpdateType = UpdateType.Static;
                    bullet.bulletBody.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                    bullet.bulletBody.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 0, 0)) * this.worldscale;
                    bullet.bulletBody.scale = 1f;
                    bullet.bulletBody.bbSize = new Vector3(2, 2, 2);
                    sceneInterface.ObjectManager.Submit(bullet.bulletBody.body);
                    hCop1.ammoBullets.Add(bullet);
                }



                // Each helicopter is added to SceneEnv.lstHelis only after its parts and ammo are
                // set up.
                SceneEnv.lstHelis.Add(hCop1);

            }





            //Heli end
            //Ammo Provider Start


            Model ammoProvider = Content.Load<Model>("Models/AvatarProps/mechine_gun");
            // This is the same mechine_gun asset as gunPistolModelNoZoom, so both share one cached
            // Model.
            SceneEnv.machineGun = new SunburnObject(ammoProvider);

            //Level Four at Building section need to pick gun and save civilian from zombies
            SceneEnv.machineGun.body.UpdateType = UpdateType.Static;
            // Visibility again comes from casting the integer 7.
            SceneEnv.machineGun.body.Visibility = (ObjectVisibility)7;
            SceneEnv.machineGun.scale = 1;
            // Scale, position and rotation are all assigned before UpdateWorld() is called, so
            // that call sees their final values. The rotation (-1.57, 0, -1.57) is roughly a
            // negative quarter turn about X and about Z.
            SceneEnv.machineGun.position = new Vector3(0, 3f, 390);
            SceneEnv.machineGun.rotation = new Vector3(-1.57f, 0, -1.57f);
            SceneEnv.machineGun.UpdateWorld();
            SceneEnv.machineGun.inverseWorld = true;
            sceneInterface.ObjectManager.Submit(SceneEnv.machineGun.body);

            // Engine.machineGunRotation gets (0, 1.57, -1.57), a different vector from the prop's
            // own rotation above.
            Engine.machineGunRotation = new Vector3(0, 1.57f, -1.57f);

            Model bazookaGun = Content.Load<Model>("Models/AvatarProps/aa_rocket_lancher");
            SceneEnv.bazookaGun = new SunburnObject(bazookaGun);

            SceneEnv.bazookaGun.body.UpdateType = UpdateType.Static;
            SceneEnv.bazookaGun.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            SceneEnv.bazookaGun.scale = 1;
            // The bazooka takes the machine gun's position, (0, 3, 390), but has zero rotation.
            // UpdateWorld() again follows the assignments.
            SceneEnv.bazookaGun.position = new Vector3(0, 3f, 390);
            SceneEnv.bazookaGun.rotation = new Vector3(0, 0, 0);
            SceneEnv.bazookaGun.UpdateWorld();
            SceneEnv.bazookaGun.inverseWorld = true;
            sceneInterface.ObjectManager.Submit(SceneEnv.bazookaGun.body);





            //location indicator

            Model cvl_ind_location = Content.Load<Model>("Models/CvlIndModel/cube_10_model1");
            SceneEnv.CvlLocationIndicator = new SunburnObject(cvl_ind_location);

            SceneEnv.CvlLocationIndicator.body.UpdateType = UpdateType.Static;
            SceneEnv.CvlLocationIndicator.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            SceneEnv.CvlLocationIndicator.scale = 1;
            // The position field is (0, 10, 390). The World below is built separately, from a
            // translation of (0, 3, 400) times worldscale.
            SceneEnv.CvlLocationIndicator.position = new Vector3(0, 10, 390);
            SceneEnv.CvlLocationIndicator.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 3, 400)) * this.worldscale;
            sceneInterface.ObjectManager.Submit(SceneEnv.CvlLocationIndicator.body);


            Model liftBase = Content.Load<Model>("Models/LiftBase/lift_base");
            SceneEnv.civilianElevator = new SunburnObject(liftBase);

            SceneEnv.civilianElevator.body.UpdateType = UpdateType.Static;
            SceneEnv.civilianElevator.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            // The elevator scales stretch Y to twice X and Z. Its position and World use the same
            // values as the indicator above.
            SceneEnv.civilianElevator.scales = new Vector3(1,2,1);
            SceneEnv.civilianElevator.IsScaleAVector = true;
            SceneEnv.civilianElevator.position = new Vector3(0, 10, 390);
            SceneEnv.civilianElevator.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 3, 400)) * this.worldscale;
            sceneInterface.ObjectManager.Submit(SceneEnv.civilianElevator.body);

            Model gunPistol_temp = Content.Load<Model>("Models/AvatarProps/aa_pistol");
            // bulletForTest wraps the Aim model loaded near the top, with scale 0.5 and plain
            // Rendered visibility, rather than a bullet model.
            SceneEnv.bulletForTest = new SunburnObject(Aim);
            SceneEnv.bulletForTest.body.UpdateType = UpdateType.Static;
            SceneEnv.bulletForTest.body.Visibility = ObjectVisibility.Rendered;
            SceneEnv.bulletForTest.scale = 0.5f;
            SceneEnv.bulletForTest.position = new Vector3(0, 10, 390);
            SceneEnv.bulletForTest.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 3, 400)) * this.worldscale;
            sceneInterface.ObjectManager.Submit(SceneEnv.bulletForTest.body);

        }


    }
}
