/*
 * An enemy soldier that walks left 3 pixels per Update. It fires one rocket after passing a random
 * x position and plays a death animation once its hitpoints reach zero. It never spawns the rocket
 * into the world or records stats itself: it raises AddRpg (with the rocket in Rpg), AddDeathStats
 * and destroyUnit, and the owner acts on these flags.
 */
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Storage;

namespace SaveAmerica
{
    class TerroristGuy
    {
        AnimationPlayer player;
        Animation GuyIdle;
        Animation GuyShoot;
        Animation GuyDie;

        public Vector2 Location;
        public rpg Rpg;
        public Circle HitArea
        {
            // The radius-25 circle is offset to sit inside the 100 by 100 box drawn in Draw.
            get { return new Circle(Location.X + 54, Location.Y + 63, 25); }
        }
        public int hitpoints = 1;

        bool Dying = false;
        public bool AddDeathStats = false;
        public bool destroyUnit = false;
        public bool AddRpg = false;

        bool firingRPG = false;
        int updatesSinceFired = 0;
        int fireLocation = 0;
        bool firedRPG = false;

        public TerroristGuy(Vector2 loc)
        {
            Location = loc;

            GuyIdle = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/TerroristGuy"), .1f, true);
            GuyShoot = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/TerroristGuyFire"), .1f, false);
            GuyDie = new Animation(Game1.Loader.Content.Load<Texture2D>("TerroristGame/TerroristGuyDeath"), .05f, false);

            player.PlayAnimation(GuyIdle);

            // Next excludes its upper bound, so the trigger x lies between 350 and 1100.
            fireLocation = CurrentGameInfo.randomPrices.Next(350, 1101);
        }

        public void Update()
        {   
            // The !Dying guard makes AddDeathStats rise only once per death.
            if (hitpoints <= 0 && !Dying)
            {
                Dying = true;
                AddDeathStats = true;        
            }

            if (Dying)
                    player.PlayAnimation(GuyDie);

            // The soldier keeps walking while dying, so the death animation slides left.
            Location.X -= 3;

            if (!Dying)
            {
                if (firingRPG)
                    shootRPG();
                
               
                // firedRPG makes the rocket a one-time event, even after the animation finishes.
                if (Location.X < fireLocation && !firedRPG)
                {
                    firingRPG = true;
                    firedRPG = true;
                }
            }

            if (Location.X < -50)
                destroyUnit = true;
                 
        }

        public void Draw(GameTime gameTime)
        {
            player.Draw(gameTime, new Rectangle((int)Location.X,(int)Location.Y,100,100),SpriteEffects.None,.1f, 0, Vector2.Zero);
        }

        public void shootRPG()
        {
            updatesSinceFired++;

            // The rocket spawns on the 27th call of the firing sequence. The counter is never
            // reset, which matches the single shot.
            if (updatesSinceFired == 27)
            {
                Rpg = new rpg(new Vector2(Location.X + 30, Location.Y + 70),5);

                AddRpg = true;

                AudioManager.PlayCue("Terror Bazooka");
            }

            player.PlayAnimation(GuyShoot);

            // The sequence ends when the animation reaches its last frame; the soldier then
            // returns to idle.
            if (player.FrameIndex >= GuyShoot.FrameCount - 1)
            {
                firingRPG = false;
                player.PlayAnimation(GuyIdle);
            }
        }
    }
}
