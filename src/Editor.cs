using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Abduction
{
    /// <summary>
    /// The editor mode is  for developers only. It is used as a way of creating Maps for the gameplay. 
    /// It allows for players placing, removing from level assets such as Enemies, Projectiles, Background Objects and Blocks.
    /// 
    /// Additionally, it provides a way of placing rectangles and points anywhere on the map to act as collision detectors when touched by 
    /// entites in the game such as enemies and the players ship
    /// </summary> 
    /// 
    public class Editor
    {
        private const int MAX_BACKGROUND_OBJECTS = 59;
        private const int MAX_BLOCKS = 22;
        private const int MAX_ENEMIES = 27;

        public Enemy.EnemyType currentEnemyType { get; set; }

        private KeyboardState previousKeyboardState;
        private MouseState previousMouseState;

        private SpriteFont debugSpriteFont;

        private SpriteFont EditorModeSpriteFont;

        private Texture2D red;

        private int currentBlockID;
        private int currentBackgroundObjectID;

        private int snapToGrid;

        private bool displayOnlyBlocks;

        private bool firstRectanglePoint;

        private string saveFile;

        private Vector2 firstPoint;
        private Vector2 secondPoint;

        private Event.EventType selectedEvent;

        private BackgroundLayer currentBackgroundLayer;

        public Editor.EditorMode CurrentEditorMode { get; set; }

        public enum EditorMode { Player, Enemy, Block, BackgroundObject, CollisionRectangle, Remove, Select, WayAreas };
        public enum BackgroundLayer { Background, Parallax1, Parallax2 };

        public Editor(ContentManager content)
        {
            this.CurrentEditorMode = EditorMode.Player;

            this.displayOnlyBlocks = true;

            this.currentEnemyType = Enemy.EnemyType.Farmer1;

            
            this.currentBlockID = 1;
            this.currentBackgroundObjectID = 1;
            this.snapToGrid = 1;

            this.firstRectanglePoint = true;

            this.selectedEvent = Event.EventType.AbductFiveCows;

            this.currentBackgroundLayer = BackgroundLayer.Background;

            // Seeding both previous states with the current input means the first comparison
            // against them sees no change, so a key or button already held when the editor is
            // created is not read as a new press.
            this.previousKeyboardState = Keyboard.GetState();
            this.previousMouseState = Mouse.GetState();

            // These asset names resolve against the ContentManager's root directory, and
            // ContentManager.Load throws if an asset is missing, so constructing an Editor fails
            // unless all three assets were built into the content.
            this.debugSpriteFont = content.Load<SpriteFont>(@"Fonts\Debug");

            this.EditorModeSpriteFont = content.Load<SpriteFont>(@"Fonts\EditorMode");

            red = content.Load<Texture2D>(@"Debug\red");
        }
    }
}
