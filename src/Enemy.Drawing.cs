/*
 * Draws one enemy each frame and runs its scripted intro. Draw culls the enemy against a camera
 * rectangle, then picks one sprite from the enemy's status, fall speed, movement state, facing and
 * type, and paints it between its back and front shots. DrawArrow and DrawAbductedText are
 * separate overlay passes: a half-transparent arrow for enemies on the ground, and a fading
 * message after an abduction. FixTextureAlpha runs GameObject.FixSpriteZeroAlphaColors over the
 * animation lists that Draw indexes. ResetIntro must run before a run of UpdateIntro calls,
 * because UpdateIntro's timed phases count from IntroTime and move from initialPosition.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace Abduction
{
    public partial class Enemy
    {
        /// <summary>
        /// Passes every texture in the thirteen directional, ducking and falling lists to
        /// GameObject.FixSpriteZeroAlphaColors, one list at a time. inBeamTextures and the single
        /// shooting-direction textures drawn by Draw are not in these lists, so they are not passed
        /// to it here. Each list must already be filled, because foreach over a null list throws.
        /// </summary>
        private void FixTextureAlpha()
        {
            foreach (Texture2D spriteTexture in walkingLeftTextures)
            {
                GameObject.FixSpriteZeroAlphaColors(spriteTexture);
            }
            foreach (Texture2D spriteTexture in walkingRightTextures)
            {
                GameObject.FixSpriteZeroAlphaColors(spriteTexture);
            }
            foreach (Texture2D spriteTexture in shootingLeftTextures)
            {
                GameObject.FixSpriteZeroAlphaColors(spriteTexture);
            }
            foreach (Texture2D spriteTexture in shootingRightTextures)
            {
                GameObject.FixSpriteZeroAlphaColors(spriteTexture);
            }
            foreach (Texture2D spriteTexture in dazedLeftTextures)
            {
                GameObject.FixSpriteZeroAlphaColors(spriteTexture);
            }
            foreach (Texture2D spriteTexture in dazedRightTextures)
            {
                GameObject.FixSpriteZeroAlphaColors(spriteTexture);
            }
             foreach (Texture2D spriteTexture in flyingLeftTextures)
            {
                GameObject.FixSpriteZeroAlphaColors(spriteTexture);
            }
            foreach (Texture2D spriteTexture in flyingRightTextures)
            {
                GameObject.FixSpriteZeroAlphaColors(spriteTexture);
            }
            foreach (Texture2D spriteTexture in protectingLeftTextures)
            {
                GameObject.FixSpriteZeroAlphaColors(spriteTexture);
            }
            foreach (Texture2D spriteTexture in protectingRightTextures)
            {
                GameObject.FixSpriteZeroAlphaColors(spriteTexture);
            }
            foreach (Texture2D spriteTexture in duckingTextures)
            {
                GameObject.FixSpriteZeroAlphaColors(spriteTexture);
            }
            foreach (Texture2D spriteTexture in fallingLeftTextures)
            {
                GameObject.FixSpriteZeroAlphaColors(spriteTexture);
            }
            foreach (Texture2D spriteTexture in fallingRightTextures)
            {
                GameObject.FixSpriteZeroAlphaColors(spriteTexture);
            }

        }

        /// <summary>
        /// Draws a half-transparent down arrow above the enemy, only while the UFO is higher than
        /// the zoom-dependent threshold and the enemy stands on the ground. Bunkers use AllowDamage
        /// in place of the Active status check, so a bunker shows its arrow only while it can be
        /// damaged.
        /// </summary>
        public void DrawArrow(SpriteBatch spriteBatch, Camera currentCamera, float currentUFOHeight)
        {
            if ((CurrentStatus == Status.Active && CurrentEnemyType != Enemy.EnemyType.Bunker) ||
                (CurrentEnemyType == Enemy.EnemyType.Bunker && AllowDamage ))
            {
                // Multiplying the white tint by 0.5 scales all four channels, so every arrow is
                // drawn at half strength.
                float alpha = 0.5f;
                // Centres the green arrow on the enemy's horizontal midpoint. The larger red arrow
                // has its own width, so the branches that draw it compute x again.
                float x = Position.X + this.Width / 2 - arrowDownGreen.Width / 2;
                int y;
                int bigY;
                // Zoom is matched with exact float equality, so any value other than 0.75 or 1.0
                // falls to the last branch.
                if (currentCamera.Zoom == 0.75f)
                {
                    // y is the UFO height threshold and bigY is the arrow's screen row. With an
                    // arrow 50 pixels tall at zoom 0.75, y = 400 and bigY = 600.
                    y = 450 - arrowDownGreen.Height;
                    bigY = y + 200;
                }
                else if (currentCamera.Zoom == 1.0f)
                {
                    // At zoom 1.0 the threshold and the draw row are the same, for example 600 -
                    // 50 = 550 for a 50-pixel arrow.
                    y = 600 - arrowDownGreen.Height;
                    bigY = y;
                }
                else
                {
                    // Any other zoom gives a 50-pixel arrow y = 575 and bigY = 525, so the arrow
                    // is drawn 50 pixels above the threshold.
                    y = 625 - arrowDownGreen.Height;
                    bigY = y - 50;
                }
                // A smaller Y is higher on screen, so the arrow appears only while the UFO is
                // above the threshold row.
                if (currentUFOHeight < y && onGround)
                {
                    switch (currentEnemyClass)
                    {   
                        // Birds never get an arrow.
                        case EnemyClass.Bird:
                            break;
                        case EnemyClass.Helpless:
                            // Only X goes through the camera. The row is the fixed screen value
                            // bigY, so the arrow keeps its height on screen while the enemy moves
                            // vertically.
                            spriteBatch.Draw(arrowDownGreen, new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(new Vector2(x, 0))).X),bigY, arrowDownGreen.Width, arrowDownGreen.Height), new Color(1f, 1f, 1f) * alpha);
                            break;
                        case EnemyClass.Soldier:

                            // Mascot1 soldiers get the large red arrow, re-centred on its own
                            // width, like vehicles and stationary enemies.
                            if (currentEnemyType == Enemy.EnemyType.Mascot1)
                            {
                                x = Position.X + this.Width / 2 - arrowDownLargeRed.Width / 2;
                                spriteBatch.Draw(arrowDownLargeRed, new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(new Vector2(x, 0))).X), bigY, arrowDownLargeRed.Width, arrowDownLargeRed.Height), new Color(1f, 1f, 1f) * alpha);
                            }
                            else
                            {
                                // The red arrow is drawn at the green arrow's width and height,
                                // and x was centred on the green arrow's width too.
                                spriteBatch.Draw(arrowDownRed, new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(new Vector2(x, 0))).X), bigY, arrowDownGreen.Width, arrowDownGreen.Height), new Color(1f, 1f, 1f) * alpha);
                            }
                            break;                            
                        // Vehicle and Stationary share this branch through fall-through and always
                        // get the large red arrow.
                        case EnemyClass.Vehicle:
                        case EnemyClass.Stationary:
                            x = Position.X + this.Width / 2 - arrowDownLargeRed.Width / 2;
                            spriteBatch.Draw(arrowDownLargeRed, new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(new Vector2(x, 0))).X), bigY, arrowDownLargeRed.Width, arrowDownLargeRed.Height), new Color(1f, 1f, 1f) * alpha);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Renders shots, gibs and the enemy sprite in a fixed order. Back shots and gibs are
        /// always submitted, even when the enemy is off screen. The sprite itself is drawn only
        /// when EnemyRectangle meets the camera rectangle. Front shots come last, after the sprite,
        /// so they are layered over it.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Camera currentCamera, UFO currentUFO)
        {
            Rectangle cameraRectangle;
            // At zoom 1.0 or 1.25 the culling area is 2560 by 1440 world units centred on the
            // camera position. Every other zoom uses a larger area.
            if (currentCamera.Zoom == 1.0f || currentCamera.Zoom == 1.25f)
            {
                cameraRectangle = new Rectangle(Convert.ToInt32(currentCamera.Position.X - 1280),
                                                Convert.ToInt32(currentCamera.Position.Y - 720),
                                                2560,
                                                1440);
            }
            else
            {
                // For example, with the camera at (2000, 1000) this gives a rectangle from (280,
                // -200), 3440 wide and 2400 tall.
                cameraRectangle = new Rectangle(Convert.ToInt32(currentCamera.Position.X - 1720),
                                                Convert.ToInt32(currentCamera.Position.Y - 1200),
                                                3440,
                                                2400);
            }

            // Back shots are submitted before the sprite, so the enemy is layered over them.
            CurrentShots.Draw(spriteBatch, currentCamera);
            foreach (Gib enemyGib in Gibs)
            {
                enemyGib.Draw(spriteBatch, currentCamera);
            }
            {
                if (cameraRectangle.Intersects(EnemyRectangle))
                {
                    // Shake offset for an enemy held in the beam on the ground. Random.Next(-2, 2)
                    // excludes its upper bound, so the offset is -2, -1, 0 or 1 pixels. The same
                    // value is added to both X and Y each frame.
                    int inBeamAdjustment = 0;
                    if (inBeam && onGround)
                    {
                        inBeamAdjustment = newRandom.Next(-2, 2);
                    }
                    // Bunkers are drawn whatever their status; every other enemy is drawn only
                    // while Active.
                    if (CurrentStatus == Status.Active || CurrentEnemyType == Enemy.EnemyType.Bunker)
                    {
                        Color color;
                        // While HitCooldown is positive the sprite is tinted pure red. Multiplying
                        // by (1, 0, 0) keeps only the texture's red channel.
                        if (HitCooldown > 0)
                        {
                            color = new Color(1f, 0f, 0f);
                        }
                        else
                        {
                            color = Color.White;
                        }
                        // The health bar is drawn before the sprite and sits 25 pixels above the
                        // sprite's top edge, so they normally do not overlap.
                        if (ShowHealthCooldown > 0)
                        {
                            DrawHealthBar(spriteBatch, currentCamera);
                        }
                        // A positive Speed.Y means moving down. For Helpless and Soldier enemies
                        // this falling sprite takes precedence over every movement state, Captured
                        // included. Other classes go on to the state switch.
                        if (Speed.Y > 0 && (CurrentEnemyClass == EnemyClass.Helpless || CurrentEnemyClass == EnemyClass.Soldier))
                        {
                            if (CurrentDirection.X > 0)
                            {
                                // All sprite draws use the camera-mapped Position as the top-left
                                // corner, stretched to dimensions and rounded with
                                // Convert.ToInt32.
                                spriteBatch.Draw(fallingRightTextures[0], new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X + inBeamAdjustment), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y + inBeamAdjustment), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);
                            }
                            else
                            {
                                spriteBatch.Draw(fallingLeftTextures[0], new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X + inBeamAdjustment), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y + inBeamAdjustment), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);
                            }
                        }
                        else
                        {
                            switch (CurrentMovementState)
                            {

                                case MovementState.Walking:
                                case MovementState.Stopped:
                                    // While DazeTimer runs, the dazed frame at dazedIndex replaces
                                    // the walking frame, for both Walking and Stopped.
                                    if (DazeTimer > 0)
                                    {
                                        if (CurrentDirection.X > 0)
                                        {
                                            spriteBatch.Draw(dazedRightTextures[dazedIndex], new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X + inBeamAdjustment), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y + inBeamAdjustment), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);
                                        }
                                        else
                                        {
                                            spriteBatch.Draw(dazedLeftTextures[dazedIndex], new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X + inBeamAdjustment), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y + inBeamAdjustment), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);
                                        }
                                    }
                                    else
                                    {
                                        if (CurrentDirection.X > 0)
                                        {
                                            // The walking lists are indexed with currentFrame, so
                                            // each must hold more frames than currentFrame can
                                            // reach.
                                            spriteBatch.Draw(walkingRightTextures[currentFrame], new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X + inBeamAdjustment), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y + inBeamAdjustment), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);
                                        }
                                        else
                                        {
                                            spriteBatch.Draw(walkingLeftTextures[currentFrame], new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X + inBeamAdjustment), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y + inBeamAdjustment), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);
                                        }
                                    }
                                    break;
                                case MovementState.Ducking:
                                    // The ducking sprite has a single frame and no left or right
                                    // version.
                                    spriteBatch.Draw(duckingTextures[0], new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X + inBeamAdjustment), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y + inBeamAdjustment), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);
                                    break;
                                case MovementState.Shooting:
                                    // Only Tank1 aims its shooting sprite at the UFO. Every other
                                    // type shows the first shooting frame for its facing.
                                    switch (currentEnemyType)
                                    {
                                        case Enemy.EnemyType.Tank1:

                                            if (CurrentDirection.X > 0)
                                            {
                                                // The turret is chosen from the UFO's absolute Y,
                                                // not from the tank's own position. UFO at 900: aim
                                                // down; at 700: straight; at 500: up.
                                                if (currentUFO.Position.Y > 800)
                                                {
                                                    spriteBatch.Draw(rightShootingDown, new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X + inBeamAdjustment), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y + inBeamAdjustment), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);

                                                }
                                                else if (currentUFO.Position.Y > 600)
                                                {
                                                    spriteBatch.Draw(rightShootingStraight, new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X + inBeamAdjustment), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y + inBeamAdjustment), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);

                                                }
                                                else
                                                {
                                                    spriteBatch.Draw(rightShootingUp, new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X + inBeamAdjustment), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y + inBeamAdjustment), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);

                                                }
                                            }
                                            else
                                            {
                                                if (currentUFO.Position.Y > 800)
                                                {
                                                    spriteBatch.Draw(leftShootingDown, new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X + inBeamAdjustment), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y + inBeamAdjustment), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);

                                                }
                                                else if (currentUFO.Position.Y > 600)
                                                {
                                                    spriteBatch.Draw(leftShootingStraight, new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X + inBeamAdjustment), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y + inBeamAdjustment), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);

                                                }
                                                else
                                                {
                                                    spriteBatch.Draw(leftShootingUp, new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X + inBeamAdjustment), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y + inBeamAdjustment), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);

                                                }
                                            }
                                            break;
                                        default:
                                            // Default shooting pose: frame 0 of the shooting list
                                            // for the current facing.
                                            if (CurrentDirection.X > 0)
                                            {
                                                spriteBatch.Draw(shootingRightTextures[0], new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X + inBeamAdjustment), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y + inBeamAdjustment), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);
                                            }
                                            else
                                            {
                                                spriteBatch.Draw(shootingLeftTextures[0], new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X + inBeamAdjustment), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y + inBeamAdjustment), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);
                                            }
                                            break;
                                    }
                                    break;
                                // The Falling state reuses the first walking frame. Helpless and
                                // Soldier enemies that are moving down were already drawn with the
                                // falling sprite above.
                                case MovementState.Falling:
                                    if (CurrentDirection.X > 0)
                                    {
                                        spriteBatch.Draw(walkingRightTextures[0], new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X + inBeamAdjustment), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y + inBeamAdjustment), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);
                                    }
                                    else
                                    {
                                        spriteBatch.Draw(walkingLeftTextures[0], new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X + inBeamAdjustment), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y + inBeamAdjustment), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);
                                    }
                                    break;
                                // Captured enemies face capturedDirectionLeft instead of
                                // CurrentDirection.
                                case MovementState.Captured:
                                    // Birds keep flapping in the beam with the flying animation.
                                    // The break leaves the state switch, so none of the checks
                                    // below run for them.
                                    if (currentEnemyClass == EnemyClass.Bird)
                                    {
                                        if (!capturedDirectionLeft)
                                        {
                                            spriteBatch.Draw(flyingRightTextures[currentFrame], new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X + inBeamAdjustment), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y + inBeamAdjustment), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);
                                        }
                                        else
                                        {
                                            spriteBatch.Draw(flyingLeftTextures[currentFrame], new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X + inBeamAdjustment), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y + inBeamAdjustment), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);
                                        }
                                        break;
                                    }
                                    if (currentEnemyClass != EnemyClass.Soldier)
                                    {
                                        // When inBeamTextures has frames, the in-beam animation is
                                        // shown at inBeamFrame. Otherwise the first walking frame
                                        // for the captured facing is shown.
                                        if (inBeamTextures.Count > 0)
                                        {
                                            spriteBatch.Draw(inBeamTextures[inBeamFrame], new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X + inBeamAdjustment), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y + inBeamAdjustment), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);
                                        }
                                        else
                                        {
                                            if (capturedDirectionLeft)
                                            {
                                                spriteBatch.Draw(walkingLeftTextures[0], new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X + inBeamAdjustment), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y + inBeamAdjustment), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);
                                            }
                                            else
                                            {
                                                spriteBatch.Draw(walkingRightTextures[0], new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X + inBeamAdjustment), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y + inBeamAdjustment), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);

                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Soldiers in the beam show only the first in-beam frame.
                                        // If that list is empty, they show their first shooting
                                        // frame.
                                        if (inBeamTextures.Count > 0)
                                        {
                                            spriteBatch.Draw(inBeamTextures[0], new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X + inBeamAdjustment), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y + inBeamAdjustment), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);
                                        }
                                        else
                                        {
                                            if (capturedDirectionLeft)
                                            {
                                                spriteBatch.Draw(shootingLeftTextures[0], new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X + inBeamAdjustment), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y + inBeamAdjustment), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);
                                            }
                                            else
                                            {
                                                spriteBatch.Draw(shootingRightTextures[0], new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X + inBeamAdjustment), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y + inBeamAdjustment), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);

                                            }
                                        }
                                    }

                                    break;
                                // Flying sprites take no shake offset, and only the flying
                                // animation is indexed by currentFrame.
                                case MovementState.Flying:
                                    if (CurrentDirection.X > 0)
                                    {
                                        spriteBatch.Draw(flyingRightTextures[currentFrame], new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);
                                        // For PoliceHelicopter, a gun sprite is drawn over the
                                        // body with the same rectangle. It is aimed by the UFO's Y
                                        // relative to the helicopter: with the helicopter at Y
                                        // 300, a UFO at 450 gives down, at 350 gives straight and
                                        // at 150 gives up.
                                        if (currentEnemyType == Enemy.EnemyType.PoliceHelicopter)
                                        {

                                            if (currentUFO.Position.Y > Position.Y + 100)
                                            {
                                                spriteBatch.Draw(rightShootingDown, new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);

                                            }
                                            else if (currentUFO.Position.Y <= Position.Y + 100 && currentUFO.Position.Y > Position.Y - 100)
                                            {
                                                spriteBatch.Draw(rightShootingStraight, new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);

                                            }
                                            else
                                            {
                                                spriteBatch.Draw(rightShootingUp, new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);

                                            }
                                        }
                                    }
                                    else
                                    {
                                        spriteBatch.Draw(flyingLeftTextures[currentFrame], new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);
                                        if (currentEnemyType == Enemy.EnemyType.PoliceHelicopter)
                                        {

                                            if (currentUFO.Position.Y > Position.Y + 100)
                                            {
                                                spriteBatch.Draw(leftShootingDown, new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);

                                            }
                                            else if (currentUFO.Position.Y <= Position.Y + 100 && currentUFO.Position.Y > Position.Y - 100)
                                            {
                                                spriteBatch.Draw(leftShootingStraight, new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);

                                            }
                                            else
                                            {
                                                spriteBatch.Draw(leftShootingUp, new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);

                                            }
                                        }
                                    }
                                    break;
                                // Protecting shows frame 0 of the protecting list for the current
                                // facing.
                                case MovementState.Protecting:
                                    if (CurrentDirection.X > 0)
                                    {
                                        spriteBatch.Draw(protectingRightTextures[0], new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X + inBeamAdjustment), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y + inBeamAdjustment), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);
                                    }
                                    else
                                    {
                                        spriteBatch.Draw(protectingLeftTextures[0], new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(Position)).X + inBeamAdjustment), Convert.ToInt32((currentCamera.GetDrawPosition(Position)).Y + inBeamAdjustment), Convert.ToInt32(dimensions.X), Convert.ToInt32(dimensions.Y)), color);
                                    }

                                    break;
                            }
                        }
                    }
                }
                // Front shots come after the sprite, so they appear over it. They are submitted
                // whether or not the enemy passed the culling test.
                CurrentShots.DrawFrontShots(spriteBatch, currentCamera);
            }
        }

        /// <summary>
        /// Draws a two-layer health bar, 10 pixels tall, 25 pixels above the enemy's top edge. Both
        /// layers are half-transparent. The bar's full width in pixels equals initialHealth, and
        /// the filled layer's width equals Health.
        /// </summary>
        private void DrawHealthBar(SpriteBatch spriteBatch, Camera currentCamera)
        {
            // Centres the full-length bar on the enemy. An enemy 60 wide with initialHealth 40
            // gets a bar starting at Position.X + 30 - 20 = Position.X + 10.
            float healthBarX = Position.X + Width / 2f - initialHealth / 2f;            
            Vector2 healthBarPosition = new Vector2(healthBarX, Position.Y);
            // The empty layer spans the full initialHealth width and is drawn first, so the filled
            // layer covers it from the left.
            spriteBatch.Draw(HealthMeterOff, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(healthBarPosition).X), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y - 25), initialHealth, 10), new Color(1f, 1f, 1f) * .5f);
            // With Health 25 of 40, the left 25 pixels show HealthMeterOn and the other 15 show
            // HealthMeterOff.
            spriteBatch.Draw(HealthMeterOn, new Rectangle(Convert.ToInt32(currentCamera.GetDrawPosition(healthBarPosition).X), Convert.ToInt32(currentCamera.GetDrawPosition(Position).Y - 25), Health, 10), new Color(1f, 1f, 1f) * .5f); 
        }

        /// <summary>
        /// While displayAbductionTimer is positive, draws the abduction message with its top-left
        /// at abductionPosition, at the texture's own size. doubleAbduction selects the
        /// double-abduction texture.
        /// </summary>
        public void DrawAbductedText(SpriteBatch spriteBatch, Camera currentCamera)
        {
            if (this.displayAbductionTimer > 0)
            {
                // Opacity is the ratio of displayAbductionTimer to INITIAL_ABDUCTION_DISPLAY_TIME.
                // A ratio of 1 gives full white, and a ratio of 0.5 draws the message at half
                // strength.
                Color tempColor = new Color(1f, 1f, 1f) * (displayAbductionTimer / INITIAL_ABDUCTION_DISPLAY_TIME);
                if (doubleAbduction)
                {
                    spriteBatch.Draw(DoubleAbductedMessage, new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(abductionPosition).X)), Convert.ToInt32((currentCamera.GetDrawPosition(abductionPosition).Y)), DoubleAbductedMessage.Width, DoubleAbductedMessage.Height), tempColor);
                }
                else
                {
                    spriteBatch.Draw(AbductedMessage, new Rectangle(Convert.ToInt32((currentCamera.GetDrawPosition(abductionPosition).X)), Convert.ToInt32((currentCamera.GetDrawPosition(abductionPosition).Y)), AbductedMessage.Width, AbductedMessage.Height), tempColor); 
                }
            }
        }

        /// <summary>
        /// Doubles respawnTimerInitialAmount on each call, so repeated calls grow it geometrically:
        /// 5 becomes 10, then 20, then 40.
        /// </summary>
        public void IncreaseRespawn()
        {
            respawnTimerInitialAmount *= 2;
        }

        /// <summary>
        /// Puts the enemy back into its starting intro state so that the timed phases in
        /// UpdateIntro run again from zero.
        /// </summary>
        public void ResetIntro()
        {
            IntroTime = 0;
            Position = initialPosition;
            CurrentMovementState = MovementState.Walking;
            CurrentStatus = Status.Active;
        }

        /// <summary>
        /// Runs the scripted intro from IntroTime, which advances by Program.ElapsedTime, not from
        /// the gameTime argument. Once the enemy is marked Dead, only IntroTime keeps advancing.
        /// </summary>
        public void UpdateIntro(GameTime gameTime)
        {
            IntroTime += Program.ElapsedTime;
            if (CurrentStatus == Status.Active)
            {
                // After 3 seconds the enemy walks horizontally until its X reaches 565. Speed has
                // no vertical part here, so multiplying it by CurrentDirection moves only X.
                if (IntroTime > 3 && Position.X < 565)
                {
                    UpdateWalkingAnimationTimer();
                    CurrentMovementState = MovementState.Walking;
                    Speed = new Vector2(movementSpeed.X, 0);
                    Position += Speed * CurrentDirection * Program.ElapsedTime;
                }
                // From 8 seconds the enemy is Captured and rises at 300 units per second.
                // Multiplying by (0, 1) keeps only the vertical part, so X stops changing. If X is
                // still below 565, the walking block above sets Walking and moves X first in the
                // same frame, and this block then overrides the state.
                if (IntroTime > 8)
                {
                    CurrentMovementState = MovementState.Captured;
                    Speed = new Vector2(0, -300);
                    Position += Speed * new Vector2(0, 1) * Program.ElapsedTime;
                }
                // Smaller Y is higher, so the rise ends at Y 470. An enemy starting at Y 600 would
                // cross that row about 0.43 seconds after the 8-second mark and then be marked
                // Dead.
                if (Position.Y < 470)
                {
                    CurrentStatus = Status.Dead;
                }
            }
        }
    }
}
