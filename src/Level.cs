/*
 * Loads and holds one level. LoadLevelByName reads a comma-separated text file section by section
 * into the UFO, enemies, events and the level's block, object and collision collections, then
 * LoadBackground picks the sky texture named in the file. Sections follow the order of LoadType,
 * and each line reading *END* moves to the next section. DrawBackground draws the sky, and Draw
 * draws level blocks and then display blocks.
 */
namespace Abduction {

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Media;

    public class Level {

        #region Level Backgrounds LevelParts Etc

        // min width 6400, min height 1200 or actual camera settings will get skewed

        private enum LoadType {

            /// <summary>
            /// Each *END* line advances the loader to the next value here, so a level file's
            /// sections must appear in exactly this order with an *END* after each one, including
            /// empty ones.
            /// </summary>
            UFO,

            Background,

            Enemies,

            BackGroundObjects,

            Parallax1,

            Parallax2,

            ForegroundObjects,

            DisplayBlocks,

            LevelBlocks,

            WayAreas,

            CollissionRectangles
        }

        /// <summary>
        /// Sky image drawn by DrawBackground and chosen by LoadBackground from BackgroundString; it
        /// stays null until a load matches one of the known names.
        /// </summary>
        public Texture2D BackgroundTexture1 { get; set; }

        public Texture2D BackgroundTexture2 { get; set; }

        public Texture2D BackgroundTexture3 { get; set; }

        public Texture2D BackgroundTexture4 { get; set; }

        public Texture2D BackgroundTexture5 { get; set; }

        public Texture2D BackgroundTexture6 { get; set; }

        /// <summary>
        /// Name read from the Background section; it defaults to SkyBlue and becomes a texture only
        /// when LoadBackground runs.
        /// </summary>
        public string BackgroundString  { get; set; }

        public Blocks LevelBlocks  { get; set; }

        public Blocks DisplayBlocks { get; set; }

        public BackgroundObjects CurrentBackgroundObjects  { get; set; }

        public BackgroundObjects CurrentParallaxBackgroundObjects1  { get; set; }

        public BackgroundObjects CurrentParallaxBackgroundObjects2 { get; set; }

        public BackgroundObjects CurrentForegroundObjects  { get; set; }

        /// <summary>
        /// Rectangles read as x, y, width and height from the last section of the level file.
        /// </summary>
        public List<Rectangle> CollissionRectangles { get; set; }

        /// <summary>
        /// Fixed at 6400 by 1200 by the constructor; loading a level does not change it.
        /// </summary>
        public Vector2 LevelSize { get; set; }

        #endregion

        #region Level Constructors

        public Level(ContentManager contentManager) {

            this.LevelSize = new Vector2(6400, 1200);

            LevelBlocks = new Blocks();

            DisplayBlocks = new Blocks();

            CurrentBackgroundObjects = new BackgroundObjects();

            CurrentParallaxBackgroundObjects1 = new BackgroundObjects();

            CurrentParallaxBackgroundObjects2 = new BackgroundObjects();

            CurrentForegroundObjects = new BackgroundObjects();

            this.BackgroundString = "SkyBlue";

            this.CollissionRectangles = new List<Rectangle>();
        }

        #endregion

        #region Draw Methods

        public void DrawBackground(SpriteBatch spriteBatch, Camera currentCamera) {

            if (this.BackgroundTexture1 != null) { // draw sky

                // X is fixed at -220, and only the Y of the camera-transformed world point (1200,
                // 0) is used, so the sky follows the camera vertically but not sideways.
                spriteBatch.Draw(this.BackgroundTexture1, new Rectangle(-220, Convert.ToInt32(currentCamera.GetDrawPosition(new Vector2(1200, 0)).Y), BackgroundTexture1.Width, BackgroundTexture1.Height), Color.White);
            }
        }

        public void Draw(SpriteBatch spriteBatch, Camera currentCamera) {

            this.LevelBlocks.Draw(spriteBatch, currentCamera);

            this.DisplayBlocks.Draw(spriteBatch, currentCamera);


        }

        #endregion

        #region Other Level Methods

        #region LoadLevel Methods

        /// <summary>
        /// Resets the passed-in state, fills objects section by section, then loads the background.
        /// Collections are filled on currentLevel, while the background name and texture go to this
        /// instance.
        /// </summary>
        public void LoadLevelByName(string levelName, UFO currentUFO, Enemies currentEnemies, Level currentLevel, Events currentEvents, ContentManager content, bool isEditor, bool scoreAttack, SoundBank soundBank) {

            #region Variables

            StreamReader streamReader;

            LoadType levelLoadType = Level.LoadType.UFO;

            String currentLine = String.Empty;

            // make sure current stuff is blank

            currentEnemies.Clear();

            currentLevel.CollissionRectangles.Clear();

            currentLevel.CurrentBackgroundObjects.Clear();


            currentLevel.CurrentForegroundObjects.Clear();


            currentLevel.CurrentParallaxBackgroundObjects1.Clear();

            currentLevel.CurrentParallaxBackgroundObjects2.Clear();


            currentLevel.DisplayBlocks.Clear();


            currentLevel.LevelBlocks.Clear();

            // Everything is cleared first so a reload does not add to the previous level's
            // objects. BackgroundString is not reset, so a file with an empty Background section
            // keeps the previous name.
            currentEvents.Reset();
            #endregion

            #region StreamReader

            // The game reads from the title's Content/Levels folder, while the editor opens
            // levelName as a file path.
            if (!isEditor) {

                Stream titleContainerStream = TitleContainer.OpenStream("Content/Levels/" + levelName);

                streamReader = new StreamReader(titleContainerStream);

            } else {

                streamReader = File.OpenText(levelName);
            }
            #endregion

            #region while(currentLine != null)

            Random rand = new Random();

            // A single counter numbers display blocks and level blocks together from 1; with three
            // display blocks, the first level block gets number 4.
            int blockNumber = 1;

            // The using disposes the reader and its stream once the last line is read or a parse
            // throws.
            using (streamReader)
            while ((currentLine = streamReader.ReadLine()) != null) { // go until No More lines

                if (currentLine.Length > 0) {

                    if (currentLine[0].ToString() != "-") { // comments in the object file

                        if (currentLine == "*END*") {

                            // After the last section the value matches no case in the switch, so
                            // any later lines are ignored.
                            levelLoadType++;

                        } else {

                            char[] delimiter = new char[1] { ',' };// chars for partser

                            // Fields are read by position. A line with too few fields throws
                            // IndexOutOfRangeException, and a non-numeric field throws
                            // FormatException from Convert, which ends the load.
                            string[] partArray = currentLine.Split(delimiter);

                            bool isParallax = false;

                            switch (levelLoadType) {

                                case Level.LoadType.UFO:

                                    // Line format is x,y, such as 200,600, and the same point
                                    // becomes the UFO's initial position; a later line in this
                                    // section overwrites an earlier one.
                                    currentUFO.Position = new Vector2(Convert.ToInt64(partArray[0]), Convert.ToInt64(partArray[1]));

                                    currentUFO.InitialPosition = currentUFO.Position;

                                    break;

                                case Level.LoadType.Background:

                                    this.BackgroundString = partArray[0].ToString();

                                    break;

                                case Level.LoadType.Enemies:

                                    // Next(0, 2) yields 0 or 1, which the Enemy constructor
                                    // receives as its direction.
                                    int direction = rand.Next(0, 2); // random so enemies do not all start in the same direction

                                    Enemy tempEnemy = new Enemy((Enemy.EnemyType)(Convert.ToInt64(partArray[0])), new Vector2(Convert.ToInt32(partArray[1]), Convert.ToInt32(partArray[2])), content, direction, soundBank);

                                    // In score attack, enemies with an EnableTime above zero start
                                    // Disabled; otherwise they keep the status the constructor
                                    // gave them.
                                    if (tempEnemy.EnableTime > 0) {

                                        if (scoreAttack) {

                                            tempEnemy.CurrentStatus = Enemy.Status.Disabled;
                                        }
                                    }

                                    currentEnemies.Add(tempEnemy);

                                    break;

                                case Level.LoadType.DisplayBlocks:

                                     Block displayBlock = new Block(Convert.ToInt32(partArray[0]), new Vector2(Convert.ToInt32(partArray[1]), Convert.ToInt32(partArray[2])), content, false, blockNumber);

                                     blockNumber++;

                                     currentLevel.DisplayBlocks.Add(displayBlock);

                                    break;

                                case Level.LoadType.LevelBlocks:

                                    Block levelBlock = new Block(Convert.ToInt32(partArray[0]), new Vector2(Convert.ToInt32(partArray[1]), Convert.ToInt32(partArray[2])), content, false, blockNumber);

                                    blockNumber++;

                                    // An optional fourth field is an Item.ItemTypeID; for example,
                                    // 5,320,800,2 puts one FlashBomb item inside the block.
                                    if (partArray.Count() > 3) { // block is holding an item

                                        Item i = new Item(content, (Item.ItemTypeID)Convert.ToInt32(partArray[3]));

                                        levelBlock.BlockItems.Add(i);
                                    }

                                    currentLevel.LevelBlocks.Add(levelBlock);

                                    break;

                                case Level.LoadType.BackGroundObjects:

                                    // All four object sections use the line format type,x,y and
                                    // differ only in the parallax flag and the collection they
                                    // fill.
                                    isParallax = false;

                                    BackgroundObject bgo = new BackgroundObject(Convert.ToInt32(partArray[0]), new Vector2(Convert.ToInt32(partArray[1]), Convert.ToInt32(partArray[2])), content, isParallax);

                                    currentLevel.CurrentBackgroundObjects.Add(bgo);

                                    break;

                                case Level.LoadType.Parallax1:

                                    isParallax = true;

                                    BackgroundObject bgop = new BackgroundObject(Convert.ToInt32(partArray[0]), new Vector2(Convert.ToInt32(partArray[1]), Convert.ToInt32(partArray[2])), content, isParallax);

                                    currentLevel.CurrentParallaxBackgroundObjects1.Add(bgop);

                                    break;

                                case Level.LoadType.Parallax2:

                                    isParallax = true;

                                    BackgroundObject bgop2 = new BackgroundObject(Convert.ToInt32(partArray[0]), new Vector2(Convert.ToInt32(partArray[1]), Convert.ToInt32(partArray[2])), content, isParallax);

                                    currentLevel.CurrentParallaxBackgroundObjects2.Add(bgop2);

                                    break;

                                case Level.LoadType.ForegroundObjects:

                                    isParallax = false;

                                    BackgroundObject fgo = new BackgroundObject(Convert.ToInt32(partArray[0]), new Vector2(Convert.ToInt32(partArray[1]), Convert.ToInt32(partArray[2])), content, isParallax);

                                    currentLevel.CurrentForegroundObjects.Add(fgo);

                                    break;

                                case Level.LoadType.WayAreas:

                                    // Unlike the other sections, the first field is the event type
                                    // and the next two are the position.
                                    WayArea wa = new WayArea(new Vector2(Convert.ToInt32(partArray[1]), Convert.ToInt32(partArray[2])), (Event.EventType)Convert.ToInt32(partArray[0]), content);

                                    currentEvents.CurrentWayAreas.Add(wa);

                                    break;

                                case Level.LoadType.CollissionRectangles:

                                    Rectangle rectangle = new Rectangle(Convert.ToInt32(partArray[0]), Convert.ToInt32(partArray[1]), Convert.ToInt32(partArray[2]), Convert.ToInt32(partArray[3]));

                                    currentLevel.CollissionRectangles.Add(rectangle);

                                    break;
                            }
                        }
                    }
                }
            }
            #endregion

            // Runs after the whole file is read, so the name from the Background section, or the
            // earlier name if there was none, picks the texture.
            this.LoadBackground( content);

        }

        /// <summary>
        /// Maps the four known names to textures; any other name leaves BackgroundTexture1 as it
        /// was.
        /// </summary>
        public void LoadBackground(ContentManager content) {

            switch (this.BackgroundString) {

                case "SkyBlue":

                    this.BackgroundTexture1 = content.Load<Texture2D>("Backgrounds\\SkyBlue1");

                    break;

                case "SkyBlack":

                    this.BackgroundTexture1 = content.Load<Texture2D>("Backgrounds\\SkyBlack1");

                    break;

                case "Desert":

                    this.BackgroundTexture1 = content.Load<Texture2D>("Backgrounds\\Desert1");

                    break;

                case "SmallTown":

                    this.BackgroundTexture1 = content.Load<Texture2D>("Backgrounds\\SmallTown");

                    break;
            }
        }
        #endregion
        #endregion
    }
}
