/*
 * Renders one frame of the options screen into the shared spriteBatch, which must already be begun
 * by the caller since every call here is a draw. DrawOptions first draws a stretched title
 * backdrop, then the common menu background, then an options panel. On top of those it writes five
 * setting labels, highlighting whichever one Program.CurrentGameObject.CurrentOptionMenuOption
 * selects. Toggle settings are read from currentUFO and the current GameObject and shown as On or
 * Off text. The two volume levels from Program.CurrentMusic are shown as rows of five pip sprites.
 * The method only reads this state and assigns nothing outside its locals.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Abduction
{
	public partial class Game1 : Microsoft.Xna.Framework.Game
	{
		/// <summary>
		/// Positions are fixed screen pixels. Each row's y is a base value plus menuOffset, and
		/// each value column's x is a base value plus toggleOffset, so changing either constant
		/// moves all the matching parts together.
		/// </summary>
		public void DrawOptions ()
		{
			// Shifts every row up by 100 pixels. For example, the Sound Effects label at base 295
			// lands at 195, and the Rumble arrows at base 400 land at y 300.
			float menuOffset = -100.0f;

			// This one source rectangle is sized from toggleOn but used for both the toggleOn and
			// toggleOff pips, so the two textures are expected to share dimensions. A larger
			// toggleOff would be cropped to toggleOn's size.
			Rectangle toggleSource = new Rectangle (0, 0, toggleOn.Width, toggleOn.Height);
			// The options panel keeps its own texture size, with its top-left corner at (128, 80).
			Rectangle backgroundRectangle = new Rectangle (128, 80, optionsBackground.Width, optionsBackground.Height);

			// The backdrop takes its pixels from earthTitle but its destination size from title's
			// width and height. earthTitle is therefore scaled to whatever size the title texture
			// has, anchored at the top-left corner of the screen.
			spriteBatch.Draw (earthTitle, new Rectangle (0, 0, title.Width, title.Height), Color.White);

			// Layering here relies on call order: backdrop, then the shared menu background, then
			// the panel, then all text and sprites. Moving these background draws below the text
			// would cover it.
			DrawMenuBackground ();

			spriteBatch.Draw (optionsBackground, backgroundRectangle, Color.White);

			// Each case redraws all five labels at the same positions and differs only in which
			// label uses menuSelectedSpriteFont in red. Adding or reordering an option therefore
			// means editing the label lines in every case. A value that matches no case draws no
			// labels at all.
			switch (Program.CurrentGameObject.CurrentOptionMenuOption) {
				// Sound Effects Volume is highlighted on row y 195. Like Music Volume, it gets no
				// side arrows when selected.
				case GameObject.OptionsMenuOption.SoundEffectVolume:
					GameObject.DrawFontWithShadow (menuSelectedSpriteFont, "Sound Effects Volume", new Vector2 (250.0f, 295.0f + menuOffset), Color.Red, spriteBatch);
					GameObject.DrawFontWithShadow (menuSpriteFont, "Music Volume", new Vector2 (250.0f, 350.0f + menuOffset), Color.White, spriteBatch);
					GameObject.DrawFontWithShadow (menuSpriteFont, "Rumble", new Vector2 (250.0f, 400.0f + menuOffset), Color.White, spriteBatch);
					GameObject.DrawFontWithShadow (menuSpriteFont, "Tractor Beam Sound", new Vector2 (250.0f, 450.0f + menuOffset), Color.White, spriteBatch);
					GameObject.DrawFontWithShadow (menuSpriteFont, "Earthling Voices", new Vector2 (250.0f, 500.0f + menuOffset), Color.White, spriteBatch);
					break;
                		// Music Volume is highlighted on row y 250, with the other four labels in
                		// white.
                		case GameObject.OptionsMenuOption.MusicVolume: 
					GameObject.DrawFontWithShadow (menuSpriteFont, "Sound Effects Volume", new Vector2 (250.0f, 295.0f + menuOffset), Color.White, spriteBatch);
					GameObject.DrawFontWithShadow (menuSelectedSpriteFont, "Music Volume", new Vector2 (250.0f, 350.0f + menuOffset), Color.Red, spriteBatch);
					GameObject.DrawFontWithShadow (menuSpriteFont, "Rumble", new Vector2 (250.0f, 400.0f + menuOffset), Color.White, spriteBatch);
					GameObject.DrawFontWithShadow (menuSpriteFont, "Tractor Beam Sound", new Vector2 (250.0f, 450.0f + menuOffset), Color.White, spriteBatch);
					GameObject.DrawFontWithShadow (menuSpriteFont, "Earthling Voices", new Vector2 (250.0f, 500.0f + menuOffset), Color.White, spriteBatch);
					break;
				// For the three on/off rows, the selected row also gets left and right arrows at x
				// 685 and 765. These bracket the On/Off text drawn later at x 720 (650 plus
				// toggleOffset).
				case GameObject.OptionsMenuOption.Rumble:
					// Rectangle needs integer coordinates, so the float row position is converted.
					// 400 minus 100 gives 300, matching the Rumble label's y.
					spriteBatch.Draw (arrowLeft, new Rectangle (685, Convert.ToInt32 (400.0f + menuOffset), arrowLeft.Width, arrowLeft.Height), Color.White);
					spriteBatch.Draw (arrowRight, new Rectangle (765, Convert.ToInt32 (400.0f + menuOffset), arrowRight.Width, arrowRight.Height), Color.White);
					GameObject.DrawFontWithShadow (menuSpriteFont, "Sound Effects Volume", new Vector2 (250.0f, 295.0f + menuOffset), Color.White, spriteBatch);
					GameObject.DrawFontWithShadow (menuSpriteFont, "Music Volume", new Vector2 (250.0f, 350.0f + menuOffset), Color.White, spriteBatch);
					GameObject.DrawFontWithShadow (menuSelectedSpriteFont, "Rumble", new Vector2 (250.0f, 400.0f + menuOffset), Color.Red, spriteBatch);
					GameObject.DrawFontWithShadow (menuSpriteFont, "Tractor Beam Sound", new Vector2 (250.0f, 450.0f + menuOffset), Color.White, spriteBatch);
					GameObject.DrawFontWithShadow (menuSpriteFont, "Earthling Voices", new Vector2 (250.0f, 500.0f + menuOffset), Color.White, spriteBatch);
					break;
				// The same arrow pair, moved to the Tractor Beam Sound row at y 350.
				case GameObject.OptionsMenuOption.TractorBeamSound:
					spriteBatch.Draw (arrowLeft, new Rectangle (685, Convert.ToInt32 (450.0f + menuOffset), arrowLeft.Width, arrowLeft.Height), Color.White);
					spriteBatch.Draw (arrowRight, new Rectangle (765, Convert.ToInt32 (450.0f + menuOffset), arrowRight.Width, arrowRight.Height), Color.White);
					GameObject.DrawFontWithShadow (menuSpriteFont, "Sound Effects Volume", new Vector2 (250.0f, 295.0f + menuOffset), Color.White, spriteBatch);
					GameObject.DrawFontWithShadow (menuSpriteFont, "Music Volume", new Vector2 (250.0f, 350.0f + menuOffset), Color.White, spriteBatch);
					GameObject.DrawFontWithShadow (menuSpriteFont, "Rumble", new Vector2 (250.0f, 400.0f + menuOffset), Color.White, spriteBatch);
					GameObject.DrawFontWithShadow (menuSelectedSpriteFont, "Tractor Beam Sound", new Vector2 (250.0f, 450.0f + menuOffset), Color.Red, spriteBatch);
					GameObject.DrawFontWithShadow (menuSpriteFont, "Earthling Voices", new Vector2 (250.0f, 500.0f + menuOffset), Color.White, spriteBatch);
					break;
				// The same arrow pair on the Earthling Voices row at y 400, the lowest row.
				case GameObject.OptionsMenuOption.EarthlingVoice:
					spriteBatch.Draw (arrowLeft, new Rectangle (685, Convert.ToInt32 (500.0f + menuOffset), arrowLeft.Width, arrowLeft.Height), Color.White);
					spriteBatch.Draw (arrowRight, new Rectangle (765, Convert.ToInt32 (500.0f + menuOffset), arrowRight.Width, arrowRight.Height), Color.White);
					GameObject.DrawFontWithShadow (menuSpriteFont, "Sound Effects Volume", new Vector2 (250.0f, 295.0f + menuOffset), Color.White, spriteBatch);
					GameObject.DrawFontWithShadow (menuSpriteFont, "Music Volume", new Vector2 (250.0f, 350.0f + menuOffset), Color.White, spriteBatch);
					GameObject.DrawFontWithShadow (menuSpriteFont, "Rumble", new Vector2 (250.0f, 400.0f + menuOffset), Color.White, spriteBatch);
					GameObject.DrawFontWithShadow (menuSpriteFont, "Tractor Beam Sound", new Vector2 (250.0f, 450.0f + menuOffset), Color.White, spriteBatch);
					GameObject.DrawFontWithShadow (menuSelectedSpriteFont, "Earthling Voices", new Vector2 (250.0f, 500.0f + menuOffset), Color.Red, spriteBatch);
					break;
			}
				
			// The yellow footnote is drawn every frame, whatever is selected, at (400, 300). This
			// puts it on the Rumble row's y, between that label at x 250 and the arrows at x 685.
			GameObject.DrawFontWithShadow (livesSpriteFont, "*Not available on Ouya", new Vector2 (400.0f, 400.0f + menuOffset), Color.Yellow, spriteBatch);

			// Horizontal shift for the value column: the On/Off text and the first pip both start
			// at 650 + 70 = 720.
			float toggleOffset = 70.0f;
			
			// Each toggle row shows On or Off in gray at x 720 on its own row's y. The tractor
			// beam flag comes from currentUFO, while the other two flags come from the current
			// GameObject. The order of these three blocks does not change the picture, because
			// each writes to a different row.
			if (currentUFO.EnableTractorBeamSound) {
				GameObject.DrawFontWithShadow (menuSpriteFont, "On", new Vector2 (toggleOffset + 650.0f, 450.0f + menuOffset), Color.Gray, spriteBatch);
			} else {
				GameObject.DrawFontWithShadow (menuSpriteFont, "Off", new Vector2 (toggleOffset + 650.0f, 450.0f + menuOffset), Color.Gray, spriteBatch);
			}
			
			// The Earthling Voices value is drawn at y 400, lining up with its label at 500 minus
			// 100.
			if (Program.CurrentGameObject.EnableEarthlingVoices) {
				GameObject.DrawFontWithShadow (menuSpriteFont, "On", new Vector2 (toggleOffset + 650.0f, 500.0f + menuOffset), Color.Gray, spriteBatch);
			} else {
				GameObject.DrawFontWithShadow (menuSpriteFont, "Off", new Vector2 (toggleOffset + 650.0f, 500.0f + menuOffset), Color.Gray, spriteBatch);
			}

			// The Rumble value sits at y 300, on the same row as the Rumble arrows and the yellow
			// footnote.
			if (Program.CurrentGameObject.EnableRumble) {
				GameObject.DrawFontWithShadow (menuSpriteFont, "On", new Vector2 (toggleOffset + 650.0f, 400.0f + menuOffset), Color.Gray, spriteBatch);
			} else {
				GameObject.DrawFontWithShadow (menuSpriteFont, "Off", new Vector2 (toggleOffset + 650.0f, 400.0f + menuOffset), Color.Gray, spriteBatch);
			}

			// The sound effect level is converted to an int, which picks how many of the five
			// pips, counted left to right, use toggleOn; the rest use toggleOff. Pips step 30
			// pixels apart at x 720, 750, 780, 810 and 840 on y 190, just above the label's 195.
			// There is no default case, so a level below 0 or above 5 draws no pips.
			switch (Convert.ToInt32 (Program.CurrentMusic.CurrentSoundEffectVolumeLevel)) {
				// Level 0 draws all five pips in the off state.
				case 0:
					// This Draw overload passes rotation 0, a zero origin, scale 1, no flip and
					// layer depth 0. Each pip is therefore drawn unscaled, with its top-left
					// corner at the given position.
					spriteBatch.Draw (toggleOff, new Vector2 (toggleOffset + 650.0f, 290.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOff, new Vector2 (toggleOffset + 680.0f, 290.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOff, new Vector2 (toggleOffset + 710.0f, 290.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOff, new Vector2 (toggleOffset + 740.0f, 290.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOff, new Vector2 (toggleOffset + 770.0f, 290.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					break;
				case 1:
					spriteBatch.Draw (toggleOn, new Vector2 (toggleOffset + 650.0f, 290.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOff, new Vector2 (toggleOffset + 680.0f, 290.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOff, new Vector2 (toggleOffset + 710.0f, 290.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOff, new Vector2 (toggleOffset + 740.0f, 290.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOff, new Vector2 (toggleOffset + 770.0f, 290.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					break;
				// For example, level 2 lights the pips at x 720 and 750 and leaves 780, 810 and
				// 840 off.
				case 2:
					spriteBatch.Draw (toggleOn, new Vector2 (toggleOffset + 650.0f, 290.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOn, new Vector2 (toggleOffset + 680.0f, 290.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOff, new Vector2 (toggleOffset + 710.0f, 290.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOff, new Vector2 (toggleOffset + 740.0f, 290.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOff, new Vector2 (toggleOffset + 770.0f, 290.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					break;
				case 3:
					spriteBatch.Draw (toggleOn, new Vector2 (toggleOffset + 650.0f, 290.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOn, new Vector2 (toggleOffset + 680.0f, 290.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOn, new Vector2 (toggleOffset + 710.0f, 290.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOff, new Vector2 (toggleOffset + 740.0f, 290.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOff, new Vector2 (toggleOffset + 770.0f, 290.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					break;
				case 4:
					spriteBatch.Draw (toggleOn, new Vector2 (toggleOffset + 650.0f, 290.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOn, new Vector2 (toggleOffset + 680.0f, 290.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOn, new Vector2 (toggleOffset + 710.0f, 290.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOn, new Vector2 (toggleOffset + 740.0f, 290.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOff, new Vector2 (toggleOffset + 770.0f, 290.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					break;
				// Level 5 is the highest handled value and lights every pip.
				case 5:
					spriteBatch.Draw (toggleOn, new Vector2 (toggleOffset + 650.0f, 290.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOn, new Vector2 (toggleOffset + 680.0f, 290.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOn, new Vector2 (toggleOffset + 710.0f, 290.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOn, new Vector2 (toggleOffset + 740.0f, 290.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOn, new Vector2 (toggleOffset + 770.0f, 290.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					break;
			}

			// Music volume uses the same 0 to 5 pip scheme as the sound effect row, 50 pixels
			// lower at y 240 beside the label at 250. Levels outside that range likewise draw no
			// pips.
			switch (Convert.ToInt32 (Program.CurrentMusic.CurrentMusicVolumeLevel)) {
				case 0:
					spriteBatch.Draw (toggleOff, new Vector2 (toggleOffset + 650.0f, 340.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOff, new Vector2 (toggleOffset + 680.0f, 340.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOff, new Vector2 (toggleOffset + 710.0f, 340.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOff, new Vector2 (toggleOffset + 740.0f, 340.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOff, new Vector2 (toggleOffset + 770.0f, 340.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					break;
				case 1:
					spriteBatch.Draw (toggleOn, new Vector2 (toggleOffset + 650.0f, 340.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOff, new Vector2 (toggleOffset + 680.0f, 340.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOff, new Vector2 (toggleOffset + 710.0f, 340.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOff, new Vector2 (toggleOffset + 740.0f, 340.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOff, new Vector2 (toggleOffset + 770.0f, 340.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					break;
				case 2:
					spriteBatch.Draw (toggleOn, new Vector2 (toggleOffset + 650.0f, 340.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOn, new Vector2 (toggleOffset + 680.0f, 340.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOff, new Vector2 (toggleOffset + 710.0f, 340.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOff, new Vector2 (toggleOffset + 740.0f, 340.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOff, new Vector2 (toggleOffset + 770.0f, 340.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					break;
				case 3:
					spriteBatch.Draw (toggleOn, new Vector2 (toggleOffset + 650.0f, 340.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOn, new Vector2 (toggleOffset + 680.0f, 340.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOn, new Vector2 (toggleOffset + 710.0f, 340.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOff, new Vector2 (toggleOffset + 740.0f, 340.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOff, new Vector2 (toggleOffset + 770.0f, 340.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					break;
				case 4:
					spriteBatch.Draw (toggleOn, new Vector2 (toggleOffset + 650.0f, 340.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOn, new Vector2 (toggleOffset + 680.0f, 340.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOn, new Vector2 (toggleOffset + 710.0f, 340.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOn, new Vector2 (toggleOffset + 740.0f, 340.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOff, new Vector2 (toggleOffset + 770.0f, 340.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					break;
				// At full music volume, all five pips are drawn on at y 240.
				case 5:
					spriteBatch.Draw (toggleOn, new Vector2 (toggleOffset + 650.0f, 340.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOn, new Vector2 (toggleOffset + 680.0f, 340.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOn, new Vector2 (toggleOffset + 710.0f, 340.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOn, new Vector2 (toggleOffset + 740.0f, 340.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					spriteBatch.Draw (toggleOn, new Vector2 (toggleOffset + 770.0f, 340.0f + menuOffset), toggleSource, Color.White, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.None, 0.0f);
					break;
			}
		}
	}
}
