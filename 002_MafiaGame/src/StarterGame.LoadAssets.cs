/*
 * Builds the game's static scenery, weapons, bullet pool, civilians, enemies, traps and roads.
 * Each asset is loaded through Content, wrapped in a SunburnObject or AnimationGO, given update
 * type, visibility and a World matrix, then handed to sceneInterface.ObjectManager. The results go
 * into SceneEnv fields and lists, or into fields of this game class, which is how they are shared
 * with the rest of the game. sceneInterface and Content must already exist before
 * LoadVariousAssets runs, because nearly every block submits to the ObjectManager.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SynapseGaming.LightingSystem.Core;

using QualeNix;

namespace Zombominous
{
    public partial class StarterGame : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Runs top to bottom with no branching except the random effect pick for the first enemy,
        /// so each SceneEnv field and list is filled in exactly this order. Calling it twice would
        /// add a second set of bullets, civilians, enemies, traps and roads to the lists and submit
        /// duplicate bodies.
        /// </summary>
        void LoadVariousAssets()
        {
            // Content caches by asset name, so a repeated Load of the same path returns the
            // already loaded Model rather than reading it again.
            Model baseGround = Content.Load<Model>("Models/Surroundings/surround_envi_5");
            SceneEnv.gameBaseGround = new SunburnObject(baseGround);
            SceneEnv.gameBaseGround.body.UpdateType = UpdateType.Static;
            SceneEnv.gameBaseGround.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            // In XNA's row-vector order this product scales, then rotates about Y, then
            // translates, then applies the trailing scale. With scale 1, 0 degrees and a zero
            // offset, every factor is the identity, so the ground sits at the origin at its
            // modelled size.
            SceneEnv.gameBaseGround.body.World = Matrix.CreateScale(1f) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * Matrix.CreateScale(1);
            sceneInterface.ObjectManager.Submit(SceneEnv.gameBaseGround.body);

            Model clubIn = Content.Load<Model>("Models/ClubInside/club_model");
            // worldscale is the identity; it is multiplied last onto most World matrices below,
            // after translation. If it were ever changed, it would scale object positions as well
            // as their sizes.
            Matrix worldscale = Matrix.CreateScale(1f);
            SceneEnv.ClubInside = new SunburnObject(clubIn);
            SceneEnv.ClubInside.body.UpdateType = UpdateType.Static;
            SceneEnv.ClubInside.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            // The same identity product as the ground, so the club interior is left at the origin
            // in model coordinates.
            SceneEnv.ClubInside.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
            sceneInterface.ObjectManager.Submit(SceneEnv.ClubInside.body);

            Model clubOut = Content.Load<Model>("Models/ClubOutside/club_outer_model");
            SceneEnv.ClubOutside = new SunburnObject(clubOut);
            SceneEnv.ClubOutside.body.UpdateType = UpdateType.Static;
            SceneEnv.ClubOutside.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            SceneEnv.ClubOutside.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
            sceneInterface.ObjectManager.Submit(SceneEnv.ClubOutside.body);


            // This path is the same as ClubInside's, so through the content cache these inside
            // bodies share one Model instance while each gets its own SunburnObject and its own
            // submitted body.
            Model zcleaningIn = Content.Load<Model>("Models/ClubInside/club_model");
            SceneEnv.ZeroGravityInside = new SunburnObject(zcleaningIn);
            SceneEnv.ZeroGravityInside.body.UpdateType = UpdateType.Static;
            SceneEnv.ZeroGravityInside.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            SceneEnv.ZeroGravityInside.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
            sceneInterface.ObjectManager.Submit(SceneEnv.ZeroGravityInside.body);

            // Like the inside copies, each outside body reuses the cached club_outer_model Model.
            Model zcleaningOut = Content.Load<Model>("Models/ClubOutside/club_outer_model");
            SceneEnv.ZeroGravityOutside = new SunburnObject(zcleaningOut);
            SceneEnv.ZeroGravityOutside.body.UpdateType = UpdateType.Static;
            SceneEnv.ZeroGravityOutside.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            SceneEnv.ZeroGravityOutside.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
            sceneInterface.ObjectManager.Submit(SceneEnv.ZeroGravityOutside.body);

            Model healthClubIn = Content.Load<Model>("Models/ClubInside/club_model");
            SceneEnv.HealthClubInside = new SunburnObject(healthClubIn);
            SceneEnv.HealthClubInside.body.UpdateType = UpdateType.Static;
            SceneEnv.HealthClubInside.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            SceneEnv.HealthClubInside.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
            sceneInterface.ObjectManager.Submit(SceneEnv.HealthClubInside.body);

            Model healthClubOut = Content.Load<Model>("Models/ClubOutside/club_outer_model");
            SceneEnv.HealthClubOutside = new SunburnObject(healthClubOut);
            SceneEnv.HealthClubOutside.body.UpdateType = UpdateType.Static;
            SceneEnv.HealthClubOutside.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            SceneEnv.HealthClubOutside.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
            sceneInterface.ObjectManager.Submit(SceneEnv.HealthClubOutside.body);


            Model lalalandcleaningIn = Content.Load<Model>("Models/ClubInside/club_model");
            SceneEnv.LaLaLandInside = new SunburnObject(lalalandcleaningIn);
            SceneEnv.LaLaLandInside.body.UpdateType = UpdateType.Static;
            SceneEnv.LaLaLandInside.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            SceneEnv.LaLaLandInside.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
            sceneInterface.ObjectManager.Submit(SceneEnv.LaLaLandInside.body);

            Model lalalandcleaningOut = Content.Load<Model>("Models/ClubOutside/club_outer_model");
            SceneEnv.LaLaLandOutside = new SunburnObject(lalalandcleaningOut);
            SceneEnv.LaLaLandOutside.body.UpdateType = UpdateType.Static;
            SceneEnv.LaLaLandOutside.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            SceneEnv.LaLaLandOutside.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
            sceneInterface.ObjectManager.Submit(SceneEnv.LaLaLandOutside.body);


            // All four fences are built from this one loaded Model.
            Model Fence = Content.Load<Model>("Models/FenceModel/fencing_2");
            SceneEnv.Fence1 = new SunburnObject(Fence);
            SceneEnv.Fence1.body.UpdateType = UpdateType.Static;
            SceneEnv.Fence1.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            SceneEnv.Fence1.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
            // With IsScaleAVector set, the per-axis scales vector is used: 0.75 wide, 0.25 high
            // and 0.75 deep, so this fence is a quarter of its modelled height.
            SceneEnv.Fence1.scales = new Vector3(0.75f,0.25f,0.75f);
            SceneEnv.Fence1.IsScaleAVector = true;
            sceneInterface.ObjectManager.Submit(SceneEnv.Fence1.body);

            // Fence2 to Fence4 receive the same identity World as Fence1 but no scales vector or
            // IsScaleAVector flag in this method.
            SceneEnv.Fence2 = new SunburnObject(Fence);
            SceneEnv.Fence2.body.UpdateType = UpdateType.Static;
            SceneEnv.Fence2.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            SceneEnv.Fence2.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
            sceneInterface.ObjectManager.Submit(SceneEnv.Fence2.body);

            SceneEnv.Fence3 = new SunburnObject(Fence);
            SceneEnv.Fence3.body.UpdateType = UpdateType.Static;
            SceneEnv.Fence3.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            SceneEnv.Fence3.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
            sceneInterface.ObjectManager.Submit(SceneEnv.Fence3.body);

            SceneEnv.Fence4 = new SunburnObject(Fence);
            SceneEnv.Fence4.body.UpdateType = UpdateType.Static;
            SceneEnv.Fence4.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            SceneEnv.Fence4.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
            sceneInterface.ObjectManager.Submit(SceneEnv.Fence4.body);


            /********** Loading an aiming Model for first person Character ******/
            Model aimForFPS = Content.Load<Model>("Models/Aim/aa_aim_model_v003");
            // The aim marker is the one scenery object given a real placement here rather than an
            // identity World.
            SceneEnv.AimForFPS = new SunburnObject(aimForFPS);
            SceneEnv.AimForFPS.body.UpdateType = UpdateType.Static;
            SceneEnv.AimForFPS.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            // Traced for a local point (1, 0, 0): scale 5 gives (5, 0, 0), a 180-degree turn about
            // Y flips X and Z to (-5, 0, 0), and the translation moves it to (195, 3.5, -200). The
            // trailing worldscale of 1 changes nothing.
            SceneEnv.AimForFPS.body.World = Matrix.CreateScale(5) * Matrix.CreateRotationY(MathHelper.ToRadians(180f)) * Matrix.CreateTranslation(new Vector3(200f, 3.5f, -200f)) * worldscale;
            // inverseWorld is set only on this object in this method.
            SceneEnv.AimForFPS.inverseWorld = true;
            sceneInterface.ObjectManager.Submit(SceneEnv.AimForFPS.body);
            /************ Loading Player Gun ************/
            gunPistolModel = Content.Load<Model>("Models/AvatarProps/aa_pistol_zoomin");
            // These three Models are kept in fields of the game rather than locals, so they remain
            // reachable after this method returns.
            gunPistolModelNoZoom = Content.Load<Model>("Models/AvatarProps/aa_pistol");
            aimSpecialFPS = Content.Load<Model>("Models/AimFPS/aa_aim_model_v003");

            baseBallBatModel = Content.Load<Model>("Models/AvatarProps/baseball_bat_model");
            Model bulletModel = Content.Load<Model>("Models/Bullets/bullet");
            // Both the pistol and the bat are held as PlayerGun instances, so the same holder type
            // carries either weapon in its gun field.
            SceneEnv.pistolGun = new PlayerGun();
            SceneEnv.pistolGun.gun = new SunburnObject(gunPistolModel);
            SceneEnv.pistolGun.gun.body.UpdateType = UpdateType.Static;
            SceneEnv.pistolGun.gun.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            SceneEnv.pistolGun.gun.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
            
            // Unlike the pistol, whose body is submitted after the bullet loop, the bat's body is
            // built here but not submitted to the ObjectManager in this method.
            SceneEnv.baseBallBat = new PlayerGun();
            SceneEnv.baseBallBat.gun = new SunburnObject(baseBallBatModel);
            SceneEnv.baseBallBat.gun.body.UpdateType = UpdateType.Static;
            SceneEnv.baseBallBat.gun.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            SceneEnv.baseBallBat.gun.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;


            // Fills the pistol's bullet pool with 20 pre-built bullets, so 20 is the pool size.
            // Every bullet shares the bulletModel instance and has its own body submitted up
            // front.
            for (int i = 0; i < 20; i++)
            {
                Bullet model = new Bullet();
                model.bulletBody = new SunburnObject(bulletModel);
                model.bulletBody.body.UpdateType = UpdateType.Static;
                model.bulletBody.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                model.bulletBody.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
                // Each bullet gets a 2 x 2 x 2 bounding-box size.
                model.bulletBody.bbSize = new Vector3(2f, 2f, 2f);
                sceneInterface.ObjectManager.Submit(model.bulletBody.body);
                SceneEnv.pistolGun.lstBullets.Add(model);
            }
            // The gun body is submitted only after all 20 bullets are in lstBullets.
            sceneInterface.ObjectManager.Submit(SceneEnv.pistolGun.gun.body);
            /************ Loading Player Gun ************/

            /********** Loading Civilians **********/
            SgMotion.SkinnedModel civilian = Content.Load<SgMotion.SkinnedModel>("Models/Civilian/worker_animations_v001");
            // Loaded before the civilian loop because each civilian in the first group wraps this
            // Model in its own CShieldObject.
            Model zombieShield = Content.Load<Model>("Models/ZShieldModel/zombie_thorns_model2");

            // The bound of 1 makes one pass with i = 0, so the offset term is zero and the single
            // civilian ends up at (10, 0, 0).
            for (int i = 0; i < 1; i++)
            {
                Civilian pc1 = new Civilian() {body = new AnimationGO(civilian) { scale = new Vector3(.15f, .13f, .15f) }};
                // Spacing rule: each further i would move a civilian 5 units along +Z, e.g. i = 2
                // gives (10, 0, 10).
                pc1.body.position = new Vector3(10, 0f, 0f) + i * new Vector3(0f, 0f, 5f);
                sceneInterface.ObjectManager.Submit(pc1.body.AnimationSceneObject);
                pc1.body.BoundingBoxSize = new Vector3(2f, 12f, 2f);
                // Applies the three rotations in X, Y, Z order, then the non-uniform scale (0.15,
                // 0.13, 0.15), then the move to position. Because the scale follows the rotation,
                // it acts along the world axes rather than the rotated model axes.
                pc1.body.AnimationSceneObject.World = Matrix.CreateRotationX(pc1.body.Rotation.X) *
                                                     Matrix.CreateRotationY(pc1.body.Rotation.Y) *
                                                     Matrix.CreateRotationZ(pc1.body.Rotation.Z) *
                                                     Matrix.CreateScale(pc1.body.scale) *
                                                     Matrix.CreateTranslation(pc1.body.position);
                pc1.body.AnimationSceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                pc1.state = CivilianState.Idle;
                // The shield World is left as identity, with no trailing worldscale, and gets its
                // own per-axis scales vector of (0.35, 0.4, 0.35).
                pc1.CShieldObject = new SunburnObject(zombieShield);
                pc1.CShieldObject.body.UpdateType = UpdateType.Static;
                pc1.CShieldObject.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                pc1.CShieldObject.body.World = Matrix.CreateScale(1) *
                                                 Matrix.CreateRotationY(MathHelper.ToRadians(0f)) *
                                                 Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) ;
                pc1.CShieldObject.IsScaleAVector = true;
                pc1.CShieldObject.scales = new Vector3(0.35f, 0.4f, 0.35f);
                sceneInterface.ObjectManager.Submit(pc1.CShieldObject.body);

                // Only this first group is added to lstCivilians; each member carries a shield
                // object.
                SceneEnv.lstCivilians.Add(pc1);
            }

            SgMotion.SkinnedModel civilian1 = Content.Load<SgMotion.SkinnedModel>("Models/Civilian/worker_animations_v001");

            // Four passes place these civilians at (10, 0, 0), (10, 0, 5), (10, 0, 10) and (10, 0,
            // 15). The first of them shares its start point with the civilian above.
            for (int i = 0; i < 4 ; i++)
                
            {
                // Each civilian is built from the civilian SkinnedModel loaded before the first
                // loop.
                Civilian pc2 = new Civilian() { body = new AnimationGO(civilian) { scale = new Vector3(.15f, .13f, .15f) } };
                pc2.body.position = new Vector3(10, 0f, 0f) + i * new Vector3(0f, 0f, 5f);
                sceneInterface.ObjectManager.Submit(pc2.body.AnimationSceneObject);
                pc2.body.BoundingBoxSize = new Vector3(2f, 12f, 2f);
                pc2.body.AnimationSceneObject.World = Matrix.CreateRotationX(pc2.body.Rotation.X) *
                                                     Matrix.CreateRotationY(pc2.body.Rotation.Y) *
                                                     Matrix.CreateRotationZ(pc2.body.Rotation.Z) *
                                                     Matrix.CreateScale(pc2.body.scale) *
                                                     Matrix.CreateTranslation(pc2.body.position);
                pc2.body.AnimationSceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                pc2.state = CivilianState.Idle;
                // These civilians go to lstPahCivilians and receive no CShieldObject; their
                // animated body is submitted like the others.
                SceneEnv.lstPahCivilians.Add(pc2);
            }


            /********** Loading Civilians **********/

            /********** Loading Zombie ***********/
            SgMotion.SkinnedModel zombie = Content.Load<SgMotion.SkinnedModel>("Models/LadyMafia/lady_animations_v001");
            // The three effect Models are all loaded before the loop because the enemy's effect
            // object is chosen at random among them.
            Model ZRotMod = Content.Load<Model>("Models/ZRotEffModel/electric_multy_effect_random");
            Model ZRotMod1 = Content.Load<Model>("Models/ZRotEffModel1/electric_multy_effect_random");
            Model ZRotMod2 = Content.Load<Model>("Models/ZRotEffModel2/electric_effect1");
            Model ZShieldMod = Content.Load<Model>("Models/ZShieldModel/zombie_thorns_model2");
            // One pass with i = 0, so the enemy starts at (-100, 0, 0), 110 units along -X from
            // the first civilian.
            for (int i = 0; i < 1; i++)
            {

                // The enemy uses a larger non-uniform scale of (0.75, 0.66, 0.75), slightly
                // squashed on Y.
                Zombie z1 = new Zombie() { body = new AnimationGO(zombie) { scale = new Vector3(0.75f, 0.66f, 0.75f) } };
                z1.body.position = new Vector3(-100f, 0f, 0f) + i * new Vector3(0f, 0f, 5f);
                sceneInterface.ObjectManager.Submit(z1.body.AnimationSceneObject);
                z1.body.BoundingBoxSize = new Vector3(2f, 12f, 2f);
                // Rotation is set to zero before the World is built from it, so the three rotation
                // matrices are identities and the World reduces to scale followed by translation.
                z1.body.Rotation = new Vector3(0f, 0f, 0f);
                z1.body.AnimationSceneObject.World = Matrix.CreateRotationX(z1.body.Rotation.X) *
                                                   Matrix.CreateRotationY(z1.body.Rotation.Y) *
                                                   Matrix.CreateRotationZ(z1.body.Rotation.Z) *
                                                   Matrix.CreateScale(z1.body.scale) *
                                                   Matrix.CreateTranslation(z1.body.position);
                z1.body.AnimationSceneObject.Visibility = (ObjectVisibility)7;
                // zombieIndexNum copies the loop counter, which is 0 here.
                z1.zombieIndexNum = i;

                // bbSize is set to 2 x 2 x 2, separately from the 2 x 12 x 2 BoundingBoxSize set
                // above.
                z1.body.bbSize = new Vector3(2f, 2f, 2f);
                z1.state = ZombieState.None;

                // randomZombieRotModSelect is a field of the game, so it keeps the last pick after
                // the loop. Values 0 and 1 select the first two effect Models.
                randomZombieRotModSelect = RandomVarClass.GetRandomInt(0, 3);
                if (randomZombieRotModSelect == 0)
                {
                    z1.ZRotObject = new SunburnObject(ZRotMod);
                }
                else if (randomZombieRotModSelect == 1)
                {
                    z1.ZRotObject = new SunburnObject(ZRotMod1);
                }
                else
                {
                    // Any result other than 0 or 1 lands here, so the effect object is assigned on
                    // every path.
                    z1.ZRotObject = new SunburnObject(ZRotMod2);
                }


                z1.ZRotObject.body.UpdateType = UpdateType.Static;
                z1.ZRotObject.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                z1.ZRotObject.body.World = Matrix.CreateScale(1) *
                                                 Matrix.CreateRotationY(MathHelper.ToRadians(0f)) *
                                                 Matrix.CreateTranslation(new Vector3(0f, 0f, 0f));
                // The effect object is scaled to half size on each axis through the scales vector,
                // with an identity World.
                z1.ZRotObject.IsScaleAVector = true;
                z1.ZRotObject.scales = new Vector3(0.5f, 0.5f, 0.5f);
                sceneInterface.ObjectManager.Submit(z1.ZRotObject.body);
                
                // A separate shield object per enemy, scaled (0.3, 0.38, 0.3), slightly smaller
                // than the civilian shield built from the same Model.
                z1.ZShieldObject = new SunburnObject(ZShieldMod);
                z1.ZShieldObject.body.UpdateType = UpdateType.Static;
                z1.ZShieldObject.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                z1.ZShieldObject.body.World = Matrix.CreateScale(1) *
                                                 Matrix.CreateRotationY(MathHelper.ToRadians(0f)) *
                                                 Matrix.CreateTranslation(new Vector3(0f, 0f, 0f));
                z1.ZShieldObject.IsScaleAVector = true;
                z1.ZShieldObject.scales = new Vector3(0.3f, 0.38f, 0.3f);
                sceneInterface.ObjectManager.Submit(z1.ZShieldObject.body);

                // This enemy, with both attached objects, is the one stored in lstZombies.
                SceneEnv.lstZombies.Add(z1);
            }

            SgMotion.SkinnedModel zombieN = Content.Load<SgMotion.SkinnedModel>("Models/LadyMafia/lady_animations_v001");
            for (int i = 0; i < 1; i++)
            {

                // Built from the zombie SkinnedModel loaded before the first enemy loop, with the
                // same scale, start position (-100, 0, 0) and zero rotation.
                Zombie z1 = new Zombie() { body = new AnimationGO(zombie) { scale = new Vector3(0.75f, 0.66f, 0.75f) } };
                z1.body.position = new Vector3(-100f, 0f, 0f) + i * new Vector3(0f, 0f, 5f);
                sceneInterface.ObjectManager.Submit(z1.body.AnimationSceneObject);
                z1.body.BoundingBoxSize = new Vector3(2f, 12f, 2f);
                z1.body.Rotation = new Vector3(0f, 0f, 0f);
                z1.body.AnimationSceneObject.World = Matrix.CreateRotationX(z1.body.Rotation.X) *
                                                   Matrix.CreateRotationY(z1.body.Rotation.Y) *
                                                   Matrix.CreateRotationZ(z1.body.Rotation.Z) *
                                                   Matrix.CreateScale(z1.body.scale) *
                                                   Matrix.CreateTranslation(z1.body.position);
                z1.body.AnimationSceneObject.Visibility = (ObjectVisibility)7;
                // As in the first loop, the single pass sets zombieIndexNum to 0.
                z1.zombieIndexNum = i;

                z1.body.bbSize = new Vector3(2f, 2f, 2f);
                z1.state = ZombieState.None;

                // This enemy goes to lstNGZombies and, unlike the lstZombies one, gets no effect
                // or shield object.
                SceneEnv.lstNGZombies.Add(z1);
            }
            /********** Loading Zombie ***********/
            skybox = new SkyBox(Content.Load<Model>("Models/SkyBox/skycube"), Content.Load<Effect>("Models/SkyBox/Skybox"), Content.Load<TextureCube>("Models/SkyBox/zs_skybox_v010"), new Vector3(0.0f, -5.0f, 0.0f)) { Size = 2000 };
            /***************** Loading Pole ****************/
            Model pole = Content.Load<Model>("Models/ClubInside/pole_model");

            // All three poles share the pole Model and receive an identity World with unit
            // per-axis scales.
            SceneEnv.dancePole1 = new SunburnObject(pole);
            SceneEnv.dancePole1.body.UpdateType = UpdateType.Static;
            SceneEnv.dancePole1.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            SceneEnv.dancePole1.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
            SceneEnv.dancePole1.scales = new Vector3(1f, 1f, 1f);
            SceneEnv.dancePole1.IsScaleAVector = true;
            // Each pole body is submitted as soon as it is configured, the same as the other
            // static objects.
            sceneInterface.ObjectManager.Submit(SceneEnv.dancePole1.body);

            SceneEnv.dancePole2 = new SunburnObject(pole);
            SceneEnv.dancePole2.body.UpdateType = UpdateType.Static;
            SceneEnv.dancePole2.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            SceneEnv.dancePole2.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
            SceneEnv.dancePole2.scales = new Vector3(1f, 1f, 1f);
            SceneEnv.dancePole2.IsScaleAVector = true;
            sceneInterface.ObjectManager.Submit(SceneEnv.dancePole2.body);

            SceneEnv.dancePole3 = new SunburnObject(pole);
            SceneEnv.dancePole3.body.UpdateType = UpdateType.Static;
            SceneEnv.dancePole3.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            SceneEnv.dancePole3.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
            SceneEnv.dancePole3.scales = new Vector3(1f, 1f, 1f);
            SceneEnv.dancePole3.IsScaleAVector = true;
            sceneInterface.ObjectManager.Submit(SceneEnv.dancePole3.body);
            /***************** Loading Pole ****************/

            Model clubInFloorModel = Content.Load<Model>("Models/ClubInside/stage_model");
            // The stage floor's scales vector (1, 1.15, 1) makes it 15 percent taller on Y while
            // keeping its X and Z size.
            SceneEnv.clubInFloor = new SunburnObject(clubInFloorModel);
            SceneEnv.clubInFloor.body.UpdateType = UpdateType.Static;
            SceneEnv.clubInFloor.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            SceneEnv.clubInFloor.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
            SceneEnv.clubInFloor.scales = new Vector3(1f, 1.15f, 1f);
            SceneEnv.clubInFloor.IsScaleAVector = true;
            sceneInterface.ObjectManager.Submit(SceneEnv.clubInFloor.body);


            Model zombiegranade = Content.Load<Model>("Models/ZombieTrap/hand_granade1");
            // Creates ten traps, all from one grenade Model, each with its own CheckTime instance.
            for (int i = 0; i < 10; i++)
            {
                // zTrap1 is a field reassigned on each pass, so after the loop it refers only to
                // the tenth trap, while lstZombieTraps holds all ten.
                zTrap1 = new ZombieTrap(zombiegranade);
                zTrap1.zTrap.body.UpdateType = UpdateType.Static;
                zTrap1.zTrap.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                zTrap1.zTrap.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
                sceneInterface.ObjectManager.Submit(zTrap1.zTrap.body);
                zTrap1.localCheckTime = new CheckTime();
                // The trap's scale field is set to 1.5, while its World here is still the identity
                // product.
                zTrap1.zTrap.scale = 1.5f;

                SceneEnv.lstZombieTraps.Add(zTrap1);
            }            
            Model road = Content.Load<Model>("Models/Roads/road_model1");
            // Five road pieces share the road Model; road1 is a field that ends up referring to
            // the last one created.
            for (int i = 0; i < 5; i++)
            {
                road1 = new SunburnObject(road);
                road1.body.UpdateType = UpdateType.Static;
                road1.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                road1.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 0f, 0f)) * worldscale;
                sceneInterface.ObjectManager.Submit(road1.body);

                // Every road keeps the identity World in this method.
                SceneEnv.lstRoads.Add(road1);
            }
            Model bulletTest = Content.Load<Model>("Models/Aim/aa_aim_model_v003");
            // The aim Model path is reused here, so through the content cache this body shares the
            // Model instance loaded for AimForFPS.
            SceneEnv.bulletForTest = new SunburnObject(bulletTest);
            SceneEnv.bulletForTest.body.UpdateType = UpdateType.Static;
            SceneEnv.bulletForTest.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
            SceneEnv.bulletForTest.scale = 6f;
            SceneEnv.bulletForTest.position = new Vector3(0, 3,-3);
            // The World is built from its own numbers, a uniform scale of 4 placed at (0, 3, 3).
            // It is not computed from the scale of 6 and position (0, 3, -3) assigned to the
            // fields just above, so those fields and this matrix hold different values after this
            // method.
            SceneEnv.bulletForTest.body.World = Matrix.CreateScale(4) * Matrix.CreateRotationY(MathHelper.ToRadians(0f)) * Matrix.CreateTranslation(new Vector3(0f, 3, 3)) * worldscale;
            sceneInterface.ObjectManager.Submit(SceneEnv.bulletForTest.body);
        }
    }
}
