/*
 * Drives one enemy truck that crosses the screen, fires bullets in bursts that start at random,
 * and plays an explosion once its hit points run out. Results go out through public flags rather
 * than return values: AddBullet with the new Bullet, AddDeathStats on the first update at zero hit
 * points, and destroyUnit when the explosion ends or the truck leaves the screen. The direction
 * chosen at construction sets the sprite flip, speed, hit circle and muzzle position.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SaveAmerica
{
    class TerroristTruck
    {
        AnimationPlayer player;
        Animation TruckDrive;
        Animation TruckDie;

        Animation gunFlash;
        AnimationPlayer gunflashPlayer;

        public Vector2 Location;

        public bullet Bullet;

        /// <summary>
        /// Hit circle of radius 65 whose center depends on facing, because the sprite is mirrored
        /// when the truck comes from the left.
        /// </summary>
        public Circle HitArea
        {
            get
            {
                if (!isComingFromLeft)
                    return new Circle(Location.X + 121, Location.Y + 246, 65);
                else
                    return new Circle(Location.X + 204, Location.Y + 245, 65);
            }
        }

        public int hitpoints = 20;
        bool Dying = false;

        public bool AddDeathStats = false;

        SpriteEffects flip = SpriteEffects.None;

        public bool destroyUnit = false;
        bool isComingFromLeft = false;

        bool isShooting = false;
        public bool AddBullet = false;
        int shootGunUpdates = 0;
        /// <summary>
        /// Gun angle in radians, swept between about -0.9 and -0.3 by ShootGun; gunAimChange is the
        /// step applied on each call.
        /// </summary>
        float gunAim = -0.3f;
        float gunAimChange = -0.02f;

        public TerroristTruck(Vector2 loc, bool fromLeft)
        {
            isComingFromLeft = fromLeft;
            if (isComingFromLeft)
                flip = SpriteEffects.FlipHorizontally;
            Location = loc;

            TruckDrive = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/TerroristTruckDriving"), 0.1f, true);
            TruckDie = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/TerroristTruckExplode"), 0.1f, false);
            gunFlash = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/gunFlash"), 0.04f, true);
            player.PlayAnimation(TruckDrive);
            gunflashPlayer.PlayAnimation(gunFlash);
        }

        public void Update()
        {
            // This transition runs once, so AddDeathStats is raised only on the first update at or
            // below zero hit points.
            if (hitpoints <= 0 && !Dying)
            {
                Dying = true;
                AddDeathStats = true;
            }
            if (Dying)
                player.PlayAnimation(TruckDie);
            // The unit is flagged for removal once the explosion reaches its last frame.
            if (Dying && player.FrameIndex >= TruckDie.FrameCount - 1)
                destroyUnit = true;

            // Movement continues while dying: 3 px right per update when coming from the left, 5
            // px left otherwise.
            if (isComingFromLeft)
                Location.X += 3;
            else
                Location.X += -5;

            if (!Dying)
            {
                if (isShooting)
                    ShootGun();

                // Next(1, 61) yields 1 to 60, so each update has a 1 in 60 chance to start a
                // burst, and only while X is between -200 and 1400.
                if (CurrentGameInfo.randomPrices.Next(1, 61) == 2)
                    if (Location.X > -200 && Location.X < 1400)
                        isShooting = true;

                // The removal bounds differ by side: a truck from the left is removed past x 1800,
                // one from the right below x -200.
                if (isComingFromLeft) if (Location.X > 1800) destroyUnit = true;
                if (!isComingFromLeft) if (Location.X < -200) destroyUnit = true;
            }

            
        }

        public void Draw(GameTime gameTime)
        {
            // While dying, the explosion animation is drawn 30 px higher.
            if (!Dying)
                player.Draw(gameTime, new Rectangle((int)Location.X, (int)Location.Y, 325, 325), flip, 0.05f, 0, Vector2.Zero);
            else
                player.Draw(gameTime, new Rectangle((int)Location.X, (int)Location.Y - 30, 325, 325), flip, 0.05f, 0, Vector2.Zero);

            if (isShooting && !Dying)
            {
                if (isComingFromLeft)
                    gunflashPlayer.Draw(gameTime, new Rectangle((int)(Location.X + 48 - 20), (int)(Location.Y + 124 - 32), 100, 100), SpriteEffects.None, 0.1f, -2.4f, new Vector2(50, 50));
                else
                    gunflashPlayer.Draw(gameTime, new Rectangle((int)(Location.X + 274 + 33), (int)(Location.Y + 124 - 23), 100, 100), SpriteEffects.None, 0.1f, -0.47f, new Vector2(50, 50));
            }
        }

        /// <summary>
        /// Called once per update while shooting. shootGunUpdates is never reset, so the modulo
        /// tests run on a running total. The first call counts 1, fires and ends the burst at once.
        /// Later bursts last 22 calls, for example counts 2 to 23, firing at 8, 15 and 22.
        /// </summary>
        public void ShootGun()
        {
            shootGunUpdates++;
            gunAim += gunAimChange;
            // After gunAim first reaches -0.9, the step is 0.04 in either direction, bouncing
            // between the bounds; the initial -0.02 is used only for that first sweep.
            if (gunAim <= -0.9) gunAimChange = 0.04f;
            if (gunAim >= -0.3) gunAimChange = -0.04f;

            if (shootGunUpdates % 7 == 1)
            {
                Vector2 gunLoc;
                if (isComingFromLeft)
                    gunLoc = new Vector2(Location.X + 55, Location.Y + 125);
                else
                    gunLoc = new Vector2(Location.X + 296, Location.Y + 135);

                // The direction's x is -1 from the left and 1 otherwise, with y = tan(gunAim).
                // Since gunAim is negative, y points up the screen, from tan(-0.3) ≈ -0.31 to
                // tan(-0.9) ≈ -1.26 before normalizing.
                float slope = (float)(Math.Tan(gunAim));
                Vector2 dir;
                if (isComingFromLeft)
                    dir = new Vector2(-1, slope);
                else
                    dir = new Vector2(1, slope);
                dir.Normalize();

                // Only the latest bullet is held; AddBullet marks that Bullet holds a new one.
                Bullet = new bullet(gunLoc, dir, 10, 7, false);
                AddBullet = true;
            }
            if (shootGunUpdates % 22 == 1)
            {
                isShooting = false;
            }
        }
    }
}
