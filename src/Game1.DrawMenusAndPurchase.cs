/*
 * Draws the game's menu and information screens and runs a purchase flow that is polled once per
 * call from the game loop. Most Draw methods paint the same backdrop (earthTitle plus
 * DrawMenuBackground) and then one screen texture at a fixed position. The Update methods share
 * the TaskRequestProducts, TaskRequestReceipts and TaskRequestPurchase fields: a null field means
 * the request has not started yet, and a non-null one is checked on each later call. Each outcome
 * is reported by setting Program.CurrentGameObject.CurrentGameState, Program.IsTrial and the
 * on-screen message fields. UpdateGetReceipts also starts the product-list request, so
 * UpdatePurchaseReceipts can reuse that task when it runs later.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Ouya.Console.Api;

namespace Abduction {
	public partial class Game1 : Game {
		/// <summary>
		/// Draws the main menu.
		/// </summary>
		void DrawMainMenu() {
            // Every label's y is its base value plus this offset, so Story Mode is drawn at 250
            // and Exit at 480, 40 pixels apart.
            int yPos = 50;
			// Centres the menu panel horizontally on x = 640, for example 640 - 400/2 = 440 for a
			// panel 400 wide.
			int xPos = 640 - menuBackground.Width / 2;

			spriteBatch.Draw(earthTitle, new Rectangle(0, 0, title.Width, title.Height), Color.White);

			DrawMenuBackground();
			spriteBatch.Draw(menuBackground, new Rectangle(xPos, 235, menuBackground.Width, menuBackground.Height), Color.White);

			// Each option follows the same pattern: the selected option gets the highlight bar and
			// a red label, and any other option gets a white label. Each highlight bar sits 30
			// pixels above its label's y (220 against 250) and moves down 40 pixels per row,
			// matching the label spacing.
			if(currentMenu.CurrentMainMenuOption == Menu.MainMenuOption.StoryMode) {
				spriteBatch.Draw(highLight, new Rectangle(480, 220, highLight.Width, highLight.Height), Color.White);
				// Only Story Mode, Score Attack and Exit also show a quote box when selected.
				spriteBatch.Draw(quoteBoxStoryMode, new Rectangle(760, 140, quoteBoxStoryMode.Width, quoteBoxStoryMode.Height), Color.White);
				GameObject.DrawCentered(menuSpriteFont, "Story Mode", 200 + yPos, Color.Red, spriteBatch);
			}
			else {
				GameObject.DrawCentered(menuSpriteFont, "Story Mode", 200 + yPos, Color.White, spriteBatch);
			}

			if(currentMenu.CurrentMainMenuOption == Menu.MainMenuOption.ScoreAttack) {
				spriteBatch.Draw(highLight, new Rectangle(480, 260, highLight.Width, highLight.Height), Color.White);
				spriteBatch.Draw(quoteBoxScoreMode, new Rectangle(760, 180, quoteBoxScoreMode.Width, quoteBoxStoryMode.Height), Color.White);
				GameObject.DrawCentered(menuSpriteFont, "Score Attack", 240 + yPos, Color.Red, spriteBatch);
			}
			else {
				GameObject.DrawCentered(menuSpriteFont, "Score Attack", 240 + yPos, Color.White, spriteBatch);
			}

			if(currentMenu.CurrentMainMenuOption == Menu.MainMenuOption.HighScores) {
				spriteBatch.Draw(highLight, new Rectangle(480, 300, highLight.Width, highLight.Height), Color.White);
				GameObject.DrawCentered(menuSpriteFont, "High Scores", 280 + yPos, Color.Red, spriteBatch);
			}
			else {
				GameObject.DrawCentered(menuSpriteFont, "High Scores", 280 + yPos, Color.White, spriteBatch);
			}

            if (currentMenu.CurrentMainMenuOption == Menu.MainMenuOption.Awardments)
            {
                spriteBatch.Draw(highLight, new Rectangle(480, 340, highLight.Width, highLight.Height), Color.White);
                GameObject.DrawCentered(menuSpriteFont, "Awardments", 320 + yPos, Color.Red, spriteBatch);
            }
            else
            {
                GameObject.DrawCentered(menuSpriteFont, "Awardments", 320 + yPos, Color.White, spriteBatch);
            }

			if(currentMenu.CurrentMainMenuOption == Menu.MainMenuOption.Options) {
				spriteBatch.Draw(highLight, new Rectangle(480, 380, highLight.Width, highLight.Height), Color.White);
				GameObject.DrawCentered(menuSpriteFont, "Options", 360 + yPos, Color.Red, spriteBatch);
			}
			else {
				GameObject.DrawCentered(menuSpriteFont, "Options", 360 + yPos, Color.White, spriteBatch);
			}

			if(currentMenu.CurrentMainMenuOption == Menu.MainMenuOption.Help) {
				spriteBatch.Draw(highLight, new Rectangle(480, 420, highLight.Width, highLight.Height), Color.White);
				GameObject.DrawCentered(menuSpriteFont, "Help", 400 + yPos, Color.Red, spriteBatch);
			}
			else {
				GameObject.DrawCentered(menuSpriteFont, "Help", 400 + yPos, Color.White, spriteBatch);
			}

			if(currentMenu.CurrentMainMenuOption == Menu.MainMenuOption.Credits) {
				spriteBatch.Draw(highLight, new Rectangle(480, 460, highLight.Width, highLight.Height), Color.White);
				GameObject.DrawCentered(menuSpriteFont, "Credits", 440 + yPos, Color.Red, spriteBatch);
			}
			else {
				GameObject.DrawCentered(menuSpriteFont, "Credits", 440 + yPos, Color.White, spriteBatch);
			}

			if(currentMenu.CurrentMainMenuOption == Menu.MainMenuOption.Exit) {
				spriteBatch.Draw(highLight, new Rectangle(480, 500, highLight.Width, highLight.Height), Color.White);
				spriteBatch.Draw(quitQuoteBox, new Rectangle(210, 420, quoteBoxStoryMode.Width, quoteBoxStoryMode.Height), Color.White);
				GameObject.DrawCentered(menuSpriteFont, "Exit", 480 + yPos, Color.Red, spriteBatch);

			}
			else {
				GameObject.DrawCentered(menuSpriteFont, "Exit", 480 + yPos, Color.White, spriteBatch);
			}

			// The buy-now badge is drawn only while the game is in trial mode.
			if(Program.IsTrial) {
                spriteBatch.Draw(buyNow, new Rectangle(700, 575, buyNow.Width, buyNow.Height), Color.White);
			}
		}

		/// <summary>
		/// Draws the help screen.
		/// </summary>
		public void DrawHelp() {
			Rectangle helpScreen = new Rectangle(128, 80, helpBackground1.Width, helpBackground1.Height);

			spriteBatch.Draw(earthTitle, new Rectangle(0, 0, title.Width, title.Height), Color.White);

			DrawMenuBackground();

			// Only pages 1 to 3 have a picture. Any other HelpPage value leaves just the backdrop
			// on screen.
			switch(Program.CurrentGameObject.HelpPage) {
				case 1:
					spriteBatch.Draw(helpBackground1, helpScreen, Color.White);
					break;
				case 2:
					spriteBatch.Draw(helpBackground2, helpScreen, Color.White);
					break;
				case 3:
					spriteBatch.Draw(helpBackground3, helpScreen, Color.White);
					break;
			}
		}

		/// <summary>
		/// Draws the awardments screen.
		/// </summary>
		public void DrawAwardments() {
			// Reuses the help page's size and position for the awardments panel, so both screens
			// line up.
			Rectangle helpScreen = new Rectangle(128, 80, helpBackground1.Width, helpBackground1.Height);

			spriteBatch.Draw(earthTitle, new Rectangle(0, 0, title.Width, title.Height), Color.White);

			DrawMenuBackground();
			spriteBatch.Draw(awardmentsBackground, helpScreen, Color.White);
			// The awardment list is drawn after its panel so it appears on top.
			currentAwardments.DrawList(spriteBatch);
		}

		/// <summary>
		/// Draws the credits.
		/// </summary>
		public void DrawCredits() {
			Rectangle creditScreen = new Rectangle(128, 80, creditsBackground.Width, creditsBackground.Height);

			spriteBatch.Draw(earthTitle, new Rectangle(0, 0, title.Width, title.Height), Color.White);

			DrawMenuBackground();

			// Multiplying white by 0.75 scales every channel, alpha included, so the black texture
			// darkens the area behind the credits to 75% opacity instead of covering it.
			spriteBatch.Draw(black, new Rectangle(150, 0, 980, 720), new Color(1f, 1f, 1f) * 0.75f);
            
            // The credit text is centred horizontally and placed vertically at creditsYPosition
            // converted to an int, so changing that value between frames moves the text.
            GameObject.DrawCentered(creditsSpriteFont, GameObject.GetCreditString(), Convert.ToInt32(creditsYPosition), Color.White, spriteBatch);
		}

		/// <summary>
		/// Draws the story mode instructions
		/// </summary>
		public void DrawStoryGameIntro() {
			Rectangle introScreen = new Rectangle(128, 80, creditsBackground.Width, creditsBackground.Height);

			spriteBatch.Draw(earthTitle, new Rectangle(0, 0, title.Width, title.Height), Color.White);

			DrawMenuBackground();
			spriteBatch.Draw(intro, introScreen, Color.White);

			// Resetting the camera to the origin makes the alien and UFO world positions map
			// directly to screen pixels on this static screen.
			currentCamera.Position = Vector2.Zero;
			introAlien.Draw(spriteBatch, currentCamera, currentUFO);
			// The tractor beam is drawn before the UFO so the UFO body covers the top of the beam.
			storyIntroUFO.DrawTractorBeam(spriteBatch, currentCamera);
			storyIntroUFO.Draw(spriteBatch, currentCamera);
		}

		/// <summary>
		/// Draws the ending of the game.
		/// </summary>
		public void DrawEnding() {
			Rectangle introScreen = new Rectangle(128, 80, creditsBackground.Width, creditsBackground.Height);

			spriteBatch.Draw(earthTitle, new Rectangle(0, 0, title.Width, title.Height), Color.White);

			DrawMenuBackground();
			spriteBatch.Draw(ending, introScreen, Color.White);

			currentCamera.Position = Vector2.Zero;
			// These lines overwrite the shared intro UFO's position and warp-in timer on every
			// frame, so the UFO stays fixed here. Any other screen that draws storyIntroUFO
			// afterwards starts from these values; DrawThanksForPlaying sets its own.
			storyIntroUFO.Position = new Vector2(500f, 450f);
			storyIntroUFO.WarpInTimer = 0f;
			storyIntroUFO.Draw(spriteBatch, currentCamera);
		}

		/// <summary>
		/// Draws the ending credits.
		/// </summary>
		public void DrawEndingCredits() {
			Rectangle introScreen = new Rectangle(128, 80, creditsBackground.Width, creditsBackground.Height);

			spriteBatch.Draw(earthTitle, new Rectangle(0, 0, title.Width, title.Height), Color.White);

			DrawMenuBackground();
			spriteBatch.Draw(endingCredits, introScreen, Color.White);
		}

		/// <summary>
		/// Draws the thanks for playing screen.
		/// </summary>
		public void DrawThanksForPlaying() {
			Rectangle introScreen = new Rectangle(128, 80, creditsBackground.Width, creditsBackground.Height);

			spriteBatch.Draw(earthTitle, new Rectangle(0, 0, title.Width, title.Height), Color.White);

			DrawMenuBackground();
			spriteBatch.Draw(thanksForPlaying, introScreen, Color.White);

			currentCamera.Position = Vector2.Zero;
			storyIntroUFO.Position = new Vector2(550f, 325f);
			storyIntroUFO.WarpInTimer = 0f;
			storyIntroUFO.Draw(spriteBatch, currentCamera);
		}

        /// <summary>
        /// Draws the buy now start screen.
        /// </summary>
        public void DrawBuyNowStart()
        {
			// Unlike the other screens, this one is a single full image at the origin with no
			// backdrop.
			spriteBatch.Draw(buyNowStart, Vector2.Zero, Color.White);
		}

        /// <summary>
        /// Updates the buy now start.
        /// </summary>
        public void UpdateBuyNowStart()
        {
            
            // A is checked first, so if A and B are both pressed in the same frame, the purchase
            // path wins.
            if (AllAButtonPressed())
            {
                Program.SoundBank.PlayCue("ItemSelected");
                Program.CurrentGameObject.CurrentGameState = GameObject.GameState.PurchaseReceipts;

            }
            else if (AllBButtonPressed())
            {
                Program.SoundBank.PlayCue("ItemSelected");
                Program.CurrentGameObject.CurrentGameState = GameObject.GameState.TitleScreen;
                // Declining the purchase sends the player to the title screen in trial mode.
                Program.IsTrial = true;
            }

        }

        /// <summary>
        /// Gets the receipts.
        /// </summary>
        public void UpdateGetReceipts()
        {
            // On the first call both requests are started and nothing else happens; later calls
            // check the receipts task until it finishes or the player backs out.
            if (TaskRequestReceipts == null)
            {
                System.Console.WriteLine("TaskRequestReceipts is NULL. Getting a new instance.");

                // The product list is requested here too, so UpdatePurchaseReceipts finds
                // TaskRequestProducts already set and skips straight to the purchase.
                IList<Purchasable> waresList = new List<Purchasable>(){new Purchasable(Game1.FULL_GAME_PRODUCT)};
                
                TaskRequestProducts = Activity1.PurchaseFacade.RequestProductList(waresList);
                TaskRequestReceipts = Activity1.PurchaseFacade.RequestReceipts();

            }
            else
            {
                // Pressing B or Back ends the wait without waiting for the task, and the game
                // continues in trial mode. Cancellation is checked before IsCompleted because a
                // canceled task also reports itself as completed.
                if (TaskRequestReceipts.IsCanceled || AllBButtonPressed() || AllBackButtonPressed())
                {
                    System.Console.WriteLine("Request Receipts has cancelled.");
                    Program.CurrentGameObject.CurrentGameState = GameObject.GameState.TitleScreen;
                    Program.IsTrial = true;
                    Program.fileSaveMessage = "Requesting purchase history canceled. Game in trial mode.";
                    // Shows the message with its timer set to 6.0; the same value is used for
                    // every message in this file.
                    Program.fileSaveErrorTimer = 6.0f;
                }
                else
                {
                    // make sure the request has completed.
                    if (TaskRequestReceipts != null && TaskRequestReceipts.IsCompleted)
                    {
                        System.Console.WriteLine("Request Receipts has completed.");
                        // make sure the request finished successfully.
                        if (TaskRequestReceipts.Exception != null)
                        {
                            System.Console.WriteLine("TaskRequestReceipts.Exception NOT NULL.");
                            System.Console.WriteLine("Exception: " + TaskRequestReceipts.Exception.InnerException.ToString());
                            Program.fileSaveMessage = "Requesting purchase history error. Game in trial mode.";
                            Program.fileSaveErrorTimer = 6.0f;
                            // A failed lookup sends the player to the buy prompt rather than the
                            // title screen.
                            Program.CurrentGameObject.CurrentGameState = GameObject.GameState.BuyNowStart;
                        } // check for null receipts
                        else if (TaskRequestReceipts.Result == null)
                        {
                            System.Console.WriteLine("TaskRequestReceipts.Result IS NULL.");
                            Program.CurrentGameObject.CurrentGameState = GameObject.GameState.BuyNowStart;
                        } // check for no receipts returned
                        else
                        {
                            System.Console.WriteLine("Receipt Count: " + TaskRequestReceipts.Result.Count);

                            // An empty receipt list is treated the same as a purchase that has not
                            // been made.
                            if (TaskRequestReceipts.Result.Count == 0)
                            {
                                // no receipts means this app has not been bought
                                System.Console.WriteLine("No receipts, this hasn't been bought.");
                                Program.CurrentGameObject.CurrentGameState = GameObject.GameState.BuyNowStart;
                            }
                            else
                            {
                                // check each receipt to see if FULL GAME has been purchased
                                for (int x = 0; x < TaskRequestReceipts.Result.Count; x++)
                                {
                                    Receipt result = TaskRequestReceipts.Result[x];
                                    System.Console.WriteLine("Receipt: " + result.Identifier);

                                    // Only a receipt whose Identifier equals FULL_GAME_PRODUCT
                                    // unlocks the full game. For receipts "x" and
                                    // FULL_GAME_PRODUCT, the second one matches, IsTrial becomes
                                    // false, and the loop stops.
                                    if (result.Identifier == FULL_GAME_PRODUCT)
                                    {
                                        // this is bought, it's no longer a trial
                                        Program.IsTrial = false;
                                        Program.CurrentGameObject.CurrentGameState = GameObject.GameState.TitleScreen;
                                        break;
                                    }
                                } // end loop thru receipts

                                // if still working...
                                if (Program.CurrentGameObject.CurrentGameState != GameObject.GameState.TitleScreen)
                                {
                                    // no match for product found, so this hasn't been bought
                                    Program.CurrentGameObject.CurrentGameState = GameObject.GameState.BuyNowStart;
                                }

                            } // end if receipt count
                        } // end if receipts not null
                    } // end if receipt request completed
                } // end cancelled check
            } // end if null

        }

        /// <summary>
        /// Gets the purchase product list and sends a purchase
        /// </summary>
        public void UpdatePurchaseReceipts()
        {
            // Each stage of this method runs on a separate call: the first call requests the
            // product list, the next starts the purchase, and later calls check the purchase task.
            if (TaskRequestProducts == null)
            {
                System.Console.WriteLine("TaskRequestProducts IS NULL");
                IList<Purchasable> waresList = new List<Purchasable>() { new Purchasable(Game1.FULL_GAME_PRODUCT) };
                TaskRequestProducts = Activity1.PurchaseFacade.RequestProductList(waresList);
            }
            else
            {
                System.Console.WriteLine("TaskRequestProducts IS NOT NULL");
                if (TaskRequestPurchase == null)
                {
                    System.Console.WriteLine("TaskRequestPurchase IS NULL");
                    // Reading Result waits for the product task to finish. The code expects the
                    // requested product to be at index 0.
                    Product product = TaskRequestProducts.Result[0];

                    System.Console.WriteLine("product: " + product.Name);

                    // generate UUID
                    string uuid = Guid.NewGuid().ToString().ToLower();

                    TaskRequestPurchase = Activity1.PurchaseFacade.RequestPurchase(product, uuid);

                }
                else
                {
                    System.Console.WriteLine("TaskRequestPurchase IS NOT NULL");
                    // if there was some error
                    if (TaskRequestPurchase.Exception != null)
                    {
                        System.Console.WriteLine("TaskRequestPurchase HAS EXCEPTION");
                        Program.fileSaveMessage = "Error purchasing game.";
                        Program.fileSaveErrorTimer = 6.0f;
                        Program.CurrentGameObject.CurrentGameState = GameObject.GameState.BuyNowStart;

                        // Clearing the task means that re-entering this state from BuyNowStart
                        // sends a new purchase request instead of reusing the failed one.
                        TaskRequestPurchase = null;

                    }
                    else
                    {
                        // check for cancel
                        if (TaskRequestPurchase.IsCanceled)
                        {
                            // purchase failed
                            System.Console.WriteLine("TaskRequestPurchase IsCanceled");
                            Program.CurrentGameObject.CurrentGameState = GameObject.GameState.BuyNowStart;

                            // A canceled purchase is also cleared, so the player can retry from
                            // the buy prompt.
                            TaskRequestPurchase = null;

                        } // end check for is cancelled
                        else
                        {
                            // While the task is still running, no branch matches, and the state
                            // stays the same until a later call.
                            if (TaskRequestPurchase.IsCompleted)
                            {
                                System.Console.WriteLine("TaskRequestPurchase IsCompleted");
                                Program.fileSaveMessage = "Thank you for purchasing our game!";
                                Program.fileSaveErrorTimer = 6.0f;
                                Program.CurrentGameObject.CurrentGameState = GameObject.GameState.TitleScreen;
                                // A completed purchase unlocks the full game right away, without
                                // checking receipts again.
                                Program.IsTrial = false;
                            } // end check is completed
                        }// end check canceled as else        
                    } // end check exception
                }// end check task request null
            } // end check task products null
        }

		/// <summary>
		/// Draws the buy now screen.
		/// </summary>
		public void DrawBuyNow() {
			Rectangle buyScreen = new Rectangle(128, 80, buyNowBackground.Width, buyNowBackground.Height);

			spriteBatch.Draw(earthTitle, new Rectangle(0, 0, title.Width, title.Height), Color.White);

			DrawMenuBackground();
			spriteBatch.Draw(buyNowBackground, buyScreen, Color.White);

			// While LiveRequired is positive, a 100-pixel semi-transparent strip across the full
			// window width is drawn over the panel, with the account warning centred on it in red.
			if(LiveRequired > 0f) {
				spriteBatch.Draw(black, new Rectangle(0, 90, GameObject.WINDOW_WIDTH, 100), new Color(1f, 1f, 1f) * 0.75f);
				GameObject.DrawCentered(saveErrorSpriteFont, "You must use a valid Xbox Live Account to purchase this game.", 120, Color.Red, spriteBatch);
            }
		}

		/// <summary>
		/// Draws the other games.
		/// </summary>
		public void DrawOtherGames() {
			Rectangle otherScreen = new Rectangle(128, 80, otherGamesBackground.Width, otherGamesBackground.Height);

			spriteBatch.Draw(earthTitle, new Rectangle(0, 0, title.Width, title.Height), Color.White);

			DrawMenuBackground();
			spriteBatch.Draw(otherGamesBackground, otherScreen, Color.White);
		}

		/// <summary>
		/// Draws the confirmation screen.
		/// </summary>
		public void DrawQuitConfirmation() {
			// The confirmation box is placed at y = 250, lower than the other panels, which start
			// at y = 80.
			Rectangle confirmScreen = new Rectangle(128, 250, quitConfirmation.Width, quitConfirmation.Height);

			// The backdrop is sized from earthTitle's own size here, not from title's as in the
			// other screens.
			spriteBatch.Draw(earthTitle, new Rectangle(0, 0, earthTitle.Width, earthTitle.Height), Color.White);

			DrawMenuBackground();
			spriteBatch.Draw(quitConfirmation, confirmScreen, Color.White);
		}

		/// <summary>
		/// Draws the draw exit confirmation box.
		/// </summary>
		public void DrawExitConfirmation() {
			// Uses the same position and backdrop as DrawQuitConfirmation; only the box texture
			// differs.
			Rectangle confirmScreen = new Rectangle(128, 250, exitConfirmation.Width, exitConfirmation.Height);

			spriteBatch.Draw(earthTitle, new Rectangle(0, 0, earthTitle.Width, earthTitle.Height), Color.White);

			DrawMenuBackground();
			spriteBatch.Draw(exitConfirmation, confirmScreen, Color.White);
		}
	}
}
