/*
 * Places scene objects for the current level: one civilian at a spot chosen from static per-level
 * tables, the twelve central lights, the outer ground, building and direction block, plus small
 * circle and ladder helpers. PositionOneCivilian reads LevelBaseBuildingSide, BuildingBlockNumber
 * and BuildingFloorNumber at index currentLevel, so currentLevel and those tables must be set
 * before it runs. For the four straight sides it calls one of the ReturnTheCorrectOffset* methods
 * with EachLevelOffsetSelection and stores the result in the shared static localPOCOffset;
 * diagonal sides use fixed offsets. Each placer sets position and rotation before visibility and
 * the final Update or UpdateWorld call, so those calls see the new values.
 */
#region Using Statements

using System;
using Microsoft.Xna.Framework;
using SynapseGaming.LightingSystem.Core;

#endregion

namespace QualeNix
{
    public partial class SceneEnv
    {
        #region Position - One Civilian

        /// <summary>
        /// Builds the civilian's position as blockToBlockOffset times the block number, plus
        /// floorToFloorOffset times the floor number, plus a side-and-block offset. For example,
        /// block 1 and floor 2 give blockToBlockOffset + 2 * floorToFloorOffset + offset. A block
        /// number outside 0 to 2 leaves the old position but still sets the rotation; a side not
        /// listed sets neither. Visibility and Update run in every case.
        /// </summary>
        private static void PositionOneCivilian(int localCvlNumber)
        {
            // The side picks both the offset family and the facing; the block number picks the
            // member of that family.
            switch (LevelBaseBuildingSide[currentLevel])
            {
                case ZombieSide.South:
                    switch (BuildingBlockNumber[currentLevel])
                    {
                        case 0:
                            // localPOCOffset is a shared static field, so each call overwrites it
                            // and it keeps the last offset chosen until the next straight-side
                            // call.
                            localPOCOffset = SceneEnv.ReturnTheCorrectOffsetSouth0(SceneEnv.EachLevelOffsetSelection);
                            lstCivilians[localCvlNumber].body.position = blockToBlockOffset * BuildingBlockNumber[currentLevel] + floorToFloorOffset * BuildingFloorNumber[currentLevel] + localPOCOffset;
                            break;
                        case 1:
                            localPOCOffset = SceneEnv.ReturnTheCorrectOffsetSouth1(SceneEnv.EachLevelOffsetSelection);
                            lstCivilians[localCvlNumber].body.position = blockToBlockOffset * BuildingBlockNumber[currentLevel] + floorToFloorOffset * BuildingFloorNumber[currentLevel] + localPOCOffset;
                            break;
                        case 2:
                            localPOCOffset = SceneEnv.ReturnTheCorrectOffsetSouth2(SceneEnv.EachLevelOffsetSelection);

                            // Only on the south side's block 2, levels 9, 18 and 27 or higher use
                            // blockToBlockOffsetWithOutCorrection. For example, level 18 uses the
                            // uncorrected step and level 19 uses blockToBlockOffset. No other side
                            // has this level test.
                            if (currentLevel == 9 || currentLevel == 18 || currentLevel >= 27)
                            {
                                lstCivilians[localCvlNumber].body.position = blockToBlockOffsetWithOutCorrection * BuildingBlockNumber[currentLevel] + floorToFloorOffset * BuildingFloorNumber[currentLevel] + localPOCOffset;
                            }
                            else
                            {
                                lstCivilians[localCvlNumber].body.position = blockToBlockOffset * BuildingBlockNumber[currentLevel] + floorToFloorOffset * BuildingFloorNumber[currentLevel] + localPOCOffset;
                            }
                            break;
                    }
                    // The Y component alone sets the facing for each side: south 0, east 1.57,
                    // north 3.14, west -1.57.
                    lstCivilians[localCvlNumber].body.Rotation = new Vector3(0f, 0f, 0f);
                    break;

                // Diagonal sides ignore EachLevelOffsetSelection and use one fixed offset per
                // block. Their Y rotation lies between their neighbours: southwest's -0.77 lies
                // between south's 0 and west's -1.57.
                case ZombieSide.SouthWest:
                    switch (BuildingBlockNumber[currentLevel])
                    {
                        case 0:
                            lstCivilians[localCvlNumber].body.position = blockToBlockOffset * BuildingBlockNumber[currentLevel] + floorToFloorOffset * BuildingFloorNumber[currentLevel] + SceneEnv.southwestLevelOffset1;
                            break;
                        case 1:
                            lstCivilians[localCvlNumber].body.position = blockToBlockOffset * BuildingBlockNumber[currentLevel] + floorToFloorOffset * BuildingFloorNumber[currentLevel] + SceneEnv.southwestB1LevelOffset1;
                            break;
                        case 2:
                            lstCivilians[localCvlNumber].body.position = blockToBlockOffset * BuildingBlockNumber[currentLevel] + floorToFloorOffset * BuildingFloorNumber[currentLevel] + SceneEnv.southwestB2LevelOffset1;
                            break;
                    }
                    lstCivilians[localCvlNumber].body.Rotation = new Vector3(0f, -0.77f, 0f);
                    break;

                case ZombieSide.East:
                    switch (BuildingBlockNumber[currentLevel])
                    {
                        case 0:
                            localPOCOffset = SceneEnv.ReturnTheCorrectOffsetEast0(SceneEnv.EachLevelOffsetSelection);
                            lstCivilians[localCvlNumber].body.position = blockToBlockOffset * BuildingBlockNumber[currentLevel] + floorToFloorOffset * BuildingFloorNumber[currentLevel] + localPOCOffset;
                            break;
                        case 1:
                            localPOCOffset = SceneEnv.ReturnTheCorrectOffsetEast1(SceneEnv.EachLevelOffsetSelection);
                            lstCivilians[localCvlNumber].body.position = blockToBlockOffset * BuildingBlockNumber[currentLevel] + floorToFloorOffset * BuildingFloorNumber[currentLevel] + localPOCOffset;
                            break;
                        case 2:
                            localPOCOffset = SceneEnv.ReturnTheCorrectOffsetEast2(SceneEnv.EachLevelOffsetSelection);
                            lstCivilians[localCvlNumber].body.position = blockToBlockOffset * BuildingBlockNumber[currentLevel] + floorToFloorOffset * BuildingFloorNumber[currentLevel] + localPOCOffset;
                            break;
                    }
                    lstCivilians[localCvlNumber].body.Rotation = new Vector3(0f, 1.57f, 0f);
                    break;

                // Southeast mirrors southwest, with Y rotation 0.77, between south 0 and east
                // 1.57.
                case ZombieSide.SouthEast:
                    switch (BuildingBlockNumber[currentLevel])
                    {
                        case 0:
                            lstCivilians[localCvlNumber].body.position = blockToBlockOffset * BuildingBlockNumber[currentLevel] + floorToFloorOffset * BuildingFloorNumber[currentLevel] + SceneEnv.southeastLevelOffset1;
                            break;
                        case 1:
                            lstCivilians[localCvlNumber].body.position = blockToBlockOffset * BuildingBlockNumber[currentLevel] + floorToFloorOffset * BuildingFloorNumber[currentLevel] + SceneEnv.southeastB1LevelOffset1;
                            break;
                        case 2:
                            lstCivilians[localCvlNumber].body.position = blockToBlockOffset * BuildingBlockNumber[currentLevel] + floorToFloorOffset * BuildingFloorNumber[currentLevel] + SceneEnv.southeastB2LevelOffset1;
                            break;
                    }
                    lstCivilians[localCvlNumber].body.Rotation = new Vector3(0f, 0.77f, 0f);
                    break;

                case ZombieSide.North:
                    switch (BuildingBlockNumber[currentLevel])
                    {
                        case 0:
                            localPOCOffset = SceneEnv.ReturnTheCorrectOffsetNorth0(SceneEnv.EachLevelOffsetSelection);
                            lstCivilians[localCvlNumber].body.position = blockToBlockOffset * BuildingBlockNumber[currentLevel] + floorToFloorOffset * BuildingFloorNumber[currentLevel] + localPOCOffset;
                            break;
                        case 1:
                            localPOCOffset = SceneEnv.ReturnTheCorrectOffsetNorth1(SceneEnv.EachLevelOffsetSelection);
                            lstCivilians[localCvlNumber].body.position = blockToBlockOffset * BuildingBlockNumber[currentLevel] + floorToFloorOffset * BuildingFloorNumber[currentLevel] + localPOCOffset;
                            break;
                        case 2:
                            localPOCOffset = SceneEnv.ReturnTheCorrectOffsetNorth2(SceneEnv.EachLevelOffsetSelection);
                            lstCivilians[localCvlNumber].body.position = blockToBlockOffset * BuildingBlockNumber[currentLevel] + floorToFloorOffset * BuildingFloorNumber[currentLevel] + localPOCOffset;
                            break;
                    }
                    lstCivilians[localCvlNumber].body.Rotation = new Vector3(0f, 3.14f, 0f);
                    break;

                // Northeast uses 2.34, between east 1.57 and north 3.14; northwest below uses
                // -2.34 on the west side.
                case ZombieSide.NorthEast:
                    switch (BuildingBlockNumber[currentLevel])
                    {
                        case 0:
                            lstCivilians[localCvlNumber].body.position = blockToBlockOffset * BuildingBlockNumber[currentLevel] + floorToFloorOffset * BuildingFloorNumber[currentLevel] + SceneEnv.northeastLevelOffset1;
                            break;
                        case 1:
                            lstCivilians[localCvlNumber].body.position = blockToBlockOffset * BuildingBlockNumber[currentLevel] + floorToFloorOffset * BuildingFloorNumber[currentLevel] + SceneEnv.northeastB1LevelOffset1;
                            break;
                        case 2:
                            lstCivilians[localCvlNumber].body.position = blockToBlockOffset * BuildingBlockNumber[currentLevel] + floorToFloorOffset * BuildingFloorNumber[currentLevel] + SceneEnv.northeastB2LevelOffset1;
                            break;
                    }
                    lstCivilians[localCvlNumber].body.Rotation = new Vector3(0f, 2.34f, 0f);
                    break;

                case ZombieSide.West:
                    switch (BuildingBlockNumber[currentLevel])
                    {
                        case 0:
                            localPOCOffset = SceneEnv.ReturnTheCorrectOffsetWest0(SceneEnv.EachLevelOffsetSelection);
                            lstCivilians[localCvlNumber].body.position = blockToBlockOffset * BuildingBlockNumber[currentLevel] + floorToFloorOffset * BuildingFloorNumber[currentLevel] + localPOCOffset;
                            break;
                        case 1:
                            localPOCOffset = SceneEnv.ReturnTheCorrectOffsetWest1(SceneEnv.EachLevelOffsetSelection);
                            lstCivilians[localCvlNumber].body.position = blockToBlockOffset * BuildingBlockNumber[currentLevel] + floorToFloorOffset * BuildingFloorNumber[currentLevel] + localPOCOffset;
                            break;
                        case 2:
                            localPOCOffset = SceneEnv.ReturnTheCorrectOffsetWest2(SceneEnv.EachLevelOffsetSelection);
                            lstCivilians[localCvlNumber].body.position = blockToBlockOffset * BuildingBlockNumber[currentLevel] + floorToFloorOffset * BuildingFloorNumber[currentLevel] + localPOCOffset;
                            break;
                    }
                    lstCivilians[localCvlNumber].body.Rotation = new Vector3(0f, -1.57f, 0f);
                    break;

                case ZombieSide.NorthWest:
                    switch (BuildingBlockNumber[currentLevel])
                    {
                        case 0:
                            lstCivilians[localCvlNumber].body.position = blockToBlockOffset * BuildingBlockNumber[currentLevel] + floorToFloorOffset * BuildingFloorNumber[currentLevel] + SceneEnv.northwestLevelOffset1;
                            break;
                        case 1:
                            lstCivilians[localCvlNumber].body.position = blockToBlockOffset * BuildingBlockNumber[currentLevel] + floorToFloorOffset * BuildingFloorNumber[currentLevel] + SceneEnv.northwestB1LevelOffset1;
                            break;
                        case 2:
                            lstCivilians[localCvlNumber].body.position = blockToBlockOffset * BuildingBlockNumber[currentLevel] + floorToFloorOffset * BuildingFloorNumber[currentLevel] + SceneEnv.northwestB2LevelOffset1;
                            break;
                    }
                    lstCivilians[localCvlNumber].body.Rotation = new Vector3(0f, -2.34f, 0f);
                    break;
            }
            // Visibility is set after the transform, so the civilian is not drawn with shadows
            // until it has its new placement. Update then runs with the new values.
            lstCivilians[localCvlNumber].body.AnimationSceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
            lstCivilians[localCvlNumber].Update();
        }

        /// <summary>
        /// For block 0, selection 0, 1 and 2 return offsets 1 to 3. Any other value, including
        /// negative numbers and 3 or more, falls to offset 4. For example, -1 and 7 both give
        /// southLevelOffset4.
        /// </summary>
        public static Vector3 ReturnTheCorrectOffsetSouth0(int locSouthNum)
        {
            if (locSouthNum == 0)
            {
                return SceneEnv.southLevelOffset1;
            }
            else if (locSouthNum == 1)
            {
                return SceneEnv.southLevelOffset2;
            }
            else if (locSouthNum == 2)
            {
                return SceneEnv.southLevelOffset3;
            }
            else
            {
                return SceneEnv.southLevelOffset4;
            }
        }

        /// <summary>
        /// Block 1 has three offsets: 0 and 1 map to offsets 1 and 2, and any other value maps to
        /// offset 3. The same selection can therefore map to different slots on different blocks;
        /// for example, 3 gives offset 4 on block 0 but offset 3 here.
        /// </summary>
        public static Vector3 ReturnTheCorrectOffsetSouth1(int locSouthNum)
        {
            if (locSouthNum == 0)
            {
                return SceneEnv.southLevelB1Offset1;
            }
            else if (locSouthNum == 1)
            {
                return SceneEnv.southLevelB1Offset2;
            }
            else
            {
                return SceneEnv.southLevelB1Offset3;
            }
        }

        /// <summary>
        /// Block 2 has two offsets: 0 gives the first, and every other value, negative ones
        /// included, gives the second.
        /// </summary>
        public static Vector3 ReturnTheCorrectOffsetSouth2(int locSouthNum)
        {
            if (locSouthNum == 0)
            {
                return SceneEnv.southLevelB2Offset1;
            }
            else
            {
                return SceneEnv.southLevelB2Offset2;
            }
        }

        /// <summary>
        /// The east side uses the same four-way split as south block 0: 0, 1 and 2 pick offsets 1
        /// to 3, and anything else picks eastLevelOffset4.
        /// </summary>
        public static Vector3 ReturnTheCorrectOffsetEast0(int locEastNum)
        {
            if (locEastNum == 0)
            {
                return SceneEnv.eastLevelOffset1;
            }
            else if (locEastNum == 1)
            {
                return SceneEnv.eastLevelOffset2;
            }
            else if (locEastNum == 2)
            {
                return SceneEnv.eastLevelOffset3;
            }
            else
            {
                return SceneEnv.eastLevelOffset4;
            }
        }

        /// <summary>
        /// Three-way split for east block 1: 0 and 1 pick offsets 1 and 2, and any other value
        /// picks offset 3.
        /// </summary>
        public static Vector3 ReturnTheCorrectOffsetEast1(int locEastNum)
        {
            if (locEastNum == 0)
            {
                return SceneEnv.eastLevelB1Offset1;
            }
            else if (locEastNum == 1)
            {
                return SceneEnv.eastLevelB1Offset2;
            }
            else
            {
                return SceneEnv.eastLevelB1Offset3;
            }
        }

        /// <summary>
        /// Two-way split for east block 2: only 0 picks the first offset.
        /// </summary>
        public static Vector3 ReturnTheCorrectOffsetEast2(int locEastNum)
        {
            if (locEastNum == 0)
            {
                return SceneEnv.eastLevelB2Offset1;
            }
            else
            {
                return SceneEnv.eastLevelB2Offset2;
            }
        }

        /// <summary>
        /// Four-way split for north block 0: values outside 0 to 2 fall to northLevelOffset4.
        /// </summary>
        public static Vector3 ReturnTheCorrectOffsetNorth0(int locNorthNum)
        {
            if (locNorthNum == 0)
            {
                return SceneEnv.northLevelOffset1;
            }
            else if (locNorthNum == 1)
            {
                return SceneEnv.northLevelOffset2;
            }
            else if (locNorthNum == 2)
            {
                return SceneEnv.northLevelOffset3;
            }
            else
            {
                return SceneEnv.northLevelOffset4;
            }
        }

        /// <summary>
        /// Three-way split for north block 1, with the final else catching every value other than 0
        /// and 1.
        /// </summary>
        public static Vector3 ReturnTheCorrectOffsetNorth1(int locNorthNum)
        {
            if (locNorthNum == 0)
            {
                return SceneEnv.northLevelB1Offset1;
            }
            else if (locNorthNum == 1)
            {
                return SceneEnv.northLevelB1Offset2;
            }
            else
            {
                return SceneEnv.northLevelB1Offset3;
            }
        }

        /// <summary>
        /// Two-way split for north block 2: any nonzero selection returns northLevelB2Offset2.
        /// </summary>
        public static Vector3 ReturnTheCorrectOffsetNorth2(int locNorthNum)
        {
            if (locNorthNum == 0)
            {
                return SceneEnv.northLevelB2Offset1;
            }
            else
            {
                return SceneEnv.northLevelB2Offset2;
            }
        }

        /// <summary>
        /// Four-way split for west block 0, following the same pattern as the other straight sides.
        /// </summary>
        public static Vector3 ReturnTheCorrectOffsetWest0(int locWestNum)
        {
            if (locWestNum == 0)
            {
                return SceneEnv.westLevelOffset1;
            }
            else if (locWestNum == 1)
            {
                return SceneEnv.westLevelOffset2;
            }
            else if (locWestNum == 2)
            {
                return SceneEnv.westLevelOffset3;
            }
            else
            {
                return SceneEnv.westLevelOffset4;
            }
        }

        /// <summary>
        /// Three-way split for west block 1: 0 and 1 are explicit, and the rest return
        /// westLevelB1Offset3.
        /// </summary>
        public static Vector3 ReturnTheCorrectOffsetWest1(int locWestNum)
        {
            if (locWestNum == 0)
            {
                return SceneEnv.westLevelB1Offset1;
            }
            else if (locWestNum == 1)
            {
                return SceneEnv.westLevelB1Offset2;
            }
            else
            {
                return SceneEnv.westLevelB1Offset3;
            }
        }

        /// <summary>
        /// Two-way split for west block 2: 0 returns the first offset, and anything else returns
        /// the second.
        /// </summary>
        public static Vector3 ReturnTheCorrectOffsetWest2(int locWestNum)
        {
            if (locWestNum == 0)
            {
                return SceneEnv.westLevelB2Offset1;
            }
            else
            {
                return SceneEnv.westLevelB2Offset2;
            }
        }
        #endregion

        /// <summary>
        /// The body is empty, so calling this changes no state.
        /// </summary>
        public static void PositionAssets()
        {
        }

        #region Position - Lights
        /// <summary>
        /// Writes indices 0 to 11 directly, so lstCentralLights must already hold at least twelve
        /// lights before this runs. Each group of four shares a height and a colour, one light per
        /// axis direction.
        /// </summary>
        public static void PositionLights()
        {
            // Sets the ambient level that lies under all the central lights.
            ambientLight1.Intensity = 0.7f;

            // First ring at height 199, 150 units out along each horizontal axis. Each light
            // points down and back toward the vertical axis; for example, (0, 199, 150) aims along
            // (0, -1, -1).
            lstCentralLights[0].Position = new Vector3(0, 199, 150);
            lstCentralLights[0].Direction = new Vector3(0, -1, -1);
            lstCentralLights[0].DiffuseColor = Color.LightBlue.ToVector3();

            lstCentralLights[1].Position = new Vector3(0, 199, -150);
            lstCentralLights[1].Direction = new Vector3(0, -1, 1);
            lstCentralLights[1].DiffuseColor = Color.LightBlue.ToVector3();

            lstCentralLights[2].Position = new Vector3(150, 199, 0);
            lstCentralLights[2].Direction = new Vector3(-1, -1, 0);
            lstCentralLights[2].DiffuseColor = Color.LightBlue.ToVector3();

            lstCentralLights[3].Position = new Vector3(-150, 199, 0);
            lstCentralLights[3].Direction = new Vector3(1, -1, 0);
            lstCentralLights[3].DiffuseColor = Color.LightBlue.ToVector3();

            #region 2nd LEVEL Lights


            // Second ring at height 380, pulled in to 100 units, with the same inward and downward
            // aim.
            lstCentralLights[4].Position = new Vector3(0, 380, 100);
            lstCentralLights[4].Direction = new Vector3(0, -1, -1);
            lstCentralLights[4].DiffuseColor = Color.GreenYellow.ToVector3();

            lstCentralLights[5].Position = new Vector3(0, 380, -100);
            lstCentralLights[5].Direction = new Vector3(0, -1, 1);
            lstCentralLights[5].DiffuseColor = Color.GreenYellow.ToVector3();

            lstCentralLights[6].Position = new Vector3(100, 380, 0);
            lstCentralLights[6].Direction = new Vector3(-1, -1, 0);
            lstCentralLights[6].DiffuseColor = Color.GreenYellow.ToVector3();

            lstCentralLights[7].Position = new Vector3(-100, 380, 0);
            lstCentralLights[7].Direction = new Vector3(1, -1, 0);
            lstCentralLights[7].DiffuseColor = Color.GreenYellow.ToVector3();
            #endregion

            #region 3rd LEVEL Lights


            // Third ring at height 580, also 100 units out, in a third colour.
            lstCentralLights[8].Position = new Vector3(0, 580, 100);
            lstCentralLights[8].Direction = new Vector3(0, -1, -1);
            lstCentralLights[8].DiffuseColor = Color.OrangeRed.ToVector3();

            lstCentralLights[9].Position = new Vector3(0, 580, -100);
            lstCentralLights[9].Direction = new Vector3(0, -1, 1);
            lstCentralLights[9].DiffuseColor = Color.OrangeRed.ToVector3();

            lstCentralLights[10].Position = new Vector3(100, 580, 0);
            lstCentralLights[10].Direction = new Vector3(-1, -1, 0);
            lstCentralLights[10].DiffuseColor = Color.OrangeRed.ToVector3();

            lstCentralLights[11].Position = new Vector3(-100, 580, 0);
            lstCentralLights[11].Direction = new Vector3(1, -1, 0);
            lstCentralLights[11].DiffuseColor = Color.OrangeRed.ToVector3();
            #endregion


            // Angle, radius, intensity and enabled state go on every entry in the list, including
            // any beyond the twelve placed above. Those extra entries keep whatever position and
            // direction they already had.
            for (int i = 0; i < lstCentralLights.Count; i++)
            {
                lstCentralLights[i].Angle = 360f;
                lstCentralLights[i].Radius = 250;
                lstCentralLights[i].Intensity = 0.9f;
                lstCentralLights[i].Enabled = true;
            }
        }
        #endregion

        public static void PositionBuildingsOutside()
        {
            // The ground sits at y -2, just under the building and direction block at the origin.
            gameBaseGround.position = new Vector3(0, -2, 0);
            gameBaseGround.rotation = new Vector3(0, 0, 0);
            gameBaseGround.body.Visibility = ObjectVisibility.Rendered;
            // UpdateWorld comes after position and rotation so the object's world transform takes
            // up the new values; the same order repeats for the two objects below.
            gameBaseGround.UpdateWorld();

            BuildingOutside.position = new Vector3(0, 0, 0);
            BuildingOutside.rotation = new Vector3(0, 0, 0);
            BuildingOutside.body.Visibility = ObjectVisibility.Rendered;
            BuildingOutside.UpdateWorld();

            directionBlock.position = new Vector3(0, 0, 0);
            directionBlock.rotation = new Vector3(0, 0, 0);
            directionBlock.body.Visibility = ObjectVisibility.Rendered;
            directionBlock.UpdateWorld();
        }

        /// <summary>
        /// Picks a radius from RandomVarClass between minRadius and maxRadius, then offsets the
        /// center by that radius at the given angle in the XZ plane. Math.Cos and Math.Sin take
        /// radians. The Y offset is always 1 above the center; for example, center (10, 0, 0),
        /// radius 5 and angle 0 give (15, 1, 0).
        /// </summary>
        public static Vector3 GetPosInACircle(Vector3 center, int minRadius, int maxRadius, float angle)
        {
            int radius = RandomVarClass.GetRandomInt(minRadius, maxRadius);
            return (center + new Vector3((float)(radius * Math.Cos(angle)), 1f, (float)(radius * Math.Sin(angle))));
        }

        /// <summary>
        /// Maps ladder numbers in pairs to buildings 1 to 4: 0–1 give 1, 2–3 give 2, 4–5 give 3 and
        /// 6–7 give 4. Any other value, including negatives and 8 or more, gives 0. For example,
        /// ladder 5 returns 3.
        /// </summary>
        public static int GetTheBuildingNumber(int ladderNumber)
        {
            if (ladderNumber >= 0 && ladderNumber < 2)
            {
                return 1;
            }
            else if (ladderNumber >= 2 && ladderNumber < 4)
            {
                return 2;
            }
            else if (ladderNumber >= 4 && ladderNumber < 6)
            {
                return 3;
            }
            else if (ladderNumber >= 6 && ladderNumber <= 7)
            {
                return 4;
            }
            else
                return 0;
        }

        /// <summary>
        /// Returns a point around the origin with Y fixed at 0, unlike GetPosInACircle, which adds
        /// a center and a Y of 1. The angle is in radians; for example, radius 2 and angle π/2 give
        /// about (0, 0, 2).
        /// </summary>
        public static Vector3 GiveAPointOnARoundCircle(float radius, double angle)
        {
            return new Vector3((float)(radius * Math.Cos(angle)), 0, (float)(radius * Math.Sin(angle)));
        }
    }
}
