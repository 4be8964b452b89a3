using System;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

// Private members, by name
static class Private
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    /// <summary>
    /// For a name that is not a field, GetField returns null and the call throws
    /// NullReferenceException.
    /// </summary>
    public static T Get<T>(this object target, string field) => (T)target.GetType().GetField(field, Any).GetValue(target);

    public static void Set(this object target, string field, object value) => target.GetType().GetField(field, Any).SetValue(target, value);

    /// <summary>
    /// DoNotWrapExceptions lets the game's own exception reach the test instead of a
    /// TargetInvocationException.
    /// </summary>
    public static object Call(this object target, string method, params object[] args) =>
        target.GetType().GetMethod(method, Any).Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
}

// What a game test starts from and leaves behind
static class Fresh
{
    // The types' statics as a new process has them: zero, then their initializers run again
    public static void Statics(params Type[] types)
    {
        foreach (Type type in types)
        {
            // Constants and readonly statics are skipped because reflection cannot set them. The
            // initializer sets the readonly ones again.
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
                field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
            // The runtime runs a static constructor only once, so it is called here as plain IL
            // from a method owned by the type. Each type given needs a static initializer, or
            // TypeInitializer is null.
            DynamicMethod init = new DynamicMethod("init", null, Type.EmptyTypes, type, true);
            init.GetILGenerator().Emit(OpCodes.Call, type.TypeInitializer);
            init.GetILGenerator().Emit(OpCodes.Ret);
            init.Invoke(null, null);
        }
    }

    // Disposing a Game clears MonoGame's content readers: the stand-ins' again, as their module initializers add them
    public static void Readers()
    {
        // The runtime calls module initializers only once, so they are called again here to add
        // the readers.
        foreach (MethodInfo register in typeof(QualeNix.SceneEnv).Assembly.GetTypes().SelectMany(t => t.GetMethods(BindingFlags.Static | BindingFlags.NonPublic))
            .Where(m => m.IsDefined(typeof(ModuleInitializerAttribute))))
            register.Invoke(null, null);
    }
}

// A pad on player one: an SDL virtual controller in MonoGame's SDL, handed to GamePad as its event loop would
// (RunOneFrame polls no events). Dispose unplugs it.
sealed class Pad : IDisposable
{
    // SDL's controller buttons in SDL's order; its axes: left X, Y, right X, Y, triggers
    static readonly Buttons[] order = { Buttons.A, Buttons.B, Buttons.X, Buttons.Y, Buttons.Back, Buttons.BigButton, Buttons.Start, Buttons.LeftStick,
        Buttons.RightStick, Buttons.LeftShoulder, Buttons.RightShoulder, Buttons.DPadUp, Buttons.DPadDown, Buttons.DPadLeft, Buttons.DPadRight };
    readonly int index;
    readonly IntPtr joystick;
    bool unplugged;

    [DllImport("SDL2")] static extern int SDL_JoystickAttachVirtual(int type, int axes, int buttons, int hats);
    [DllImport("SDL2")] static extern int SDL_JoystickDetachVirtual(int index);
    [DllImport("SDL2")] static extern IntPtr SDL_JoystickOpen(int index);
    [DllImport("SDL2")] static extern void SDL_JoystickClose(IntPtr joystick);
    [DllImport("SDL2")] static extern int SDL_JoystickInstanceID(IntPtr joystick);
    [DllImport("SDL2")] static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
    [DllImport("SDL2")] static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);
    [DllImport("SDL2")] static extern void SDL_JoystickUpdate();

    static Pad()
    {
        // The SDL library MonoGame has loaded is reused, so these imports reach the same instance
        // the game polls.
        IntPtr sdl = (IntPtr)typeof(Game).Assembly.GetType("Sdl").GetField("NativeLibrary").GetValue(null);
        NativeLibrary.SetDllImportResolver(typeof(Pad).Assembly, (name, assembly, path) => name == "SDL2" ? sdl : IntPtr.Zero);
    }

    public Pad()
    {
        // a game controller (type 1)
        index = SDL_JoystickAttachVirtual(1, 6, order.Length, 0);
        joystick = SDL_JoystickOpen(index);
        // GamePad takes the device index when adding but the instance ID when removing.
        GamePadDevices("AddDevice", index);
    }

    static void GamePadDevices(string method, int device) => typeof(GamePad).GetMethod(method, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { device });

    // Holds these buttons (RightTrigger pulls the trigger) and sticks, lets go of the rest
    public void Hold(Buttons buttons = 0, float leftX = 0, float leftY = 0, float rightX = 0, float rightY = 0)
    {
        for (int i = 0; i < order.Length; i++)
            SDL_JoystickSetVirtualButton(joystick, i, (byte)((buttons & order[i]) != 0 ? 1 : 0));
        // SDL reads a trigger's whole axis: its least is let go, its most pulled
        float[] axes = { leftX, -leftY, rightX, -rightY, -1, (buttons & Buttons.RightTrigger) != 0 ? 1 : -1 };
        for (int i = 0; i < axes.Length; i++)
            SDL_JoystickSetVirtualAxis(joystick, i, (short)(axes[i] * short.MaxValue));
        // SDL takes up the virtual values only on this update, before GamePad reads them.
        SDL_JoystickUpdate();
    }

    public void Dispose()
    {
        // A second Dispose does nothing.
        if (unplugged)
            return;
        unplugged = true;
        GamePadDevices("RemoveDevice", SDL_JoystickInstanceID(joystick));
        SDL_JoystickClose(joystick);
        SDL_JoystickDetachVirtual(index);
    }
}
