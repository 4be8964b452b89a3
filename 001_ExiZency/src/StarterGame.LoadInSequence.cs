/*
 * Loads the game's 3D assets a group at a time and builds the scene objects from them.
 * LoadAllTheAssetsInSequence is the entry point: each call runs only the first group whose
 * IsAssetNLoaded flag is still false, so loading is spread over many calls instead of one long
 * stall. The Load methods shown here follow one pattern: load a model through Content, wrap it in
 * a SunburnObject or AnimationGO, set its update type, visibility and world matrix, submit it to
 * sceneInterface.ObjectManager and keep it in a SceneEnv field or list. Bullets, zombies and
 * civilians are built as fixed-size pools up front, not created during play.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SynapseGaming.LightingSystem.Core;
using Zombominous;
using SkinnedModel = SgMotion.SkinnedModel;

namespace QualeNix
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class StarterGame : Microsoft.Xna.Framework.Game
    {
        #region Loading methods all the assets in sequence
        /// <summary>
        /// The if/else-if chain guarantees one group per call: call 1 loads the song, call 2 the
        /// particle systems, and so on, so all twenty groups need twenty calls. Once every flag is
        /// true no branch matches and the call does nothing. Each flag is set only after its
        /// loaders return, so a loader that throws leaves its flag false and the same group is
        /// tried again on the next call.
        /// </summary>
        private void LoadAllTheAssetsInSequence()
        {
            if (!IsAsset1Loaded)
            {
                // Step 1 of 20.
                LoadBackgroundSong();
                IsAsset1Loaded = true;
            }
            else if (!IsAsset2Loaded)
            {
                LoadVariousParticleSystems();
                IsAsset2Loaded = true;
            }
            else if (!IsAsset3Loaded)
            {
                LoadTheBuildingPlanes();
                IsAsset3Loaded = true;
            }
            else if (!IsAsset4Loaded)
            {
                LoadVariousLights();
                IsAsset4Loaded = true;
            }
            else if (!IsAsset5Loaded)
            {
                // The ground and the building share one step, so this call does more work than
                // most.
                LoadBackground();
                LoadBuilding();
                IsAsset5Loaded = true;
            }
            else if (!IsAsset6Loaded)
            {
                LoadAim();
                // Must run after LoadAim in the same step. The bullet pools it fills in SceneEnv
                // are separate from the aim object, so the order of these two calls is only the
                // order of submission to the scene.
                LoadAvatarPropNBullets();
                IsAsset6Loaded = true;
            }
            else if (!IsAsset7Loaded)
            {
                LoadSlidingMans();
                IsAsset7Loaded = true;
            }
            else if (!IsAsset8Loaded)
            {
                LoadRunZombies();
                // The sky box does not go through the scene's ObjectManager like the other
                // objects. It is only stored in the skybox field.
                LoadSkyBox();
                IsAsset8Loaded = true;
            }
            else if (!IsAsset9Loaded)
            {
                LoadElectricBobs();
                LoadJellyBobs();
                LoadDeathBobs();
                // Step 9 loads three kinds of enemy in one call.
                IsAsset9Loaded = true;
            }
            else if (!IsAsset10Loaded)
            {
                LoadHeliBarrels();
                IsAsset10Loaded = true;
            }
            else if (!IsAsset11Loaded)
            {
                LoadHeliZMans();
                IsAsset11Loaded = true;
            }
            else if (!IsAsset12Loaded)
            {
                LoadRoofMans();
                IsAsset12Loaded = true;
            }
            else if (!IsAsset13Loaded)
            {
                LoadHeliCopters();
                IsAsset13Loaded = true;
            }
            else if (!IsAsset14Loaded)
            {
                LoadMachineGun();
                IsAsset14Loaded = true;
            }
            else if (!IsAsset15Loaded)
            {
                LoadBazookaGun();
                IsAsset15Loaded = true;
            }
            else if (!IsAsset16Loaded)
            {
                LoadCVLLocIndicator();
                IsAsset16Loaded = true;
            }
            else if (!IsAsset17Loaded)
            {
                LoadElevator();
                IsAsset17Loaded = true;
            }
            else if (!IsAsset18Loaded)
            {
                // The shop screens are loaded late, at step 18, after all the weapons they sell.
                LoadShoppingScreenItems();
                IsAsset18Loaded = true;
            }
            else if (!IsAsset19Loaded)
            {
                LoadZombieTraps();
                IsAsset19Loaded = true;
            }
            else if (!IsAsset20Loaded)
            {
                LoadCivilians();
                // Last step. After it, every later call falls through the whole chain.
                IsAsset20Loaded = true;
            }
        }
        #endregion
                
        #region Load Methods
        /// <summary>
        /// The ground is placed once, with no worldscale factor, unlike the building and the props.
        /// </summary>
        private void LoadBackground()
        {
            Model gameBaseGroundModel = Content.Load<Model>("Models/GroundModel/surrounding_ground");
            SceneEnv.gameBaseGround = new SunburnObject(gameBaseGroundModel);
            SceneEnv.gameBaseGround.body.UpdateType = UpdateType.Dynamic;
            SceneEnv.gameBaseGround.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            // Both scales are 1 and the Y rotation is 0 degrees, so the product reduces to a pure
            // translation. The ground's origin sits 2 units below the world origin.
            SceneEnv.gameBaseGround.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, -2.0f, 0f)) * Matrix.CreateScale(1f);
            sceneInterface.ObjectManager.Submit(SceneEnv.gameBaseGround.body);           
        }

        /// <summary>
        /// The building shell and the direction blocks share the same transform. Both stay at the
        /// origin, scaled by worldscale.
        /// </summary>
        private void LoadBuilding()
        {
            Model BuildingOutsideModel = Content.Load<Model>("Models/KhalifaBuilding/building_low_poly_v002");
            Model directionBlockModel = Content.Load<Model>("Models/KhalifaBuilding/direction_blocks_model");
            
            SceneEnv.BuildingOutside = new SunburnObject(BuildingOutsideModel);
            SceneEnv.BuildingOutside.body.UpdateType = UpdateType.Dynamic;
            SceneEnv.BuildingOutside.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            // Because worldscale is the rightmost factor, it scales the translation as well as the
            // model. With a zero translation, only the model's size changes.
            SceneEnv.BuildingOutside.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f))*worldscale;
            sceneInterface.ObjectManager.Submit(SceneEnv.BuildingOutside.body);
                        
            SceneEnv.directionBlock = new SunburnObject(directionBlockModel);
            SceneEnv.directionBlock.body.UpdateType = UpdateType.Dynamic;
            SceneEnv.directionBlock.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            // Same world matrix as the building, so the blocks stay aligned with it.
            SceneEnv.directionBlock.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
            sceneInterface.ObjectManager.Submit(SceneEnv.directionBlock.body);   
        }

        /// <summary>
        /// The aiming mark is an ordinary scene object, not a 2D overlay.
        /// </summary>
        private void LoadAim()
        {
            Model AimForFPSModel = Content.Load<Model>("Models/AimFPS/aim_0.25_radious_3inZ");
            SceneEnv.AimForFPS = new SunburnObject(AimForFPSModel);
            SceneEnv.AimForFPS.body.UpdateType = UpdateType.Dynamic;
            // Rendered only, not RenderedAndCastShadows, so the aim mark throws no shadow onto the
            // scene.
            SceneEnv.AimForFPS.body.Visibility = ObjectVisibility.Rendered;
            
            // Per-axis scale: x and y shrink to 5% while z stays 1. IsScaleAVector is set below
            // alongside it.
            SceneEnv.AimForFPS.scales = new Vector3(0.05f, 0.05f, 1f);
            // The start pose is a 0.05 uniform scale and a half turn about Y, moved to (200, 3.5,
            // -200). Worldscale then multiplies that offset too. For example, a worldscale of 2
            // would put the mark at (400, 7, -400).
            SceneEnv.AimForFPS.body.World = Matrix.CreateScale(0.05f) * Matrix.CreateRotationY(MathHelper.ToRadians(180f)) * Matrix.CreateTranslation(new Vector3(200f, 3.5f, -200f)) * worldscale;
            SceneEnv.AimForFPS.inverseWorld = true;
            SceneEnv.AimForFPS.IsScaleAVector = true;

            sceneInterface.ObjectManager.Submit(SceneEnv.AimForFPS.body);
        }

        /// <summary>
        /// Builds the player's weapons and every bullet pool. The pools hold 20 pistol bullets, 20
        /// Whack Bob, 10 Grease Bob, 20 Electric Bob and 10 missiles, 80 bodies in all. Every body
        /// is submitted to the scene here, once.
        /// </summary>
        private void LoadAvatarPropNBullets()
        {
            // These three go into class fields rather than locals, so they stay reachable after
            // loading.
            gunPistolModel = Content.Load<Model>("Models/AvatarProps/aa_pistol_zoomin");
            gunPistolModelNoZoom = Content.Load<Model>("Models/AvatarProps/mechine_gun");
            baseBallBatModel = Content.Load<Model>("Models/AvatarProps/baseball_bat_model");
            Model bulletModel = Content.Load<Model>("Models/Bullets/bullet");            

            Model WhackBobBulletModel = Content.Load<Model>("Models/EBob/electric_bomb5");
            // The Grease Bob and Electric Bob bullets load the same asset name. ContentManager
            // returns its cached instance for a repeated name, so both pools share one Model.
            Model GreasyBobBulletModel = Content.Load<Model>("Models/EBob/electric_bomb6");
            Model ElectBobBulletModel = Content.Load<Model>("Models/EBob/electric_bomb6");
            Model MissileBulletModel = Content.Load<Model>("Models/Missiles/aa_missile");

            SceneEnv.pistolGun = new PlayerGun();
            // The pistol wraps gunPistolModel, the zoomed-in pistol asset.
            SceneEnv.pistolGun.gun = new SunburnObject(gunPistolModel);
            SceneEnv.pistolGun.gun.body.UpdateType = UpdateType.Dynamic;
            SceneEnv.pistolGun.gun.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            SceneEnv.pistolGun.gun.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
            

            SceneEnv.baseBallBat = new PlayerGun();
            SceneEnv.baseBallBat.gun = new SunburnObject(baseBallBatModel);
            SceneEnv.baseBallBat.gun.body.UpdateType = UpdateType.Dynamic;
            SceneEnv.baseBallBat.gun.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            SceneEnv.baseBallBat.gun.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;

            // The pool size caps how many pistol bullets can exist at once. Every bullet gets a
            // 4-unit cube bounding size.
            for (int i = 0; i < 20; i++) //Pistol gun Bullets
            {
                Bullet ABullet = new Bullet();
                ABullet.bulletBody = new SunburnObject(bulletModel);
                ABullet.bulletBody.body.UpdateType = UpdateType.Dynamic;
                ABullet.bulletBody.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                ABullet.bulletBody.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
                // The 4x4x4 box is the bullet's collision size, independent of the model's own
                // dimensions.
                ABullet.bulletBody.bbSize = new Vector3(4f, 4f, 4f);
                sceneInterface.ObjectManager.Submit(ABullet.bulletBody.body);
                SceneEnv.pistolGun.lstBullets.Add(ABullet);
            }
            // The pistol body is submitted only after its 20 bullets have gone in.
            sceneInterface.ObjectManager.Submit(SceneEnv.pistolGun.gun.body);

            // Whack Bob bullets go into a SceneEnv list, not a PlayerGun, unlike the pistol's
            // bullets.
            for (int i = 0; i < 20; i++) //Whack Bob gun Bullets
            {
                Bullet ABullet = new Bullet();
                ABullet.bulletBody = new SunburnObject(WhackBobBulletModel);
                ABullet.bulletBody.body.UpdateType = UpdateType.Dynamic;
                ABullet.bulletBody.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                ABullet.bulletBody.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
                ABullet.bulletBody.bbSize = new Vector3(4f, 4f, 4f);
                sceneInterface.ObjectManager.Submit(ABullet.bulletBody.body);
                SceneEnv.lstWhackBobBullets.Add(ABullet);
            }
            // Grease Bob has half as many bullets as Whack Bob and Electric Bob.
            for (int i = 0; i < 10; i++) //Grease Bob gun Bullets
            {
                Bullet ABullet = new Bullet();
                ABullet.bulletBody = new SunburnObject(GreasyBobBulletModel);
                ABullet.bulletBody.body.UpdateType = UpdateType.Dynamic;
                ABullet.bulletBody.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                ABullet.bulletBody.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
                ABullet.bulletBody.bbSize = new Vector3(4f, 4f, 4f);
                sceneInterface.ObjectManager.Submit(ABullet.bulletBody.body);
                SceneEnv.lstGreaseBobBullets.Add(ABullet);
            }
            for (int i = 0; i < 20; i++) //Electric Bob gun Bullets
            {
                Bullet ABullet = new Bullet();
                ABullet.bulletBody = new SunburnObject(ElectBobBulletModel);
                ABullet.bulletBody.body.UpdateType = UpdateType.Dynamic;
                ABullet.bulletBody.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                ABullet.bulletBody.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
                ABullet.bulletBody.bbSize = new Vector3(4f, 4f, 4f);
                sceneInterface.ObjectManager.Submit(ABullet.bulletBody.body);
                SceneEnv.lstElectricBobBullets.Add(ABullet);
            }
            // Missiles use the same 10-bullet pool size and the same 4-unit box as the Bob
            // bullets.
            for (int i = 0; i < 10; i++) //Missile Bullets
            {
                Bullet ABullet = new Bullet();
                ABullet.bulletBody = new SunburnObject(MissileBulletModel);
                ABullet.bulletBody.body.UpdateType = UpdateType.Dynamic;
                ABullet.bulletBody.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                ABullet.bulletBody.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
                ABullet.bulletBody.bbSize = new Vector3(4f, 4f, 4f);
                sceneInterface.ObjectManager.Submit(ABullet.bulletBody.body);
                SceneEnv.lstMissileBullets.Add(ABullet);
            }
        }
        /// <summary>
        /// Creates the civilians with a shield mesh each and adds them to SceneEnv.lstCivilians.
        /// </summary>
        private void LoadCivilians()
        {
            SkinnedModel civilianModel = Content.Load<SkinnedModel>("Models/Civilian1/worker_animations_v001");
            Model civilianShieldModel = Content.Load<Model>("Models/ZShieldModel/zombie_thorns_model2");

            // The loop bound is 1, so exactly one civilian is made, at (10, 0, 0). The i * (0, 0,
            // 5) term would space further ones 5 units apart along z.
            for (int i = 0; i < 1; i++)
            {
                // The scale goes in through the initializer, so it is already 0.25 when the world
                // matrix below reads it.
                Civilian ACivilian = new Civilian() { body = new AnimationGO(civilianModel) { scale = new Vector3(0.25f, 0.25f, 0.25f), } };
                ACivilian.body.position = new Vector3(10f, 0f, 0f) + i * new Vector3(0f, 0f, 5f);
                // The body is submitted before its World is set, and the object is the same
                // reference, so the matrix set next still applies.
                sceneInterface.ObjectManager.Submit(ACivilian.body.AnimationSceneObject);
                // Civilians use BoundingBoxSize, 2 wide by 12 tall, where the zombies below use
                // bbSize.
                ACivilian.body.BoundingBoxSize = new Vector3(2f, 12f, 2f);
                // XNA multiplies row vectors left to right, so a vertex is rotated about X, Y and
                // Z in that order, then scaled, then moved to position.
                ACivilian.body.AnimationSceneObject.World = (Matrix.CreateRotationX(ACivilian.body.Rotation.X))
                                                             * (Matrix.CreateRotationY(ACivilian.body.Rotation.Y))
                                                             * (Matrix.CreateRotationZ(ACivilian.body.Rotation.Z))
                                                             * (Matrix.CreateScale(ACivilian.body.scale))
                                                             * (Matrix.CreateTranslation(ACivilian.body.position));
                ACivilian.body.AnimationSceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                // Every civilian starts Idle. The zombies start in their None state instead.
                ACivilian.state = CivilianState.Idle;

                ACivilian.CShieldObject = new SunburnObject(civilianShieldModel);
                ACivilian.CShieldObject.body.UpdateType = UpdateType.Dynamic;
                ACivilian.CShieldObject.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                ACivilian.CShieldObject.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)); ;
                ACivilian.CShieldObject.IsScaleAVector = true;
                // Shields use per-axis scales: 0.35 wide and deep, 0.4 tall.
                ACivilian.CShieldObject.scales = new Vector3(0.35f, 0.4f, 0.35f);

                // The shield is a separate scene object from the civilian's body.
                sceneInterface.ObjectManager.Submit(ACivilian.CShieldObject.body);

                SceneEnv.lstCivilians.Add(ACivilian); 
            }
        }

        /// <summary>
        /// Builds a pool of 20 zombies, each with an electric-shock shield.
        /// </summary>
        private void LoadZombies()
        {
            //skinned model for Zombie
            SkinnedModel zombieModel = Content.Load<SkinnedModel>("Models/KhalifaZombie/zombie_new_animations_v001");                        
            //you must use the above don't make mistake with skinned model.
            Model zShiledmodel = Content.Load<Model>("Models/ZShockModel/electric_shok_1");

            // The zombies stand in a line at x = -100, 5 units apart on z. Zombie i is at z = 5i,
            // so the line runs from z = 0 to z = 95.
            for(int i=0;i<20; i++)
            {
                Zombominous.Zombie AZombie = new Zombominous.Zombie() { body = new AnimationGO(zombieModel) { scale = new Vector3(1.4f, 1.4f, 1.4f), } };
                AZombie.body.position = new Vector3(-100f, 0f, 0f) + i * new Vector3(0f, 0f, 5f);
                sceneInterface.ObjectManager.Submit(AZombie.body.AnimationSceneObject);
                AZombie.body.AnimationSceneObject.World = (Matrix.CreateRotationX(AZombie.body.Rotation.X))
                                                             * (Matrix.CreateRotationY(AZombie.body.Rotation.Y))
                                                             * (Matrix.CreateRotationZ(AZombie.body.Rotation.Z))
                                                             * (Matrix.CreateScale(AZombie.body.scale))
                                                             * (Matrix.CreateTranslation(AZombie.body.position));
                AZombie.body.AnimationSceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                // The zombie's own index in lstZombies, since it is added in loop order from an
                // empty start.
                AZombie.zombieIndexNum = i;
                // Collision box 3 wide, 8 tall and 3 deep, the same for all three zombie kinds.
                AZombie.body.bbSize = new Vector3(3f, 8f, 3f);

                AZombie.state = ZombieState.None;

                AZombie.ZShieldObject = new SunburnObject(zShiledmodel);
                AZombie.ZShieldObject.body.UpdateType = UpdateType.Dynamic;
                AZombie.ZShieldObject.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                // Placed at the origin with unit scale; only the scales vector sizes it.
                AZombie.ZShieldObject.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)); ;
                AZombie.ZShieldObject.IsScaleAVector = true;
                AZombie.ZShieldObject.scales = new Vector3(1f, 1f, 1f);

                // Like the body, the shield is submitted once here and kept for the zombie's
                // lifetime.
                sceneInterface.ObjectManager.Submit(AZombie.ZShieldObject.body);

                SceneEnv.lstZombies.Add(AZombie);
            }
        }

        /// <summary>
        /// Same setup as LoadZombies but with 5 WalkZombies. They share the start line at x = -100
        /// and take z = 0 to 20.
        /// </summary>
        private void LoadWalkZombies()
        {
            //skinned model for Zombie
            SkinnedModel zombieModel = Content.Load<SkinnedModel>("Models/KhalifaZombie/zombie_new_animations_v001");
            Model zShiledmodel = Content.Load<Model>("Models/ZShockModel/electric_shok_1");

            for (int i = 0; i < 5; i++)
            {
                WalkZombie AZombie = new WalkZombie() { body = new AnimationGO(zombieModel) { scale = new Vector3(1.4f, 1.4f, 1.4f), } };
                AZombie.body.position = new Vector3(-100f, 0f, 0f) + i * new Vector3(0f, 0f, 5f);
                sceneInterface.ObjectManager.Submit(AZombie.body.AnimationSceneObject);
                AZombie.body.AnimationSceneObject.World = (Matrix.CreateRotationX(AZombie.body.Rotation.X))
                                                             * (Matrix.CreateRotationY(AZombie.body.Rotation.Y))
                                                             * (Matrix.CreateRotationZ(AZombie.body.Rotation.Z))
                                                             * (Matrix.CreateScale(AZombie.body.scale))
                                                             * (Matrix.CreateTranslation(AZombie.body.position));
                AZombie.body.AnimationSceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                // Counts from 0 within this pool, so it matches the index in lstWalkZombies, not
                // in lstZombies.
                AZombie.zombieIndexNum = i;
                AZombie.body.bbSize = new Vector3(3f, 8f, 3f);

                AZombie.state = WalkZombieState.None;

                AZombie.ZShieldObject = new SunburnObject(zShiledmodel);
                AZombie.ZShieldObject.body.UpdateType = UpdateType.Dynamic;
                AZombie.ZShieldObject.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                // Same shield transform as the other zombies.
                AZombie.ZShieldObject.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f));
                AZombie.ZShieldObject.IsScaleAVector = true;
                AZombie.ZShieldObject.scales = new Vector3(1f, 1f, 1f);

                sceneInterface.ObjectManager.Submit(AZombie.ZShieldObject.body);

                SceneEnv.lstWalkZombies.Add(AZombie);
            }
        }                 

        /// <summary>
        /// Pool of 10 RunZombies, placed like the other zombies at x = -100, z = 0 to 45.
        /// </summary>
        private void LoadRunZombies()
        {
            //skinned model for Zombie
            SkinnedModel zombieModel = Content.Load<SkinnedModel>("Models/KhalifaZombie/zombie_new_animations_v001");
                        
            // Unlike the other two zombie pools, run zombies get no shield object and no
            // zombieIndexNum.
            for (int i = 0; i < 10; i++)
            {
                RunZombie AZombie = new RunZombie() { body = new AnimationGO(zombieModel) { scale = new Vector3(1.4f, 1.4f, 1.4f), } };
                AZombie.body.position = new Vector3(-100f, 0f, 0f) + i * new Vector3(0f, 0f, 5f);
                sceneInterface.ObjectManager.Submit(AZombie.body.AnimationSceneObject);
                AZombie.body.AnimationSceneObject.World = (Matrix.CreateRotationX(AZombie.body.Rotation.X))
                                                             * (Matrix.CreateRotationY(AZombie.body.Rotation.Y))
                                                             * (Matrix.CreateRotationZ(AZombie.body.Rotation.Z))
                                                             * (Matrix.CreateScale(AZombie.body.scale))
                                                             * (Matrix.CreateTranslation(AZombie.body.position));
                AZombie.body.AnimationSceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                AZombie.body.bbSize = new Vector3(3f, 8f, 3f);

                // Every run zombie starts in RunZombieState.None.
                AZombie.state = RunZombieState.None;

                SceneEnv.lstRunZombies.Add(AZombie);
            }
        }  
        
        /// <summary>
        /// Builds the sky box from a cube model, its effect and a cube-map texture.
        /// </summary>
        private void LoadSkyBox()
        {                                    
            Model skyBoxModel = Content.Load<Model>("Models/SkyBox/skycube");
            Effect skyBoxEffect = Content.Load<Effect>("Models/SkyBox/Skybox");
            TextureCube SkyTexture = Content.Load<TextureCube>("Models/SkyBox/zs_skybox_v010");

            // Going by SkyBox.Draw, the 1000 scale and the (0, -30, 0) offset put the cube's
            // centre 30 units below the camera every frame. The sky never drifts as the viewer
            // moves.
            skybox = new SkyBox(skyBoxModel, skyBoxEffect, SkyTexture, new Vector3(0f, -30f, 0f)) { Size = 1000f, };
        } 
        #endregion
    }
}
