/* Stand-in for XNA 4's Microsoft.Xna.Framework.GamerServices (MonoGame has none): the Guide (trial
   mode, sign-in, marketplace, message boxes), signed-in gamers and Xbox avatars.
   - The game is unpaid: Guide.IsTrialMode is true unless a test sets Guide.SimulateTrialMode to false.
   - ShowMarketplace buys nothing. A message box closes at once, answered "cancel" (no button).
   - ShowSignIn signs in local gamers with fixed gamertags; nobody signs out.
   - Avatars are not drawn: a renderer is Ready once created and keeps its matrices and 71 bones. */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading;

namespace Microsoft.Xna.Framework.GamerServices
{
    public enum MessageBoxIcon
    {
        None
    }

    public static class Guide
    {
        // True (unpaid) until a test sets it false; the games never set it
        public static bool SimulateTrialMode { get; set; } = true;

        public static bool IsTrialMode
        {
            get { return SimulateTrialMode; }
        }

        // Sign-in, marketplace and message boxes close at once, so the Guide is never on screen
        public static bool IsVisible
        {
            get { return false; }
        }

        // Signs in a local gamer on each of the first paneCount player indices that has none
        public static void ShowSignIn(int paneCount, bool onlineOnly)
        {
            for (int i = 0; i < paneCount; i++)
                SignedInGamer.SignIn((PlayerIndex)i);
        }

        // Opens and closes the marketplace: nothing is bought, trial mode stays as it is
        public static void ShowMarketplace(PlayerIndex player)
        {
        }

        // The box is answered at once and the callback runs before this returns
        public static IAsyncResult BeginShowMessageBox(PlayerIndex player, string title, string text,
            IEnumerable<string> buttons, int focusButton, MessageBoxIcon icon, AsyncCallback callback, object state)
        {
            GuideAsyncResult result = new GuideAsyncResult(state, null);
            callback?.Invoke(result);
            return result;
        }

        // null: the box was cancelled, no button chosen
        public static int? EndShowMessageBox(IAsyncResult result)
        {
            return (int?)((GuideAsyncResult)result).Value;
        }
    }

    // An asynchronous call that has already finished, carrying its answer
    internal sealed class GuideAsyncResult : IAsyncResult
    {
        private ManualResetEvent waitHandle;

        public GuideAsyncResult(object state, object value)
        {
            AsyncState = state;
            Value = value;
        }

        public object Value { get; }
        public object AsyncState { get; }
        public bool CompletedSynchronously
        {
            get { return true; }
        }
        public bool IsCompleted
        {
            get { return true; }
        }
        public WaitHandle AsyncWaitHandle
        {
            get { return waitHandle ??= new ManualResetEvent(true); }
        }
    }

    public abstract class Gamer
    {
        private static readonly SignedInGamerCollection signedInGamers = new SignedInGamerCollection();

        protected Gamer(string gamertag)
        {
            Gamertag = gamertag;
        }

        public string Gamertag { get; }

        public static SignedInGamerCollection SignedInGamers
        {
            get { return signedInGamers; }
        }
    }

    // The gamer signed in on each player index, null where nobody is
    public sealed class SignedInGamerCollection
    {
        private readonly SignedInGamer[] gamers = new SignedInGamer[4];

        public SignedInGamer this[PlayerIndex index]
        {
            get { return gamers[(int)index]; }
            internal set { gamers[(int)index] = value; }
        }
    }

    public sealed class SignedInGamer : Gamer
    {
        private SignedInGamer(PlayerIndex playerIndex)
            : base("Player" + ((int)playerIndex + 1))
        {
            PlayerIndex = playerIndex;
            GameDefaults = new GameDefaults();
        }

        public PlayerIndex PlayerIndex { get; }
        public GameDefaults GameDefaults { get; }

        public static event EventHandler<SignedInEventArgs> SignedIn;

#pragma warning disable CS0067 // nobody signs out here; the games only subscribe
        public static event EventHandler<SignedOutEventArgs> SignedOut;
#pragma warning restore CS0067

        internal static void SignIn(PlayerIndex playerIndex)
        {
            if (SignedInGamers[playerIndex] != null)
                return;
            SignedInGamer gamer = new SignedInGamer(playerIndex);
            SignedInGamers[playerIndex] = gamer;
            SignedIn?.Invoke(gamer, new SignedInEventArgs(gamer));
        }
    }

    // A profile's settings, at their defaults
    public sealed class GameDefaults
    {
        public bool InvertYAxis
        {
            get { return false; }
        }
    }

    public class SignedInEventArgs : EventArgs
    {
        public SignedInEventArgs(SignedInGamer gamer)
        {
            Gamer = gamer;
        }

        public SignedInGamer Gamer { get; }
    }

    public class SignedOutEventArgs : EventArgs
    {
        public SignedOutEventArgs(SignedInGamer gamer)
        {
            Gamer = gamer;
        }

        public SignedInGamer Gamer { get; }
    }

    // Nothing to start: the Guide needs no pumping here
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game)
            : base(game)
        {
        }
    }

    public class AvatarDescription
    {
        public bool IsValid
        {
            get { return true; }
        }

        public static AvatarDescription CreateRandom()
        {
            return new AvatarDescription();
        }

        // The gamer's avatar is fetched at once; the callback runs before this returns
        public static IAsyncResult BeginGetFromGamer(Gamer gamer, AsyncCallback callback, object state)
        {
            GuideAsyncResult result = new GuideAsyncResult(state, new AvatarDescription());
            callback?.Invoke(result);
            return result;
        }

        public static AvatarDescription EndGetFromGamer(IAsyncResult result)
        {
            return (AvatarDescription)((GuideAsyncResult)result).Value;
        }
    }

    public enum AvatarRendererState
    {
        Ready
    }

    // Keeps its matrices; nothing is drawn
    public class AvatarRenderer : IDisposable
    {
        // The number of bones of an Xbox avatar skeleton
        private const int BoneCount = 71;

        private static readonly ReadOnlyCollection<Matrix> bindPose;
        private static readonly ReadOnlyCollection<int> parentBones;

        // Identity bind pose; bone 0 is the root, every other bone hangs from it
        static AvatarRenderer()
        {
            Matrix[] pose = new Matrix[BoneCount];
            int[] parents = new int[BoneCount];
            for (int i = 0; i < BoneCount; i++)
            {
                pose[i] = Matrix.Identity;
                parents[i] = i == 0 ? -1 : 0;
            }
            bindPose = Array.AsReadOnly(pose);
            parentBones = Array.AsReadOnly(parents);
        }

        public AvatarRenderer(AvatarDescription description)
        {
            World = Matrix.Identity;
            View = Matrix.Identity;
            Projection = Matrix.Identity;
        }

        public Matrix World { get; set; }
        public Matrix View { get; set; }
        public Matrix Projection { get; set; }

        public AvatarRendererState State
        {
            get { return AvatarRendererState.Ready; }
        }

        public ReadOnlyCollection<Matrix> BindPose
        {
            get { return bindPose; }
        }

        public ReadOnlyCollection<int> ParentBones
        {
            get { return parentBones; }
        }

        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            IsDisposed = true;
        }
    }

    // An avatar animation: its pose (one matrix per bone) at CurrentPosition
    public interface IAvatarAnimation
    {
        ReadOnlyCollection<Matrix> BoneTransforms { get; }
        TimeSpan CurrentPosition { get; set; }
        TimeSpan Length { get; }
        void Update(TimeSpan elapsedAnimationTime, bool loop);
    }
}
