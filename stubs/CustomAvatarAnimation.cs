/* Stand-in for CustomAvatarAnimation, the XNA sample library of custom avatar animations: an animation's
   data (name, length, keyframes) loaded as content, and a player that keeps its place in time. No
   keyframe is applied: the avatar's bone transforms stay at the bind pose. */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;

namespace CustomAvatarAnimation
{
    public class Keyframe
    {
    }

    public class ExpressionKeyframe
    {
    }

    public class CustomAvatarAnimationData
    {
        public string Name;
        public TimeSpan Length;
        public List<Keyframe> Keyframes = new List<Keyframe>();
        public List<ExpressionKeyframe> ExpressionKeyframes = new List<ExpressionKeyframe>();
    }

    // Reads a placeholder animation: its name and its length in ticks, without keyframes
    public class CustomAvatarAnimationDataReader : ContentTypeReader<CustomAvatarAnimationData>
    {
        [ModuleInitializer]
        internal static void Register()
        {
            ContentTypeReaderManager.AddTypeCreator("CustomAvatarAnimation.CustomAvatarAnimationDataReader", () => new CustomAvatarAnimationDataReader());
        }

        protected override CustomAvatarAnimationData Read(ContentReader input, CustomAvatarAnimationData existingInstance)
        {
            CustomAvatarAnimationData data = new CustomAvatarAnimationData();
            data.Name = input.ReadString();
            data.Length = TimeSpan.FromTicks(input.ReadInt64());
            return data;
        }
    }

    // Plays an animation: the position runs on, loops or stops at the end
    public class CustomAvatarAnimationPlayer : IAvatarAnimation
    {
        // An avatar has 71 bones
        public const int BoneCount = 71;

        public TimeSpan Length { get; private set; }
        public TimeSpan CurrentPosition { get; set; }
        public ReadOnlyCollection<Matrix> BoneTransforms { get; private set; }

        public CustomAvatarAnimationPlayer(string name, TimeSpan length, List<Keyframe> keyframes, List<ExpressionKeyframe> expressionKeyframes)
        {
            Length = length;
            Matrix[] bones = new Matrix[BoneCount];
            for (int i = 0; i < BoneCount; i++)
                bones[i] = Matrix.Identity;
            BoneTransforms = new ReadOnlyCollection<Matrix>(bones);
        }

        public void Update(TimeSpan elapsedAnimationTime, bool loop)
        {
            TimeSpan position = CurrentPosition + elapsedAnimationTime;
            if (position >= Length)
            {
                if (loop && Length > TimeSpan.Zero)
                    position = TimeSpan.FromTicks(position.Ticks % Length.Ticks);
                else
                    position = Length;
            }
            CurrentPosition = position;
        }
    }
}
