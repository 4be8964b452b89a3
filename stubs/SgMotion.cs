/* Stand-in for SgMotion, the skinned-model animation library: a SkinnedModel holds its model, bind-pose
   bones and named clips (an unknown clip name throws KeyNotFoundException), and the AnimationController
   plays and loops those clips in time (a cross-fade starts the new clip at once). No skinning is
   computed: the bone transforms stay at the bind pose. */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace SgMotion
{
    public class AnimationClip
    {
        public string Name;
        public TimeSpan Duration;

        public AnimationClip(string name, TimeSpan duration)
        {
            Name = name;
            Duration = duration;
        }
    }

    public class SkinnedModel
    {
        public Model Model;
        public List<Matrix> SkeletonBones = new List<Matrix>();
        public Dictionary<string, AnimationClip> AnimationClips = new Dictionary<string, AnimationClip>();
    }

    // Reads a placeholder skinned model: the model as an external reference, the bone count, then each clip's name and length in ticks
    public class SkinnedModelReader : ContentTypeReader<SkinnedModel>
    {
        [ModuleInitializer]
        internal static void Register()
        {
            ContentTypeReaderManager.AddTypeCreator("SgMotion.SkinnedModelReader", () => new SkinnedModelReader());
        }

        protected override SkinnedModel Read(ContentReader input, SkinnedModel existingInstance)
        {
            SkinnedModel skinnedModel = new SkinnedModel();
            skinnedModel.Model = input.ReadExternalReference<Model>();
            int boneCount = input.ReadInt32();
            for (int i = 0; i < boneCount; i++)
                skinnedModel.SkeletonBones.Add(Matrix.Identity);
            int clipCount = input.ReadInt32();
            for (int i = 0; i < clipCount; i++)
            {
                string name = input.ReadString();
                skinnedModel.AnimationClips[name] = new AnimationClip(name, TimeSpan.FromTicks(input.ReadInt64()));
            }
            return skinnedModel;
        }
    }
}

namespace SgMotion.Controllers
{
    public class AnimationController
    {
        List<Matrix> skeletonBones;

        public bool LoopEnabled = true;
        public AnimationClip AnimationClip;
        public TimeSpan Time;
        public Matrix[] SkinnedBoneTransforms;

        public AnimationController(List<Matrix> skeletonBones)
        {
            this.skeletonBones = skeletonBones;
            SkinnedBoneTransforms = skeletonBones.ToArray();
        }

        public void StartClip(AnimationClip clip)
        {
            AnimationClip = clip;
            Time = TimeSpan.Zero;
        }

        public void CrossFade(AnimationClip clip, TimeSpan fadeTime)
        {
            StartClip(clip);
        }

        public void Update(TimeSpan elapsedTime, Matrix parent)
        {
            if (AnimationClip == null)
                return;
            Time += elapsedTime;
            if (Time > AnimationClip.Duration)
            {
                if (LoopEnabled && AnimationClip.Duration > TimeSpan.Zero)
                    Time = TimeSpan.FromTicks(Time.Ticks % AnimationClip.Duration.Ticks);
                else
                    Time = AnimationClip.Duration;
            }
            for (int i = 0; i < SkinnedBoneTransforms.Length; i++)
                SkinnedBoneTransforms[i] = skeletonBones[i] * parent;
        }
    }
}
