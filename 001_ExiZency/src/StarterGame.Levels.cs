/*
 * Runs the main game's level flow and shop on state shared through SceneEnv and on fields of this
 * partial game class such as gameSubState, selectedIndex, moveLeft, moveRight and the two slide
 * offsets. CheckPlayerHealthAndCivilians and CheckLevelEndedOrNot switch gameSubState to
 * LevelEnded when the player dies, a resident dies or the mode's kill quota for currentLevel is
 * met. LevelStartParametersSet and LevelChangeParametersSet hide the objects in the helicopter,
 * zombie, trap, civilian and barrel lists and zero the per-level counters, and the second one also
 * advances currentLevel. Shopping spends BloodSplatterCount on items, drives the sliding item
 * carousel through MoveShoppingItemScreen, and on X calls LevelChangeParametersSet before moving
 * to LevelStart.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using SynapseGaming.LightingSystem.Core;
using Zombominous;

namespace QualeNix
{
	
	/// <summary>
	/// Main Game Class
	/// </summary>
	public partial class StarterGame : Game
	{
        // checking the zombie men or healthy people health and setting games state to end of level
        private void CheckPlayerHealthAndCivilians()
		{
			// While health is at or below zero, the game-over and forced-end flags and the "You
			// Died!" text are set again on every call, but the level only ends after the death
			// delay below has passed.
			if (SceneEnv.PlayerHealth <= 0)
			{
				SceneEnv.IsGameOver = true;
				SceneEnv.IsLevelForcedToEnd = true;
				SceneEnv.LevelForceEndingString = "You Died!";
				// IsPlayerDiedNFalling makes this block run once per death, so playerDeathCT's
				// timeFlagStart is cleared only on the first dead frame and not again while the
				// 1.5 second check below is polled.
				if (!SceneEnv.IsPlayerDiedNFalling)
				{
					SceneEnv.IsPlayerDiedNFalling = true;
					SceneEnv.playerDeathCT.timeFlagStart = false;
				}
				// When the 1.5 second counter reports true, the level ends and the falling flag is
				// cleared, so a later death goes through the same sequence again.
				if (SceneEnv.playerDeathCT.CheckTimeCounter(1.5f))
				{
					gameSubState = GameMainGameSubState.LevelEnded;
					SceneEnv.IsPlayerDiedNFalling = false;
				}
			}
			// Health is not changed here, so a civilian that stays at or below zero adds one to
			// NoOfCiviliansDied on every pass through this loop.
			for (int i = 0; i < SceneEnv.lstCivilians.Count; i++)
			{
				if (SceneEnv.lstCivilians[i].Health <= 0)
				{
					SceneEnv.IsLevelForcedToEnd = true;
					SceneEnv.NoOfCiviliansDied++;
					// The first death shows "Lost One Resident" and later ones show "Lost One More
					// Resident". For example, a count of 1 gives the first text, and a count of 3
					// gives the second text and also sets IsGameOver below.
					if (SceneEnv.NoOfCiviliansDied <= 1)
					{
						SceneEnv.LevelForceEndingString = "Lost One Resident";
					}
					else
					{
						SceneEnv.LevelForceEndingString = "Lost One More Resident";
					}
					if (SceneEnv.NoOfCiviliansDied >= 3)
					{
						SceneEnv.IsGameOver = true;
					}
					// Any dead civilian ends the level whatever the count, and the count only
					// decides whether the game is also over.
					gameSubState = GameMainGameSubState.LevelEnded;
				}
			}
		}
		

		// Check if the level is ended by killing the numbers mentioned for killing in each level
		private void CheckLevelEndedOrNot()
		{
			// Each mode compares its shot counters with a per-level quota array indexed by
			// currentLevel, so each array needs at least currentLevel + 1 entries. Mode 4 has no
			// branch here, so this method never ends a level in that mode.
			if (SceneEnv.CurrentGameModeNumber == 0) // check RAID MODE
			{
				if (SceneEnv.NoOfRoofZMansShot >= SceneEnv.NoOfRoofZMansPerLevel[SceneEnv.currentLevel] &&
						SceneEnv.NoOfSlidingZMansShot >= SceneEnv.NoOfSlidingZMansPerLevel[SceneEnv.currentLevel])
				{
					// Meeting the quota on the final raid level (29 or above) counts as finishing
					// the game. IsLevelForcedToEnd is set false to set this apart from an ending
					// caused by a death, and IsGameOver is set true.
					if (SceneEnv.currentLevel >= 29)
					{
						SceneEnv.IsLevelForcedToEnd = false;
						SceneEnv.IsGameOver = true;
						gameSubState = GameMainGameSubState.LevelEnded;
					}
					else
					{
						gameSubState = GameMainGameSubState.LevelEnded;
					}
				}
			}
			else if (SceneEnv.CurrentGameModeNumber == 1) // check SEIZE MODE
			{
				// Seize mode counts only the heli zombie men shot against NoOfHeliZMansPerLevel,
				// and its final level is 20.
				if (SceneEnv.NoOfHeliZMansShot >= SceneEnv.NoOfHeliZMansPerLevel[SceneEnv.currentLevel])
				{
					if (SceneEnv.currentLevel >= 20)
					{
						SceneEnv.IsLevelForcedToEnd = false;
						SceneEnv.IsGameOver = true;
						gameSubState = GameMainGameSubState.LevelEnded;
					}
					else
					{
						gameSubState = GameMainGameSubState.LevelEnded;
					}
				}
			}
			else if (SceneEnv.CurrentGameModeNumber == 2) // check ASSAULT MODE
			{
				// Assault mode counts helicopters shot against NoOfHelicoptersPerLevel, and its
				// final level is also 20.
				if (SceneEnv.NoOfHelisShot >= SceneEnv.NoOfHelicoptersPerLevel[SceneEnv.currentLevel])
				{
					if (SceneEnv.currentLevel >= 20)
					{
						SceneEnv.IsLevelForcedToEnd = false;
						SceneEnv.IsGameOver = true;
						gameSubState = GameMainGameSubState.LevelEnded;
					}
					else
					{
						gameSubState = GameMainGameSubState.LevelEnded;
					}
				}
			}
			else if (SceneEnv.CurrentGameModeNumber == 3) // check OUTBREAK MODE
			{
				// Outbreak mode uses the same two roof and sliding quotas as raid mode, but its
				// last level is 25.
				if (SceneEnv.NoOfRoofZMansShot >= SceneEnv.NoOfRoofZMansPerLevel[SceneEnv.currentLevel] &&
						SceneEnv.NoOfSlidingZMansShot >= SceneEnv.NoOfSlidingZMansPerLevel[SceneEnv.currentLevel])
				{
					if (SceneEnv.currentLevel >= 25)
					{
						SceneEnv.IsLevelForcedToEnd = false;
						SceneEnv.IsGameOver = true;
						gameSubState = GameMainGameSubState.LevelEnded;
					}
					else
					{
						gameSubState = GameMainGameSubState.LevelEnded;
					}
				}
			}
		}
		
		/// <summary>
		/// Returns the stored continuation flag for the current mode (0 to 4). Any other mode
		/// number falls through to false.
		/// </summary>
		private bool IsTheGameContinuing()
		{
			switch (SceneEnv.CurrentGameModeNumber)
			{
				case 0:
					if (SceneEnv.IsRaidModeContinuing)
					{
						return true;
					}
					else
					{
						return false;
					}
				case 1:
					if (SceneEnv.IsSeizeModeContinuing)
					{
						return true;
					}
					else
					{
						return false;
					}
				case 2:
					if (SceneEnv.IsAssaultModeContinuing)
					{
						return true;
					}
					else
					{
						return false;
					}
				case 3:
					if (SceneEnv.IsOutbreakModeContinuing)
					{
						return true;
					}
					else
					{
						return false;
					}
				case 4:
					if (SceneEnv.IsBlitzModeContinuing)
					{
						return true;
					}
					else
					{
						return false;
					}
			}
			return false; 
		}
		

		// Info: In the game some parameters can go for unintended values even then we can make use of this as some
		// future values wont go to specified value depending upon the conditions we meet

		
		private void LevelStartParametersSet()
		{
			// moveScale acts as full health here, and Shopping uses the same value as the health
			// cap.
			SceneEnv.PlayerHealth = moveScale;
			
			SceneEnv.IsPlayerDiedNFalling = false;

			SceneEnv.IsMissileFired = false;
			
			SceneEnv.NoOfHelisPresent = 0;

			SceneEnv.NoOfHeliBarrelsPresent = 0;

			SceneEnv.NoOfHeliZMansPresent = 0;
			
			SceneEnv.NoOfHelisShot = 0;
			
			SceneEnv.NoOfHeliZMansShot = 0;
			
			SceneEnv.NoOfRoofZMansShot = 0;
			
			SceneEnv.NoOfSlidingZMansShot = 0;
			
			SceneEnv.NoOfRoofZMansPresent = 0;
			
			SceneEnv.NOOfSlidingZMansPresent = 0;
			
			// Clears the level-start civilian display flags and puts the two message vectors and
			// levelSIRectChange back to their stored starting values, so the level-start effects
			// run again from the beginning.
			SceneEnv.IsLvlStartCivilianLocDisplayed = false;
			SceneEnv.civilMsgStartVec = SceneEnv.civilMsgStartVec1;
			SceneEnv.civilMsgStartVecT = SceneEnv.civilMsgStartVec2;
			
			SceneEnv.IsCvlLocIndicatorDisplayed = false;
			SceneEnv.IsLvlStartCvlTexEffectDisplayed = false;
			SceneEnv.IsSplXEffectCvlDisplayed = false;
			SceneEnv.levelSIRectChange = SceneEnv.levelSIRect;
			// These effect counters are fields of this class rather than SceneEnv, and they are
			// reset together with the flags above.
			counterXTraEffect = 0;
			effectCounter1 = 0;
			effectCounter2 = 0;
			SceneEnv.totalWalkzombiePresent = 0;
		


			// Each helicopter part is hidden and then UpdateWorld is called on it, and the alive,
			// collapsing and player-lock flags are cleared so no helicopter carries over into the
			// new level.
			for (int i = 0; i < SceneEnv.lstHelis.Count; i++)
			{
				SceneEnv.lstHelis[i].hCop.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstHelis[i].frontPropeller.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstHelis[i].topPropeller.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstHelis[i].fireEff.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstHelis[i].IsAlive = false;
				SceneEnv.lstHelis[i].IsItCollapsing = false;
				SceneEnv.lstHelis[i].IsPlayerLocked = false;
						
				SceneEnv.lstHelis[i].hCop.UpdateWorld();
				SceneEnv.lstHelis[i].frontPropeller.UpdateWorld();
				SceneEnv.lstHelis[i].topPropeller.UpdateWorld();
				// The bound of 1 means only the first entry of ammoBullets is hidden and updated.
				for (Int32 j = 0; j < 1; j++)
				{
					SceneEnv.lstHelis[i].ammoBullets[j].bulletBody.body.Visibility = ObjectVisibility.None;
					SceneEnv.lstHelis[i].ammoBullets[j].bulletBody.UpdateWorld();
				}
			}
			// Heli zombie men, their parachutes and their bullets are hidden, and the hurt and
			// death-sound flags are cleared so the death sound can play again in the next level.
			for (int i = 0; i < SceneEnv.lstHeliZMans.Count; i++)
			{
				SceneEnv.lstHeliZMans[i].heliZ.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstHeliZMans[i].heliParachute.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstHeliZMans[i].heliZBullet.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstHeliZMans[i].IsHurt = false;
				SceneEnv.lstHeliZMans[i].isDeathSoundPlayed = false;
						
				SceneEnv.lstHeliZMans[i].heliZ.UpdateWorld();
				SceneEnv.lstHeliZMans[i].heliParachute.UpdateWorld();
				SceneEnv.lstHeliZMans[i].heliZBullet.UpdateWorld();
			}
			// The ground zombie lists (standard, walking, running) are reset through
			// ResetAllZombieParameters, and each one is then hidden and put into its None state.
			for (int i = 0; i < SceneEnv.lstZombies.Count; i++)
			{
				SceneEnv.lstZombies[i].ResetAllZombieParameters();

				SceneEnv.lstZombies[i].body.AnimationSceneObject.Visibility = ObjectVisibility.None;
				SceneEnv.lstZombies[i].state = ZombieState.None;
			}
			for (int i = 0; i < SceneEnv.lstWalkZombies.Count; i++)
			{
				SceneEnv.lstWalkZombies[i].ResetAllZombieParameters();

				SceneEnv.lstWalkZombies[i].body.AnimationSceneObject.Visibility = ObjectVisibility.None;
				SceneEnv.lstWalkZombies[i].state = WalkZombieState.None;
			}
			for (int i = 0; i < SceneEnv.lstRunZombies.Count; i++)
			{
				SceneEnv.lstRunZombies[i].ResetAllZombieParameters();

				SceneEnv.lstRunZombies[i].body.AnimationSceneObject.Visibility = ObjectVisibility.None;
				SceneEnv.lstRunZombies[i].state = RunZombieState.None;
			}
			// Roof zombies are hidden with their bullet and shock objects, and the hurt, shriek,
			// shock and freeze flags are cleared before UpdateWorld is called.
			for (int i = 0; i < SceneEnv.lstRoofZombs.Count; i++)
			{
				SceneEnv.lstRoofZombs[i].roofZ.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstRoofZombs[i].roofZBullet.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstRoofZombs[i].roofZEShock.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstRoofZombs[i].IsHurt = false;
				SceneEnv.lstRoofZombs[i].IsDeadShriekDone = false;
				SceneEnv.lstRoofZombs[i].IsEShocked = false;
				SceneEnv.lstRoofZombs[i].IsFreezed = false;
				
				SceneEnv.lstRoofZombs[i].roofZ.UpdateWorld();
				SceneEnv.lstRoofZombs[i].roofZBullet.UpdateWorld();
				SceneEnv.lstRoofZombs[i].roofZEShock.UpdateWorld();
			}
			// Sliding zombies get the same reset as roof zombies, plus their base object.
			for (int i = 0; i < SceneEnv.lstSlidingZombs.Count; i++)
			{
				SceneEnv.lstSlidingZombs[i].slidingZ.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstSlidingZombs[i].slidingZBullet.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstSlidingZombs[i].slidingZEShock.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstSlidingZombs[i].slidingZBase.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstSlidingZombs[i].IsHurt = false;
				SceneEnv.lstSlidingZombs[i].IsDeadShriekDone = false;
				SceneEnv.lstSlidingZombs[i].IsEShocked = false;
				SceneEnv.lstSlidingZombs[i].IsFreezed = false;
				
				SceneEnv.lstSlidingZombs[i].slidingZ.UpdateWorld();
				SceneEnv.lstSlidingZombs[i].slidingZBullet.UpdateWorld();
				SceneEnv.lstSlidingZombs[i].slidingZEShock.UpdateWorld();
				SceneEnv.lstSlidingZombs[i].slidingZBase.UpdateWorld();
			}
			for (int i = 0; i < SceneEnv.lstZombieTraps.Count; i++)
			{
				SceneEnv.lstZombieTraps[i].zTrap.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstZombieTraps[i].zTrap.UpdateWorld();
			}
			// Civilians go back to full health, and previousHealth is set to the same value, so
			// the two start the level equal. They also start hidden.
			for (int i = 0; i < SceneEnv.lstCivilians.Count; i++)
			{
				SceneEnv.lstCivilians[i].Health = moveScale;
				SceneEnv.lstCivilians[i].HelpCryCounter = 0;
				SceneEnv.lstCivilians[i].previousHealth = moveScale;
				SceneEnv.lstCivilians[i].body.AnimationSceneObject.Visibility = ObjectVisibility.None;
				SceneEnv.lstCivilians[i].UpDateWorld();
			}
			for (int i = 0; i < SceneEnv.lstHeliBarrels.Count; i++)
			{
				SceneEnv.lstHeliBarrels[i].Barrel.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstHeliBarrels[i].Barrel.UpdateWorld();
			}
		}
		
		/// <summary>
		/// Repeats most of LevelStartParametersSet, and also zeroes RoofZIncrCount and
		/// HeliZIncrCount, hides CvlLocationIndicator, increments currentLevel and clears the
		/// forced-end flag and text. It does not reset PlayerHealth or NoOfCiviliansDied, so both
		/// carry into the next level.
		/// </summary>
		private void LevelChangeParametersSet()
		{
			// This check runs before the increment below, so the falling flag is cleared only when
			// leaving level 0.
			if(SceneEnv.currentLevel == 0)
				SceneEnv.IsPlayerDiedNFalling = false;

			SceneEnv.IsMissileFired = false;
			
			SceneEnv.RoofZIncrCount = 0;
			SceneEnv.HeliZIncrCount = 0;
			
			SceneEnv.NoOfHelisPresent = 0;

			SceneEnv.NoOfHeliBarrelsPresent = 0;

			SceneEnv.NoOfHeliZMansPresent = 0;
			
			SceneEnv.NOOfSlidingZMansPresent = 0;
			
			SceneEnv.NoOfRoofZMansPresent = 0;
			
			SceneEnv.totalWalkzombiePresent = 0;
			
			SceneEnv.IsCvlLocIndicatorDisplayed = false;
			
			SceneEnv.NoOfHelisShot = 0;
			
			SceneEnv.NoOfHeliZMansShot = 0;
			
			SceneEnv.NoOfRoofZMansShot = 0;
			
			SceneEnv.NoOfSlidingZMansShot = 0;
			
			for (int i = 0; i < SceneEnv.lstHelis.Count; i++)
			{
				SceneEnv.lstHelis[i].hCop.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstHelis[i].frontPropeller.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstHelis[i].topPropeller.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstHelis[i].fireEff.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstHelis[i].IsAlive = false;
				SceneEnv.lstHelis[i].IsItCollapsing = false;
				SceneEnv.lstHelis[i].IsPlayerLocked = false;
						
				SceneEnv.lstHelis[i].hCop.UpdateWorld();
				SceneEnv.lstHelis[i].frontPropeller.UpdateWorld();
				SceneEnv.lstHelis[i].topPropeller.UpdateWorld();
				for (Int32 j = 0; j < 1; j++)
				{
					SceneEnv.lstHelis[i].ammoBullets[j].bulletBody.body.Visibility = ObjectVisibility.None;
					SceneEnv.lstHelis[i].ammoBullets[j].bulletBody.UpdateWorld();
				}
			}
			for (int i = 0; i < SceneEnv.lstHeliZMans.Count; i++)
			{
				SceneEnv.lstHeliZMans[i].heliZ.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstHeliZMans[i].heliParachute.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstHeliZMans[i].heliZBullet.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstHeliZMans[i].IsHurt = false;
				SceneEnv.lstHeliZMans[i].isDeathSoundPlayed = false;
						
				SceneEnv.lstHeliZMans[i].heliZ.UpdateWorld();
				SceneEnv.lstHeliZMans[i].heliParachute.UpdateWorld();
				SceneEnv.lstHeliZMans[i].heliZBullet.UpdateWorld();
			}
			for (int i = 0; i < SceneEnv.lstZombies.Count; i++)
			{
				SceneEnv.lstZombies[i].ResetAllZombieParameters();

				SceneEnv.lstZombies[i].body.AnimationSceneObject.Visibility = ObjectVisibility.None;
				SceneEnv.lstZombies[i].state = ZombieState.None;
			}
			for (int i = 0; i < SceneEnv.lstWalkZombies.Count; i++)
			{
				SceneEnv.lstWalkZombies[i].ResetAllZombieParameters();

				SceneEnv.lstWalkZombies[i].body.AnimationSceneObject.Visibility = ObjectVisibility.None;
				SceneEnv.lstWalkZombies[i].state = WalkZombieState.None;
			}
			for (int i = 0; i < SceneEnv.lstRunZombies.Count; i++)
			{
				SceneEnv.lstRunZombies[i].ResetAllZombieParameters();

				SceneEnv.lstRunZombies[i].body.AnimationSceneObject.Visibility = ObjectVisibility.None;
				SceneEnv.lstRunZombies[i].state = RunZombieState.None;
			}
			for (int i = 0; i < SceneEnv.lstRoofZombs.Count; i++)
			{
				SceneEnv.lstRoofZombs[i].roofZ.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstRoofZombs[i].roofZBullet.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstRoofZombs[i].roofZEShock.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstRoofZombs[i].IsHurt = false;
				SceneEnv.lstRoofZombs[i].IsDeadShriekDone = false;
				SceneEnv.lstRoofZombs[i].IsEShocked = false;
				SceneEnv.lstRoofZombs[i].IsFreezed = false;
				
				SceneEnv.lstRoofZombs[i].roofZ.UpdateWorld();
				SceneEnv.lstRoofZombs[i].roofZBullet.UpdateWorld();
				SceneEnv.lstRoofZombs[i].roofZEShock.UpdateWorld();
			}
			for (int i = 0; i < SceneEnv.lstSlidingZombs.Count; i++)
			{
				SceneEnv.lstSlidingZombs[i].slidingZ.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstSlidingZombs[i].slidingZBullet.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstSlidingZombs[i].slidingZEShock.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstSlidingZombs[i].slidingZBase.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstSlidingZombs[i].IsHurt = false;
				SceneEnv.lstSlidingZombs[i].IsDeadShriekDone = false;
				SceneEnv.lstSlidingZombs[i].IsEShocked = false;
				SceneEnv.lstSlidingZombs[i].IsFreezed = false;
				
				SceneEnv.lstSlidingZombs[i].slidingZ.UpdateWorld();
				SceneEnv.lstSlidingZombs[i].slidingZBullet.UpdateWorld();
				SceneEnv.lstSlidingZombs[i].slidingZEShock.UpdateWorld();
				SceneEnv.lstSlidingZombs[i].slidingZBase.UpdateWorld();
			}
			for (int i = 0; i < SceneEnv.lstZombieTraps.Count; i++)
			{
				SceneEnv.lstZombieTraps[i].zTrap.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstZombieTraps[i].zTrap.UpdateWorld();
			}
			for (int i = 0; i < SceneEnv.lstCivilians.Count; i++)
			{
				SceneEnv.lstCivilians[i].Health = moveScale;
				SceneEnv.lstCivilians[i].HelpCryCounter = 0;
				SceneEnv.lstCivilians[i].previousHealth = moveScale;
				SceneEnv.lstCivilians[i].body.AnimationSceneObject.Visibility = ObjectVisibility.None;
				SceneEnv.lstCivilians[i].UpDateWorld();
			}
			// The civilian location indicator is hidden only in this method, not in
			// LevelStartParametersSet.
			SceneEnv.CvlLocationIndicator.body.Visibility = ObjectVisibility.None;
			SceneEnv.CvlLocationIndicator.UpdateWorld();
			for (int i = 0; i < SceneEnv.lstHeliBarrels.Count; i++)
			{
				SceneEnv.lstHeliBarrels[i].Barrel.body.Visibility = ObjectVisibility.None;
				SceneEnv.lstHeliBarrels[i].Barrel.UpdateWorld();
			}
			SceneEnv.IsLvlStartCivilianLocDisplayed = false;
			SceneEnv.civilMsgStartVec = SceneEnv.civilMsgStartVec1;
			SceneEnv.civilMsgStartVecT = SceneEnv.civilMsgStartVec2;
			
			SceneEnv.IsSplXEffectCvlDisplayed = false;
			SceneEnv.levelSIRectChange = SceneEnv.levelSIRect;
			counterXTraEffect = 0;
			SceneEnv.IsLvlStartCvlTexEffectDisplayed = false;
			
			effectCounter1 = 0;
			effectCounter2 = 0;
			
			// The increment comes after all the resets, so the quota lookups in
			// CheckLevelEndedOrNot then index the next level's entries.
			SceneEnv.currentLevel++;

			
			SceneEnv.totalZombiesGenerated = 0;
			SceneEnv.NoofZombiesShot = 0;
			if (SceneEnv.CurrentGameModeNumber == 0 || 
				SceneEnv.CurrentGameModeNumber == 3)
			{
				SceneEnv.totalZombiesToBeShot = SceneEnv.totalZombiesToBeShot;
			}
			// Clearing this flag marks the next level's assets as not yet loaded.
			IsLevelAssetsLoadingDone = false;
			// The forced-end flag and its text are cleared so the next level does not start with
			// the previous level's ending message.
			SceneEnv.IsLevelForcedToEnd = false;
			SceneEnv.LevelForceEndingString = "";
		}
		
		private void Shopping()
		{
			// New navigation input is taken only when no slide is in progress. A right push starts
			// a move left (items slide left) unless the last screen is already selected, and a
			// left push starts a move right unless the first one is selected.
			if (!moveLeft && !moveRight)
			{
				if (input.IsNewButtonPress(Buttons.LeftThumbstickRight, gamePlayerIndex, out playerIndex))
				{
					if (selectedIndex < SceneEnv.NoShoppingScreensPresent - 1)
					{
						moveLeft = true;
					}
				}
				else
				{
					if (input.IsNewButtonPress(Buttons.LeftThumbstickLeft, gamePlayerIndex, out playerIndex) && selectedIndex > 0)
					{
						moveRight = true;
					}
				}
			}
			// This is called every frame so that a slide started above, or in an earlier frame,
			// keeps moving.
			MoveShoppingItemScreen();
			// A buys the item for the selected screen. Each refusal plays the "some_change" sound
			// and leaves BloodSplatterCount unchanged.
			if (input.IsNewButtonPress(Buttons.A, gamePlayerIndex, out playerIndex))
			{
				switch (selectedIndex)
				{
					// Screen 0 adds 10 health for AmmoPrice, but only while health is below
					// moveScale. The result is then capped, so with moveScale 100 and health 95
					// the player pays full price and ends at 100.
					case 0:
						if (SceneEnv.BloodSplatterCount >= SceneEnv.lstShoppingItems[selectedIndex].AmmoPrice)
						{
							if (SceneEnv.PlayerHealth < moveScale)
							{
								SceneEnv.PlayerHealth += 10f;
								SceneEnv.BloodSplatterCount -= (int)SceneEnv.lstShoppingItems[selectedIndex].AmmoPrice;
							}
							else
							{
								Engine.GameSound.SoundName = "some_change";
								Engine.GameSound.PlaySound();
							}
							if (SceneEnv.PlayerHealth > moveScale)
							{
								SceneEnv.PlayerHealth = moveScale;
							}
						}
						else
						{
							Engine.GameSound.SoundName = "some_change";
							Engine.GameSound.PlaySound();
						}
						break;
					// Screen 1 is first unlocked for BasePrice. After that, each purchase costs
					// AmmoPrice and adds 25 pistol bullets up to 3000, so 2990 becomes 3015 and is
					// then capped to 3000.
					case 1:
						if (!SceneEnv.lstShoppingItems[selectedIndex].IsBought)
						{
							if (SceneEnv.BloodSplatterCount >= SceneEnv.lstShoppingItems[selectedIndex].BasePrice)
							{
								SceneEnv.lstShoppingItems[selectedIndex].IsBought = true;
								SceneEnv.BloodSplatterCount -= (int)SceneEnv.lstShoppingItems[selectedIndex].BasePrice;
							}
							else
							{
								Engine.GameSound.SoundName = "some_change";
								Engine.GameSound.PlaySound();
							}
						}
						else if (SceneEnv.BloodSplatterCount >= SceneEnv.lstShoppingItems[selectedIndex].AmmoPrice)
						{
							// The cap is checked before adding, so a purchase is refused only when
							// the pistol already holds 3000 or more bullets.
							if (SceneEnv.pistolGun.totalBullets < 3000)
							{
								SceneEnv.pistolGun.totalBullets += 25;
								SceneEnv.BloodSplatterCount -= (int)SceneEnv.lstShoppingItems[selectedIndex].AmmoPrice;
								if (SceneEnv.pistolGun.totalBullets > 3000)
								{
									SceneEnv.pistolGun.totalBullets = 3000;
								}
							}
							else
							{
								Engine.GameSound.SoundName = "some_change";
								Engine.GameSound.PlaySound();
							}
						}
						else
						{
							Engine.GameSound.SoundName = "some_change";
							Engine.GameSound.PlaySound();
						}
						break;
					// Screen 2 adds one whack bob per purchase while fewer than 50 are held.
					case 2:
						if (SceneEnv.BloodSplatterCount >= SceneEnv.lstShoppingItems[selectedIndex].AmmoPrice)
						{
							if (SceneEnv.NoOfWhackBobsPresent < 50)
							{
								SceneEnv.NoOfWhackBobsPresent++;

								SceneEnv.BloodSplatterCount -= (int)SceneEnv.lstShoppingItems[selectedIndex].AmmoPrice;
							}
							else
							{
								Engine.GameSound.SoundName = "some_change";
								Engine.GameSound.PlaySound();
							}
						}
						else
						{
							Engine.GameSound.SoundName = "some_change";
							Engine.GameSound.PlaySound();
						}
						break;
					// Screen 3 adds one electric bob per purchase while fewer than 50 are held.
					case 3:
						if (SceneEnv.BloodSplatterCount >= SceneEnv.lstShoppingItems[selectedIndex].AmmoPrice)
						{
							if (SceneEnv.NoOfElectricBobsPresent < 50)
							{
								SceneEnv.NoOfElectricBobsPresent++;

								SceneEnv.BloodSplatterCount -= (int)SceneEnv.lstShoppingItems[selectedIndex].AmmoPrice;
							}
							else
							{
								Engine.GameSound.SoundName = "some_change";
								Engine.GameSound.PlaySound();
							}
						}
						else
						{
							Engine.GameSound.SoundName = "some_change";
							Engine.GameSound.PlaySound();
						}
						break;
					// Screen 4 follows the unlock-then-ammo pattern of screen 1, adding one
					// missile per purchase while fewer than 100 are held.
					case 4:
						if (!SceneEnv.lstShoppingItems[selectedIndex].IsBought)
						{
							if (SceneEnv.BloodSplatterCount >= SceneEnv.lstShoppingItems[selectedIndex].BasePrice)
							{
								SceneEnv.lstShoppingItems[selectedIndex].IsBought = true;
								SceneEnv.BloodSplatterCount -= (int)SceneEnv.lstShoppingItems[selectedIndex].BasePrice;
							}
							else
							{
								Engine.GameSound.SoundName = "some_change";
								Engine.GameSound.PlaySound();
							}
						}
						else if (SceneEnv.BloodSplatterCount >= SceneEnv.lstShoppingItems[selectedIndex].AmmoPrice)
						{
							if (SceneEnv.NoOfMissilesPresent < 100)
							{
								SceneEnv.NoOfMissilesPresent++;
								SceneEnv.BloodSplatterCount -= (int)SceneEnv.lstShoppingItems[selectedIndex].AmmoPrice;
							}
							else
							{
								Engine.GameSound.SoundName = "some_change";
								Engine.GameSound.PlaySound();
							}
						}
						else
						{
							Engine.GameSound.SoundName = "some_change";
							Engine.GameSound.PlaySound();
						}
						break;
				}
			}


			// X leaves the shop: the next level's parameters are set (which advances
			// currentLevel), the level-start timer flag is cleared and the sub-state moves to
			// LevelStart.
			if (input.IsNewButtonPress(Buttons.X, gamePlayerIndex, out playerIndex))
			{
				LevelChangeParametersSet();
				levelStartCT.timeFlagStart = false;
				gameSubState = GameMainGameSubState.LevelStart;
			}
		}
		
		
		/// <summary>
		/// Slides every shopping item 20 units per call until the offset passes 1280, and only then
		/// changes selectedIndex. Offsets 20 through 1280 each move the items, which is 64 steps or
		/// 1280 units in all, and the 65th call ends the slide.
		/// </summary>
		private void MoveShoppingItemScreen()
		{
			int i;

			if (moveLeft)
			{
				// The incoming neighbour is flagged as selected during the whole slide. This index
				// exists because Shopping only sets moveLeft when selectedIndex is below
				// NoShoppingScreensPresent - 1.
				SceneEnv.lstShoppingItems[selectedIndex + 1].IsSelected = true;
				offsetPosLeft += 20;
				if (offsetPosLeft <= 1280)
				{
					for (i = 0; i < SceneEnv.lstShoppingItems.Count; i++)
					{
						SceneEnv.lstShoppingItems[i].position.X -= 20f;
					}
				}
				else
				{

					// At the end of the slide the old item is deselected, the direction flag and
					// offset are cleared, and the index moves one step, kept within 0 and
					// NoShoppingScreensPresent - 1.
					SceneEnv.lstShoppingItems[selectedIndex].IsSelected = false;

					moveLeft = false;
					offsetPosLeft = 0;
					
					if (selectedIndex < SceneEnv.NoShoppingScreensPresent - 1)
					{
						selectedIndex++;
					}
					else
					{
						selectedIndex = SceneEnv.NoShoppingScreensPresent - 1;
					}
					SceneEnv.lstShoppingItems[selectedIndex].IsSelected = true;
				}
			}
			// This mirrors the left slide. Shopping only sets moveRight when selectedIndex is
			// above 0, so selectedIndex - 1 is never negative.
			if (moveRight)
			{
				SceneEnv.lstShoppingItems[selectedIndex - 1].IsSelected = true;
				offsetPosRight += 20;
				if (offsetPosRight <= 1280)
				{
					for (i = 0; i < SceneEnv.lstShoppingItems.Count; i++)
					{
						SceneEnv.lstShoppingItems[i].position.X += 20f;
					}
				}
				else
				{
					SceneEnv.lstShoppingItems[selectedIndex].IsSelected = false;
					moveRight = false;
					offsetPosRight = 0;
					if (selectedIndex > 0)
					{
						selectedIndex--;
					}
					else
					{
						selectedIndex = 0;
					}
					SceneEnv.lstShoppingItems[selectedIndex].IsSelected = true;
				}
			}
		}

        // Method for custom animation
        private void PlayAnimation(AnimationType animation)
		{
			// The enum value is used directly as an index into animations, so the enum order must
			// match the order of that collection. The clip is rewound to zero and its bone
			// transforms become the current ones.
			currentBoneTransforms = animations[(int)animation].BoneTransforms;
			animations[(int)animation].CurrentPosition = TimeSpan.Zero;
			currentType = animation;
		}
		/// <summary>
		/// Shorthand that restarts the GunIdle clip through PlayAnimation.
		/// </summary>
		private void PlayGunIdle()
		{
			PlayAnimation(AnimationType.GunIdle);
		}
	}
}
