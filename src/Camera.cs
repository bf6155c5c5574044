/*
 * Turns world coordinates into screen coordinates and back by subtracting or adding the camera
 * Position, with two parallax variants that move by a fraction of that offset. UpdatePosition sets
 * Position each call from the UFO it follows: it places the UFO in the 1280x720 view, pushes the
 * view down by a fixed offset, then clamps to bounds picked by Zoom. GetTransformation builds a
 * separate rotation and zoom matrix about the viewport centre, which does not include Position.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace Abduction
{
    /// <summary>
    /// Camera class used to track the position and relative position of objects
    /// </summary>
    public class Camera
    {
        private const float MAX_TRACTOR_OFFSET = 200f;
        private const float TRACTORBEAM_OFFSET_SPEED = 100f;

        private const int ViewportWidth = 1280;
        private const int ViewportHeight = 720;


        /// <summary>
        /// Position of the camera
        /// </summary>
        public Vector2 Position { get; set; }
        public int MaxXPosition { get; set; }
        public int MinXPosition { get; set; }

        public int MaxYPosition { get; set; }
        public int MinYPosition { get; set; }

        public Matrix TransformMatrix { get; set; }
        public float Rotation { get; set; }
        public float Zoom { get; set; }

        private float yTractorBeamOffset;

        private Vector2 newCameraPosition;

        /// <summary>
        /// Constructor for the camera class
        /// </summary>
        public Camera()
        {
            this.Rotation = 0.0f;
            this.Zoom = 1.0f;

            this.Position = Vector2.Zero;

            this.yTractorBeamOffset = MAX_TRACTOR_OFFSET;
        }


        public Vector2 GetDrawPosition(Vector2 nodePosition)
        {
            return nodePosition - this.Position;
        }

        public Vector2 GetParallax1DrawPosition(Vector2 nodePosition)
        {
            // The first parallax layer moves at two thirds of camera speed: with the camera at
            // (300,150), (200,100) is subtracted.
            return nodePosition - (this.Position / 1.5f);
        }
        public Vector2 GetParallax2DrawPosition(Vector2 nodePosition)
        {
            // The second layer moves horizontally at one third of camera speed but vertically at
            // two thirds, like the first layer.
            return new Vector2(nodePosition.X - (this.Position.X / 3), nodePosition.Y - (this.Position.Y / 1.5f));
        } 

        public Matrix GetTransformation(GraphicsDevice graphicsDevice)
        {
            Vector2 center = new Vector2(ViewportWidth / 2, ViewportHeight / 2);

            // The matrix moves the viewport centre (640,360) to the origin, rotates and scales
            // there, then moves it back, so rotation and zoom pivot on the screen centre rather
            // than the top-left corner.
            TransformMatrix = Matrix.CreateTranslation(new Vector3(-center.X, -center.Y, 0)) *
                             Matrix.CreateRotationZ(Rotation) *
                             Matrix.CreateScale(new Vector3(Zoom, Zoom, 0)) * 
                             Matrix.CreateTranslation(new Vector3(center.X, center.Y, 0));
            return TransformMatrix;
        }

        public Vector2 GetActualPosition(Vector2 nodePosition)
        {
            return nodePosition + this.Position;
        }

        public Vector2 GetActualParallaxPosition(Vector2 nodePosition)
        {
            Vector2 newPosition = nodePosition + (this.Position / 1.5f);

            // Convert.ToInt32 rounds to the nearest whole number, with halves going to the even
            // neighbour, so 2.5 becomes 2.
            newPosition = new Vector2(Convert.ToInt32(newPosition.X), Convert.ToInt32(newPosition.Y));

            return newPosition; 
        } 

        public void UpdatePosition(UFO currentUFO, GameTime gameTime)
        {
            // The UFO's horizontal centre lands at screen x 640 and its Position at y 360: a UFO
            // at (1000,500) with width 100 gives (410,140), and the next step makes it (410,340).
            this.newCameraPosition = currentUFO.Position - new Vector2(640 - currentUFO.Width / 2, 360);

            yTractorBeamOffset = MAX_TRACTOR_OFFSET;

            
            this.newCameraPosition = new Vector2(this.newCameraPosition.X, this.newCameraPosition.Y + yTractorBeamOffset);


            // The float comparisons are exact, so any Zoom other than exactly 1.25 or 1.0 gets the
            // last set of bounds.
            if (this.Zoom == 1.25f)
            {
                this.MinXPosition = -120;
                this.MaxXPosition = 5240;

                this.MinYPosition = -70;
                this.MaxYPosition = 550;
            }
            else if (this.Zoom == 1.0f)
            {
                this.MinXPosition = 0;
                this.MaxXPosition = 5120;
                this.MinYPosition = 0;
                this.MaxYPosition = 480;
            }
            else
            {
                this.MinXPosition = 220;
                this.MaxXPosition = 4900;
                this.MinYPosition = 120;
                this.MaxYPosition = 376;
            }

            // X CAMERA CALCULATION
            if (newCameraPosition.X < this.MinXPosition)
            {
                newCameraPosition.X = this.MinXPosition;
            }

            if (newCameraPosition.X > this.MaxXPosition)
            {
                newCameraPosition.X = this.MaxXPosition;
            }

            // Y CAMERA CALCULATION
            if (newCameraPosition.Y < this.MinYPosition)
            {
                newCameraPosition.Y = this.MinYPosition;
            }

            if (newCameraPosition.Y > this.MaxYPosition)
            {
                newCameraPosition.Y = this.MaxYPosition;
            }

            this.Position = newCameraPosition;
        }
    }
}
