/*
 * Draws the registered text objects each frame and word-wraps each one lazily on its first draw
 * after its Data changes. A Text registers itself with the manager in Global when it is
 * constructed and unregisters on Dispose, so a TextManager must exist first.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Abduction {
	public class TextManager : DrawableGameComponent {

		public static TextManager Global;
		
		List<Text>       texts_     = new List<Text>();
		Game1        currentGame;


		public TextManager(Game1 g) : base(g) {
			currentGame = g;
			// A high draw order places this after components with lower values, so the text
			// appears on top of them.
			DrawOrder = 100000;
			TextManager.Global = this;
		}
		
		public override void Update(GameTime gameTime) {
			base.Update(gameTime);
		}
		
		public override void Draw(GameTime gameTime) {
			base.Draw(gameTime);

			var sb = currentGame.spriteBatch;
			
			int n = texts_.Count;
			for (int i = 0; i != n; i++) {
				var t = texts_[i];
				if (!t.Visible)
					continue;
				if (t.lines_ == null)
					CalculateLines(t);
				var pos = t.Pos;
				foreach (var line in t.lines_) {
					sb.DrawString(t.Font, line, pos, t.Color);
					pos.Y += t.Font.LineSpacing;
				}
			}
		}

		private void CalculateLines(Text t) {
			var lines = new System.Collections.Generic.List<string>();
			var data = t.data_;
			// Lines wrap at 1152 minus the left edge, but never narrower than 320; at Pos.X 900
			// the width becomes 320, not 252.
			var maxWidth = (int)(1152f - t.Pos.X);
			if (maxWidth < 320)
				maxWidth = 320;
			while (data != "") {
				var width = t.Font.MeasureString(data);
				if (width.X > maxWidth) {
					// Guesses the break point by proportion: 100 characters measuring 2000 wide
					// with maxWidth 1000 give n = 50. The break then moves forward past letters
					// and spaces, so a line can exceed maxWidth.
					var n = (int)(data.Length * maxWidth / width.X);
					if (n < 10)
						n = 10;
					if (n > data.Length)
						n = data.Length;
					while (n < data.Length && IsAlpha(data[n])) // skip word-chars
						n++;
					while (n < data.Length && char.IsWhiteSpace(data[n])) // skip trailing whitespace
						n++;
					lines.Add(data.Substring(0, n));
					data = data.Substring(n);
				} else {
					lines.Add(data);
					data = "";
				}
			}
			// Changing Pos or Font later keeps this wrapping, because only the Data setter clears
			// it.
			t.lines_ = lines.ToArray();
		}

		public void RemoveAllText() {
			texts_ = new System.Collections.Generic.List<Text>();
		}

		public static bool IsAlpha(char ch) {
			return ch >= 'A' && ch <= 'Z' || ch >= 'a' && ch <= 'z';
		}
		
		/// <summary>
		/// Creates some new text on the screen
		/// </summary>
		public Text NewText(string text, Vector2 pos) {
			return NewText(text, pos, Color.White, currentGame.highScoresSpriteFont);
		}

		public Text NewText(string text, Vector2 pos, Color color) {
			return NewText(text, pos, color, currentGame.highScoresSpriteFont);
		}
		
		public Text NewText(string text, Vector2 pos, Color color, SpriteFont font) {
			return new Text(text, pos, color, font);
		}

		internal void RemoveText(Text t) {
			texts_.Remove(t);
		}

		internal void AddText(Text t) {
			texts_.Add(t);
		}
	}
	
	/// <summary>
	/// A text object that the TextManager draws to the screen
	/// </summary>
	public class Text : System.IDisposable {
		internal string data_;
		internal string[] lines_;
		
		public Vector2 Pos;
		public Color   Color;
		public SpriteFont Font;
		public bool Visible;
		
		public void Dispose() {
			TextManager.Global.RemoveText(this);
		}
		
		internal Text(string text, Vector2 pos, Color color, SpriteFont font) {
			// Registration happens before any field is set, so Global must already be assigned.
			TextManager.Global.AddText(this);
			
			Data     = text;
			Pos      = pos;
			Color    = color;
			Font     = font;
			Visible  = true;
		}
		
		public string Data {
			get { return data_; }
			set {
				this.data_ = value;
				this.lines_ = null;
			}
		}
	}
}
