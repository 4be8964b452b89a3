using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;



using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Rendering;







namespace QualeNix
{
    /// <summary>
    /// Animation GameObject
    /// </summary>
    public class AnimationGO 
    {
       
        /// <summary>
        /// Stored and returned through ActiveAnimationClip only. Nothing in this class reads it to
        /// choose a clip.
        /// </summary>
        internal int activeAnimationClip;

        internal SgMotion.SkinnedModel skinnedModel;
        internal SgMotion.Controllers.AnimationController animationController;
        SceneObject animationSceneObject;

        internal Vector3 position;
        internal Vector3 scale;
        Vector3 rotation;
        /// <summary>
        /// This lifts the collision box centre 3 units above position. With position (0,0,0) and
        /// bbSize (2,6,2) the box spans (-1,0,-1) to (1,6,1).
        /// </summary>
        Vector3 bbOffset = new Vector3(0, 3, 0);

        internal String currentAction;
        public Vector3 bbSize;
        public Vector3 prevPropPosition;
        public Vector3 currentPropPosition;

        /// <summary>
        /// Bones in world space required to move the prop to the same position as 
        /// the weapon when rendering. Prop needs to move back to its original position
        /// when it is dropped.
        /// </summary>
        public List<Matrix> bonesWorldSpace;

        public SceneObject AnimationSceneObject
        {
            get { return animationSceneObject; }
            set { animationSceneObject = value; }
        }

        public bool PlayInLoop
        {
            set
            {
                // The setter ignores a null controller. The getter reads the controller without a
                // null check.
                if (animationController != null)
                    animationController.LoopEnabled = value;
            }
            get
            {
                return animationController.LoopEnabled;
            }
        }
        public String CurrentAction
        {
            get { return currentAction; }
        }

        public Vector3 BoundingBoxSize
        {
            get { return bbSize; }
            set { bbSize = value; }
        }

        public Vector3 Rotation
        {
            get { return rotation; }
            set { rotation = value; }
        }

        /// <summary>
        /// Bounding box used for collision.
        /// </summary>
        public BoundingBox BoundingBox
        {
            get
            {
                return new BoundingBox(position + bbOffset  - bbSize/2f, position + bbOffset + bbSize/2f);
            }
        }

        public SgMotion.Controllers.AnimationController AnimationController
        {
            get { return animationController; }
        }

        public int ActiveAnimationClip
        {
            get { return activeAnimationClip; }
            set { activeAnimationClip = value; }
        }

        /// <summary>
        /// Constructor to load the model.
        /// </summary>
        /// <param name="Model"></param>
        public AnimationGO(SgMotion.SkinnedModel Model)
        {
            // Load animated model.
            skinnedModel = Model;

        
   
            // Create scene object based on the model.
            animationSceneObject = new SceneObject(skinnedModel.Model);
            // Shown and shadow-casting from the start, with an identity world matrix until a
            // caller sets one.
            animationSceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
            animationSceneObject.World = Matrix.Identity;
      
            // Create animation controller to manage the skeleton animations.
            animationController = new SgMotion.Controllers.AnimationController(skinnedModel.SkeletonBones);
            // The model must contain a clip named "Idle", because construction always starts it.
            animationController.StartClip(skinnedModel.AnimationClips["Idle"]);
        }

        /// <summary>
        /// Game logic. This function updates the animating model's animation and skeleton.
        /// </summary>
        public void Update()
        {
            if (!(animationController == null))
            {
                // Update the mesh pose.
                animationSceneObject.SkinBones = animationController.SkinnedBoneTransforms;
                // Engine.globalUpdateTime must already be set, so this may only run inside the
                // game's Update.
                animationController.Update(Engine.globalUpdateTime.ElapsedGameTime, Matrix.Identity);
            }
        }

        /// <summary>
        /// Play animation based on the animationController.
        /// </summary>
        public void PlayAnimation(string action, TimeSpan fadeTime)
        {
            // currentAction changes only when a cross-fade actually starts. Otherwise it keeps
            // naming the previous action.
            if ( !(animationController == null) && skinnedModel.AnimationClips[action] != null)
            {
                currentAction = action;
                // fadeTime is how long the current clip blends into the new one.
                animationController.CrossFade(skinnedModel.AnimationClips[action], fadeTime);
                
            }
        }
    }
}
