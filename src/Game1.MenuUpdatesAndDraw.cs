/*
 * Handles the per-frame update for the menu-style game states and draws every state. Most update
 * handlers first advance the shared menu background, then read controller input through the
 * All*Pressed helpers and switch Program.CurrentGameObject.CurrentGameState. The inGame flag
 * decides whether backing out lands on the main menu or returns to the running game. Draw renders
 * the current state into renderTarget at the fixed WINDOW_WIDTH by WINDOW_HEIGHT size, then
 * stretches that texture over the back buffer. Some Draw branches also advance the state machine
 * themselves, so a loading screen appears for a frame before a load state begins.
 */
using System;
using System.Timers;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.GamerServices;
using Ouya.Console.Api;
using System.Threading;

namespace Abduction
{
	/// <summary>
	/// This is the main type for your game
	/// </summary>
	public partial class Game1 : Microsoft.Xna.Framework.Game
	{
		/// <summary>
		/// Launch the credits.
		/// </summary>
		/// <param name="gameTime"></param>
		void UpdateCredits(GameTime gameTime)
		{
			//Continue updating wind, clouds, etc.
			UpdateMenuBackground(gameTime);
			
			// The credits scroll upward by lowering creditsYPosition until it reaches
			// CREDIT_MAX_POSITION. At that point the position is reset to 740, so the next showing
			// starts from the same place.
			if (creditsYPosition > CREDIT_MAX_POSITION)
			{
				//Continue scrolling the credits.
				float elapsed = (float) gameTime.ElapsedGameTime.TotalSeconds;
				// Scaling by elapsed seconds keeps the scroll speed independent of frame rate; at
				// 60 frames per second each frame moves about CREDIT_SPEED / 60.
				creditsYPosition -= elapsed * CREDIT_SPEED;
		    }
			else 
			{
				//Go back to the menu.
				creditsYPosition = 740;
				
				// Only the Credits state returns to the menu or the game. Any other state using
				// this scroll, such as EndingCredits, which Draw renders with the same
				// DrawCredits, continues to ThanksForPlaying.
				if (Program.CurrentGameObject.CurrentGameState == GameObject.GameState.Credits)
				{
					Program.SoundBank.PlayCue("Descending");

					if (inGame == false)
					{
						Program.CurrentGameObject.CurrentGameState = GameObject.GameState.MainMenu;	
					}
					else
					{
						Program.CurrentGameObject.CurrentGameState = GameObject.GameState.NormalGame;
					}
				}
				else
				{
					Program.CurrentGameObject.CurrentGameState = GameObject.GameState.ThanksForPlaying;
				}
			}
			
			// Back or B skips the credits only in the Credits state, so in any other state these
			// presses are ignored. This check runs after the scroll branch, so if the scroll
			// already changed the state this frame, nothing more happens here.
			if(AllBackButtonPressed() || AllBButtonPressed())
			{
				if (Program.CurrentGameObject.CurrentGameState == GameObject.GameState.Credits)
				{
					Program.SoundBank.PlayCue("Descending");

					creditsYPosition = 740;
					
					if (inGame == false)
					{
						Program.CurrentGameObject.CurrentGameState = GameObject.GameState.MainMenu;
					}
					else
					{
						Program.CurrentGameObject.CurrentGameState = GameObject.GameState.NormalGame;
					}
				}
			}
		}

		/// <summary>
		/// Returns true only when the gamer at that index is signed in, is on Live and has the
		/// AllowPurchaseContent privilege. An empty slot or an offline profile gives false before
		/// the privileges are read.
		/// </summary>
		public static bool CanPlayerBuyGame(PlayerIndex player)
		{			
			if (SignedInGamer.SignedInGamers[player] == null) 
			{
				return false;
			}
			
			if (SignedInGamer.SignedInGamers[player].IsSignedInToLive == false) 
			{
				return false;
			}
			
			return SignedInGamer.SignedInGamers[player].Privileges.AllowPurchaseContent;
		}

		/// <summary>
		/// Launch the other games.
		/// </summary>
		/// <param name="gameTime"></param>
		void UpdateOtherGames(GameTime gameTime)
		{
			//Continue updating wind, clouds, etc.
			UpdateMenuBackground(gameTime);

			// Backing out returns to the main menu when no game is running, otherwise to the game
			// in progress.
			if(AllBackButtonPressed() || AllBButtonPressed())
			{
				Program.SoundBank.PlayCue("Descending");

				if (inGame == false)
				{
					Program.CurrentGameObject.CurrentGameState = GameObject.GameState.MainMenu;
				}
				else
				{
					Program.CurrentGameObject.CurrentGameState = GameObject.GameState.NormalGame;
				}
			}
		}

		/// <summary>
		/// Update the gameplay before the game starts.
		/// </summary>
		/// <param name="gameTime"></param>
		void UpdateStoryGameIntro(GameTime gameTime)
		{
			//Continue updating wind, clouds, etc.
			UpdateMenuBackground(gameTime);
			
			// The intro UFO is driven by the same Update call as in gameplay, using the current
			// level's blocks, collision rectangles and enemies.
			storyIntroUFO.Update(gameTime, currentLevel.LevelBlocks, Program.SoundBank, currentLevel.CollissionRectangles, currentEnemies, false, Program.CurrentGameObject.ScoreAttack, Program.CurrentHighScoreObject, currentLevel, storageDevice);
			
			// IntroTime drives a timeline. Between 7.0 and 9.5 the tractor beam is on. Past 9.5
			// the second check overrides the first every frame, so the beam stays off. From 11.0
			// on, the speed is set again each frame.
			introAlien.UpdateIntro(gameTime);
			if (introAlien.IntroTime > 7.0f)
			{
				storyIntroUFO.UseTractorBeam = true;
			}
			
			if (introAlien.IntroTime > 9.5f)
			{
				storyIntroUFO.UseTractorBeam = false;
			}
			
			if (introAlien.IntroTime > 11.0f)
			{
				storyIntroUFO.Speed = new Vector2(900, -200);
			}

			// Both intro objects are reset so a later visit replays the intro from the start.
			// StartSelectLevel runs after the state change to prepare the level list.
			if(AllBackButtonPressed() || AllBButtonPressed())
			{
				Program.SoundBank.PlayCue("Descending");

				storyIntroUFO.ResetStoryIntroUFO();
				introAlien.ResetIntro();
				Program.CurrentGameObject.CurrentGameState = GameObject.GameState.SelectLevel;
				StartSelectLevel();
			}

			// Only the current user's A press starts the game. The player UFO is reset too, and
			// PreloadNormalGame lets Draw show the loading screen before moving on to
			// LoadNormalGame.
			if(CurrentUserAPress())
			{
				Program.SoundBank.PlayCue("ItemSelected");

				storyIntroUFO.ResetStoryIntroUFO();
				introAlien.ResetIntro();
				currentUFO.Reset();
				Program.CurrentGameObject.CurrentGameState = GameObject.GameState.PreloadNormalGame;
			}
		}

		/// <summary>
		/// Update the ending.
		/// </summary>
		/// <param name="gameTime"></param>
		void UpdateEnding(GameTime gameTime)
		{
			//Continue updating wind, clouds, etc.
			UpdateMenuBackground(gameTime);
			
			// The UFO keeps animating during the ending. A moves on to EndingCredits, which then
			// leads to ThanksForPlaying once the scroll finishes.
			storyIntroUFO.Update(gameTime, currentLevel.LevelBlocks, Program.SoundBank, currentLevel.CollissionRectangles, currentEnemies, false, Program.CurrentGameObject.ScoreAttack, Program.CurrentHighScoreObject, currentLevel, storageDevice);
			
			if(CurrentUserAPress())
			{
				Program.SoundBank.PlayCue("ItemSelected");
				Program.CurrentGameObject.CurrentGameState = GameObject.GameState.EndingCredits;
			}
		}

		void UpdateThanksForPlaying(GameTime gameTime)
		{
			storyIntroUFO.Update(gameTime, currentLevel.LevelBlocks, Program.SoundBank, currentLevel.CollissionRectangles, currentEnemies, false, Program.CurrentGameObject.ScoreAttack, Program.CurrentHighScoreObject, currentLevel, storageDevice);

			//Continue updating wind, clouds, etc.
			UpdateMenuBackground(gameTime);
			
			if(CurrentUserAPress())
			{
				Program.SoundBank.PlayCue("ItemSelected");
				
				Program.CurrentGameObject.CurrentGameState = GameObject.GameState.AddInitials;
				// The initials screen is told it was reached from ThanksForPlaying.
				Program.CurrentAddInitials.AddFromLocation = AddInitials.AddFrom.ThanksForPlaying;
			}
		}
		
		void UpdateQuitConfirmation(GameTime gameTime)
		{			
			//Continue updating wind, clouds, etc.
			UpdateMenuBackground(gameTime);

			// Cancelling the quit returns to the game with Paused set, so play resumes in the
			// paused state rather than live.
			if(AllBackButtonPressed() || AllBButtonPressed())
			{
				Program.SoundBank.PlayCue("Descending");
				Program.CurrentGameObject.CurrentGameState = GameObject.GameState.NormalGame;
				Program.CurrentGameObject.Paused = true;
			}

			if(AllAButtonPressed())
			{
				Program.SoundBank.PlayCue("ItemSelected");

				Program.CurrentGameObject.CurrentGameState = GameObject.GameState.MainMenu;
				// Clearing inGame before the reset means later Back presses in menus lead to the
				// main menu instead of a game.
				inGame = false;
				
				ResetGame(gameTime);
				
				// The in-game menu cursor is put back on Resume for the next pause. The music is
				// stopped, switched to song 6 and restarted.
				currentMenu.CurrentInGameOption = Menu.InGameMenuOption.Resume;
				Program.CurrentMusic.Stop();
			    Program.CurrentMusic.SetSong(6);
				Program.CurrentMusic.Play();
			}
		}
		
		void UpdateExitConfirmation(GameTime gameTime)
		{
			//Continue updating wind, clouds, etc.
			UpdateMenuBackground(gameTime);

			// Back returns to the main menu, and A closes the program through Exit.
			if(AllBackButtonPressed() || AllBButtonPressed())
			{
				Program.SoundBank.PlayCue("Descending");
				Program.CurrentGameObject.CurrentGameState = GameObject.GameState.MainMenu;
			}

			if(AllAButtonPressed())
			{
				Program.SoundBank.PlayCue("ItemSelected");

				Exit();
			}
		}
		
		/// <summary>
		/// Update the list of accomplishments.
		/// </summary>
		/// <param name="gameTime"></param>
		void UpdateAwardments(GameTime gameTime)
		{			
			//Continue updating wind, clouds, etc.
			UpdateMenuBackground(gameTime);

			// Same return rule as the other screens: main menu when no game is running, the game
			// otherwise.
			if(AllBButtonPressed() || AllBackButtonPressed())
			{
				Program.SoundBank.PlayCue("Descending");

				if (inGame == false)
				{
					Program.CurrentGameObject.CurrentGameState = GameObject.GameState.MainMenu;
				}
				else
				{
					Program.CurrentGameObject.CurrentGameState = GameObject.GameState.NormalGame;
				}
			}
		}
		
		/// <summary>
		/// Scroll through the high scores for both local and live, score attack and story mode.
		/// </summary>
		/// <param name="gameTime"></param>
		void UpdateHighScores(GameTime gameTime)
		{	
			//Continue updating wind, clouds, etc.
			UpdateMenuBackground(gameTime);
			
			// highScoreScrollYPosition stays at or below 0, and holding up moves it back toward
			// the top. A press that finds it at or above 0 sets it to exactly 0.
			if (AllUpButtonPressed(true))
			{
				if (highScoreScrollYPosition < 0)
				{
					highScoreScrollYPosition += HIGH_SCORE_SCROLL_SPEED * Program.ElapsedTime;
				}
				else
				{
					highScoreScrollYPosition = 0;
				}
			}
			
			if (AllDownButtonPressed(true))
			{
				// scoreCount stays 0 when live scores are shown, so only local lists extend the
				// scroll range.
				int scoreCount = 0;
				if (scoreAttackDisplay == true)
				{
					if (Program.CurrentGameObject.ShowLiveScores == false)
					{
						scoreCount = Program.CurrentHighScoreObject.LocalScoreAttackScores.Count;
					}
				}
				else
				{
					if (Program.CurrentGameObject.ShowLiveScores == false)
					{
						scoreCount = Program.CurrentHighScoreObject.LocalStoryModeScores.Count;
					}
				}
				
				int bottomScore = GameObject.WINDOW_HEIGHT - 280;
				// Each row is 30 pixels, plus one extra row. For example, 10 local scores stop the
				// scroll once the position falls to bottomScore - 330, where bottomScore =
				// WINDOW_HEIGHT - 280.
				if (highScoreScrollYPosition > (-1 * (scoreCount + 1) * 30) + bottomScore)
				{
					highScoreScrollYPosition -= HIGH_SCORE_SCROLL_SPEED * Program.ElapsedTime;
				}
			}
			
			// Leaving also resets the options cursor to SoundEffectVolume.
			if (AllBackButtonPressed() || AllBButtonPressed())
			{
				Program.SoundBank.PlayCue("Descending");

				if (inGame == false)
				{
					Program.CurrentGameObject.CurrentOptionMenuOption = GameObject.OptionsMenuOption.SoundEffectVolume;
					Program.CurrentGameObject.CurrentGameState = GameObject.GameState.MainMenu;
				}
				else
				{
					Program.CurrentGameObject.CurrentOptionMenuOption = GameObject.OptionsMenuOption.SoundEffectVolume;
					Program.CurrentGameObject.CurrentGameState = GameObject.GameState.NormalGame;
				}
			}
			
			if (AllAButtonPressed())
			{
				Program.SoundBank.PlayCue("ItemSelected");

				// A switches between the score attack and story mode lists, and the scroll starts
				// again at the top.
				scoreAttackDisplay = !scoreAttackDisplay;
				highScoreScrollYPosition = 0;
			}
		}
		
		/// <summary>
		/// Update game options.
		/// </summary>
		/// <param name="gameTime"></param>
		void UpdateOptions(GameTime gameTime)
		{
			//Continue updating wind, clouds, etc.
			UpdateMenuBackground(gameTime);
			
			// Up and down step through the option enum. After both presses are applied, the value
			// wraps: past EarthlingVoice goes to SoundEffectVolume, and below SoundEffectVolume
			// goes to EarthlingVoice.
			if (AllUpButtonPressed())
			{
			    Program.CurrentGameObject.CurrentOptionMenuOption--;
				Program.SoundBank.PlayCue("MenuClick");
			}
			
			if (AllDownButtonPressed())
			{
			    Program.CurrentGameObject.CurrentOptionMenuOption++;
				Program.SoundBank.PlayCue("MenuClick");
			}
			
			if (Program.CurrentGameObject.CurrentOptionMenuOption > GameObject.OptionsMenuOption.EarthlingVoice)
			{
			    Program.CurrentGameObject.CurrentOptionMenuOption = GameObject.OptionsMenuOption.SoundEffectVolume;
			}
			if (Program.CurrentGameObject.CurrentOptionMenuOption < GameObject.OptionsMenuOption.SoundEffectVolume)
			{
			    Program.CurrentGameObject.CurrentOptionMenuOption = GameObject.OptionsMenuOption.EarthlingVoice;
			}
			
			switch (Program.CurrentGameObject.CurrentOptionMenuOption)
			{
				case GameObject.OptionsMenuOption.SoundEffectVolume:
				// Volume is held between Off and Five. The level is applied and Blip plays only
				// when it actually changes, so presses at a limit are silent.
				if (AllLeftButtonPressed(true))
				{
					if (Program.CurrentMusic.CurrentSoundEffectVolumeLevel > Music.VolumeLevel.Off)
					{
					    Program.CurrentMusic.CurrentSoundEffectVolumeLevel--;
					    Program.CurrentMusic.SetSoundEffectVolume();
					    Program.SoundBank.PlayCue("Blip");
					}
				}
				
				if (AllRightButtonPressed(true))
				{
					if (Program.CurrentMusic.CurrentSoundEffectVolumeLevel < Music.VolumeLevel.Five)
					{
					    Program.CurrentMusic.CurrentSoundEffectVolumeLevel++;
					    Program.CurrentMusic.SetSoundEffectVolume();
					    Program.SoundBank.PlayCue("Blip");
					}
				}
				break;
				
				case GameObject.OptionsMenuOption.MusicVolume:
				if (AllLeftButtonPressed(true))
				{
					if (Program.CurrentMusic.CurrentMusicVolumeLevel > Music.VolumeLevel.Off)
					{
					    Program.CurrentMusic.CurrentMusicVolumeLevel--;
					    Program.CurrentMusic.SetMusicVolume();
					    Program.SoundBank.PlayCue("Blip");
					}
				}
				
				if (AllRightButtonPressed(true))
				{
					if (Program.CurrentMusic.CurrentMusicVolumeLevel < Music.VolumeLevel.Five)
					{
					    Program.CurrentMusic.CurrentMusicVolumeLevel++;
					    Program.CurrentMusic.SetMusicVolume();
					    Program.SoundBank.PlayCue("Blip");
					}
				}
				break;
				
				case GameObject.OptionsMenuOption.Rumble:
				// Either direction toggles the rumble setting, since it has only two values.
				if (AllLeftButtonPressed(true) || AllRightButtonPressed(true))
				{
					Program.CurrentGameObject.EnableRumble = !Program.CurrentGameObject.EnableRumble;
				    Program.SoundBank.PlayCue("Blip");
				}
				break;
				
				case GameObject.OptionsMenuOption.EarthlingVoice:
				if (AllLeftButtonPressed(true) || AllRightButtonPressed(true))
				{
					Program.CurrentGameObject.EnableEarthlingVoices = !Program.CurrentGameObject.EnableEarthlingVoices;
				    Program.SoundBank.PlayCue("Blip");
				}
				break;
				
				// The tractor beam sound flag lives on currentUFO rather than on the game object.
				case GameObject.OptionsMenuOption.TractorBeamSound:
				if (AllLeftButtonPressed(true) || AllRightButtonPressed(true))
				{
					currentUFO.EnableTractorBeamSound = !currentUFO.EnableTractorBeamSound;
				    Program.SoundBank.PlayCue("Blip");
				}
				break;
			}
			
			if (AllBackButtonPressed() || AllBButtonPressed())
			{
				// SaveOptions runs on its own thread so this frame does not wait for storage. It
				// keeps running while the following frames update.
				Thread saveOptionsThread = new Thread(new ThreadStart(SaveOptionsWorkerThread));
				saveOptionsThread.Start();

				Program.SoundBank.PlayCue("Descending");

				if (inGame == false)
				{
					Program.CurrentGameObject.CurrentOptionMenuOption = GameObject.OptionsMenuOption.SoundEffectVolume;
					Program.CurrentGameObject.CurrentGameState = GameObject.GameState.MainMenu;
				}
				else
				{
					Program.CurrentGameObject.CurrentOptionMenuOption = GameObject.OptionsMenuOption.SoundEffectVolume;
					Program.CurrentGameObject.CurrentGameState = GameObject.GameState.NormalGame;
				}
			}
		}

		/// <summary>
		/// This is called when the game should draw itself.
		/// </summary>
		/// <param name="gameTime">Provides a snapshot of timing values.</param>
		protected override void Draw(GameTime gameTime)
		{
			// Everything is first drawn off screen at the fixed virtual resolution and scaled to
			// the real back buffer later.
			GraphicsDevice.SetRenderTarget(renderTarget);
		    GraphicsDevice.Clear(Color.Black);
			
			// Only NormalGame uses the camera transform. Editor is drawn by DrawNormalGame too,
			// but with an untransformed batch.
			if (Program.CurrentGameObject.CurrentGameState == GameObject.GameState.NormalGame)
			{
				spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, null, null, null, currentCamera.GetTransformation(GraphicsDevice));
			}
			else
			{
				spriteBatch.Begin();
			}
			
			switch (Program.CurrentGameObject.CurrentGameState)
			{
				case GameObject.GameState.Intro:
					DrawIntro();
				    break;
				    
				case GameObject.GameState.TitleScreen:
					DrawTitleScreen();
				    break;
				    
				case GameObject.GameState.MainMenu:
					DrawMainMenu();
				    break;
				    
				case GameObject.GameState.SelectLevel:
					DrawSelectLevel();
				    break;
				    
				case GameObject.GameState.NormalGame:
				case GameObject.GameState.Editor:
					DrawNormalGame();
				    break;
				    
				case GameObject.GameState.Options:
					DrawOptions();
				    break;
				    
				case GameObject.GameState.HighScores:
					DrawHighScores();
				    break;
				    
				case GameObject.GameState.Awardments:
					DrawAwardments();
				    break;
				    
				case GameObject.GameState.Help:
					DrawHelp();
				    break;
				    
				case GameObject.GameState.Credits:
				case GameObject.GameState.EndingCredits:
					DrawCredits();
				    break;
				    
				case GameObject.GameState.OtherGames:
					DrawOtherGames();
				    break;
				    
				case GameObject.GameState.QuitConfirmation:
					DrawQuitConfirmation();
				    break;
				    
				case GameObject.GameState.ExitConfirmation:
					DrawExitConfirmation();
				    break;
				    
				// The Preload and PreMainMenu branches draw the loading screen and at once advance
				// to their load state. This way the loading image is shown for this frame before
				// the load state's frames run.
				case GameObject.GameState.PreloadNormalGame:
					spriteBatch.Draw(loadingScreen, new Rectangle(0, 0, loadingScreen.Width, loadingScreen.Height), Color.White);
					
				    Program.CurrentGameObject.CurrentGameState = GameObject.GameState.LoadNormalGame;
					break;
				    
				case GameObject.GameState.PreMainMenu:
					spriteBatch.Draw(loadingScreen, new Rectangle(0, 0, loadingScreen.Width, loadingScreen.Height), Color.White);
				    
				    Program.CurrentGameObject.CurrentGameState = GameObject.GameState.LoadMainMenu;
					break;
				    
				case GameObject.GameState.PreloadGame:
					spriteBatch.Draw(loadingScreen, new Rectangle(0, 0, loadingScreen.Width, loadingScreen.Height), Color.White);
					
					// Unlike the other loading branches, PreloadGame also shows the loading
					// percentage text.
					spriteBatch.DrawString(debugSpriteFont, "Loading "+loadingPercentText, loadingPercentPosition, Color.Red);

					// The wave is centred using wave1's width for every frame. For example, a
					// 1280-wide window and a 200-wide wave give x = 540. loadScreenFrame values 1
					// to 5 pick the image, and any other value draws no wave.
					int waveX = GameObject.WINDOW_WIDTH/2 - wave1.Width/2;

					switch (loadScreenFrame)
					{
						case 1:
							spriteBatch.Draw(wave1, new Rectangle(waveX, 450, wave1.Width, wave1.Height), Color.White);
							break;
							
						case 2:
							spriteBatch.Draw(wave2, new Rectangle(waveX, 450, wave2.Width, wave2.Height), Color.White);
							break;
							
						case 3:
							spriteBatch.Draw(wave3, new Rectangle(waveX, 450, wave3.Width, wave3.Height), Color.White);
							break;
							
						case 4:
							spriteBatch.Draw(wave4, new Rectangle(waveX, 450, wave4.Width, wave4.Height), Color.White);
							break;
							
						case 5:
							spriteBatch.Draw(wave5, new Rectangle(waveX, 450, wave5.Width, wave5.Height), Color.White);
							break;
					}
					break;
				    
				case GameObject.GameState.StoryGameIntro:
					DrawStoryGameIntro();
				    break;
				    
				case GameObject.GameState.Ending:
					DrawEnding();
				    break;
				    
				// Same wave animation as PreloadGame, without the percentage text.
				case GameObject.GameState.LoadNormalGame:
				case GameObject.GameState.LoadGame:
					spriteBatch.Draw(loadingScreen, new Rectangle(0, 0, loadingScreen.Width, loadingScreen.Height), Color.White);

				    waveX = GameObject.WINDOW_WIDTH/2 - wave1.Width/2;

					switch (loadScreenFrame)
					{
						case 1:
							spriteBatch.Draw(wave1, new Rectangle(waveX, 450, wave1.Width, wave1.Height), Color.White);
							break;
							
						case 2:
							spriteBatch.Draw(wave2, new Rectangle(waveX, 450, wave2.Width, wave2.Height), Color.White);
							break;
							
						case 3:
							spriteBatch.Draw(wave3, new Rectangle(waveX, 450, wave3.Width, wave3.Height), Color.White);
							break;
							
						case 4:
							spriteBatch.Draw(wave4, new Rectangle(waveX, 450, wave4.Width, wave4.Height), Color.White);
							break;
							
						case 5:
							spriteBatch.Draw(wave5, new Rectangle(waveX, 450, wave5.Width, wave5.Height), Color.White);
							break;
					}
				    break;
				    
				case GameObject.GameState.ThanksForPlaying:
					DrawThanksForPlaying();
				    break;
				    
				// BuyNowStart and PurchaseReceipts share one screen.
				case GameObject.GameState.BuyNowStart:
				case GameObject.GameState.PurchaseReceipts:
					DrawBuyNowStart();
				    break;
				    
				case GameObject.GameState.AddInitials:
					Program.CurrentAddInitials.Draw(spriteBatch);
				    break;
				    
				case GameObject.GameState.GetReceipts:
					spriteBatch.Draw(loadingReceipts, Vector2.Zero, Color.White);
				    break;
			}
			
			// While fileSaveErrorTimer is positive, a translucent strip 100 pixels high at y 90
			// holds the red save message, centred at y 120, over any state.
			if (Program.fileSaveErrorTimer > 0)
			{
				spriteBatch.Draw(black, new Rectangle(0, 90, GameObject.WINDOW_WIDTH, 100), new Color(1, 1, 1) * 0.75f);
				GameObject.DrawCentered(saveErrorSpriteFont, Program.fileSaveMessage, 120, Color.Red, spriteBatch);
			}
			
			// Awardment notices are drawn last, so they sit above every screen and the save error
			// strip.
			currentAwardments.Draw(spriteBatch);
			
			spriteBatch.End();

			// Drop the render target.
			GraphicsDevice.SetRenderTarget(null);

			// Draw the game to the screen.
			gameTexture = renderTarget;

			// Second pass: the whole WINDOW_WIDTH by WINDOW_HEIGHT texture is stretched to the
			// preferred back buffer size.
			spriteBatch.Begin();

			GraphicsDevice.Clear(Color.Black);
			// An exception from this draw is written to the console and not rethrown, so End and
			// base.Draw still run.
			try
			{
				spriteBatch.Draw(gameTexture, 
				                 new Rectangle(0, 
				                               0, 
				                               graphics.PreferredBackBufferWidth, 
				                               graphics.PreferredBackBufferHeight), 
				                 new Rectangle(0, 0, GameObject.WINDOW_WIDTH, GameObject.WINDOW_HEIGHT),
				                 Color.White);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.ToString());
			}

			spriteBatch.End();

			base.Draw(gameTime);
		}

		/// <summary>
		/// Blocks in 33 millisecond waits until backgroundThreadExit is signaled, then returns.
		/// </summary>
		private void BackgroundWorkerThread()
		{
			do
			{
			}
			while (!backgroundThreadExit.WaitOne(33));
		}

		/// <summary>
		/// Thread entry point that runs SaveOptions off the update loop.
		/// </summary>
		void SaveOptionsWorkerThread()
		{
			SaveOptions();
		}
	}
}
