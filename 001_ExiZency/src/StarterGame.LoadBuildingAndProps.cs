/*
 * Loads the game's content into shared scene state during setup: weapon and marker models, XACT
 * audio and a background song, DPSF particle systems, collision geometry for a stepped octagonal
 * building, lights, and the player's avatar. Most loaders store their result in a field of
 * SceneEnv or Engine, and every model loader hands the model's body to
 * sceneInterface.ObjectManager, so sceneInterface must exist first. LoadBackgroundSong reads
 * gameAudio, so LoadAudio has to run before it. Avatar loading is asynchronous: LoadAvatar starts
 * a request, and LoadAvatarDescription finishes it in a callback that sets avatarRenderer and
 * IsAvatarDescriptionValid.
 */
#region Using
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using DPSF.ParticleSystems;

// User generated referebce to SunBurn
using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Lights;
using Zombominous;

//user generated

// User generated reference to physics

//User generated avatar properties
#endregion
namespace QualeNix
{
   public partial class StarterGame : Game
    {
       #region Game Effects
       /// <summary>
       /// Builds the machine gun prop as a static, shadow-casting body at (0, 3, 390). Each
       /// rotation component of -1.57 is about -π/2 radians, a quarter turn about X and a quarter
       /// turn about Z. UpdateWorld is called only after scale, position and rotation have all been
       /// assigned, and the body is submitted last.
       /// </summary>
       private void LoadMachineGun()
       {
           SceneEnv.machineGun = new SunburnObject(Content.Load<Model>("Models/AvatarProps/mechine_gun"));
           SceneEnv.machineGun.body.UpdateType = UpdateType.Static;
           SceneEnv.machineGun.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
           SceneEnv.machineGun.scale = 1f;
           SceneEnv.machineGun.position = new Vector3(0, 3, 390);
           SceneEnv.machineGun.rotation = new Vector3(-1.57f, 0, -1.57f);
           SceneEnv.machineGun.UpdateWorld();
           SceneEnv.machineGun.inverseWorld = true;
           sceneInterface.ObjectManager.Submit(SceneEnv.machineGun.body);
           // This rotation on Engine is stored separately from the prop's own rotation and uses a
           // different axis order: a quarter turn about Y and a negative quarter turn about Z,
           // instead of X and Z.
           Engine.machineGunRotation = new Vector3(0, 1.57f, -1.57f);
       }

       /// <summary>
       /// Follows the same sequence as the machine gun, with three differences. The bazooka is only
       /// rendered and casts no shadow, it keeps an identity rotation, and it sets no Engine
       /// rotation. It starts at the same position, (0, 3, 390).
       /// </summary>
       private void LoadBazookaGun()
       {
           SceneEnv.bazookaGun = new SunburnObject(Content.Load<Model>("Models/AvatarProps/aa_rocket_lancher"));
           SceneEnv.bazookaGun.body.UpdateType = UpdateType.Static;
           SceneEnv.bazookaGun.body.Visibility = ObjectVisibility.Rendered;
           SceneEnv.bazookaGun.scale = 1f;
           SceneEnv.bazookaGun.position = new Vector3(0, 3, 390);
           SceneEnv.bazookaGun.rotation = new Vector3(0, 0, 0);
           SceneEnv.bazookaGun.UpdateWorld();
           SceneEnv.bazookaGun.inverseWorld = true;
           sceneInterface.ObjectManager.Submit(SceneEnv.bazookaGun.body);
       }

       /// <summary>
       /// Builds the indicator cube as a static rendered body. Unlike the weapon loaders, it
       /// assigns body.World directly and never calls UpdateWorld.
       /// </summary>
       private void LoadCVLLocIndicator()
       {
           SceneEnv.CvlLocationIndicator = new SunburnObject(Content.Load<Model>("Models/CvlIndModel/cube_10_model1"));
           SceneEnv.CvlLocationIndicator.body.UpdateType = UpdateType.Static;
           SceneEnv.CvlLocationIndicator.body.Visibility = ObjectVisibility.Rendered; 
           SceneEnv.CvlLocationIndicator.scale = 1f;
           SceneEnv.CvlLocationIndicator.position = new Vector3(0, 10, 390);
           // With scale 1 and a rotation of 0 degrees, the first two factors are identity
           // matrices. The world matrix therefore reduces to a translation to (0, 3, 400) followed
           // by worldscale, and the position field of (0, 10, 390) set just above does not enter
           // it.
           SceneEnv.CvlLocationIndicator.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 3, 400)) * worldscale;
           sceneInterface.ObjectManager.Submit(SceneEnv.CvlLocationIndicator.body);
       }

       /// <summary>
       /// Builds the elevator base the same way as the indicator cube. The only difference is that
       /// it records a non-uniform scale of (1, 2, 1) in the scales field and flags it with
       /// IsScaleAVector.
       /// </summary>
       private void LoadElevator()
       {
           SceneEnv.civilianElevator = new SunburnObject(Content.Load<Model>("Models/LiftBase/lift_base"));
           SceneEnv.civilianElevator.body.UpdateType = UpdateType.Static;
           SceneEnv.civilianElevator.body.Visibility = ObjectVisibility.Rendered;
           SceneEnv.civilianElevator.scales = new Vector3(1f,2f,1f);
           SceneEnv.civilianElevator.IsScaleAVector = true;
           SceneEnv.civilianElevator.position = new Vector3(0, 10, 390);
           // This matrix is identical to the indicator's: an identity scale and rotation, a
           // translation to (0, 3, 400), then worldscale. The (1, 2, 1) vector is not part of it.
           SceneEnv.civilianElevator.body.World = Matrix.CreateScale(1) * Matrix.CreateRotationY(MathHelper.ToRadians(0)) * Matrix.CreateTranslation(new Vector3(0, 3, 400)) * worldscale;
           sceneInterface.ObjectManager.Submit(SceneEnv.civilianElevator.body);
       }

       #endregion

       #region Game Audio
       /// <summary>
       /// Builds the XACT pipeline. The engine loads its settings from the .xgs file, and the wave
       /// and sound banks are both bound to that same engine. The "Default" category is then turned
       /// down to 0.3. The file paths are plain relative paths with backslashes, not
       /// content-pipeline asset names.
       /// </summary>
       private void LoadAudio()
       {
           audioEngine1 = new AudioEngine(@"Content\Audio\gameAudio.xgs");
           waveBank = new WaveBank(audioEngine1, @"Content\Audio\Wave Bank.xwb");
           soundBank = new SoundBank(audioEngine1, @"Content\Audio\Sound Bank.xsb");
           audioCategory = audioEngine1.GetCategory("Default");
           audioCategory.SetVolume(0.3f);
           // Bundles the engine, banks and category into one Sound object, set to loop background
           // playback and to allow simultaneous playback. Publishing it to Engine.GameSound makes
           // it reachable outside this class.
           gameAudio = new Sound("gameAudio")
           {
               PlayBackgroundInLoop = true,
               PlaySimultaniously = true,
               SAudioEngine = audioEngine1,
               SmusicCategory = audioCategory,
               SwaveBank = waveBank,
               SsoundBank = soundBank
           };
           Engine.GameSound = gameAudio;
       }

       /// <summary>
       /// Loads the song through the content pipeline and attaches it to gameAudio. If LoadAudio
       /// has not run yet, gameAudio is null and the assignment throws.
       /// </summary>
       private void LoadBackgroundSong()
       {
           backGroundSong = base.Content.Load<Song>("Audio/BackgroundMusic/headingForBattle");
           gameAudio.BackGroundSong = backGroundSong;
       }
       #endregion

       #region Particle System
       /// <summary>
       /// Creates four DPSF systems, each owned by this game and auto-initialized with the graphics
       /// device, content manager and shared sprite batch. The graphics device must therefore be
       /// ready before this runs.
       /// </summary>
       private void LoadVariousParticleSystems()
       {
           SceneEnv.mcExplosionParticleSystem = new ExplosionParticleSystem(this);
           SceneEnv.mcExplosionParticleSystem.AutoInitialize(GraphicsDevice, Content, globalSpriteBatch);
           // Color and particle size are set after AutoInitialize rather than passed to it.
           SceneEnv.mcExplosionParticleSystem.ExplosionColor = Color.Beige;
           SceneEnv.mcExplosionParticleSystem.ExplosionParticleSize = 1;

           SceneEnv.FlashParticleSystem = new ExplosionFlashParticleSystem(this);
           SceneEnv.FlashParticleSystem.AutoInitialize(GraphicsDevice, Content, globalSpriteBatch);

           // The field named for blood and gun fire holds a round-sparks explosion system.
           SceneEnv.BloodGunFireParticleSystem = new ExplosionRoundSparksParticleSystem(this);
           SceneEnv.BloodGunFireParticleSystem.AutoInitialize(GraphicsDevice, Content, globalSpriteBatch);

           SceneEnv.DebrisParticleSystem = new ExplosionDebrisParticleSystem(this);
           SceneEnv.DebrisParticleSystem.AutoInitialize(GraphicsDevice, Content, globalSpriteBatch);

       }
       #endregion
       /// <summary>
       /// Fills two collision lists for a three-tier octagonal building. The first list gets 24
       /// vertical wall planes and 4 horizontal planes, and the second gets 28 boxes. Entries are
       /// appended in call order, so their index in each list follows the order below.
       /// </summary>
       private void LoadTheBuildingPlanes()
       {
           //planeA:  Front side
           samplePlane = new Plane(new Vector3(-60, 24, 145),new Vector3(60, 24, 145),new Vector3(60, 200, 145));
           SceneEnv.lstBuildingPlanesSet1.Add(samplePlane);
           //planeB
           samplePlane = new Plane(new Vector3(145, 24, 60), new Vector3(145, 24, -60), new Vector3(145, 200, -60));
           SceneEnv.lstBuildingPlanesSet1.Add(samplePlane);
           //planeC
           samplePlane = new Plane(new Vector3(60, 24, -145), new Vector3(-60, 24, -145), new Vector3(-60, 200, -145));
           SceneEnv.lstBuildingPlanesSet1.Add(samplePlane);
           //planeD
           samplePlane = new Plane(new Vector3(-145, 24, -60), new Vector3(-145, 24, 60), new Vector3(-145, 200, 60));
           SceneEnv.lstBuildingPlanesSet1.Add(samplePlane);

           //planeAB: corner between front and right side
           samplePlane = new Plane(new Vector3(60, 24, 145), new Vector3(145, 24, 60), new Vector3(145, 200, 60));
           SceneEnv.lstBuildingPlanesSet1.Add(samplePlane);
           //planeBC
           samplePlane = new Plane(new Vector3(145, 24, -60), new Vector3(60, 24, -145), new Vector3(60, 200, -145));
           SceneEnv.lstBuildingPlanesSet1.Add(samplePlane);
           //planeCD
           samplePlane = new Plane(new Vector3(-60, 24, -145), new Vector3(-145, 24, -60), new Vector3(-145, 200, -60));
           SceneEnv.lstBuildingPlanesSet1.Add(samplePlane);
           //planeDA
           samplePlane = new Plane(new Vector3(-145, 24, 60), new Vector3(-60, 24, 145), new Vector3(-60, 200, 145));
           SceneEnv.lstBuildingPlanesSet1.Add(samplePlane);

           //planeE: Second Level Building
           samplePlane = new Plane(new Vector3(-46, 200, 111), new Vector3(46, 200, 111), new Vector3(46, 400, 111));
           SceneEnv.lstBuildingPlanesSet1.Add(samplePlane);
           //planeF
           samplePlane = new Plane(new Vector3(111, 200, 46), new Vector3(111, 200, -46), new Vector3(111, 400, -46));
           SceneEnv.lstBuildingPlanesSet1.Add(samplePlane);
           //planeG
           samplePlane = new Plane(new Vector3(46, 200, -111), new Vector3(-46, 200, -111), new Vector3(-46, 400, -111));
           SceneEnv.lstBuildingPlanesSet1.Add(samplePlane);
           //planeH
           samplePlane = new Plane(new Vector3(-111, 200, -46), new Vector3(-111, 200, 46), new Vector3(-111, 400, 46));
           SceneEnv.lstBuildingPlanesSet1.Add(samplePlane);

           //planeI
           samplePlane = new Plane(new Vector3(46, 200, 111), new Vector3(111, 200, 46), new Vector3(111, 400, 46));
           SceneEnv.lstBuildingPlanesSet1.Add(samplePlane);
           //planeJ
           samplePlane = new Plane(new Vector3(111, 200, -46), new Vector3(46, 200, -111), new Vector3(46, 400, -111));
           SceneEnv.lstBuildingPlanesSet1.Add(samplePlane);
           //planeK
           samplePlane = new Plane(new Vector3(-46, 200, -111), new Vector3(-111, 200, -46), new Vector3(-111, 400, -46));
           SceneEnv.lstBuildingPlanesSet1.Add(samplePlane);
           //planeL
           samplePlane = new Plane(new Vector3(-111, 200, 46), new Vector3(-46, 200, 111), new Vector3(-46, 400, 111));
           SceneEnv.lstBuildingPlanesSet1.Add(samplePlane);

           //planeM: THird Level Building
           samplePlane = new Plane(new Vector3(-30, 400, 73), new Vector3(30, 400, 73), new Vector3(30, 600, 73));
           SceneEnv.lstBuildingPlanesSet1.Add(samplePlane);
           //planeN
           samplePlane = new Plane(new Vector3(73, 400, 30), new Vector3(73, 400, -30), new Vector3(73, 600, -30));
           SceneEnv.lstBuildingPlanesSet1.Add(samplePlane);
           //planeO
           samplePlane = new Plane(new Vector3(30, 400, -73), new Vector3(-30, 400, -73), new Vector3(-30, 600, -73));
           SceneEnv.lstBuildingPlanesSet1.Add(samplePlane);
           //planeP
           samplePlane = new Plane(new Vector3(-73, 400, -30), new Vector3(-73, 400, 30), new Vector3(-73, 600, 30));
           SceneEnv.lstBuildingPlanesSet1.Add(samplePlane);

           //planeM
           samplePlane = new Plane(new Vector3(30, 400, 73), new Vector3(73, 400, 30), new Vector3(73, 600, 30));
           SceneEnv.lstBuildingPlanesSet1.Add(samplePlane);
           //planeN
           samplePlane = new Plane(new Vector3(73, 400, -30), new Vector3(30, 400, -73), new Vector3(30, 600, -73));
           SceneEnv.lstBuildingPlanesSet1.Add(samplePlane);
           //planeO
           samplePlane = new Plane(new Vector3(-30, 400, -73), new Vector3(-73, 400, -30), new Vector3(-73, 600, -30));
           SceneEnv.lstBuildingPlanesSet1.Add(samplePlane);
           //planeP
           samplePlane = new Plane(new Vector3(-73, 400, 30), new Vector3(-30, 400, 73), new Vector3(-30, 600, 73));
           SceneEnv.lstBuildingPlanesSet1.Add(samplePlane);

           //planeFWA: FWA - First Wrap Around
           samplePlane = new Plane(new Vector3(-60, 23, 145), new Vector3(60, 23, 145), new Vector3(145, 23, 60));
           SceneEnv.lstBuildingPlanesSet1.Add(samplePlane);
           //planeFWB: FWB - First Wrap Around
           samplePlane = new Plane(new Vector3(-60, 203, 145), new Vector3(60, 203, 145), new Vector3(145, 203, 60));
           SceneEnv.lstBuildingPlanesSet1.Add(samplePlane);
           //planeFWC: FWC - First Wrap Around
           samplePlane = new Plane(new Vector3(-60, 403, 145), new Vector3(60, 403, 145), new Vector3(145, 403, 60));
           SceneEnv.lstBuildingPlanesSet1.Add(samplePlane);
           //planeFWD: FWD - First Wrap Around
           samplePlane = new Plane(new Vector3(-60, 603, 145), new Vector3(60, 603, 145), new Vector3(145, 603, 60));
           SceneEnv.lstBuildingPlanesSet1.Add(samplePlane);
           #region  Important: Bounding Boxes for objects present in the scene

           //box1:A1
           sampleBBox = new BoundingBox(new Vector3(-60, 23, 144), new Vector3(60, 200, 145));
           SceneEnv.lstBuildingBBoxesSet1.Add(sampleBBox);
           //box2: A2
           sampleBBox = new BoundingBox(new Vector3(144, 23, -60), new Vector3(145, 200, 60));
           SceneEnv.lstBuildingBBoxesSet1.Add(sampleBBox);
           //box3: A3
           sampleBBox = new BoundingBox(new Vector3(-60, 23, -145), new Vector3(60, 200, -144));
           SceneEnv.lstBuildingBBoxesSet1.Add(sampleBBox);
           //box4: A4
           sampleBBox = new BoundingBox(new Vector3(-145, 23, -60), new Vector3(-144, 200, 60));
           SceneEnv.lstBuildingBBoxesSet1.Add(sampleBBox);

           //box5: A5
           sampleBBox = new BoundingBox(new Vector3(60, 23, 60), new Vector3(145, 200, 145));
           SceneEnv.lstBuildingBBoxesSet1.Add(sampleBBox);
           //box6: A6
           sampleBBox = new BoundingBox(new Vector3(60, 23, -145), new Vector3(145, 200, -60));
           SceneEnv.lstBuildingBBoxesSet1.Add(sampleBBox);
           //box7: A7
           sampleBBox = new BoundingBox(new Vector3(-145, 23, -145), new Vector3(-60, 200, -60));
           SceneEnv.lstBuildingBBoxesSet1.Add(sampleBBox);
           //box8: A8
           sampleBBox = new BoundingBox(new Vector3(-145, 23, 60), new Vector3(-60, 200, 145));
           SceneEnv.lstBuildingBBoxesSet1.Add(sampleBBox);

           //FirstLvlBuilding

           //box9: B1
           sampleBBox = new BoundingBox(new Vector3(-46, 200, 111), new Vector3(46, 400, 111));
           SceneEnv.lstBuildingBBoxesSet1.Add(sampleBBox);
           //box10: B2
           sampleBBox = new BoundingBox(new Vector3(111, 200, -46), new Vector3(111, 400, 46));
           SceneEnv.lstBuildingBBoxesSet1.Add(sampleBBox);
           //box11: B3
           sampleBBox = new BoundingBox(new Vector3(-46, 200, -111), new Vector3(46, 400, -111));
           SceneEnv.lstBuildingBBoxesSet1.Add(sampleBBox);
           //box12: B4
           sampleBBox = new BoundingBox(new Vector3(-111, 200, -46), new Vector3(-111, 400, 46));
           SceneEnv.lstBuildingBBoxesSet1.Add(sampleBBox);

           //box13: B5
           sampleBBox = new BoundingBox(new Vector3(46, 200, 46), new Vector3(111, 400, 111));
           SceneEnv.lstBuildingBBoxesSet1.Add(sampleBBox);
           //box14: B6
           sampleBBox = new BoundingBox(new Vector3(46, 200, -111), new Vector3(111, 400, -46));
           SceneEnv.lstBuildingBBoxesSet1.Add(sampleBBox);
           //box15: B7
           sampleBBox = new BoundingBox(new Vector3(-111, 200, -111), new Vector3(-46, 400, -46));
           SceneEnv.lstBuildingBBoxesSet1.Add(sampleBBox);
           //box16: B8
           sampleBBox = new BoundingBox(new Vector3(-111, 200, 46), new Vector3(-46, 400, 111));
           SceneEnv.lstBuildingBBoxesSet1.Add(sampleBBox);

            //SecondLvlBuilding

           //box17: C1
           sampleBBox = new BoundingBox(new Vector3(-30, 400, 73), new Vector3(30, 600, 73));
           SceneEnv.lstBuildingBBoxesSet1.Add(sampleBBox);
           //box18: C2
           sampleBBox = new BoundingBox(new Vector3(73, 400, -30), new Vector3(73, 600, 30));
           SceneEnv.lstBuildingBBoxesSet1.Add(sampleBBox);
           //box19: C3
           sampleBBox = new BoundingBox(new Vector3(-30, 400, -73), new Vector3(30, 600, -73));
           SceneEnv.lstBuildingBBoxesSet1.Add(sampleBBox);
           //box20: C4
           sampleBBox = new BoundingBox(new Vector3(-73, 400, -30), new Vector3(-73, 600, 30));
           SceneEnv.lstBuildingBBoxesSet1.Add(sampleBBox);

           //box21: C5
           sampleBBox = new BoundingBox(new Vector3(30, 400, 30), new Vector3(73, 600, 73));
           SceneEnv.lstBuildingBBoxesSet1.Add(sampleBBox);
           //box22: C6
           sampleBBox = new BoundingBox(new Vector3(30, 400, -73), new Vector3(73, 600, -30));
           SceneEnv.lstBuildingBBoxesSet1.Add(sampleBBox);
           //box23: C7
           sampleBBox = new BoundingBox(new Vector3(-73, 400, -73), new Vector3(-30, 600, -30));
           SceneEnv.lstBuildingBBoxesSet1.Add(sampleBBox);
           //box24: C8
           sampleBBox = new BoundingBox(new Vector3(-73, 400, 30), new Vector3(-30, 600, 73));
           SceneEnv.lstBuildingBBoxesSet1.Add(sampleBBox);

           #region Wrap Around Circle

           //box25: W1
           sampleBBox = new BoundingBox(new Vector3(-205, 23, -205), new Vector3(205, 24, 205));
           SceneEnv.lstBuildingBBoxesSet1.Add(sampleBBox);

           //box26: W1
           sampleBBox = new BoundingBox(new Vector3(-145, 203, -145), new Vector3(145, 204, 145));
           SceneEnv.lstBuildingBBoxesSet1.Add(sampleBBox);

           //box27: W1
           sampleBBox = new BoundingBox(new Vector3(-111, 403, -111), new Vector3(111, 404, 111));
           SceneEnv.lstBuildingBBoxesSet1.Add(sampleBBox);

           //box28: W1
           sampleBBox = new BoundingBox(new Vector3(-73, 603, -73), new Vector3(73, 604, 73));
           SceneEnv.lstBuildingBBoxesSet1.Add(sampleBBox);
           #endregion
           #endregion
       }
       #region Various Lighting Effects

       /// <summary>
       /// Submits one ambient light, then creates twelve spotlights. Each spotlight is submitted to
       /// the light manager and also kept in SceneEnv.lstCentralLights.
       /// </summary>
       private void LoadVariousLights()
       {
           #region Imp Ambient lights
           // -------------------------------------------------------
           //              CREATING AmbietLightS                    |
           // -------------------------------------------------------
          
               SceneEnv.ambientLight1 = new AmbientLight();
               SceneEnv.ambientLight1.DiffuseColor = Color.WhiteSmoke.ToVector3();
               SceneEnv.ambientLight1.Intensity = 0.5f;
               SceneEnv.ambientLight1.Name = "AmbietLight1";
               // A whitish ambient light at half intensity lights every object in the scene.
               sceneInterface.LightManager.Submit(SceneEnv.ambientLight1); 
           #endregion
           // -------------------------------------------------------
           //              CREATING Central Lights                  |
           // -------------------------------------------------------
           //this area will be equally ligted in order to see who wins
           //set in the immediate edge of the central piece
           for (int lightCounter = 0; lightCounter < 12; lightCounter++)
           {
               // A new SpotLight is allocated on each pass. The examSpotLight field therefore ends
               // up holding only the twelfth light, and the list is the only handle to the others.
               examSpotLight = new SpotLight();
               examSpotLight.Position = Vector3.Zero;
               examSpotLight.Direction = Vector3.Zero;
               examSpotLight.DiffuseColor = Color.WhiteSmoke.ToVector3();
               // Every spotlight starts at the origin with a zero direction and zero intensity, so
               // it adds no light until its fields are changed through lstCentralLights.
               examSpotLight.Intensity = 0.0f;
               examSpotLight.Angle = 142;
               examSpotLight.Radius = 200;
               // All twelve lights share the same name, so they can only be told apart by their
               // index in the list.
               examSpotLight.Name = "StreetLighti";
               sceneInterface.LightManager.Submit(examSpotLight);
               SceneEnv.lstCentralLights.Add(examSpotLight);
           }
       }

       #endregion

       #region Avatar Code that was generated based on Avatar starter kit

       /// <summary>
       /// Starts an asynchronous request for the gamer's avatar description, with
       /// LoadAvatarDescription as the callback. A request is made either when no renderer exists
       /// or when the existing one has been disposed, and in any other case the call does nothing.
       /// Calling it again before the callback has set a renderer starts a second request.
       /// </summary>
       private void LoadAvatar(Gamer gamer)
       {
           if (avatarRenderer == null)
           {
               // UnloadAvatar acts only on a non-null renderer, and this branch runs only when the
               // renderer is null.
               UnloadAvatar();

               AvatarDescription.BeginGetFromGamer(gamer, LoadAvatarDescription, null);
           }

           // A disposed renderer is not set to null here. The avatar object is removed from the
           // avatar manager, and a new description is requested so that the callback can replace
           // the renderer.
           if (avatarRenderer != null && avatarRenderer.IsDisposed)
           {
               //create new one if device was lost
               sceneInterface.AvatarManager.Remove(avatarObject);
               AvatarDescription.BeginGetFromGamer(gamer, LoadAvatarDescription, null);
           }                
       }

       /// <summary>
       /// Disposes the current renderer and sets it to null, so the next LoadAvatar call will
       /// request a fresh description. A random description is put in place before disposal.
       /// </summary>
       private void UnloadAvatar()
       {
           if (avatarRenderer != null)
           {
               avatarDescription = AvatarDescription.CreateRandom();

               avatarRenderer.Dispose();
               avatarRenderer = null;
           }
       }

       /// <summary>
       /// Runs as the AsyncCallback of BeginGetFromGamer, so it may run on another thread.
       /// EndGetFromGamer returns the description, or throws if the request failed.
       /// </summary>
       private void LoadAvatarDescription(IAsyncResult result)
       {
           avatarDescription = AvatarDescription.EndGetFromGamer(result);

           // A valid description gets a new renderer that uses the camera's projection, and the
           // flag is set to true.
           if (avatarDescription.IsValid)
           {
               avatarRenderer = new AvatarRenderer(avatarDescription);
               avatarRenderer.Projection = Camera.projection;
               IsAvatarDescriptionValid = true;
           }
           else
           {
               // If the description is invalid, only the flag changes. avatarRenderer keeps its
               // previous value, which is null or a disposed renderer depending on which branch of
               // LoadAvatar made the request.
               IsAvatarDescriptionValid = false;
           }


       }

       #endregion
   }
}
