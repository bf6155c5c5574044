/*
 * Holds a fixed set of Particle objects that are created up front and reused in two ways. For
 * bursts, StartExplosion places every particle and sets particleTimer, and Update and Draw run
 * only while that timer is above zero. For the tractor beam, StartParticle activates one idle
 * particle at the beam's bottom, UpdateParticles moves active particles and retires them, and
 * DrawBeamParticles draws them.
 */
namespace Abduction {
    using System;
    using System.Linq;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Media;
    using System.Collections.ObjectModel;
    using System.Xml.Serialization;


    public class Particles : Collection<Particle> {

        /// <summary>
        /// Negative so beam particles rise; StartParticle adds 0 to 149, giving speeds from -300 to
        /// -151.
        /// </summary>
        private const float BEAM_PARTICLE_INITIAL_SPEED = -300;

        private float particleTimer;

        private Random newRandom;

        public Particles(int numberToCreate, ContentManager contentManager, Particle.ParticleType initialParticleType) {

            this.newRandom = new Random();

            this.particleTimer = 0f;

            // Each particle gets X and Y directions drawn from [0, 1) with a random sign, then its
            // speed is scaled by another value from [0, 1).
            for (int i = 0; i < numberToCreate; i++) {

                float randomX, randomY;

                double random = newRandom.NextDouble();

                double random2 = newRandom.NextDouble();

                double random3 = newRandom.NextDouble();

                int flipX = newRandom.Next(2);

                int flipY = newRandom.Next(2);

                if (flipX == 0) {

                    randomX = (float)random;

                } else {

                    randomX = (float)random * -1;
                }

                // FlashBomb particles always get a Y direction of zero or less, so the burst never
                // heads downward.
                if (flipY == 0 && initialParticleType != Particle.ParticleType.FlashBomb) {

                    randomY = (float) random2;

                } else {

                    randomY = (float)random2 * -1;
                }

                Particle currentParticle = new Particle(initialParticleType, contentManager);

                currentParticle.Direction = new Vector2(randomX, randomY);
                currentParticle.Speed *= (float)random3;
                currentParticle.MaxAlphaAmount = .75f;

                this.Add(currentParticle);
            }

        }

        public void Update() {

            if (this.particleTimer > 0) {

                for (int i = 0; i < this.Items.Count(); i++) {

                    this.Items[i].Update();
                }

                particleTimer -= 1f * Program.ElapsedTime;
            }
        }

        /// <summary>
        /// Moves each active particle by elapsed times its speed and retires it once its Y goes
        /// above ufoHeight + 50 or past ufoHeight + tractorBeamHeight + 65, the same offset
        /// StartParticle spawns at.
        /// </summary>
        public void UpdateParticles(float elapsed, float ufoHeight, float tractorBeamHeight) {

            for (int i = 0; i < this.Items.Count(); i++) {

                if (this.Items[i].Active) {

                    this.Items[i].Position += elapsed * this.Items[i].Speed;

                    if (this.Items[i].Position.Y < ufoHeight + 50) {

                        this.Items[i].Active = false; // reset
                    }

                    if (this.Items[i].Position.Y > ufoHeight + tractorBeamHeight + 65) {

                         this.Items[i].Active = false; // reset
                    }
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch, Camera currentCamera) {

            if (this.particleTimer > 0) {

                for (int i = 0; i < this.Items.Count(); i++) {

                    this.Items[i].Draw(spriteBatch, currentCamera, particleTimer);
                }
            }
        }

        public void DrawBeamParticles(SpriteBatch spriteBatch, Camera currentCamera) {

            for (int i = 0; i < this.Items.Count(); i++) {

                if (this.Items[i].Active) {

                    this.Items[i].DrawBeamParticle(spriteBatch, currentCamera);
                }
            }
        }

        public void StartExplosion(Vector2 currentLocation, Vector2 collissionObject) {

            if (this.Items.Count > 0) {

                // The first particle's start value sets the timer for the whole burst, which is
                // why an empty collection is skipped.
                this.particleTimer = this.Items[0].ParticleTimerStartValue;

                for (int i = 0; i < this.Items.Count(); i++) {

                    // Particles without spread are centred on currentLocation, except FlashBomb
                    // particles, which sit with their bottom edge 10 units below it.
                    if (this.Items[i].SpreadXDistance == 0) {

                        Vector2 position;

                        if (this.Items[i].currentParticleType == Particle.ParticleType.FlashBomb) {

                            position = new Vector2(currentLocation.X - (this.Items[i].Width / 2), currentLocation.Y - this.Items[i].Height + 10);

                        } else {

                            position = new Vector2(currentLocation.X - (this.Items[i].Width / 2), currentLocation.Y - (this.Items[i].Height / 2));

                        }

                        this.Items[i].Position = position;

                    } else {

                        // Spread particles start at collissionObject's Y, at a random X from its X
                        // up to SpreadXDistance - 1 units to the right.
                        this.Items[i].Position = new Vector2(collissionObject.X + newRandom.Next(this.Items[i].SpreadXDistance), collissionObject.Y);

                    }
                }
            }
        }

        /// <summary>
        /// Activates only the first idle particle and returns; when all particles are active, the
        /// call adds nothing.
        /// </summary>
        public void StartParticle(Vector2 currentLocation, float tractorBeamHeight) {

            for (int i = 0; i < this.Items.Count(); i++) {

                if (this.Items[i].Active == false) {

                    int randomXOffset = newRandom.Next(0, 40);

                    int randomSpeedOffset = newRandom.Next(0, 150);

                    Vector2 position = new Vector2(currentLocation.X + 55 + randomXOffset, currentLocation.Y + tractorBeamHeight + 65);

                    this.Items[i].Active = true;

                    this.Items[i].Speed = new Vector2(0, BEAM_PARTICLE_INITIAL_SPEED + randomSpeedOffset);

                    // Spawn Y is capped at 1115: a location Y of 900 with a 200-unit beam gives
                    // 1165, which is stored as 1115.
                    if (position.Y > 1115) {

                        position = new Vector2(position.X, 1115);
                    }

                    this.Items[i].Position = position;
                    return;
                }
            }
        }

    }
}
