#!/usr/bin/env python3
"""Writes the games' placeholder content into this folder: for every name the code passes to
Content.Load<T>("...") or to a DPSF SetTexture("..."), a blank asset of that type, and the three XACT
files holding every cue name the code plays, each a short silence. Textures, models, the sky-box
effect and the stand-ins' assets are written here directly; SpriteFonts are built by mgcb (the
repository's dotnet tool, from DejaVu Sans) and the Song's silent .ogg by oggenc; without those tools
the committed files are kept. Run: python3 Content/make_content.py"""
import pathlib, re, shutil, struct, subprocess, tempfile

OUT = pathlib.Path(__file__).resolve().parent
ROOT = OUT.parent
CODE = [p for d in ("001_ExiZency", "002_MafiaGame", "stubs") for p in (ROOT / d).rglob("*.cs")]
TEXT = "\n".join(p.read_text("utf-8-sig", "replace") for p in CODE)
CLIPS = sorted(set(re.findall(r'(?:PlayAnimation\(|AnimationClips\[|\.Name\s*!=\s*)"(\w+)"', TEXT)))
CUES = sorted(set(re.findall(r'(?:SoundName\s*[!=]?=\s*|(?:PlayCue|GetCue)\(\s*)"(\w+)"', TEXT)
                  + re.findall(r'"(\w+)"', " ".join(re.findall(r'Sounds\s*=\s*new string\[\]\s*\{([^}]*)\}', TEXT)))))
u8, i32, u16, f32 = (lambda v: struct.pack("<B", v)), (lambda v: struct.pack("<i", v)), (lambda v: struct.pack("<H", v)), (lambda *v: struct.pack("<%df" % len(v), *v))


def s7(n):  # 7-bit encoded length, as .NET's BinaryWriter writes it
    b = b""
    while n >= 0x80:
        b, n = b + u8(n & 0x7F | 0x80), n >> 7
    return b + u8(n)


def st(s):
    return s7(len(s.encode())) + s.encode()


def xnb(name, readers, body, shared=0):
    readers = [r if "." in r else "Microsoft.Xna.Framework.Content." + r for r in readers]
    data = s7(len(readers)) + b"".join(st(r) + i32(0) for r in readers) + s7(shared) + body
    path = OUT / (name + ".xnb")
    path.parent.mkdir(parents=True, exist_ok=True)
    path.write_bytes(b"XNBd\x05\x00" + i32(len(data) + 10) + data)


def texture(name):  # 1x1 opaque black, SurfaceFormat.Color; ExiZency's hurt overlay, drawn over the play, transparent
    pixel = bytes(4) if name == "Textures/General/blood_3" else bytes([0, 0, 0, 255])
    xnb(name, ["Texture2DReader"], s7(1) + i32(0) + i32(1) + i32(1) + i32(1) + i32(4) + pixel)


def model(name):  # one bone, one mesh: a unit cube with position, normal and texture coordinate, drawn by a BasicEffect
    corners = [(x, y, z) for x in (-.5, .5) for y in (-.5, .5) for z in (-.5, .5)]
    verts = b"".join(f32(*c, *(2 * v for v in c), c[0] + .5, c[1] + .5) for c in corners)
    faces = [(0, 1, 3, 2), (4, 6, 7, 5), (0, 4, 5, 1), (2, 3, 7, 6), (0, 2, 6, 4), (1, 5, 7, 3)]
    index = b"".join(u16(i) for a, b, c, d in faces for i in (a, b, c, a, c, d))
    body = s7(1) + i32(1) + s7(2) + st("Root") + f32(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1) + u8(0) + i32(0)
    body += i32(1) + s7(2) + st("Mesh") + u8(1) + f32(0, 0, 0, .87) + s7(0) + i32(1)
    body += i32(0) + i32(8) + i32(0) + i32(12) + s7(0) + s7(1) + s7(2) + s7(3) + u8(1) + s7(0)
    decl = i32(32) + i32(3) + i32(0) + i32(2) + i32(0) + i32(0) + i32(12) + i32(2) + i32(3) + i32(0) + i32(24) + i32(1) + i32(2) + i32(0)
    body += s7(3) + decl + i32(8) + verts + s7(5) + u8(1) + i32(len(index)) + index
    body += s7(6) + s7(0) + f32(1, 1, 1, 0, 0, 0, 0, 0, 0, 16, 1) + u8(0)
    xnb(name, ["ModelReader", "StringReader", "VertexBufferReader", "VertexDeclarationReader", "IndexBufferReader", "BasicEffectReader"], body, 3)


def skinned_model(name):  # SgMotion stand-in: its model, one bone, and every clip the code plays, a second each
    model(name + "_model")
    body = s7(1) + st(name.split("/")[-1] + "_model") + i32(1) + i32(len(CLIPS))
    xnb(name, ["SgMotion.SkinnedModelReader"], body + b"".join(st(c) + struct.pack("<q", 10**7) for c in CLIPS))


def texture_cube(name):
    xnb(name, ["TextureCubeReader"], s7(1) + i32(0) + i32(1) + i32(1) + (i32(4) + bytes(4)) * 6)


VS = """uniform vec4 vs_uniforms_vec4[13];
uniform vec4 posFixup;
attribute vec4 vs_v0;
varying vec3 vTexCoord;
void main()
{
    mat4 world = mat4(vs_uniforms_vec4[0], vs_uniforms_vec4[1], vs_uniforms_vec4[2], vs_uniforms_vec4[3]);
    mat4 view = mat4(vs_uniforms_vec4[4], vs_uniforms_vec4[5], vs_uniforms_vec4[6], vs_uniforms_vec4[7]);
    mat4 projection = mat4(vs_uniforms_vec4[8], vs_uniforms_vec4[9], vs_uniforms_vec4[10], vs_uniforms_vec4[11]);
    vec4 worldPosition = vs_v0 * world;
    vTexCoord = worldPosition.xyz - vs_uniforms_vec4[12].xyz;
    gl_Position = worldPosition * view * projection;
    gl_Position.y = gl_Position.y * posFixup.y;
    gl_Position.xy += posFixup.zw * gl_Position.ww;
    gl_Position.z = gl_Position.z * 2.0 - gl_Position.w;
}
"""
PS = """#ifdef GL_ES
precision mediump float;
#endif
uniform samplerCube ps_s0;
varying vec3 vTexCoord;
void main()
{
    gl_FragColor = textureCube(ps_s0, normalize(vTexCoord));
}
"""


def sky_effect(name):  # MGFX 10 for OpenGL: technique Skybox, pass Pass1 (no render states), GLSL shaders
    cb = i32(1) + st("vs_uniforms_vec4") + struct.pack("<h", 208) + i32(4) + b"".join(i32(p) + u16(64 * p) for p in range(4))
    vs = u8(1) + i32(len(VS)) + VS.encode() + u8(0) + u8(1) + u8(0) + u8(1) + st("vs_v0") + u8(0) + u8(0) + struct.pack("<h", 0)
    ps = u8(0) + i32(len(PS)) + PS.encode() + u8(1) + u8(1) + u8(0) + u8(0) + u8(0) + st("ps_s0") + u8(4) + u8(0) + u8(0)
    params = b"".join(u8(2) + u8(3) + st(n) + st("") + i32(0) + u8(4) + u8(4) + i32(0) + i32(0) + bytes(64) for n in ("World", "View", "Projection"))
    params += u8(1) + u8(3) + st("CameraPosition") + st("") + i32(0) + u8(1) + u8(3) + i32(0) + i32(0) + bytes(12)
    params += u8(3) + u8(9) + st("SkyBoxTexture") + st("") + i32(0) + u8(0) + u8(0) + i32(0) + i32(0)
    tech = i32(1) + st("Skybox") + i32(0) + i32(1) + st("Pass1") + i32(0) + i32(0) + i32(1) + u8(0) + u8(0) + u8(0)
    mgfx = b"MGFX" + u8(10) + u8(0) + i32(0x5CB0E001) + cb + i32(2) + vs + ps + i32(5) + params + tech + b"MGFX"
    xnb(name, ["EffectReader"], s7(1) + i32(len(mgfx)) + mgfx)


def song(name):  # a second of silence; the .ogg sits beside the XNB
    ogg = OUT / (name + ".ogg")
    if shutil.which("oggenc"):
        ogg.parent.mkdir(parents=True, exist_ok=True)
        subprocess.run(["oggenc", "-Q", "--serial", "1", "--raw", "--raw-chan=1", "--raw-rate=22050", "-o", str(ogg), "-"], input=bytes(44100), check=True)
    xnb(name, ["SongReader", "Int32Reader"], s7(1) + st(ogg.name) + s7(2) + i32(1000))


FONT_SIZES = {"smallFont": 12, "HowToPlay": 14, "MenuFont": 18, "LoadingFont": 24}


def fonts(names):  # DejaVu Sans through mgcb (ASCII, '?' for any other character)
    if subprocess.run(["dotnet", "tool", "restore"], cwd=ROOT, capture_output=True).returncode:
        return print("mgcb not found: the committed SpriteFonts are kept")
    with tempfile.TemporaryDirectory() as tmp:
        args = []
        for name in names:
            src = pathlib.Path(tmp, name + ".spritefont")
            src.parent.mkdir(parents=True, exist_ok=True)
            src.write_text(f"""<?xml version="1.0" encoding="utf-8"?>
<XnaContent xmlns:Graphics="Microsoft.Xna.Framework.Content.Pipeline.Graphics"><Asset Type="Graphics:FontDescription">
<FontName>/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf</FontName><Size>{FONT_SIZES.get(src.stem, 20)}</Size>
<Spacing>0</Spacing><UseKerning>true</UseKerning><Style>Regular</Style><DefaultCharacter>?</DefaultCharacter>
<CharacterRegions><CharacterRegion><Start>&#32;</Start><End>&#126;</End></CharacterRegion></CharacterRegions>
</Asset></XnaContent>""")
            args.append("/build:" + name + ".spritefont")
        subprocess.run(["dotnet", "mgcb", "/rebuild", "/workingDir:" + tmp, "/platform:DesktopGL", "/outputDir:" + str(OUT), "/intermediateDir:" + tmp + "/obj", *args],
                       cwd=ROOT, check=True)


def xact():  # XACT 3 files as MonoGame's AudioEngine, WaveBank and SoundBank read them; every cue plays one silent wave
    (OUT / "Audio").mkdir(exist_ok=True)
    cats = [("Global", 0xFFFF), ("Default", 0), ("Music", 0)]
    names = b"".join(n.encode() + b"\0" for n, _ in cats)
    head = b"XGSF" + u16(46) + u16(42) + u16(0) + bytes(9) + u16(3) + bytes(12)
    xgs = head + i32(77) + i32(107 + len(names)) + bytes(16) + i32(107) + i32(107 + len(names)) + bytes(12)
    (OUT / "Audio/gameAudio.xgs").write_bytes(xgs + b"".join(u8(255) + bytes(5) + u16(p) + u8(180) + u8(2) for _, p in cats) + names)
    wave = bytes(4410)  # 0.1 s of 16-bit mono silence at 22050 Hz
    bank = i32(0) + i32(1) + b"Wave Bank".ljust(64, b"\0") + i32(24) + i32(64) + i32(4) + bytes(12)
    entry = i32(2205 << 4) + struct.pack("<I", 1 << 2 | 22050 << 5 | 2 << 23 | 1 << 31) + i32(0) + i32(len(wave)) + bytes(8)
    segs = i32(52) + i32(96) + i32(148) + i32(24) + bytes(16) + i32(172) + i32(len(wave))
    (OUT / "Audio/Wave Bank.xwb").write_bytes(b"WBND" + i32(46) + i32(44) + segs + bank + entry + wave)
    cue_names = b"".join(c.encode() + b"\0" for c in CUES)
    sound, cues = 74 + 64 + len(cue_names), 74 + 64 + len(cue_names) + 12
    head = b"SDBK" + u16(46) + u16(43) + u16(0) + bytes(9) + u16(len(CUES)) + u16(0) + bytes(4) + u8(1) + u16(1) + u16(len(cue_names)) + u16(0)
    head += i32(cues) + i32(0) + i32(138) + bytes(12) + i32(74) + bytes(12)
    sound_rec = u8(0) + u16(1) + u8(180) + u16(0) + u8(0) + u16(12) + u16(0) + u8(0)
    (OUT / "Audio/Sound Bank.xsb").write_bytes(head + b"Wave Bank".ljust(64, b"\0") + cue_names + sound_rec + (u8(0) + i32(sound)) * len(CUES))


def stand_in(cls, body=b""):  # the SunBurn and CustomAvatarAnimation stand-ins' content
    return lambda name: xnb(name, [cls], s7(1) + body(name) if callable(body) else s7(1) + body)


WRITERS = {"Texture2D": texture, "Model": model, "SkinnedModel": skinned_model, "TextureCube": texture_cube, "Effect": sky_effect,
           "Song": song, "Scene": stand_in("SynapseGaming.LightingSystem.Core.SceneReader"),
           "SceneEnvironment": stand_in("SynapseGaming.LightingSystem.Core.SceneEnvironmentReader", f32(10000)),
           "ContentRepository": stand_in("SynapseGaming.LightingSystem.Core.ContentRepositoryReader"),
           "CustomAvatarAnimationData": stand_in("CustomAvatarAnimation.CustomAvatarAnimationDataReader",
                                                   lambda n: st(n.split("/")[-1]) + struct.pack("<q", 10**7))}

if __name__ == "__main__":
    assets = {(t.split(".")[-1], n) for t, n in re.findall(r'Load<\s*([\w.]+)\s*>\s*\(\s*@?"([^"]+)"', TEXT)}
    assets |= {("Texture2D", n) for n in re.findall(r'SetTexture\(\s*"([^"]+)"', TEXT)}
    for kind, name in sorted(assets):
        if kind != "SpriteFont":
            WRITERS[kind](name)
    fonts(sorted(n for k, n in assets if k == "SpriteFont"))
    xact()
    print(len(assets), "assets,", len(CUES), "cues,", len(CLIPS), "clips")
