/*
 * Scans every C# source file under three folders next to this test's folder for content loads and
 * sound cue names, then checks the built Content folder against them. Code joins all the sources
 * into one string, Find runs a regex over it and keeps each distinct capture tuple, and Resolve
 * maps a captured type name to a real type. One test loads every asset as the requested type and
 * draws the sky box; the other plays every cue through the XACT banks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

// Every asset name and cue name in the code of either game has its placeholder in the built Content/ folder
[Collection("Game")]
public class ContentTests
{
    /// <summary>
    /// CallerFilePath fills path with this source file's location at compile time, so the root is
    /// the parent of the tests folder wherever the tests run.
    /// </summary>
    static string Code([CallerFilePath] string path = "")
    {
        string root = Path.Combine(Path.GetDirectoryName(path), "..");
        return string.Join("\n", new[] { "001_ExiZency", "002_MafiaGame", "stubs" }
            .SelectMany(d => Directory.EnumerateFiles(Path.Combine(root, d), "*.cs", SearchOption.AllDirectories))
            .Select(File.ReadAllText));
    }

    static IEnumerable<string[]> Find(string pattern)
    {
        // Group 0 is the whole match and is skipped, so each result holds only the captures; for
        // example, two Load<Model>("x") calls give one ["Model", "x"].
        return Regex.Matches(Code(), pattern).Select(m => m.Groups.Values.Skip(1).Select(g => g.Value).ToArray()).Distinct(new Same());
    }

    /// <summary>
    /// Arrays compare by reference by default, so Distinct needs this to drop repeated tuples.
    /// </summary>
    class Same : IEqualityComparer<string[]>
    {
        public bool Equals(string[] a, string[] b) => a.SequenceEqual(b);
        public int GetHashCode(string[] a) => string.Join("|", a).GetHashCode();
    }

    // The type the code asks for: a MonoGame type or a stand-in's
    static Type Resolve(string name)
    {
        // Single fails the test when no type, or more than one, in these namespaces has the name
        // in full or in short.
        string[] libraries = { "Microsoft.Xna.Framework", "SgMotion", "SynapseGaming.LightingSystem", "CustomAvatarAnimation" };
        return new[] { typeof(Game).Assembly, typeof(QualeNix.AnimationGO).Assembly }.SelectMany(a => a.GetTypes())
            .Single(t => (t.FullName == name || t.Name == name) && libraries.Any(l => (t.Namespace ?? "").StartsWith(l)));
    }

    [Fact]
    public void EveryAssetLoadsAsTheTypeTheCodeAsksFor()
    {
        using Game game = new Game();
        // The device manager joins the game's services, and one frame creates the graphics device
        // that loading textures and effects needs.
        new GraphicsDeviceManager(game);
        game.RunOneFrame();
        ContentManager content = new ContentManager(game.Services, "Content");
        // Load<T>("name"), with an optional @, gives [type, name]; SetTexture("name") counts as a
        // Texture2D load.
        var assets = Find(@"Load<\s*([\w.]+)\s*>\s*\(\s*@?""([^""]+)""").Concat(Find(@"SetTexture\(\s*""([^""]+)""").Select(n => new[] { "Texture2D", n[0] })).ToList();
        // Guards against the patterns silently matching nothing.
        Assert.True(assets.Count > 200);
        foreach (string[] asset in assets)
        {
            Type type = Resolve(asset[0]);
            // The type is known only at run time, so the generic Load is closed over it by
            // reflection.
            object loaded = typeof(ContentManager).GetMethod("Load").MakeGenericMethod(type).Invoke(content, new object[] { asset[1] });
            Assert.IsAssignableFrom(type, loaded);
        }

        // the sky box's effect compiles and draws the sky cube
        Effect sky = content.Load<Effect>("Models/SkyBox/Skybox");
        sky.Parameters["World"].SetValue(Matrix.Identity);
        sky.Parameters["View"].SetValue(Matrix.CreateLookAt(Vector3.Zero, Vector3.Forward, Vector3.Up));
        sky.Parameters["Projection"].SetValue(Matrix.CreatePerspectiveFieldOfView(1, 1, 0.1f, 10));
        sky.Parameters["CameraPosition"].SetValue(Vector3.Zero);
        sky.Parameters["SkyBoxTexture"].SetValue(content.Load<TextureCube>("Models/SkyBox/zs_skybox_v010"));
        ModelMesh cube = content.Load<Model>("Models/SkyBox/skycube").Meshes[0];
        cube.MeshParts[0].Effect = sky;
        cube.Draw();
    }

    [Fact]
    public void EveryCueThatTheCodePlaysIsInTheSoundBank()
    {
        // Matches a string literal compared with or assigned to SoundName, or passed to PlayCue or
        // GetCue; only names made of word characters count.
        var cues = Find(@"(?:SoundName\s*[!=]?=\s*|(?:PlayCue|GetCue)\(\s*)""(\w+)""").Select(c => c[0]).ToList();
        Assert.Contains("change_weapon", cues);
        // the Game of the test before may have shut the sound down
        World.ReviveAudio();
        using AudioEngine engine = new AudioEngine(@"Content\Audio\gameAudio.xgs");
        using WaveBank waves = new WaveBank(engine, @"Content\Audio\Wave Bank.xwb");
        using SoundBank sounds = new SoundBank(engine, @"Content\Audio\Sound Bank.xsb");
        engine.GetCategory("Default").SetVolume(0.3f);
        // The test passes only if every cue plays without throwing.
        foreach (string cue in cues)
            sounds.PlayCue(cue);
        engine.Update();
    }
}
