/*
 * Checks how SunburnObject.UpdateWorld builds body.World from scale, rotation and position, and
 * how GetTheCurrentBB derives a box from that matrix; each test reads the result by transforming a
 * fixed point.
 */
using Microsoft.Xna.Framework;
using Xunit;
using Zombominous;

public class SunburnObjectTests
{
    [Fact]
    public void UpdateWorldScalesByTheVectorAndTranslates()
    {
        SunburnObject o = new SunburnObject(null);
        o.IsScaleAVector = true;
        o.scales = new Vector3(2, 3, 4);
        o.position = new Vector3(10, 20, 30);
        o.UpdateWorld();
        // Scale comes before translation: One becomes (2,3,4), then gains the position to give
        // (12,23,34).
        Assert.Equal(new Vector3(12, 23, 34), Vector3.Transform(Vector3.One, o.body.World));
    }

    [Fact]
    public void UpdateWorldScalesByTheSingleScaleWhenNotAVector()
    {
        SunburnObject o = new SunburnObject(null);
        o.scales = new Vector3(2, 3, 4);
        o.scale = 5;
        o.UpdateWorld();
        // Without IsScaleAVector set, the single scale 5 is used and the vector scales are
        // ignored.
        Assert.Equal(new Vector3(5, 5, 5), Vector3.Transform(Vector3.One, o.body.World));
    }

    [Fact]
    public void InverseWorldRotatesZThenXThenY()
    {
        // a quarter turn about X and about Y: the order of the two decides where the X axis lands
        SunburnObject o = new SunburnObject(null);
        o.rotation = new Vector3(MathHelper.PiOver2, MathHelper.PiOver2, 0);
        o.UpdateWorld();
        Vector3 normal = Vector3.Transform(Vector3.UnitX, o.body.World);
        o.inverseWorld = true;
        // With inverseWorld set, the same angles send UnitX elsewhere, which shows the rotation
        // order differs.
        o.UpdateWorld();
        Vector3 inverse = Vector3.Transform(Vector3.UnitX, o.body.World);
        AssertNear(new Vector3(0, 1, 0), normal);
        AssertNear(new Vector3(0, 0, -1), inverse);
    }

    [Fact]
    public void GetTheCurrentBBIsCentredOnTheWorldTranslation()
    {
        SunburnObject o = new SunburnObject(null);
        o.position = new Vector3(1, 2, 3);
        o.UpdateWorld();
        // Clearing position after UpdateWorld shows the box follows the world translation, not
        // this field.
        o.position = Vector3.Zero;
        o.bbSize = new Vector3(4, 6, 8);
        BoundingBox bb = o.GetTheCurrentBB();
        // Half the size on each side of (1,2,3) gives min (-1,-1,-1) and max (3,5,7).
        Assert.Equal(new Vector3(-1, -1, -1), bb.Min);
        Assert.Equal(new Vector3(3, 5, 7), bb.Max);
        // GetTheCurrentBB also writes the world translation back into position.
        Assert.Equal(new Vector3(1, 2, 3), o.position);
    }

    static void AssertNear(Vector3 expected, Vector3 actual)
    {
        // Quarter-turn rotations leave tiny float residues, so exact equality would fail.
        Assert.True(Vector3.Distance(expected, actual) < 1e-5f, expected + " != " + actual);
    }
}
