/*
 * Drives a trigger-held radial menu that shows a portrait in its center. Holding the right trigger
 * reads the left stick's angle to pick one of six buy or sell slices, and pressing A commits that
 * slice to CurrentGameInfo.CurrentSelection. Update chooses the highlighted texture and starts the
 * roll-out animation. Draw hands off from the roll-out to the static menu, then adds a buy or sell
 * overlay and the face. The texture held in radmenu is both what is shown and what A selects.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
namespace SaveAmerica
{
    public class RadialMenu
    {
        public bool IsOut;
        AnimationPlayer play;
        Animation radmenuRollOut;
        Texture2D radmenuNoChoice;
        Texture2D radmenuSellFood;
        Texture2D radmenuSellProduct;
        Texture2D radmenuSellOil;
        Texture2D radmenuBuyFood;
        Texture2D radmenuBuyProduct;
        Texture2D radmenuBuyOil;
        Texture2D buy;
        Texture2D sell;
        Animation radmenu;
        /// <summary>
        /// Slots 0 to 2 hold the plain portrait frames and slots 3 to 5 hold the cigar versions, in
        /// the order LoadContent fills them.
        /// </summary>
        Texture2D[] JohnFace = new Texture2D[6];
        int whichFace=0;
        int cigarFaceOffset = 0;

        public RadialMenu()
        {
            LoadContent();
        }

        public void LoadContent()
        {
            radmenuRollOut = new Animation(Game1.Loader.Content.Load<Texture2D>("HUD/radmenuRollOut"), 0.04f, false);
            radmenuNoChoice = Game1.Loader.Content.Load<Texture2D>("HUD/radmenuNoChoice");
            radmenuSellFood = Game1.Loader.Content.Load<Texture2D>("HUD/radmenuSellFood");
            radmenuSellProduct = Game1.Loader.Content.Load<Texture2D>("HUD/radmenuSellProd");
            radmenuSellOil = Game1.Loader.Content.Load<Texture2D>("HUD/radmenuSellOil");
            radmenuBuyFood = Game1.Loader.Content.Load<Texture2D>("HUD/radmenuBuyFood");
            radmenuBuyProduct = Game1.Loader.Content.Load<Texture2D>("HUD/radmenuBuyProd");
            radmenuBuyOil = Game1.Loader.Content.Load<Texture2D>("HUD/radmenuBuyOil");
            buy=Game1.Loader.Content.Load<Texture2D>("HUD/radbuy");
            sell=Game1.Loader.Content.Load<Texture2D>("HUD/radsell");
            JohnFace[0] = Game1.Loader.Content.Load<Texture2D>("President/JohnHead");
            JohnFace[1] = Game1.Loader.Content.Load<Texture2D>("President/JohnHeadTalk1");
            JohnFace[2] = Game1.Loader.Content.Load<Texture2D>("President/JohnHeadTalk2");
            JohnFace[3] = Game1.Loader.Content.Load<Texture2D>("President/JohnHeadCigar");
            JohnFace[4] = Game1.Loader.Content.Load<Texture2D>("President/JohnHeadCigarTalk1");
            JohnFace[5] = Game1.Loader.Content.Load<Texture2D>("President/JohnHeadCigarTalk2");
            radmenu = new Animation(radmenuNoChoice, 0.04f, false);
        }

        public void Update()
        {
            // This counter is bumped on every call, whether or not the trigger is held.
            CurrentGameInfo.ChopperUpdatesToAdd++;
            // A trigger already held as the map opens rolls the menu out too.
            if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.RightTrigger) || play.Animation == null)
            {
                play.PlayAnimation(radmenuRollOut);
                Random random = new Random();
                // The upper bound of Next is exclusive, so the face is 0, 1 or 2.
                whichFace = random.Next(0, 3);
            }
            if (Game1.Input[CurrentGameInfo.PlayerIndex].CurrentGamePadState.IsButtonDown(Buttons.RightTrigger))
            {
                IsOut = true;
                // The stick's Y is negated, so pushing down gives a positive angle (buy slices)
                // and pushing up a negative one (sell slices). A centered stick gives Atan2(0,0) =
                // 0, which means no choice. For example, straight down gives about 1.57 and
                // selects oil buy, and up-right at 45 degrees gives about -0.785 and selects food
                // sell.
                float angle = (float)Math.Atan2(-Game1.Input[CurrentGameInfo.PlayerIndex].CurrentGamePadState.ThumbSticks.Left.Y, Game1.Input[CurrentGameInfo.PlayerIndex].CurrentGamePadState.ThumbSticks.Left.X);
                // Angles from -0.2 up to 0, and anything beyond 2.2 or below -2, fall through to
                // no choice, so the left side of the stick selects nothing.
                if (angle == 0) radmenu.Texture = radmenuNoChoice;
                else if (angle > 0 && angle <= 0.6f) radmenu.Texture = radmenuBuyFood;
                else if (angle > 0.6 && angle <= 1.4f) radmenu.Texture = radmenuBuyProduct;
                else if (angle > 1.4f && angle <= 2.2f) radmenu.Texture = radmenuBuyOil;
                else if (angle < -0.2f && angle >= -0.8f) radmenu.Texture = radmenuSellFood;
                else if (angle < -0.8f && angle >= -1.4f) radmenu.Texture = radmenuSellProduct;
                else if (angle < -1.4f && angle >= -2) radmenu.Texture = radmenuSellOil;
                else radmenu.Texture = radmenuNoChoice;

                if (Game1.Input[CurrentGameInfo.PlayerIndex].IsNewButtonPress(Buttons.A))
                {
                    // The choice is read back from the highlighted texture. On no choice,
                    // CurrentSelection stays as it was, yet the click cue still plays.
                    if (radmenu.Texture == radmenuBuyFood) CurrentGameInfo.CurrentSelection=CurrentGameInfo.PointerLocation.FoodBuy;
                    if (radmenu.Texture == radmenuBuyProduct) CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.ProductBuy;
                    if (radmenu.Texture == radmenuBuyOil) CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.OilBuy;
                    if (radmenu.Texture == radmenuSellFood) CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.FoodSell;
                    if (radmenu.Texture == radmenuSellProduct) CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.ProductSell;
                    if (radmenu.Texture == radmenuSellOil) CurrentGameInfo.CurrentSelection = CurrentGameInfo.PointerLocation.OilSell;
                    AudioManager.PlayCue("Button Click");
                }
            }
            else
            {
                IsOut = false;
                // radmenu keeps the last highlighted texture after release, so the buy or sell
                // overlay in Draw stays until the stick is read again with the trigger held.
                play.PlayAnimation(radmenu);
            }
        }

        public void Draw(GameTime gameTime)
        {
            if (play.Animation == radmenuRollOut)
            {
                // The player moves to the static menu once FrameIndex reaches FrameCount - 2; with
                // 10 frames, that is at index 8.
                if (play.FrameIndex < radmenuRollOut.FrameCount - 2)
                {
                    play.PlayAnimation(radmenuRollOut);
                }
                else play.PlayAnimation(radmenu);
            }
            play.Draw(gameTime, new Rectangle(440, 160, 400, 400), SpriteEffects.None, .3f, 0f, Vector2.Zero);
            // The overlay is placed 5 pixels left of and 5 pixels below the menu rectangle.
            if (radmenu.Texture == radmenuBuyFood || radmenu.Texture == radmenuBuyProduct || radmenu.Texture == radmenuBuyOil) Game1.drawTool.spriteBatch.Draw(buy, new Rectangle(435, 165, 400, 400), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.311f);
            if (radmenu.Texture == radmenuSellFood || radmenu.Texture == radmenuSellProduct || radmenu.Texture == radmenuSellOil) Game1.drawTool.spriteBatch.Draw(sell, new Rectangle(435, 165, 400, 400), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.311f);
            // With the cigar flag set, the index moves into slots 3 to 5.
            if (CurrentGameInfo.CigarEnabled) cigarFaceOffset = 3;
            else cigarFaceOffset = 0;
            // whichFace is 0 to 2 and cigarFaceOffset is 0 or 3, so the index is always within the 6 faces.
            Game1.drawTool.spriteBatch.Draw(JohnFace[whichFace+cigarFaceOffset], new Rectangle(470, 200, 300, 300), null, Color.White, 0, Vector2.Zero, SpriteEffects.None, 0.31f);
        }
    }
}
